// The ten chart-type add-ins: each is loaded from addons/ by the program's Utility.RegisterChartTypes, given a series
// of its type and drawn; the picture or the chart's hit test shows what the data implies. Also the add-ins' own public calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.Utilities.SparklineChartType;
using Dundas.Extensions.ContourChartType;
using Dundas.Extensions.WaferChartType;
using RennoRio;
using Xunit;

public class AddinTests
{
	static readonly Color Red = Color.FromArgb(220, 20, 20), Blue = Color.FromArgb(20, 20, 220);

	// A chart as the editor has it: one area and one legend named Default, the add-ins registered from addons/.
	static Chart NewChart(string type, params double[][] series)
	{
		Chart chart = new Chart();
		chart.Size = new Size(400, 300);
		chart.ChartAreas.Add("Default");
		chart.Legends.Add("Default");
		Type utility = typeof(EditingForm).Assembly.GetType("RennoRio.Utility");
		utility.GetMethod("RegisterChartTypes").Invoke(Activator.CreateInstance(utility), new object[] { chart });
		for (int k = 0; k < series.Length; k++)
		{
			Series s = chart.Series.Add("Series" + k);
			for (int i = 0; i < series[k].Length; i++) s.Points.AddXY(0.0, series[k][i]);
			s.ChartType = type;
		}
		return chart;
	}

	static Bitmap Draw(Chart chart)
	{
		Bitmap b = new Bitmap(chart.Width, chart.Height);
		chart.DrawToBitmap(b, new Rectangle(0, 0, chart.Width, chart.Height));
		return b;
	}

	static Point At(Chart chart, double x, double y)
	{
		ChartArea area = chart.ChartAreas[0];
		return new Point((int)area.AxisX.ValueToPixelPosition(x), (int)area.AxisY.ValueToPixelPosition(y));
	}

	// How many places of a 4-pixel grid over the chart the hit test gives to each point of the series.
	static int[] Hits(Chart chart, Series series)
	{
		int[] hits = new int[series.Points.Count];
		for (int x = 0; x < chart.Width; x += 4)
			for (int y = 0; y < chart.Height; y += 4)
			{
				HitTestResult hit = chart.HitTest(x, y);
				if (hit.Series == series && hit.ChartElementType == ChartElementType.DataPoint) hits[series.Points.IndexOf((DataPoint)hit.Object)]++;
			}
		return hits;
	}

	static bool Near(Bitmap b, Point p, Color c, int radius)
	{
		for (int x = p.X - radius; x <= p.X + radius; x++)
			for (int y = p.Y - radius; y <= p.Y + radius; y++)
				if (x >= 0 && y >= 0 && x < b.Width && y < b.Height && b.GetPixel(x, y).ToArgb() == c.ToArgb()) return true;
		return false;
	}

	[Fact]
	public void StackedX100ColumnGivesColumnsTheirShareOfTheXValues()
	{
		Chart chart = NewChart("StackedX100Column", new[] { 2.0, 2 }, new[] { 3.0, 3 });
		foreach (Series s in chart.Series) { s.Points[0].XValue = 1; s.Points[1].XValue = 3; }
		Draw(chart);

		int[] lower = Hits(chart, chart.Series[0]), upper = Hits(chart, chart.Series[1]);
		Assert.InRange(lower[1] / (double)lower[0], 2.5, 3.5);
		Assert.InRange(upper[1] / (double)upper[0], 2.5, 3.5);
		Assert.InRange(upper[0] / (double)lower[0], 1.2, 1.8);

		// Its own labels replace the axis labels, which it hides; they are added while the chart paints.
		chart.Series[0]["CustomLabeling"] = "True";
		Draw(chart);
		Draw(chart);
		Assert.Contains(Enumerable.Range(0, 100 * 75).Select(i => chart.HitTest(i % 100 * 4, i / 100 * 4).Object), o => o is CustomLabel);
		// One set stands after each paint, spanning the axis from its minimum as the columns do.
		Axis x = chart.ChartAreas[0].AxisX;
		Assert.Equal(new[] { "0", "1" }, x.CustomLabels.Cast<CustomLabel>().Select(l => l.Text));
		Assert.Equal(x.Minimum, x.CustomLabels[0].From, 3);
		Assert.Equal(x.Maximum, x.CustomLabels[1].To, 3);
		// Switched off after those paints: the axis labels take back their own colour.
		chart.Series[0]["CustomLabeling"] = "False";
		Draw(chart);
		Assert.Equal(Color.Black.ToArgb(), x.LabelStyle.FontColor.ToArgb());
	}

	// Each cell takes its range's colour (the blue range shades off) and the ranges come back as the legend's items; the plain orders sort by value, the
	// spiral ones put the largest (ascending) or smallest (descending) value in the middle of the grid and pad it with placeholder points.
	[Fact]
	public void WaferColourRangesAndSortOrders()
	{
		double[] start = { 3, 9, 1, 5 };
		Chart chart = NewChart("Wafer", start);
		Series wafer = chart.Series[0];
		WaferChartType.AddColorRange(wafer, 0, 4, Red, Color.Empty, true);
		WaferChartType.AddColorRange(wafer, 4, 10, Blue, Color.FromArgb(80, Blue), true);
		Bitmap b = Draw(chart);
		for (int i = 0; i < start.Length; i++)
		{
			Color cell = b.GetPixel(At(chart, i % 2 + 0.5, i / 2 + 0.5).X, At(chart, i % 2 + 0.5, i / 2 + 0.5).Y);
			Assert.True(start[i] < 4 ? cell.ToArgb() == Red.ToArgb() : cell.B > cell.R + 50, "cell " + i);
		}
		Assert.Equal(new[] { "0 - 4", "4 - 10" }, chart.Legends[0].CustomItems.Cast<LegendItem>().Select(i => i.Name));
		Assert.Equal(Blue.ToArgb(), chart.Legends[0].CustomItems[1].Color.ToArgb());
		// A range of one value, shaded by alpha alone, gives that value its start colour.
		WaferChartType.AddColorRange(wafer, 5, 5, Blue, Color.FromArgb(80, Blue), true);
		b = Draw(chart);
		Assert.Equal(Blue.ToArgb(), b.GetPixel(At(chart, 1.5, 1.5).X, At(chart, 1.5, 1.5).Y).ToArgb());

		Func<IEnumerable<double>> values = () => wafer.Points.Cast<DataPoint>().Where(p => p["WaferChartTypeTempDataPoint"] == null).Select(p => p.YValues[0]);
		Assert.Equal(start, values());
		WaferChartType.Sort(wafer, SortOrderType.Ascending);
		Assert.Equal(new[] { 1.0, 3, 5, 9 }, values());
		WaferChartType.Sort(wafer, SortOrderType.Descending);
		Assert.Equal(new[] { 9.0, 5, 3, 1 }, values());
		WaferChartType.Sort(wafer, SortOrderType.SpiralAscending);
		Assert.Equal(9, wafer.Points.Count);
		Assert.Equal(9, wafer.Points[4].YValues[0]);
		Draw(chart);
		WaferChartType.Sort(wafer, SortOrderType.SpiralDescending);
		Assert.Equal(1, wafer.Points[4].YValues[0]);
		Assert.Equal(new[] { 1.0, 3, 5, 9 }, values().OrderBy(v => v));
	}

	[Fact]
	public void WaterFallDrawsRisesAndFallsFromTheRunningTotal()
	{
		Chart chart = NewChart("WaterFall", new[] { 5.0, -2, 4, 0 });
		chart.Series[0].Color = Blue;
		Bitmap b = Draw(chart);

		Assert.Equal(Blue.ToArgb(), b.GetPixel(At(chart, 1, 2.5).X, At(chart, 1, 2.5).Y).ToArgb());
		Assert.Equal(Color.FromArgb(128, 0, 0).ToArgb(), b.GetPixel(At(chart, 2, 4).X, At(chart, 2, 4).Y).ToArgb());
		Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), b.GetPixel(At(chart, 3, 5).X, At(chart, 3, 5).Y).ToArgb());
		Assert.Equal(Blue.ToArgb(), b.GetPixel(At(chart, 4, 6).X, At(chart, 4, 6).Y).ToArgb());
		Assert.NotEqual(Blue.ToArgb(), b.GetPixel(At(chart, 4, 8).X, At(chart, 4, 8).Y).ToArgb());
		// The end total is not summed again on the next paint.
		Draw(chart);
		Assert.Equal(8, chart.ChartAreas[0].AxisY.Maximum);

		// A first value below zero hangs from zero, and the next bar starts where it ends; one point alone is drawn too.
		chart = NewChart("WaterFall", new[] { -5.0, 2, 6, 0 });
		chart.Series[0].Color = Blue;
		b = Draw(chart);
		Assert.Equal(Blue.ToArgb(), b.GetPixel(At(chart, 1, -2).X, At(chart, 1, -2).Y).ToArgb());
		Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), b.GetPixel(At(chart, 2, -4).X, At(chart, 2, -4).Y).ToArgb());
		Assert.NotEqual(Color.FromArgb(0, 128, 0).ToArgb(), b.GetPixel(At(chart, 2, -5.5).X, At(chart, 2, -5.5).Y).ToArgb());
		Draw(NewChart("WaterFall", new[] { 5.0 }));
	}

	[Fact]
	public void TimelineDrawsAStemAndALabelPerEvent()
	{
		Chart chart = NewChart("Timeline", new[] { 0.0, 0, 0 });
		Series events = chart.Series[0];
		events.Color = Red;
		chart.ChartAreas[0].AxisY.Minimum = -1;
		chart.ChartAreas[0].AxisY.Maximum = 1;
		for (int i = 0; i < 3; i++)
		{
			events.Points[i].XValue = new[] { 30, 10, 20 }[i];
			events.Points[i].Label = "Event " + i;
		}
		Bitmap b = Draw(chart);

		foreach (DataPoint p in events.Points)
		{
			Point at = At(chart, p.XValue, 0);
			Assert.True(Enumerable.Range(0, at.Y).Any(y => Near(b, new Point(at.X, y), Red, 1)));
		}
		Assert.Equal(new[] { 10.0, 20, 30 }, events.Points.Cast<DataPoint>().Select(p => p.XValue));
		Assert.All(Hits(chart, events), h => Assert.True(h > 0));
	}

	[Fact]
	public void ColumnPlusDrawsAColumnPerPointWithTheSettingsOfTheSeriesPanel()
	{
		Chart chart = NewChart("ColumnPlus", new[] { 2.0, 6, 4 });
		Type helper = typeof(EditingForm).Assembly.GetType("RennoRio.CustomAttributesHelper");
		helper.GetMethod("GetObject").Invoke(Activator.CreateInstance(helper, chart, chart.Series[0]), new object[] { "ColumnPlus" });
		Assert.Equal("Default", chart.Series[0]["DrawingStyle"]);
		Bitmap b = Draw(chart);

		for (int i = 0; i < 3; i++)
		{
			Point inside = At(chart, i + 1, chart.Series[0].Points[i].YValues[0] / 2), above = At(chart, i + 1, chart.Series[0].Points[i].YValues[0] + 0.5);
			Assert.Same(chart.Series[0].Points[i], chart.HitTest(inside.X, inside.Y).Object);
			Assert.NotEqual(ChartElementType.DataPoint, chart.HitTest(above.X, above.Y).ChartElementType);
			Assert.NotEqual(Color.White.ToArgb(), b.GetPixel(inside.X, inside.Y).ToArgb());
		}

		// A column below zero drawn Gleam is turned about its own centre only: the next column stays in place.
		chart.Series[0]["DrawingStyle"] = "Gleam";
		chart.Series[0].Points[1].YValues[0] = -6;
		b = Draw(chart);
		Color next = b.GetPixel(At(chart, 3, 2).X, At(chart, 3, 2).Y);
		Assert.True(next.B > next.R + 100, next.ToString());

		// Barber's blue stripes over red keep their count in a wider chart: they are sized from the bars' height alone.
		chart.Series[0]["DrawingStyle"] = "Barber";
		chart.Series[0].Points[1].YValues[0] = 6;
		foreach (DataPoint p in chart.Series[0].Points) { p.Color = Red; p.BackGradientEndColor = Blue; }
		Func<int> stripes = () =>
		{
			b = Draw(chart);
			Point top = At(chart, 2, 6), bottom = At(chart, 2, 0);
			Func<int, bool> blue = y => b.GetPixel(top.X, y).B > b.GetPixel(top.X, y).R;
			return Enumerable.Range(top.Y + 1, bottom.Y - top.Y - 1).Count(y => blue(y) && !blue(y - 1));
		};
		int narrow = stripes();
		chart.Width = 800;
		Assert.Equal(narrow, stripes());
	}

	[Fact]
	public void PiePlusGivesEachSliceItsShare()
	{
		Chart chart = NewChart("PiePlus", new[] { 1.0, 3 });
		Bitmap b = Draw(chart);

		int[] hits = Hits(chart, chart.Series[0]);
		Assert.InRange(hits[1] / (double)hits[0], 2.5, 3.5);
		Assert.NotEqual(chart.Series[0].Points[0].Color, chart.Series[0].Points[1].Color);
		Point middle = At(chart, (chart.ChartAreas[0].AxisX.Minimum + chart.ChartAreas[0].AxisX.Maximum) / 2, (chart.ChartAreas[0].AxisY.Minimum + chart.ChartAreas[0].AxisY.Maximum) / 2);
		Assert.True(Near(b, new Point(middle.X - 20, middle.Y), chart.Series[0].Points[1].Color, 1));

		// A slice with only an axis label shows it as it would show the same text as its label.
		Func<Bitmap, int> ink = p => Enumerable.Range(0, p.Width * p.Height).Count(i => p.GetPixel(i % p.Width, i / p.Width).GetBrightness() < 0.3f);
		foreach (DataPoint p in chart.Series[0].Points) { p["PieLabelStyle"] = "Outside"; p.AxisLabel = "North"; }
		int axisLabelled = ink(Draw(chart));
		foreach (DataPoint p in chart.Series[0].Points) p.Label = "North";
		Assert.Equal(ink(Draw(chart)), axisLabelled);
	}

	[Fact]
	public void SparklineDrawsEachSeriesInItsOwnRow()
	{
		Chart chart = NewChart("Sparkline", new[] { 1.0, 5, 2, 8 }, new[] { 4.0, 4, 6, 1 });
		SparklineChartType.SetSparklineCustomAttribute(chart.Series[0], SparklineCustomAttributes.Sparkline_RightLabelText, "Max");
		chart.Series[0].Color = Red;
		chart.Series[1].Color = Blue;
		foreach (Series s in chart.Series) s.BorderWidth = 3;
		Bitmap b = Draw(chart);

		Func<Color, int, int, bool> inRows = (c, from, to) => Enumerable.Range(0, 300).Any(x => Enumerable.Range(from, to - from).Any(y => b.GetPixel(x, y).ToArgb() == c.ToArgb()));
		Assert.True(inRows(Red, 0, 150));
		Assert.False(inRows(Red, 150, 300));
		Assert.True(inRows(Blue, 150, 300));
		Assert.False(inRows(Blue, 0, 150));
		// Only the series with a right-hand text has a label on the right.
		Assert.Single(Enumerable.Range(0, 50 * 75).Select(i => chart.HitTest(200 + i % 50 * 4, i / 50 * 4)).Where(h => h.ChartElementType == ChartElementType.AxisLabels).Select(h => h.Object).Distinct());
		// Painted again, a flat series draws its line across its row, and series without points or with one draw none.
		int labels = chart.ChartAreas[0].AxisY.CustomLabels.Count;
		foreach (DataPoint p in chart.Series[1].Points) p.YValues[0] = 4;
		chart.Series.Add("Series2").ChartType = "Sparkline";
		chart.Series.Add("Series3").ChartType = "Sparkline";
		chart.Series[3].Points.AddY(4);
		b = Draw(chart);
		Assert.Equal(labels + 2, chart.ChartAreas[0].AxisY.CustomLabels.Count);
		Assert.True(inRows(Blue, 75, 150));
	}

	[Fact]
	public void HeatMapGivesEachPointAnAreaByItsSize()
	{
		Chart chart = NewChart("HeatMap");
		Series series = chart.Series.Add("Series0");
		series.YValuesPerPoint = 2;
		series.ChartType = "HeatMap";
		foreach (double[] y in new[] { new[] { 3.0, 10 }, new[] { 1.0, 20 }, new[] { 2.0, 30 } }) series.Points.Add(new DataPoint { YValues = y });
		Draw(chart);

		int[] hits = Hits(chart, series);
		Assert.InRange(hits[0] / (double)hits[1], 2.4, 3.6);
		Assert.InRange(hits[2] / (double)hits[1], 1.6, 2.4);

		// With several series in the area, one summing to zero gets no cell and the series after it keeps its own.
		foreach (double y in new[] { 0.0, 4 })
		{
			Series more = chart.Series.Add("Series" + chart.Series.Count);
			more.YValuesPerPoint = 2;
			more.ChartType = "HeatMap";
			more.Points.Add(new DataPoint { YValues = new[] { y, 10 } });
		}
		Draw(chart);
		Assert.True(Hits(chart, chart.Series[2])[0] > 0);
	}

	[Fact]
	public void ScorecardDrawsACellPerPointDownItsColumn()
	{
		Chart chart = NewChart("Scorecard");
		foreach (Color color in new[] { Red, Blue })
		{
			Series series = chart.Series.Add(color == Red ? "Red" : "Blue");
			series.YValuesPerPoint = 2;
			series.ChartType = "Scorecard";
			series.Color = color;
			for (int i = 0; i < 3; i++) series.Points.Add(new DataPoint { YValues = new[] { i + 1.0, 0 } });
		}
		Bitmap b = Draw(chart);

		for (int k = 0; k < 2; k++)
		{
			Series series = chart.Series[k];
			List<int> rows = new List<int>();
			for (int y = 0; y < chart.Height; y += 4)
			{
				HitTestResult hit = chart.HitTest(chart.Width / 4 + k * chart.Width / 2, y);
				int row = hit.Series == series ? series.Points.IndexOf(hit.Object as DataPoint) : -1;
				if (row >= 0 && (rows.Count == 0 || rows[rows.Count - 1] != row)) rows.Add(row);
			}
			Assert.Equal(new[] { 0, 1, 2 }, rows);
			Assert.Equal(series.Color.ToArgb(), b.GetPixel(chart.Width / 4 + k * chart.Width / 2 - 30, chart.Height / 2).ToArgb());
		}
	}

	[Fact]
	public void ContourDrawsItsCurveThroughThePoints()
	{
		Chart chart = NewChart("Contour");
		Series series = chart.Series.Add("Series0");
		series.ChartType = "Contour";
		series.Color = Red;
		series.BorderWidth = 2;
		for (int i = 0; i < 6; i++) series.Points.AddXY(10 + 5 * Math.Cos(i * Math.PI / 3), 10 + 5 * Math.Sin(i * Math.PI / 3));
		Bitmap b = Draw(chart);

		foreach (DataPoint p in series.Points) Assert.True(Near(b, At(chart, p.XValue, p.YValues[0]), Red, 2));
		// Points in the series' own style fill the whole outline with it; a point of its own colour fills its wedge.
		Assert.Equal(Red.ToArgb(), b.GetPixel(At(chart, 11, 11).X, At(chart, 11, 11).Y).ToArgb());
		series.Points[0].Color = Blue;
		b = Draw(chart);
		Assert.Equal(Blue.ToArgb(), b.GetPixel(At(chart, 13.5, 11).X, At(chart, 13.5, 11).Y).ToArgb());
	}

	// Sparkline's settings helpers keep each kind of value in the series' attributes; registering puts the type on a chart.
	[Fact]
	public void SparklineSettingsAndRegistration()
	{
		Series series = new Series("Sales");
		SparklineChartType.SetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelText, "#SERIESNAME");
		SparklineChartType.SetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelFont, new Font(FontFamily.GenericSerif, 12f, FontStyle.Bold));
		SparklineChartType.SetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_RightLabelFontColor, Color.FromArgb(10, 20, 30));
		SparklineChartType.SetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelAlignment, StringAlignment.Center);

		Assert.Equal("#SERIESNAME", SparklineChartType.GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelText, ""));
		Font font = SparklineChartType.GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelFont, (Font)null);
		Assert.Equal(12f, font.Size);
		Assert.True(font.Bold);
		Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), SparklineChartType.GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_RightLabelFontColor, Color.Empty).ToArgb());
		Assert.Equal(StringAlignment.Center, SparklineChartType.GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelAlignment, StringAlignment.Far));
		Assert.Equal("none", SparklineChartType.GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_RightLabelText, "none"));

		Chart chart = new Chart();
		new SparklineChartType().RegisterCustomChartType(chart);
		Assert.NotNull(((ChartTypeRegistry)chart.GetService(typeof(ChartTypeRegistry))).GetChartType("Sparkline"));
	}

	[Fact]
	public void ContourCentrePointReadsBackAsSet()
	{
		Series series = new Series("Series0");
		double x, y;
		ContourChartType.GetContourCentrePointCustomAttribute(series, out x, out y);
		Assert.True(double.IsNaN(x) && double.IsNaN(y));

		ContourChartType.SetContourCentrePointCustomAttribute(series, 12, -3);
		ContourChartType.GetContourCentrePointCustomAttribute(series, out x, out y);
		Assert.Equal(12, x);
		Assert.Equal(-3, y);
	}
}
