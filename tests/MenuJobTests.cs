// The menu and tool jobs of the main window, each run through EditingForm's own
// handlers; the modal dialogs they open are answered from Application.Idle, as a user would answer them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Dundas.Charting.WinControl;
using RennoRio;
using Xunit;
using static Ui;

public class MenuJobTests : JobTests
{
	/// <summary>
	/// Ys reads only the first Y value of each point, which is all these tests compare.
	/// </summary>
	static double[] Ys(Series s) { return s.Points.Cast<DataPoint>().Select(p => p.YValues[0]).ToArray(); }

	[Fact]
	public void NewChartButtonResetsToOneAreaAndFivePoints()
	{
		// An extra area, series and title are added so that the reset has something to remove.
		Chart.ChartAreas.Add("Second");
		Chart.Series.Add("Extra").Points.AddXY(1.0, 2.0);
		Chart.Titles.Add("Old");
		// A hover shows the button's tip: its timer must not fail.
		Control button = (Control)Get(form, "newChartButton");
		// Entering twice restarts the tip while it is already pending; the loop then pumps
		// messages for about 300 ms so that the tooltip timer fires.
		Call(button, "OnMouseEnter", EventArgs.Empty);
		Call(button, "OnMouseEnter", EventArgs.Empty);
		for (int i = 0; i < 30; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
		// The chart is reset on the button's mouse-down handler, not on a click.
		Call(form, "newChartButton_MouseDown", Get(form, "newChartButton"), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

		Assert.Equal(new[] { "Default" }, Chart.ChartAreas.Cast<ChartArea>().Select(a => a.Name));
		Assert.Empty(Chart.Titles);
		Series series = Assert.Single(Chart.Series.Cast<Series>());
		Assert.Equal("Series0", series.Name);
		// The new series has X values 0 through 4 and random Y values kept between 1 and 9.
		Assert.Equal(new[] { 0.0, 1, 2, 3, 4 }, series.Points.Cast<DataPoint>().Select(p => p.XValue));
		Assert.All(Ys(series), y => Assert.InRange(y, 1, 9));
		// The reset chart's legend is disabled.
		Assert.False(Chart.Legends[0].Enabled);
	}

	// Every offered ending; an ending not offered ("txt") gets the Bmp default.
	[Fact]
	public void SaveAsImageWritesEachOfferedFormat()
	{
		// Eight endings are tried: seven are offered by the dialog, and txt is not.
		foreach (string ending in new[] { "bmp", "jpg", "emf", "png", "svg", "gif", "tif", "txt" })
		{
			string path = Path.Combine(Dir, "chart." + ending);
			Answer(FileName(path));
			Click("asImageToolStripMenuItem_Click");

			Assert.True(new FileInfo(path).Length > 0, ending);
			// EMF and SVG are vector files that are not loaded as bitmaps here; they are checked
			// only for being non-empty, and SVG also by how it starts.
			if (ending == "emf" || ending == "svg") continue;
			using (Bitmap b = new Bitmap(path))
			{
				Assert.Equal(Chart.Size, b.Size);
				// A raster file must match the chart's pixel size; txt falls back to a BMP file.
				if (ending == "txt") Assert.Equal(System.Drawing.Imaging.ImageFormat.Bmp, b.RawFormat);
			}
		}
		Assert.StartsWith("<svg", File.ReadAllText(Path.Combine(Dir, "chart.svg")));
	}

	// The second export opens the presentation and appends a slide; a name without ".ppt" is refused.
	[Fact]
	public void SaveAsPowerPointAddsACentredChartSlideEachTime()
	{
		string path = Path.Combine(Dir, "deck.ppt");
		for (int i = 0; i < 2; i++)
		{
			// Both exports use the same path: the first creates the file and the second adds to
			// it.
			Answer(FileName(path));
			Click("asPowerPointSlideToolStripMenuItem_Click");
		}
		// deck.txt is refused, and the yes reply closes the error box that follows.
		Answer(FileName(Path.Combine(Dir, "deck.txt")), Reply(true));
		Click("asPowerPointSlideToolStripMenuItem_Click");

		Assert.Equal(new[] { "An error occured when attempting to export to power point." }, messages);
		XmlElement[] slides = Xml(path).SelectNodes("presentation/slide").Cast<XmlElement>().ToArray();
		Assert.Equal(2, slides.Length);
		foreach (XmlElement slide in slides)
		{
			XmlElement picture = (XmlElement)slide.SelectSingleNode("picture");
			// Centred means equal margins: 110 on each side of the 500-wide picture and 120 above
			// and below the 300-high one, which makes a 720 by 540 page.
			Assert.Equal(new[] { "110", "120", "500", "300" }, new[] { "left", "top", "width", "height" }.Select(picture.GetAttribute));
			// The slide holds the picture as base64, and it decodes to the chart's own size.
			using (Bitmap b = new Bitmap(new MemoryStream(Convert.FromBase64String(picture.InnerText)))) Assert.Equal(Chart.Size, b.Size);
		}
		// The export leaves no exportFile.del beside the program.
		Assert.False(File.Exists(Path.Combine(Application.StartupPath, "exportFile.del")));
	}

	// The preview's page holds the chart picture at the page margins.
	[Fact]
	public void PrintPreviewShowsTheChartPage()
	{
		System.Drawing.Printing.PreviewPageInfo[] pages = null;
		Answer(f =>
		{
			PrintPreviewDialog preview = f as PrintPreviewDialog;
			if (preview == null) return false;
			// With a PreviewPrintController, Print renders the pages into memory rather than
			// sending them to a printer, and GetPreviewPageInfo hands them back.
			System.Drawing.Printing.PreviewPrintController controller = new System.Drawing.Printing.PreviewPrintController();
			preview.Document.PrintController = controller;
			preview.Document.Print();
			pages = controller.GetPreviewPageInfo();
			preview.Close();
			return true;
		});
		Click("printToolStripMenuItem_Click");

		Bitmap page = (Bitmap)Assert.Single(pages).Image;
		using (Bitmap chart = new Bitmap(Chart.Width, Chart.Height))
		{
			Chart.DrawToBitmap(chart, new Rectangle(Point.Empty, chart.Size));
			// One pixel in every 7 along each axis is compared to keep the test fast, with the
			// page image offset by the margin of 100 on both axes.
			for (int x = 0; x < chart.Width; x += 7)
				for (int y = 0; y < chart.Height; y += 7)
					Assert.Equal(chart.GetPixel(x, y), page.GetPixel(100 + x, 100 + y));
		}
	}

	[Fact]
	public void AdvancedPropertiesShowsTheChartThenTheAppearancePanel()
	{
		// The layout panel is opened first, so the last assertion shows that the properties panel
		// switched to the appearance panel.
		Click("layoutButton_Click");
		object grid = null;
		string[] names = null;
		Answer(f =>
		{
			if (!(f is AdvancedProperties)) return false;
			PropertyGrid g = (PropertyGrid)Get(f, "grid");
			grid = g.SelectedObject;
			GridItem root = g.SelectedGridItem;
			while (root.Parent != null) root = root.Parent;
			names = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).Select(i => i.Label).ToArray();
			Call(f, "closeButton_Click", f, EventArgs.Empty);
			return true;
		});
		Click("advancedPropertiesToolStripMenuItem_Click");

		Assert.Same(Chart, grid);
		// Only a subset is checked, so more properties may appear without failing the test.
		Assert.Subset(new HashSet<string>(names), new HashSet<string> { "BackColor", "Series", "ChartAreas", "Titles", "Legends", "Palette" });
		Assert.IsType<AppearanceControls>(((Panel)Get(form, "PropertiesPanel")).Controls[0]);
	}

	// A parameter of 150 is refused and set back to 10; 25 is taken. The pie series is offered no error bars.
	[Fact]
	public void CreateErrorBarsLinksANewErrorBarSeriesToTheChosenSeries()
	{
		// A pie series is added to check that it is not offered as a target, and a line with the
		// single point 5 is the target.
		Chart.Series.Add("Pie").ChartType = "Pie";
		Series line = Chart.Series.Add("Line");
		line.ChartType = "Line";
		line.Points.AddXY(1.0, 5.0);
		string[] offered = null;
		Answer(f =>
		{
			if (!(f is ErrorBars)) return false;
			ComboBox target = (ComboBox)Get(f, "errorSeries");
			offered = target.Items.Cast<string>().ToArray();
			target.SelectedItem = "Line";
			((ComboBox)Get(f, "errorBarType")).SelectedItem = "Percentage";
			TextBox parameter = (TextBox)Get(f, "errorParameter");
			parameter.Text = "150";
			// 150 is outside 1 to 100, so validation shows the message and puts back 10; the false
			// reply closes that box.
			Call(f, "regTextBox1_Validating", parameter, new System.ComponentModel.CancelEventArgs());
			Assert.Equal("10", parameter.Text);
			parameter.Text = "25";
			Call(f, "regTextBox1_Validating", parameter, new System.ComponentModel.CancelEventArgs());
			Call(f, "applyButton_Click", f, EventArgs.Empty);
			return true;
		}, Reply(false));
		Click("createErrorBarsToolStripMenuItem_Click");

		Assert.Equal(new[] { "Series0", "Line" }, offered);
		Assert.Equal(new[] { "The parameter that you have entered must be a value from 1-100" }, messages);
		Series bars = Chart.Series.Cast<Series>().Single(s => s.Type == SeriesChartType.ErrorBar);
		Assert.Equal("Line", bars["ErrorBarSeries"]);
		Assert.Equal("Percentage(25)", bars["ErrorBarType"]);
		Assert.Equal(line.ChartArea, bars.ChartArea);
		// Painted, the bars take the line's point: 5 with 25% below and above.
		Chart.DrawToBitmap(new Bitmap(Chart.Width, Chart.Height), new Rectangle(0, 0, Chart.Width, Chart.Height));
		// Percentage(25) of 5 is 1.25, which gives the centre 5, the lower 3.75 and the upper
		// 6.25.
		Assert.Equal(new[] { 5, 3.75, 6.25 }, bars.Points.Cast<DataPoint>().Single().YValues);
	}

	// The series has x-values: the dialog asks to clear them (yes), then sorts.
	[Fact]
	public void SortSeriesSortsTheChosenSeriesDescending()
	{
		Series other = Chart.Series.Add("Other");
		// AddXY(y, y) gives the series X values, which is what makes the dialog ask about them.
		foreach (double y in new[] { 2.0, 7, 5 }) other.Points.AddXY(y, y);
		form.Show();
		Answer(f =>
		{
			if (!(f is SortSeries)) return false;
			((ComboBox)Get(f, "seriesSelection")).SelectedItem = "Other";
			((ComboBox)Get(f, "sortOrder")).SelectedItem = "Descending";
			Call(f, "button3D1_Click", f, EventArgs.Empty);
			Call(f, "button3D2_Click", f, EventArgs.Empty);
			return true;
		}, Reply(true));
		Click("sortSeriesToolStripMenuItem_Click");

		// The single message is the question about X values, answered yes.
		Assert.Single(messages);
		Assert.Equal(new[] { 7.0, 5, 2 }, Ys(other));
		// Once cleared, every X is 0, and the Y values sort as 7, 5, 2 while Series0 keeps its
		// order.
		Assert.All(other.Points.Cast<DataPoint>(), p => Assert.Equal(0, p.XValue));
		Assert.Equal(new[] { 1.0, 8, 6, 3, 4 }, Ys(Chart.Series["Series0"]));
		Assert.True(form.CanFocus);
	}

	// Answered no first (nothing changes), then yes: colours go back to their defaults, series and points stay.
	[Fact]
	public void ResetAppearanceKeepsTheData()
	{
		Chart.BackColor = Color.Red;
		Chart.Series["Series0"].Color = Color.Green;
		Chart.Series.Add("Other").Points.AddXY(1.0, 2.0);
		// The first answer is no, and the back colour stays red, so nothing was reset.
		Answer(Reply(false));
		Click("resetAppearanceToolStripMenuItem_Click");
		Assert.Equal(Color.Red, Chart.BackColor);

		Answer(Reply(true));
		Click("resetAppearanceToolStripMenuItem_Click");

		// The default is taken from a new Chart, so the test does not depend on which colour that
		// default is.
		Assert.Equal(new Chart().BackColor, Chart.BackColor);
		Assert.Equal(Color.Empty, Chart.Series["Series0"].Color);
		Assert.Equal(new[] { 1.0, 8, 6, 3, 4 }, Ys(Chart.Series["Series0"]));
		Assert.Equal(new[] { 2.0 }, Ys(Chart.Series["Other"]));
		// Serializer content is All after the reset, so a later save covers the data again.
		Assert.Equal(SerializationContent.All, Chart.Serializer.Content);
	}

	// The help viewer (MONO_HELP_VIEWER) is handed Help.chm beside the program.
	[Fact]
	public void HelpContentsOpensHelpChmAndAboutShowsTheName()
	{
		string viewer = Path.Combine(Dir, "viewer"), opened = Path.Combine(Dir, "opened");
		// The script writes its first argument to a .part file and then renames it, so the poll
		// below never sees a half-written file.
		File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > " + opened + ".part && mv " + opened + ".part " + opened + "\n");
		System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
		Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
		try { Click("helpToolStripMenuItem2_Click"); }
		finally { Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null); }
		// The viewer runs in its own process, so the test waits for its file for up to 100 times
		// 50 ms, five seconds.
		for (int i = 0; i < 100 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(50);
		string chm = File.ReadAllText(opened).Trim();
		Assert.Equal(Path.Combine(Application.StartupPath, "Help.chm"), chm);
		// CHM files begin with the signature ITSF, so this checks that the path is a real help
		// file.
		Assert.Equal("ITSF", new string(File.ReadAllText(chm).Take(4).ToArray()));

		string title = null;
		Answer(f =>
		{
			if (!(f is About)) return false;
			// The title is the first label the About box holds.
			title = Controls(f).OfType<Label>().First().Text;
			Call(f, "okButton_Click", f, EventArgs.Empty);
			return true;
		});
		Click("aboutToolStripMenuItem1_Click");
		Assert.Equal("Chart Builder", title);
	}
}
