// Start (JOBS.md 1): the main window shown as Program.Main shows it; the dialogs of the first start (missing help file, splash
// screen) are closed as a user would close them.
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using RennoRio;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartShowsTheSampleChartDrawnWithTheAddinsLoaded()
	{
		using (EditingForm form = new EditingForm())
		{
			EventHandler idle = (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList()) f.Close();
			};
			Application.Idle += idle;
			form.Show();
			for (int i = 0; i < 100; i++) { Application.DoEvents(); Thread.Sleep(10); }
			Application.Idle -= idle;

			Chart chart = (Chart)typeof(EditingForm).GetField("chart1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
			ChartTypeRegistry registry = (ChartTypeRegistry)chart.GetService(typeof(ChartTypeRegistry));
			StringCollection names = (StringCollection)typeof(ChartTypeRegistry).GetMethod("GetRegisteredChartTypes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(registry, null);
			Assert.All(new[] { "StackedX100Column", "Wafer", "WaterFall", "Timeline", "ColumnPlus", "PiePlus", "Sparkline", "HeatMap", "Scorecard", "Contour" }, n => Assert.Contains(n, names.Cast<string>()));

			Series series = chart.Series["Series0"];
			Assert.Equal(new[] { 1.0, 8, 6, 3, 4 }, series.Points.Cast<DataPoint>().Select(p => p.YValues[0]));
			using (Bitmap b = new Bitmap(chart.Width, chart.Height))
			{
				chart.DrawToBitmap(b, new Rectangle(0, 0, chart.Width, chart.Height));
				ChartArea area = chart.ChartAreas[0];
				Color pixel = b.GetPixel((int)area.AxisX.ValueToPixelPosition(1.25), (int)area.AxisY.ValueToPixelPosition(3.5)), c = series.Color;
				// The sample's palette is semi-transparent: the column's colour over the white background.
				Func<int, int> over = v => (v * c.A + 255 * (255 - c.A)) / 255;
				Assert.InRange(pixel.R, over(c.R) - 2, over(c.R) + 2);
				Assert.InRange(pixel.G, over(c.G) - 2, over(c.G) + 2);
				Assert.InRange(pixel.B, over(c.B) - 2, over(c.B) + 2);
			}
		}
	}
}
