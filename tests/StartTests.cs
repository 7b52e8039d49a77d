// Start: the main window shown as Program.Main shows it; the dialogs of the first start (missing help file, splash
// screen) are closed as a user would close them.
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection.Emit;
using System.Globalization;
using System.IO;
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
			Ui.Start(form);

			Chart chart = (Chart)Ui.Get(form, "chart1");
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

			// Mono raises Activated only under a window manager: raised here, it shows the splash screen; the XML file is chosen.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
			Chart saved = new Chart();
			saved.Series.Add("Saved").Points.AddXY(1.0, 7.0);
			saved.Serializer.Save(path);
			Ui.Answer(f =>
			{
				if (!(f is Splash_Screen)) return false;
				Ui.Call(f, "xmlButton_Click", f, EventArgs.Empty);
				return true;
			}, Ui.FileName(path));
			Ui.Call(form, "OnActivated", EventArgs.Empty);
			File.Delete(path);
			Assert.Equal(new[] { "Saved" }, chart.Series.Cast<Series>().Select(s => s.Name));
		}
	}

	// A German translation beside the exe (de/RennoRio.resources.dll) whose main-window picture is no picture stops the start:
	// Program.Main logs the message to log.txt beside the exe and shows the fatal dialog; the editor it starts next stops on the
	// same file, outside Main's catch.
	[Fact]
	public void CrashAtStartIsLoggedAndTheFatalDialogShown()
	{
		string de = Directory.CreateDirectory(Path.Combine(Application.StartupPath, "de")).FullName, log = Path.Combine(Application.StartupPath, "log.txt");
		AssemblyName name = new AssemblyName("RennoRio.resources") { CultureInfo = new CultureInfo("de"), Version = typeof(EditingForm).Assembly.GetName().Version };
		AssemblyBuilder satellite = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, de);
		satellite.DefineDynamicModule("RennoRio.resources.dll", "RennoRio.resources.dll").DefineResource("RennoRio.EditingForm.de.resources", "", ResourceAttributes.Public).AddResource("axisButton.BackgroundImage", "no picture");
		satellite.Save("RennoRio.resources.dll");
		File.Delete(log);
		CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
		Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
		DialogBox.DialogType? shown = null;
		Exception crash;
		Ui.Answer(f =>
		{
			if (f is DialogBox) shown = ((DialogBox)f).type;
			else if (!(f is EditingForm)) return false;
			f.Close();
			return true;
		});
		try
		{
			crash = Assert.Throws<TargetInvocationException>(() => typeof(EditingForm).Assembly.GetType("RennoRio.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null)).InnerException;
		}
		finally
		{
			Thread.CurrentThread.CurrentUICulture = culture;
			Directory.Delete(de, true);
		}
		Assert.Equal(DialogBox.DialogType.Fatel, shown);
		Assert.IsType<InvalidCastException>(crash);
		Assert.EndsWith(" - " + crash.Message + "\n\r", File.ReadAllText(log));
		File.Delete(log);
	}
}
