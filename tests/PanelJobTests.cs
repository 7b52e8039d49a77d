// The side panels' jobs (JOBS.md 22-29), each reached through EditingForm's side button handler on the shown main
// window; grid edits go through the panel's own property grid, modal dialogs are answered from Application.Idle.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dundas.Charting.DundadEditor;
using Dundas.Charting.WinControl;
using RennoRio;
using Xunit;
using static Ui;

public class PanelJobTests : IDisposable
{
	readonly EditingForm form = new EditingForm();
	readonly List<string> messages = new List<string>();

	// The main window shown as a user starts it; the start's own dialogs (missing help file, splash screen) closed.
	public PanelJobTests()
	{
		EventHandler idle = (s, e) =>
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList()) f.Close();
		};
		Application.Idle += idle;
		form.Show();
		Pump();
		Application.Idle -= idle;
	}

	public void Dispose() { form.Dispose(); }

	Chart Chart { get { return (Chart)Get(form, "chart1"); } }

	static void Pump()
	{
		for (int i = 0; i < 50; i++) { Application.DoEvents(); Thread.Sleep(10); }
	}

	// A side button clicked; the panel it puts in the properties panel, loaded.
	T Side<T>(string handler) where T : Control
	{
		Call(form, handler, form, EventArgs.Empty);
		Application.DoEvents();
		return (T)((Panel)Get(form, "PropertiesPanel")).Controls[0];
	}

	static void Click(object panel, string handler) { Call(panel, handler, panel, EventArgs.Empty); }

	static IEnumerable<GridItem> Items(PropertyGrid grid)
	{
		GridItem root = grid.SelectedGridItem;
		if (root == null) return new GridItem[0];
		while (root.Parent != null) root = root.Parent;
		return All(root);
	}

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
		return Items(grid).Where(i => i.GridItemType == GridItemType.Property).Select(i => i.Label).ToArray();
	}

	// A value typed into the grid's row as a user types it: the grid sets it and raises PropertyValueChanged.
	static void Edit(PropertyGrid grid, string label, object value)
	{
		GridItem item = Items(grid).First(i => i.Label == label);
		object[] args = { value, null };
		Assert.True((bool)item.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() }).Invoke(item, args), (string)args[1]);
	}

	// The program's message box, answered yes or no; its text is kept.
	Func<Form, bool> Reply(bool yes)
	{
		return f =>
		{
			DialogBox box = f as DialogBox;
			if (box == null) return false;
			messages.Add(box.customErrorText);
			box.response = yes;
			box.Close();
			return true;
		};
	}

	void Mouse(string name, MouseButtons button, PointF p)
	{
		Call(Chart, name, new MouseEventArgs(button, 1, (int)p.X, (int)p.Y, 0));
	}

	[Fact]
	public void AppearancePanelShowsEachElementSetsTheFontFamilyAndRotatesIn3D()
	{
		Series second = Chart.Series.Add("Series1");
		second.Points.AddXY(1.0, 5.0);
		Chart.Titles.Add("Sales");
		// The Appearance panel as the start shows it (EditingForm_Load builds it as appearanceButton_Click does).
		AppearanceControls panel = (AppearanceControls)((Panel)Get(form, "PropertiesPanel")).Controls[0];
		Func<FilteredPropertyGrid> grid = () => (FilteredPropertyGrid)Get(panel, "grid");
		ComboBox element = (ComboBox)Get(panel, "selectedItem");

		// The start's warning dialog disabled the window a moment: the background grid still shows the chart's appearance alone.
		Assert.Same(Chart, grid().SelectedObject);
		Assert.Contains("Palette", Labels(grid()));
		Assert.DoesNotContain("AccessibleName", Labels(grid()));
		Assert.DoesNotContain("Text", Labels(grid()));

		Click(panel, "seriesAppearanceButton_Click");
		element.SelectedItem = "Series1";
		Assert.Same(second, grid().SelectedObject);
		Assert.Contains("MarkerStyle", Labels(grid()));
		Assert.DoesNotContain("ChartType", Labels(grid()));
		element.SelectedItem = "All";
		Assert.Equal(2, grid().SelectedObjects.Length);

		ComboBox family = (ComboBox)Get(panel, "fonyfamilySelection");
		string name = family.Items.Cast<string>().Last(n => n != "" && n != family.Text);
		family.SelectedItem = name;
		Assert.All(new[] { Chart.Titles[0].Font, Chart.ChartAreas[0].AxisY.LabelStyle.Font, Chart.ChartAreas[0].AxisX.TitleFont, second.Font, Chart.Legends[0].Font },
			f => Assert.Equal(name, f.FontFamily.Name));

		Click(panel, "options3DButton_Click");
		ChartArea area = Chart.ChartAreas[0];
		area.Area3DStyle.Enable3D = true;
		Assert.Same(area, grid().SelectedObject);
		Assert.Contains("XAngle", Labels(grid()));
		PointF middle = new PointF((float)area.AxisX.ValueToPixelPosition(2), (float)area.AxisY.ValueToPixelPosition(4));
		Mouse("OnMouseDown", MouseButtons.Left, middle);
		Mouse("OnMouseMove", MouseButtons.Left, new PointF(middle.X + 10, middle.Y + 5));
		Mouse("OnMouseUp", MouseButtons.Left, new PointF(middle.X + 10, middle.Y + 5));
		Assert.Equal(-10, area.Area3DStyle.YAngle);
		Assert.Equal(5, area.Area3DStyle.XAngle);
	}
}
