// The file jobs of the main window, each run through EditingForm's own
// handlers; the modal dialogs they open are answered from Application.Idle, as a user would answer them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Dundas.Charting.WinControl;
using RennoRio;
using Xunit;
using static Ui;

/// <summary>
/// Most assertions below rely on the chart each test starts from: 500 by 300, with one series named
/// Series0 whose five points have the Y values 1, 8, 6, 3 and 4.
/// </summary>
public class FileJobTests : JobTests
{
	// The menu item's handler run, the file dialog given the name; the file written is read back.
	XmlDocument Save(string handler, string file)
	{
		string path = Path.Combine(Dir, file);
		// The file name is queued before the click because the save dialog is modal, so Click does
		// not return until the dialog has been answered and the handler has written the file.
		Answer(FileName(path));
		Click(handler);
		// The parsed file is returned so that callers check what reached disk rather than the
		// chart in memory.
		return Xml(path);
	}

	// First a series is dragged onto its area, which reloads the area's settings alone: the save still covers the whole chart.
	[Fact]
	public void SaveAsWindowsFormsXmlWritesTheChart()
	{
		Chart chart = Chart;
		// The chart is painted once first because its axes have no pixel scale until then, and
		// ValueToPixelPosition needs that scale to turn data values into mouse coordinates.
		chart.DrawToBitmap(new System.Drawing.Bitmap(chart.Width, chart.Height), new System.Drawing.Rectangle(0, 0, chart.Width, chart.Height));
		Axis x = chart.ChartAreas[0].AxisX, y = chart.ChartAreas[0].AxisY;
		// SeriesSelection is reached by reflection and built over this chart, so its mouse
		// handlers act on it.
		object drag = Activator.CreateInstance(typeof(EditingForm).Assembly.GetType("RennoRio.SeriesSelection"), chart);
		// The button is pressed over the data position (1, 4) and released over (3, 7), which is a
		// drag across the plot of the first area.
		Call(drag, "chart1_MouseDown", chart, new MouseEventArgs(MouseButtons.Left, 1, (int)x.ValueToPixelPosition(1), (int)y.ValueToPixelPosition(4), 0));
		Call(drag, "chart1_MouseUp", chart, new MouseEventArgs(MouseButtons.Left, 1, (int)x.ValueToPixelPosition(3), (int)y.ValueToPixelPosition(7), 0));
		Assert.Equal(ChartDashStyle.NotSet, chart.ChartAreas[0].BorderStyle);

		// The root is Chart with a single Size attribute, "width, height", which is the Windows
		// Forms form of the size.
		XmlElement root = Save("asWindowsFormsXMLToolStripMenuItem_Click", "chart.xml").DocumentElement;
		Assert.Equal("Chart", root.Name);
		Assert.Equal("500, 300", root.GetAttribute("Size"));
		XmlElement series = (XmlElement)root.SelectSingleNode("Series/Series[@Name='Series0']");
		// All five points of Series0 are still written in order, which shows that the area reload
		// from the drag did not narrow what the save covers.
		Assert.Equal(new[] { "1", "8", "6", "3", "4" }, series.SelectNodes("Points/DataPoint").Cast<XmlElement>().Select(p => p.GetAttribute("YValues")));
	}

	[Fact]
	public void SaveAsAspNetXmlGivesWidthAndHeight()
	{
		XmlElement root = Save("asASPNetXmlToolStripMenuItem_Click", "web.xml").DocumentElement;
		// The ASP.NET form splits the size into Width and Height, so a Size attribute here would
		// mean the Windows Forms form leaked through.
		Assert.False(root.HasAttribute("Size"));
		Assert.Equal("500", root.GetAttribute("Width"));
		Assert.Equal("300", root.GetAttribute("Height"));
		Assert.Equal(5, root.SelectNodes("Series/Series[@Name='Series0']/Points/DataPoint").Count);
	}

	[Fact]
	public void SaveAsSharePointXmlBindsTheSeriesToStaticSql()
	{
		Chart.Titles.Add("Sales");
		// As after an Open XML: the serializer's exclusion list is the one loadXmlFile leaves.
		Call(form, "loadXmlFile", "");
		// A series without points yet, and a date series with a fraction, saved where the decimal separator is a comma.
		Chart.Series.Add("Later");
		// The date is stored as an OLE Automation day count: 2024-01-01 is 45292.
		Series dates = Chart.Series.Add("Dates");
		dates.XValueType = ChartValueTypes.Date;
		dates.Points.AddXY(new DateTime(2024, 1, 1).ToOADate(), 2.5);
		CultureInfo culture = CultureInfo.CurrentCulture;
		// Under de-DE, 2.5 formats as "2,5", and a comma inside a SELECT list would split the
		// value into two columns, so this culture tests that the SQL numbers are written
		// invariantly.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		XmlElement root;
		try { root = Save("asSharePointXMLToolStripMenuItem_Click", "spc.xml").DocumentElement; }
		finally { CultureInfo.CurrentCulture = culture; }
		Assert.Equal("ChartWebPartTemplate", root.Name);
		XmlElement chart = (XmlElement)root.SelectSingleNode("ChartTemplate/Chart");
		Assert.Equal("500", chart.GetAttribute("Width"));
		Assert.False(chart.HasAttribute("Size"));
		Assert.Equal("Sales", ((XmlElement)chart.SelectSingleNode("Titles/Title")).GetAttribute("Text"));
		string sql = ((XmlElement)root.SelectSingleNode("DataBindingTemplate//DataSource")).GetAttribute("SelectCommand");
		// Four UNION ALL separators mean five SELECT rows, one for each of Series0's five points;
		// a series with no value in a row gets 0 there, as Later shows.
		Assert.Equal(4, sql.Split(new[] { "UNION ALL" }, StringSplitOptions.None).Length - 1);
		Assert.Contains("8 as [Series0YValue]", sql);
		Assert.Contains("0 as [LaterYValue]", sql);
		// SQL Server DATETIME counts days from 1900-01-01, two days after the OLE Automation
		// origin, so the OADate 45292 appears as 45290.
		Assert.Contains("CAST(45290 as DATETIME) as [DatesXValue]", sql);
		Assert.Contains("2.5 as [DatesYValue]", sql);
		XmlElement binding = (XmlElement)root.SelectSingleNode("DataBindingTemplate//SeriesBindings/SeriesBinding");
		Assert.Equal("Series0", binding.GetAttribute("SeriesName"));
		// The first binding belongs to Series0, and its YFields names the same column the SELECT
		// aliases.
		Assert.Equal("Series0YValue", binding.GetAttribute("YFields"));
		// The series' colour went into the custom palette: the series still draws in it.
		Chart.ApplyPaletteColors();
		Assert.Equal(Chart.PaletteCustomColors[0], Chart.Series[0].Color);
	}

	[Fact]
	public void SaveAsReportingServicesRdlHoldsTheChartAndItsQuery()
	{
		// The name "Cost %" is chosen to see how the name turns into a column alias and a grouping
		// ID; the asserts show it becomes Cost in both, so the two still match.
		Chart.Series.Add("Cost %").Points.AddXY(0.0, 2.5);
		Chart.Series.Add("Later");
		XmlDocument doc = Save("asReportingServicesRDLToolStripMenuItem_Click", "report.rdl");
		XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
		// RDL elements live in this namespace, so XPath has to go through the prefix; the
		// unprefixed path would match nothing.
		ns.AddNamespace("r", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
		string sql = doc.SelectSingleNode("//r:DataSet/r:Query/r:CommandText", ns).InnerText;
		Assert.Contains("8 as [Series0YValue]", sql);
		Assert.Contains("2.5 as [CostYValue]", sql);
		Assert.Equal(new[] { "Series0", "Cost", "Later" }, doc.SelectNodes("//r:DataGrouping//r:CustomProperty[r:Name='ID']/r:Value", ns).Cast<XmlNode>().Select(n => n.InnerText));
		// The count stays at three, so the export neither added series to the live chart nor
		// removed any.
		Assert.Equal(3, Chart.Series.Count);
	}

	// Own chart XML, SharePoint XML (both as the program saves them) and a Reporting Services chart XML.
	[Theory]
	[InlineData("own")]
	[InlineData("sharepoint")]
	[InlineData("rs")]
	public void OpenXmlLoadsTheFilesSeriesAndPoints(string kind)
	{
		string path = Path.Combine(Dir, kind + ".xml");
		// Extra, a line series with two points, is written into every kind of file, so loading one
		// proves that a second series and its type survive the round trip.
		Series extra = Chart.Series.Add("Extra");
		extra.ChartType = "Line";
		extra.Points.AddXY(1.0, 7.5);
		extra.Points.AddXY(2.0, 9.0);
		if (kind == "own") Chart.Serializer.Save(path);
		// XmlLoader's ExportContent is the routine the program uses to write SharePoint XML, so
		// this file matches what a SharePoint save produces.
		if (kind == "sharepoint") Call(Activator.CreateInstance(typeof(EditingForm).Assembly.GetType("RennoRio.XmlLoader")), "ExportContent", Chart, path);
		// Written by hand, this file has a NoDataMessage element and a first point without an
		// XValue, which a file saved by the program does not have.
		if (kind == "rs") File.WriteAllText(path, "<Chart><NoDataMessage Text=\"No data\" /><Series><Series Name=\"Series0\"><Points>" +
			"<DataPoint YValues=\"1\" /><DataPoint XValue=\"1\" YValues=\"8\" /><DataPoint XValue=\"2\" YValues=\"6\" /><DataPoint XValue=\"3\" YValues=\"3\" /><DataPoint XValue=\"4\" YValues=\"4\" /></Points></Series>" +
			"<Series Name=\"Extra\" ChartType=\"Line\"><Points><DataPoint XValue=\"1\" YValues=\"7.5\" /><DataPoint XValue=\"2\" YValues=\"9\" /></Points></Series></Series></Chart>");
		// A blank chart is made before loading, so any series found afterwards must have come from
		// the file.
		Click("blankChartToolStripMenuItem_Click");

		Answer(FileName(path));
		Click("importXMLToolStripMenuItem_Click");

		// An empty message list means no error box came up during the load.
		Assert.Empty(messages);
		Assert.Equal(new[] { "Series0", "Extra" }, Chart.Series.Cast<Series>().Select(s => s.Name));
		Assert.Equal(new[] { 1.0, 8, 6, 3, 4 }, Chart.Series[0].Points.Cast<DataPoint>().Select(p => p.YValues[0]));
		Assert.Equal("Line", Chart.Series[1].ChartType);
		Assert.Equal(new[] { 7.5, 9 }, Chart.Series[1].Points.Cast<DataPoint>().Select(p => p.YValues[0]));

		// Opened again and cancelled, from the toolbar and from the File menu: the new chart stays.
		Click("blankChartToolStripMenuItem_Click");
		// This answer matches any form whose type name contains CommonDialog and presses its
		// Cancel button; returning false tells that it did not handle any other form.
		Func<Form, bool> cancel = f =>
		{
			if (!f.GetType().FullName.Contains("CommonDialog")) return false;
			Controls(f).OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
			return true;
		};
		Answer(cancel);
		Click("importXMLToolStripMenuItem_Click");
		// After the cancel only the blank chart's Series0 is left, so cancelling neither loaded
		// anything nor cleared the chart.
		Assert.Equal(new[] { "Series0" }, Chart.Series.Cast<Series>().Select(s => s.Name));
		Answer(cancel);
		Click("loadXMLToolStripMenuItem_Click");
		Assert.Equal(new[] { "Series0" }, Chart.Series.Cast<Series>().Select(s => s.Name));
	}

	[Fact]
	public void DroppingAFileThatIsNoChartXmlEndsInTheErrorDialog()
	{
		string path = Path.Combine(Dir, "notes.txt");
		File.WriteAllText(path, "not a chart");
		// The yes reply is for the error box that the failed load is expected to show.
		Answer(Reply(true));
		// The drop handler gets a FileDrop holding one path, the same data that dragging a file
		// from the shell gives.
		Call(form, "EditingForm_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));

		Assert.Equal(new[] { "This file does not appear to be a proper Dundas Chart Xml File" }, messages);
		// Series0 still has its five points, so the failed load left the chart as it was.
		Assert.Equal(5, Chart.Series["Series0"].Points.Count);
	}

	string Library()
	{
		// The template store is a file that holds only one category, Line, and form.databasePath
		// is set to it, so the tests never touch the program's own store.
		string path = Path.Combine(Dir, "xmlDataBase.dat");
		File.WriteAllText(path, "<templates><category name=\"Line\" /></templates>");
		return form.databasePath = path;
	}

	/// <summary>
	/// A new DatabaseHandler is made on each call, so that reads come from the file rather than
	/// from a handler the form already holds.
	/// </summary>
	object Database() { return Activator.CreateInstance(typeof(EditingForm).Assembly.GetType("RennoRio.DatabaseHandler"), form.databasePath); }

	[Fact]
	public void SaveToTemplateLibraryStoresTheChartUnderANewCategory()
	{
		Library();
		Answer(f =>
		{
			if (!(f is SaveForm)) return false;
			((ComboBox)Get(f, "categoryList")).Text = "Mine";
			Call(f, "button3D1_Click", f, EventArgs.Empty);
			return true;
		});
		Click("saveChartToolStripMenuItem_Click");

		object db = Database();
		// Line, which was in the file already, comes first and the new category Mine follows it.
		Assert.Equal(new[] { "Line", "Mine" }, (List<string>)Call(db, "getChartCategories"));
		System.Drawing.Bitmap[] pictures = (System.Drawing.Bitmap[])Call(db, "getImages", "Mine");
		Chart loaded = new Chart();
		// The Tag of a template's preview image is the key that loadXmlData takes to return that
		// template's XML.
		loaded.Serializer.Load((Stream)Call(db, "loadXmlData", pictures.Single().Tag));
		Assert.Equal(new[] { 1.0, 8, 6, 3, 4 }, loaded.Series["Series0"].Points.Cast<DataPoint>().Select(p => p.YValues[0]));
	}

	// Two templates saved; the second is deleted in the dialog, the first loaded with "appearance only".
	[Fact]
	public void NewChartFromTemplateLibraryLoadsAppearanceOnlyAfterADeletion()
	{
		Library();
		object db = Database();
		Chart.Series[0].Color = System.Drawing.Color.Red;
		// Two templates are stored in Line, a red one and then a blue one; the last argument
		// differs between the two calls.
		Call(db, "saveXmlData", "Line", Chart, true);
		Chart.Series[0].Color = System.Drawing.Color.Blue;
		Call(db, "saveXmlData", "Line", Chart, false);
		// A sixth point is added after the saves, so an appearance-only load must keep six points,
		// whereas a full load would go back to five.
		Chart.Series[0].Points.AddXY(5.0, 2.0);
		Answer(f =>
		{
			if (!(f is Templates)) return false;
			Control[] previews = ((Panel)Get(f, "templateViewPanel")).Controls.Cast<Control>().ToArray();
			// The second preview is the blue template, which gets selected and deleted; the first,
			// the red one, is then loaded.
			Call(f, "ImageViewer_Click", previews[1], EventArgs.Empty);
			Call(f, "removeTemplateButton_Click", f, EventArgs.Empty);
			((CheckBox)Get(f, "appearanceCheck")).Checked = true;
			Call(f, "ImageViewer_Click", previews[0], EventArgs.Empty);
			Call(f, "acceptButton_Click", f, EventArgs.Empty);
			return true;
		}, Reply(true));
		Call(form, "LoadTemplateViewer");

		Assert.Single((System.Drawing.Bitmap[])Call(Database(), "getImages", "Line"));
		Assert.Equal(System.Drawing.Color.Red, Chart.Series[0].Color);
		Assert.Equal(6, Chart.Series[0].Points.Count);
		// Content is back to All after the appearance-only load, so later saves and loads cover
		// the whole chart again.
		Assert.Equal(SerializationContent.All, Chart.Serializer.Content);
		// Closed without a choice: the main window stays usable.
		form.Show();
		// The cancel handler returns void, so Call gives null and the comparison is true only
		// after the handler has run; && keeps the call away from any other form.
		Answer(f => f is Templates && Call(f, "cancelButton_Click_1", f, EventArgs.Empty) == null);
		Call(form, "LoadTemplateViewer");
		// CanFocus is false for a disabled or hidden window, so the form is shown first and this
		// checks that the dialog gave the window back.
		Assert.True(form.CanFocus);
	}

	[Fact]
	public void GenerateChartCodeWritesStatementsForTheSeriesAndPointsAndSavesThem()
	{
		string saved = Path.Combine(Dir, "code.htm");
		form.Show();
		// Two answers are given for the generator: the first picks VB.NET for Windows Forms with
		// data and generates, and the second waits until the save button is enabled.
		Answer(f =>
		{
			if (!(f is CodeGeneratorForm)) return false;
			((ComboBox)Get(f, "languageSelection")).SelectedItem = "VB.NET";
			((ComboBox)Get(f, "platformSelection")).SelectedItem = "Windows Forms";
			((CheckBox)Get(f, "excludeData")).Checked = false;
			Call(f, "generateCode_Click", f, EventArgs.Empty);
			return true;
		}, f =>
		{
			if (!(f is CodeGeneratorForm) || !((Button)Get(f, "saveCodeButton")).Enabled) return false;
			Call(f, "saveCodeButton_Click", f, EventArgs.Empty);
			Call(f, "closeButton_Click_1", f, EventArgs.Empty);
			return true;
		}, FileName(saved));
		// The handler named statisticsButton_Click opens the code generator.
		Click("statisticsButton_Click");

		string code = File.ReadAllText(saved);
		Assert.Contains("series0Series.Name = ", code);
		Assert.Contains("series0Series.Points.Add(dataPoint2)", code);
		Assert.Contains("dataPoint2.YValues = ", code);
		// In VB.NET an array initializer appears as "() {8}", here the single Y value 8 of the
		// second point.
		Assert.Contains("() {8}", code);
		Assert.True(form.CanFocus);
	}

	[Fact]
	public void XmlEditorLoadsTheEditedValueBack()
	{
		Answer(Reply(true), f =>
		{
			if (!(f is viewXmlForm)) return false;
			RichTextBox text = (RichTextBox)Get(f, "xmlCode");
			// Only the second point of Series0 has YValues="8", so the replacement changes that
			// one point.
			text.Text = text.Text.Replace("YValues=\"8\"", "YValues=\"9.5\"");
			Call(f, "saveButton_Click", f, EventArgs.Empty);
			return true;
		});
		Click("xMLViewerToolStripMenuItem_Click");

		// The edited point is read back, and the count stays at five, so saving the editor
		// reloaded the values without adding or dropping points.
		Assert.Equal(9.5, Chart.Series["Series0"].Points[1].YValues[0]);
		Assert.Equal(5, Chart.Series["Series0"].Points.Count);
	}
}
