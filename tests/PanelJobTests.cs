// The side panels' jobs, each reached through EditingForm's side button handler on the shown main
// window; grid edits go through the panel's own property grid, modal dialogs are answered from Application.Idle.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Dundas.Charting.DundadEditor;
using Dundas.Charting.WinControl;
using RennoRio;
using Xunit;
using static Ui;

public class PanelJobTests : JobTests
{
	/// <summary>
	/// Each test here works on the main window, which is started once in the constructor.
	/// </summary>
	public PanelJobTests() { Start(form); }

	// A side button clicked; the panel it puts in the properties panel, loaded.
	T Side<T>(string handler) where T : Control
	{
		Call(form, handler, form, EventArgs.Empty);
		// DoEvents lets the panel the handler put in place finish loading before it is read.
		Application.DoEvents();
		return Shown<T>();
	}

	/// <summary>
	/// The properties panel holds one panel at a time, at index 0, so this returns whichever is
	/// showing now.
	/// </summary>
	T Shown<T>() where T : Control { return (T)((Panel)Get(form, "PropertiesPanel")).Controls[0]; }

	/// <summary>
	/// This Click takes the panel as sender, unlike the window-level Click the other tests use.
	/// </summary>
	static void Click(object panel, string handler) { Call(panel, handler, panel, EventArgs.Empty); }

	static IEnumerable<GridItem> Items(PropertyGrid grid)
	{
		GridItem root = grid.SelectedGridItem;
		// A grid with nothing selected has no item to walk from, so it gives no rows.
		if (root == null) return new GridItem[0];
		while (root.Parent != null) root = root.Parent;
		return All(root);
	}

	/// <summary>
	/// The walk is depth-first, yielding each item before its descendants, so the rows under
	/// categories and expanded properties all come out.
	/// </summary>
	static IEnumerable<GridItem> All(GridItem item)
	{
		foreach (GridItem child in item.GridItems)
		{
			yield return child;
			foreach (GridItem d in All(child)) yield return d;
		}
	}

	static string[] Labels(PropertyGrid grid)
	{
		// Category rows are dropped and only property rows are kept, so a label matches a property
		// rather than a category of the same name.
		return Items(grid).Where(i => i.GridItemType == GridItemType.Property).Select(i => i.Label).ToArray();
	}

	// A value typed into the grid's row as a user types it: the grid sets it and, when the property then holds it, raises
	// PropertyValueChanged.
	static void Edit(PropertyGrid grid, string label, object value)
	{
		GridItem item = Items(grid).First(i => i.Label == label);
		// SetValue(object, out string) is not public on GridItem, so it is found by reflection;
		// the null fills the out slot, and the call goes through the same path as typing into the
		// row.
		item.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() }).Invoke(item, new[] { value, null });
	}

	// The left button pressed, moved or released on the chart at a pixel.
	void Mouse(string name, PointF p)
	{
		// The protected mouse handlers are called directly, so no real mouse input is needed.
		Call(Chart, name, new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0));
	}

	[Fact]
	public void AppearancePanelShowsEachElementSetsTheFontFamilyAndRotatesIn3D()
	{
		Series second = Chart.Series.Add("Series1");
		second.Points.AddXY(1.0, 5.0);
		Chart.Titles.Add("Sales");
		AppearanceControls panel = Side<AppearanceControls>("appearanceButton_Click");
		Func<FilteredPropertyGrid> grid = () => (FilteredPropertyGrid)Get(panel, "grid");
		ComboBox element = (ComboBox)Get(panel, "selectedItem");

		// A dialog opened and closed (the data window) disabled the window a while: the background grid still shows the
		// chart's appearance alone.
		Answer(f =>
		{
			if (!(f is DataWindow)) return false;
			f.Close();
			return true;
		});
		// While the data window is open the main window is disabled, which must not change what
		// the grid shows once it closes.
		Call(form, "dataButton_Click", form, EventArgs.Empty);
		Assert.Same(Chart, grid().SelectedObject);
		Assert.Contains("Palette", Labels(grid()));
		// AccessibleName and Text are left out of the appearance grid, while Palette stays.
		Assert.DoesNotContain("AccessibleName", Labels(grid()));
		Assert.DoesNotContain("Text", Labels(grid()));

		Click(panel, "seriesAppearanceButton_Click");
		element.SelectedItem = "Series1";
		Assert.Same(second, grid().SelectedObject);
		Assert.Contains("MarkerStyle", Labels(grid()));
		Assert.DoesNotContain("ChartType", Labels(grid()));
		element.SelectedItem = "All";
		// All puts both series into the grid at once.
		Assert.Equal(2, grid().SelectedObjects.Length);

		ComboBox family = (ComboBox)Get(panel, "fonyfamilySelection");
		// The family picked is the last one listed that is neither empty nor the current one, so
		// the change is a real one.
		string name = family.Items.Cast<string>().Last(n => n != "" && n != family.Text);
		family.SelectedItem = name;
		// The new family reaches titles, axis labels, axis titles, series and legends alike.
		Assert.All(new[] { Chart.Titles[0].Font, Chart.ChartAreas[0].AxisY.LabelStyle.Font, Chart.ChartAreas[0].AxisX.TitleFont, second.Font, Chart.Legends[0].Font },
			f => Assert.Equal(name, f.FontFamily.Name));

		Click(panel, "options3DButton_Click");
		ChartArea area = Chart.ChartAreas[0];
		area.Area3DStyle.Enable3D = true;
		Assert.Same(area, grid().SelectedObject);
		Assert.Contains("XAngle", Labels(grid()));
		// The drag starts over the data position (2, 4), inside the plot.
		PointF middle = new PointF((float)area.AxisX.ValueToPixelPosition(2), (float)area.AxisY.ValueToPixelPosition(4));
		Mouse("OnMouseDown", middle);
		Mouse("OnMouseMove", new PointF(middle.X + 10, middle.Y + 5));
		Mouse("OnMouseUp", new PointF(middle.X + 10, middle.Y + 5));
		// Dragging 10 pixels right and 5 down turns the Y angle by minus 10 and the X angle by
		// plus 5, one degree per pixel from 0.
		Assert.Equal(-10, area.Area3DStyle.YAngle);
		Assert.Equal(5, area.Area3DStyle.XAngle);
	}

	// The chart type editor's drop-down as the grid shows it; the row named pick is clicked.
	sealed class DropDown : IServiceProvider, IWindowsFormsEditorService
	{
		readonly string pick;
		public string[] Rows;
		public DropDown(string pick) { this.pick = pick; }
		/// <summary>
		/// It offers itself only as the editor service and gives null for any other service.
		/// </summary>
		public object GetService(Type type) { return type == typeof(IWindowsFormsEditorService) ? this : null; }
		public void CloseDropDown() { }
		public DialogResult ShowDialog(Form dialog) { return DialogResult.None; }

		public void DropDownControl(Control list)
		{
			// The rows of the list are its labels; their texts are kept for the asserts, and the
			// one named pick is clicked.
			Label[] names = Controls(list).OfType<Label>().ToArray();
			Rows = names.Select(l => l.Text).ToArray();
			Call(names.First(l => l.Text == pick), "OnClick", EventArgs.Empty);
		}
	}

	// Two column series; the second turned into a pie (asked through SeriesQuery: a new area), then into an add-in type
	// picked from the chart type list.
	[Fact]
	public void SeriesPanelChangesTheChartTypeAsksOnAnIncompatibleOneAndShowsTheAddinsSettings()
	{
		Chart.Series.Add("Series1").Points.AddXY(1.0, 5.0);
		SeriesControls panel = Side<SeriesControls>("seriesButton_Click");
		((ListBox)Get(panel, "selectedSeries")).SelectedIndex = 1;
		string asked = null;
		Answer(f =>
		{
			SeriesQuery query = f as SeriesQuery;
			if (query == null) return false;
			asked = Controls(query).OfType<Label>().First(l => l.Text.StartsWith("The ")).Text;
			Call(query, "newAreaButton_Click", query, EventArgs.Empty);
			return true;
		});
		Edit((PropertyGrid)Get(panel, "grid"), "Chart Type", "Pie");

		// A pie cannot share an area with other types, so the query comes up, and its new-area
		// button is pressed.
		Assert.Equal("The Pie chart can not be combined with any other chart type in a single chart area.", asked);
		Assert.Equal(2, Chart.ChartAreas.Count);
		Assert.Equal(new[] { "Column", "Column", "Pie" }, Chart.Series.Cast<Series>().Select(s => s.ChartType));
		// Series1 stays a column, and the pie is a third series in the area the query added.
		Assert.Equal(Chart.ChartAreas[1].Name, Chart.Series[2].ChartArea);

		((ListBox)Get(panel, "selectedSeries")).SelectedIndex = 1;
		PropertyGrid grid = (PropertyGrid)Get(panel, "grid");
		GridItem row = Items(grid).First(i => i.Label == "Chart Type");
		DropDown list = new DropDown("ColumnPlus");
		// The row itself is the editor's context and the DropDown is its provider, so EditValue
		// runs as it would in the grid and returns the picked type.
		object picked = ((UITypeEditor)row.PropertyDescriptor.GetEditor(typeof(UITypeEditor))).EditValue((ITypeDescriptorContext)row, list, row.Value);
		Assert.Contains("Wafer", list.Rows);
		Assert.Contains("Pie", list.Rows);
		Edit(grid, "Chart Type", picked);
		Pump();
		// The panel is read again from the properties panel after the change, not kept from
		// before.
		panel = Shown<SeriesControls>();
		Assert.Equal("ColumnPlus", Chart.Series["Series1"].ChartType);
		object settings = ((PropertyGrid)Get(panel, "attributesGrid")).SelectedObject;
		// The add-in's own attribute type goes into the second grid.
		Assert.Equal("ColumnPlusCustomAttributes", settings.GetType().Name);

		// The pie alone in its area made a candlestick: its settings tell rising candles from falling ones.
		((ListBox)Get(panel, "selectedSeries")).SelectedIndex = 2;
		Edit((PropertyGrid)Get(panel, "grid"), "Chart Type", "CandleStick");
		Pump();
		Assert.Equal("CandleStickCustomAttributes", ((PropertyGrid)Get(Shown<SeriesControls>(), "attributesGrid")).SelectedObject.GetType().Name);
		// The candlestick's rising and falling colours differ.
		Assert.NotEqual(Chart.Series[2]["PriceUpColor"], Chart.Series[2]["PriceDownColor"]);
	}

	// The second area's Y axis given fixed limits through the grid, then handed back to automatic scaling.
	[Fact]
	public void AxisPanelSetsTheChosenAxisLimitsAndAutoAllScalesItToItsDataAgain()
	{
		ChartArea second = Chart.ChartAreas.Add("Area2");
		Series series = Chart.Series.Add("Series1");
		series.ChartArea = "Area2";
		// Series1 has Y values 30 and 70, so automatic scaling of the second area differs from the
		// first area's 0 to 8.
		series.Points.AddXY(1.0, 30.0);
		series.Points.AddXY(2.0, 70.0);
		AxisControls panel = Side<AxisControls>("chartareaButton_Click");
		Func<string> look = () =>
		{
			Bitmap b = new Bitmap(Chart.Width, Chart.Height);
			Chart.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
			// The look is every pixel's ARGB value in one string, so two looks are equal only if
			// the images match exactly.
			return string.Concat(Enumerable.Range(0, b.Width * b.Height).Select(i => b.GetPixel(i % b.Width, i / b.Width).ToArgb()));
		};
		string automatic = look();
		((ComboBox)Get(panel, "selectedChartArea")).SelectedItem = "Area2";
		((ComboBox)Get(panel, "selectedAxis")).SelectedItem = "Y-Axis";
		PropertyGrid grid = (PropertyGrid)Get(panel, "grid");
		Assert.Same(second.AxisY, ((FilteredPropertyGrid)grid).SelectedObject);

		Edit(grid, "Maximum", 200.0);
		Edit(grid, "Minimum", 50.0);
		Assert.Equal(new[] { 50.0, 200 }, new[] { second.AxisY.Minimum, second.AxisY.Maximum });
		// The first area keeps its own automatic maximum of 8, so the limits reached only the
		// chosen axis.
		Assert.Equal(8, Chart.ChartAreas[0].AxisY.Maximum);

		Click(panel, "autoAllButton_Click");
		// Back on automatic scaling, 70 rounds up to a maximum of 80 and the minimum returns to 0.
		Assert.Equal(new[] { 0.0, 80 }, new[] { second.AxisY.Minimum, second.AxisY.Maximum });
		// The grid shows the new maximum, so it was refreshed after the reset.
		Assert.Equal(second.AxisY.Maximum, Items(grid).First(i => i.Label == "Maximum").Value);
		// The chart looks as it did before the limits, grid lines and labels included.
		Assert.True(automatic == look());
	}

	[Fact]
	public void TitlesPanelAddsEditsAndRemovesTitles()
	{
		TitlesControl panel = Side<TitlesControl>("titleButton_Click");
		Button remove = (Button)Get(panel, "removeTitleButton");
		// With no titles yet there is nothing to remove.
		Assert.False(remove.Enabled);
		Click(panel, "addTitleButton_Click");
		Click(panel, "addTitleButton_Click");
		PropertyGrid grid = (PropertyGrid)Get(panel, "grid");
		// The two adds name the titles Title1 and Title2, and the grid shows the newer one.
		Assert.Same(Chart.Titles["Title2"], ((FilteredPropertyGrid)grid).SelectedObject);
		Assert.Contains("DockToChartArea", Labels(grid));
		bool repainted = false;
		// Invalidated is handled to check that a grid edit repaints the chart.
		Chart.Invalidated += (s, e) => repainted = true;
		Edit(grid, "Text", "Sales 2024");
		Assert.True(repainted);

		((ComboBox)Get(panel, "selectedTitle")).SelectedItem = "Title1";
		Click(panel, "removeTitleButton_Click");
		Assert.Equal(new[] { "Sales 2024" }, Chart.Titles.Cast<Title>().Select(t => t.Text));
		Click(panel, "addTitleButton_Click");
		// The new title is Title3, so names keep counting and do not reuse a removed one.
		Assert.Equal(new[] { "Title2", "Title3" }, Chart.Titles.Cast<Title>().Select(t => t.Name));
		Click(panel, "removeTitleButton_Click");
		Click(panel, "removeTitleButton_Click");
		Assert.Equal(0, Chart.Titles.Count);
		// When the last title is removed, the button is disabled again.
		Assert.False(remove.Enabled);
	}

	// Two legends added, custom items of one edited through LegendEdit; removing them all keeps the first, hidden.
	[Fact]
	public void LegendsPanelAddsLegendsEditsCustomItemsAndHidesTheLastInsteadOfRemovingIt()
	{
		Legend first = Chart.Legends[0];
		first.Enabled = true;
		LegendControl panel = Side<LegendControl>("legendButton_Click");
		Click(panel, "addLegendButton_Click");
		Click(panel, "addLegendButton_Click");
		Assert.Equal(new[] { first.Name, "Legend2", "Legend3" }, Chart.Legends.Cast<Legend>().Select(l => l.Name));
		Assert.Same(Chart.Legends["Legend3"], ((FilteredPropertyGrid)Get(panel, "grid")).SelectedObject);
		// The legends are placed so that none covers its neighbour.
		RectangleF[] places = Chart.Legends.Cast<Legend>().Select(l => l.Position.ToRectangleF()).ToArray();
		Assert.False(places[0].IntersectsWith(places[1]) || places[1].IntersectsWith(places[2]), "legends cover one another");

		Answer(f =>
		{
			LegendEdit edit = f as LegendEdit;
			if (edit == null) return false;
			((ComboBox)Get(edit, "legendList")).SelectedItem = "Legend2";
			Click(edit, "addButton_Click");
			Click(edit, "addButton_Click");
			Edit((PropertyGrid)Get(edit, "grid"), "Color", Color.Red);
			((ListBox)Get(edit, "itemList")).SelectedIndex = 0;
			Click(edit, "removeButton_Click");
			Click(edit, "closeButton_Click");
			return true;
		});
		Click(panel, "customLegend_Click");
		LegendItemsCollection items = Chart.Legends["Legend2"].CustomItems;
		// After two adds and removing the first row, Item2 and Item3 are left, and the red set in
		// the grid is on the second of them.
		Assert.Equal(new[] { "Item2", "Item3" }, items.Cast<LegendItem>().Select(i => i.Name));
		Assert.Equal(Color.Red, items[1].Color);

		Chart.Series[0].Legend = "Legend2";
		((ComboBox)Get(panel, "selectedLegend")).SelectedItem = "Legend2";
		Click(panel, "removeLegendButton_Click");
		// Removing Legend2 moves the series that used it back to the first legend.
		Assert.Equal(first.Name, Chart.Series[0].Legend);
		Click(panel, "addLegendButton_Click");
		// The new legend is Legend4, so legend names also keep counting.
		Assert.Equal(new[] { first.Name, "Legend3", "Legend4" }, Chart.Legends.Cast<Legend>().Select(l => l.Name));
		bool repainted = false;
		Chart.Invalidated += (s, e) => repainted = true;
		Edit((PropertyGrid)Get(panel, "grid"), "Title", "Regions");
		Assert.True(repainted);
		Click(panel, "removeLegendButton_Click");
		Click(panel, "removeLegendButton_Click");
		Answer(Reply(true));
		// Legend4 and Legend3 go without asking; the third remove would leave no legend, so it
		// asks, and the yes reply hides the first legend instead.
		Click(panel, "removeLegendButton_Click");
		Assert.Equal(new[] { "The chart must contain a minimum of one legend. Would you like to hide the legend instead?" }, messages);
		Assert.Same(first, Chart.Legends.Cast<Legend>().Single());
		Assert.False(first.Enabled);
	}

	// One annotation of each kind (the free drawing dragged on the chart), a callout's text edited, an arrow removed.
	[Fact]
	public void AnnotationsPanelAddsEachKindEditsAndRemovesOne()
	{
		AnnotationControl panel = Side<AnnotationControl>("annotationButton_Click");
		// Names are numbered per kind, so the second arrow is Arrow2.
		foreach (string kind in new[] { "arrow", "callout", "ellipse", "line", "arrow" }) Click(panel, kind + "Button_Click");
		Click(panel, "freedrawButton_Click");
		// In chart percent the drag runs from (25, 50) to (50, 25).
		Mouse("OnMouseDown", new PointF(Chart.Width / 4f, Chart.Height / 2f));
		Mouse("OnMouseMove", new PointF(Chart.Width / 2f, Chart.Height / 4f));
		Mouse("OnMouseUp", new PointF(Chart.Width / 2f, Chart.Height / 4f));
		Assert.Equal(new[] { "Arrow1", "Callout1", "Ellipse1", "Line1", "Arrow2", "Freedraw1" }, Chart.Annotations.Cast<Annotation>().Select(a => a.Name));
		PolylineAnnotation drawn = (PolylineAnnotation)Chart.Annotations["Freedraw1"];
		// The drawing's box is the extent of the drag: it starts at 25, 25 and is 25 wide and 25
		// high.
		Assert.Equal(new[] { 25f, 25, 25, 25 }, new[] { drawn.X, drawn.Y, drawn.Width, drawn.Height });
		// Points are relative to the box, so the start is (0, 25) and the end is (25, 0).
		Assert.Equal(new[] { new PointF(0, 25), new PointF(25, 0) }, drawn.Points);

		ComboBox selected = (ComboBox)Get(panel, "selectedAnnotation");
		FilteredPropertyGrid grid = (FilteredPropertyGrid)Get(panel, "grid");
		Assert.Same(drawn, grid.SelectedObject);
		selected.SelectedItem = "Callout1";
		Edit(grid, "Text", "Peak");
		Assert.Equal("Peak", ((CalloutAnnotation)Chart.Annotations["Callout1"]).Text);
		selected.SelectedItem = "Arrow1";
		Click(panel, "removeButton_Click");
		Assert.Equal(new[] { "Callout1", "Ellipse1", "Line1", "Arrow2", "Freedraw1" }, Chart.Annotations.Cast<Annotation>().Select(a => a.Name));
		// After Arrow1 is removed, the selection moves to the last annotation.
		Assert.Equal("Freedraw1", selected.Text);
	}

	// The data window on the second of two series: a cell edited, Y values generated (random within limits, a refused limit,
	// a trend), X values as numbers and as dates, axis labels, points added and removed.
	[Fact]
	public void DataWindowEditsGeneratesAndAddsAndRemovesPoints()
	{
		Series series = Chart.Series.Add("Series1");
		// Series1 starts with four points, X 0 to 3, each Y 2.
		for (int i = 0; i < 4; i++) series.Points.AddXY(i, 2.0);
		// A negative k reads the X values, and any other k reads the Y value at that index.
		Func<int, double[]> values = k => series.Points.Cast<DataPoint>().Select(p => k < 0 ? p.XValue : p.YValues[k]).ToArray();
		Answer(f =>
		{
			DataWindow window = f as DataWindow;
			if (window == null) return false;
			Func<string, object> get = name => Get(window, name);
			((ListBox)get("seriesSelection")).SelectedItem = "Series1";
			DataGridView grid = (DataGridView)get("dataGridView1");
			grid.CurrentCell = grid.Rows[1].Cells["YValue"];
			grid.BeginEdit(true);
			grid.EditingControl.Text = "20";
			grid.EndEdit();
			Assert.Equal(20, series.Points[1].YValues[0]);
			Chart.DrawToBitmap(new Bitmap(Chart.Width, Chart.Height), new Rectangle(0, 0, Chart.Width, Chart.Height));
			// The chart is painted before the axis is read, because the automatic maximum of 20 is
			// set only when the chart is laid out.
			Assert.Equal(20, Chart.ChartAreas[0].AxisY.Maximum);

			ComboBox axis = (ComboBox)get("selectedAxis");
			axis.SelectedItem = "Y-Value";
			((CheckBox)get("evenValuesCheck")).Checked = true;
			((CheckBox)get("mincheck")).Checked = ((CheckBox)get("maxCheck")).Checked = true;
			((TextBox)get("minValue")).Text = "30";
			((TextBox)get("maxValue")).Text = "40";
			Click(window, "generateData_Click");
			Assert.All(values(0), y => Assert.InRange(y, 30, 40));
			((TextBox)get("maxValue")).Text = "4O";
			Click(window, "generateData_Click");
			((TextBox)get("maxValue")).Text = "40";
			((CheckBox)get("smoothDataCheck")).Checked = true;
			((TrackBar)get("sensitivityGauge")).Value = 50;
			Click(window, "generateData_Click");
			Assert.True(values(0).Distinct().Count() > 1);

			axis.SelectedItem = "X-Value";
			((RadioButton)get("radioNumeric")).Checked = true;
			((TrackBar)get("intervalPicker")).Value = 7;
			Call(window, "intervalPicker_Scroll", window, EventArgs.Empty);
			Click(window, "generateData_Click");
			// Slider position 7 steps the numeric X values by a million, and the date cells stay
			// at DateTime.MinValue.
			Assert.Equal(new[] { 0.0, 1e6, 2e6, 3e6 }, values(-1));
			Assert.Equal(DateTime.MinValue, grid.Rows[3].Cells["XDateTime"].Value);
			((RadioButton)get("radioDates")).Checked = true;
			((DateTimePicker)get("dateTimePicker1")).Value = new DateTime(2020, 1, 31, 15, 0, 0);
			// The slider left where Dates puts it steps by the Years its caption shows.
			Click(window, "generateData_Click");
			Assert.Equal(new[] { 2020, 2021, 2022, 2023 }.Select(y => new DateTime(y, 1, 31, 15, 0, 0)), values(-1).Select(DateTime.FromOADate));
			((TrackBar)get("intervalPicker")).Value = 1;
			Call(window, "intervalPicker_Scroll", window, EventArgs.Empty);
			Click(window, "generateData_Click");
			// Each date is one month after the one before: 31 January gives 29 February in leap
			// year 2020, and from then on day 29 is kept.
			Assert.Equal(new[] { 1, 2, 3, 4 }.Select(m => new DateTime(2020, m, m == 1 ? 31 : 29, 15, 0, 0)), values(-1).Select(DateTime.FromOADate));
			Assert.Equal(ChartValueTypes.DateTime, series.XValueType);
			((TrackBar)get("intervalPicker")).Value = 3;
			Call(window, "intervalPicker_Scroll", window, EventArgs.Empty);
			Click(window, "generateData_Click");
			Assert.Equal(15, Chart.ChartAreas[0].AxisX.IntervalOffset);

			axis.SelectedItem = "AxisLabel";
			Click(window, "generateProducts_Click");
			Assert.Equal(new[] { "Fish", "Coffee", "Lumber", "Soil" }, series.Points.Cast<DataPoint>().Select(p => p.AxisLabel));
			Assert.Equal("Coffee", grid.Rows[1].Cells["AxisLabel"].Value);

			Answer(g =>
			{
				AddRemovePoints points = g as AddRemovePoints;
				if (points == null) return false;
				((TrackBar)Get(points, "pointGauge")).Value = 3;
				Click(points, "removeButton_Click");
				return true;
			}, g =>
			{
				AddRemovePoints points = g as AddRemovePoints;
				if (points == null) return false;
				((RadioButton)Get(points, "removePoints")).Checked = true;
				((CheckBox)Get(points, "allSeriesCheck")).Checked = true;
				((TrackBar)Get(points, "pointGauge")).Value = 3;
				Click(points, "removeButton_Click");
				return true;
			}, g =>
			{
				// Closed without either button: nothing is added or removed.
				if (!(g is AddRemovePoints)) return false;
				g.Close();
				return true;
			});
			Click(window, "addRemovePoints_Click");
			// The first answer adds 3 points, 4 to 7, and the grid follows with 7 rows.
			Assert.Equal(7, series.Points.Count);
			Assert.Equal(7, grid.Rows.Count);
			// The second answer removes 3 points from all series, Series1 from 7 to 4 and Series0
			// from 5 to 2; the third closes the dialog unchanged.
			Click(window, "addRemovePoints_Click");
			Click(window, "addRemovePoints_Click");
			Click(window, "cancelButton_Click");
			return true;
		}, Reply(true));
		Call(form, "dataButton_Click", form, EventArgs.Empty);

		// Only the "4O" attempt gave a message.
		Assert.Equal(new[] { "Either the Maximum/Minimum fields contain an incorrect character or do not contain a whole number" }, messages);
		Assert.Equal(4, series.Points.Count);
		// The last points were removed after cancel, so Series0 keeps its first two, 1 and 8.
		Assert.Equal(new[] { 1.0, 8 }, Chart.Series[0].Points.Cast<DataPoint>().Select(p => p.YValues[0]));
	}

	/// <summary>
	/// Chart percent is turned into pixels: x% of the width and y% of the height.
	/// </summary>
	PointF Pixel(float x, float y) { return new PointF(x * Chart.Width / 100, y * Chart.Height / 100); }

	// Dropped on the chart: every drop handler attached to it runs.
	void Drop(object element, PointF at)
	{
		// DragEventArgs takes screen coordinates, so the chart pixel is first turned into a screen
		// point.
		Point screen = Chart.PointToScreen(Point.Round(at));
		Call(Chart, "OnDragDrop", new DragEventArgs(new DataObject(element), 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.Copy));
	}

	// Two areas laid out; a title's outline dragged (past the left edge), nudged and aligned; the chosen area's outline
	// deleted; then a new legend, title, series and area dragged onto the chart.
	[Fact]
	public void LayoutPanelMovesAlignsAndDeletesOutlinesAndAddsDroppedElements()
	{
		Title title = Chart.Titles.Add("Sales");
		ChartArea first = Chart.ChartAreas[0], second = Chart.ChartAreas.Add("Area2");
		Chart.Series.Add("Series1").ChartArea = "Area2";
		Chart.Series[1].Points.AddXY(1.0, 3.0);
		LayoutControls panel = Side<LayoutControls>("layoutButton_Click");
		// Each area and title gets an outline annotation, whose names number them per kind.
		Assert.Equal(new[] { "ChartAreaSEL1", "ChartAreaSEL2", "TitleSEL1" }, Chart.Annotations.Cast<Annotation>().Select(a => a.Name));
		((ComboBox)Get(panel, "selectedItem")).SelectedItem = "Area2";

		((TrackBar)Get(panel, "MarginSlider")).Value = 10;
		Click(panel, "autoLayoutButton_Click");
		// A margin of 10 gives 5 on each side: the lower half runs from 50 to 95, so it is 45 high
		// and 90 wide, and its outline follows.
		Assert.Equal(new RectangleF(5, 50, 90, 45), second.Position.ToRectangleF());
		Assert.Equal(new RectangleF(5, 50, 90, 45), Chart.Annotations.Cast<Annotation>().Where(a => (string)a.Tag == "Area2").Select(a => new RectangleF(a.X, a.Y, a.Width, a.Height)).Single());

		RectangleF from = title.Position.ToRectangleF();
		Mouse("OnMouseDown", Pixel(from.X + from.Width / 2, from.Y + from.Height / 2));
		Mouse("OnMouseMove", Pixel(from.X + from.Width / 2 - 10, from.Y + from.Height / 2 + 20));
		Mouse("OnMouseUp", Pixel(from.X + from.Width / 2 - 10, from.Y + from.Height / 2 + 20));
		// Dragging 10 left would put the title past the left edge, so its X stops at 0 while Y
		// moves down 20.
		Assert.Equal(new PointF(0, from.Y + 20), title.Position.ToRectangleF().Location);
		bool repainted = false;
		Chart.Invalidated += (s, e) => repainted = true;
		// 0x100 is WM_KEYDOWN; the right arrow nudges the selected title by 1.
		Call(form, "ProcessCmdKey", Message.Create(form.Handle, 0x100, (IntPtr)Keys.Right, IntPtr.Zero), Keys.Right);
		Assert.Equal(1, title.Position.X);
		Assert.True(repainted);
		Click(panel, "centerVerticallyButton_Click");
		// Centring puts the title's middle at 50, so Y is 50 less half its height.
		Assert.Equal(50 - from.Height / 2, title.Position.Y, 3);

		// The click at (50, 80) falls inside the lower area's outline, which selects it for the
		// Delete that follows.
		Mouse("OnMouseDown", Pixel(50, 80));
		Mouse("OnMouseUp", Pixel(50, 80));
		Answer(Reply(true));
		Call(Chart, "OnKeyDown", new KeyEventArgs(Keys.Delete));
		Assert.Equal(new[] { "Are you sure that you would like to remove the selected component(s)?" }, messages);
		Assert.Same(first, Chart.ChartAreas.Cast<ChartArea>().Single());
		// Deleting the area also removes Series1, which was drawn in it, and its outline.
		Assert.Equal(new[] { "Series0" }, Chart.Series.Cast<Series>().Select(s => s.Name));
		Assert.Equal(new[] { "ChartAreaSEL1", "TitleSEL1" }, Chart.Annotations.Cast<Annotation>().Select(a => a.Name));
		panel = Shown<LayoutControls>();
		Assert.Equal("Default", ((ComboBox)Get(panel, "selectedItem")).Text);

		Legend legend = new Legend();
		Drop(legend, Pixel(50, 30));
		// A dropped legend is centred across the drop point and hangs from it: 50 less half of 20
		// is 40.
		Assert.Equal(new RectangleF(40, 30, 20, 8), legend.Position.ToRectangleF());
		Drop(new Title("Dropped Title"), Pixel(5, 90));
		// At 5 the centred title would start at -5, so X is kept at 0.
		Assert.Equal(new RectangleF(0, 90, 20, 8), Chart.Titles[1].Position.ToRectangleF());
		Assert.Equal(new[] { "ChartAreaSEL1", "LegendSEL1", "TitleSEL1", "TitleSEL2" }, Chart.Annotations.Cast<Annotation>().Select(a => a.Name));
		foreach (DataPoint p in Chart.Series[0].Points) p.YValues[0] = -5;
		Drop(new Series("Dropped"), Pixel(50, 20));
		Assert.Equal("Default", Chart.Series["Dropped"].ChartArea);
		Assert.Equal("Column", Chart.Series["Dropped"].ChartType);
		Assert.True(Chart.Series["Dropped"].Points.Count > 0);
		Drop(new ChartArea(), Pixel(15, 60));
		// The new area is centred on 15, so it starts at 5, and it is 20 by 20.
		Assert.Equal(new RectangleF(5, 60, 20, 20), Chart.ChartAreas[1].Position.ToRectangleF());
		// The area drop also adds a series drawn in the new area.
		Assert.Equal(Chart.ChartAreas[1].Name, Chart.Series.Cast<Series>().Last().ChartArea);
		Assert.Equal(2, ((ComboBox)Get(Shown<LayoutControls>(), "selectedItem")).Items.Count);
	}
}
