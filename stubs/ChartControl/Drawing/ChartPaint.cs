// Part of the stand-in for the chart control library: painting the chart (background, titles, legends, chart areas with their axes,
// the series by their chart types, annotations) and hit testing what was painted.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.WinControl
{
	public partial class Chart
	{
		internal readonly HotRegionsList hotRegions = new HotRegionsList();
		readonly Dictionary<string, Image> fileImages = new Dictionary<string, Image>();
		readonly Dictionary<Legend, RectangleF> legendPlaces = new Dictionary<Legend, RectangleF>();

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw(e.Graphics, Width, Height);
		}

		// Series without a colour get palette colours; every chart type present in an area paints once for that area.
		// A chart type that throws shows its message in the area, or passes the exception on when SuppressExceptions is off.
		internal void Draw(Graphics g, int width, int height)
		{
			painting = true;
			// Point values may have been changed in place (YValues[i] = y): each picture works out the scales anew.
			version++;
			try
			{
				ApplyPaletteColors();
				LinkErrorBars();
				ChartGraphics graph = new ChartGraphics(g, this, width, height);
				CommonElements common = new CommonElements(this);
				hotRegions.Clear();
				legendPlaces.Clear();
				graph.Reset();
				g.Clear(BackColor);
				DrawBackImage(g, BackImage, new RectangleF(0, 0, width, height), ChartImageWrapMode.Scaled);
				Dictionary<Legend, List<LegendEntry>> entries = CollectLegendEntries(graph);
				foreach (ChartArea area in ChartAreas) DrawArea(graph, common, area);
				foreach (Title t in Titles) DrawTitle(graph, t);
				foreach (Legend l in Legends) if (l.Enabled) DrawLegend(graph, l, entries[l]);
				foreach (Annotation a in Annotations)
				{
					a.Paint(this, graph);
					graph.Reset();
					if (a.Selected) a.DrawHandles(graph);
				}
			}
			finally
			{
				painting = false;
			}
		}

		// An error-bar series linked to another ("ErrorBarSeries") takes its points from it: the value, then the lower and
		// upper ends by ErrorBarType (FixedValue(v), Percentage(p), StandardDeviation(k), StandardError(k)) and ErrorBarStyle.
		void LinkErrorBars()
		{
			foreach (Series s in Series)
			{
				Series source = s.Type == SeriesChartType.ErrorBar && s["ErrorBarSeries"] != null ? Series.FindByName(s["ErrorBarSeries"]) : null;
				if (source == null) continue;
				string type = s["ErrorBarType"] ?? "StandardError", style = s["ErrorBarStyle"] ?? "Both";
				int n = source.Points.Count, open = type.IndexOf('(');
				double k = open > 0 ? double.Parse(type.Substring(open + 1).TrimEnd(')'), CultureInfo.InvariantCulture) : 1, sum = 0, squares = 0;
				foreach (DataPoint p in source.Points) sum += p.YValues[0];
				foreach (DataPoint p in source.Points) squares += (p.YValues[0] - sum / n) * (p.YValues[0] - sum / n);
				double deviation = n > 1 ? Math.Sqrt(squares / (n - 1)) : 0;
				s.Points.Clear();
				foreach (DataPoint p in source.Points)
				{
					double y = p.YValues[0], e = type.StartsWith("FixedValue") ? k : type.StartsWith("Percentage") ? Math.Abs(y) * k / 100
						: type.StartsWith("StandardDeviation") ? deviation * k : deviation / Math.Sqrt(n) * k;
					s.Points.Add(new DataPoint(p.XValue, y) { YValues = new[] { y, style == "UpperError" ? y : y - e, style == "LowerError" ? y : y + e } });
				}
			}
		}

		void Failed(ChartGraphics graph, RectangleF rel, Exception ex)
		{
			graph.Reset();
			if (!SuppressExceptions) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex).Throw();
			using (Font f = new Font(FontFamily.GenericSansSerif, 8f)) graph.Graphics.DrawString(ex.Message, f, Brushes.Red, graph.GetAbsoluteRectangle(rel));
		}

		// A named image of the chart, or else an image file.
		internal Image GetImage(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			NamedImage named = Images.FindByName(name);
			if (named != null) return named.Image;
			Image image;
			if (!fileImages.TryGetValue(name, out image))
			{
				try { if (File.Exists(name)) using (Image file = Image.FromFile(name)) image = new Bitmap(file); }
				catch (Exception) { }
				fileImages[name] = image;
			}
			return image;
		}

		internal void DrawBackImage(Graphics g, string name, RectangleF r, ChartImageWrapMode mode)
		{
			Image image = GetImage(name);
			if (image == null) return;
			if (mode == ChartImageWrapMode.Scaled) g.DrawImage(image, r);
			else if (mode == ChartImageWrapMode.Unscaled) g.DrawImage(image, r.X, r.Y, image.Width, image.Height);
			else using (TextureBrush b = new TextureBrush(image)) { b.TranslateTransform(r.X, r.Y); g.FillRectangle(b, r); }
		}

		internal static Pen MakePen(Color color, float width, ChartDashStyle style)
		{
			Pen pen = new Pen(color, Math.Max(1, width));
			if (style > ChartDashStyle.Solid) pen.DashStyle = (DashStyle)style;
			return pen;
		}

		void DrawTitle(ChartGraphics graph, Title t)
		{
			if (string.IsNullOrEmpty(t.Text)) return;
			RectangleF r = graph.GetAbsoluteRectangle(t.Position.ToRectangleF());
			DrawBackImage(graph.Graphics, t.BackImage, r, ChartImageWrapMode.Scaled);
			// Title text is always black and centred in its rectangle, whereas the library draws
			// it in the title's own text colour and alignment.
			using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				graph.Graphics.DrawString(t.Text, t.Font, Brushes.Black, r, f);
		}

		// The chart area: background, grid lines, series, then axes, labels and border on top.
		void DrawArea(ChartGraphics graph, CommonElements common, ChartArea area)
		{
			Graphics g = graph.Graphics;
			RectangleF plot = graph.GetAbsoluteRectangle(area.PlotRectangle);
			DrawBackImage(g, area.BackImage, graph.GetAbsoluteRectangle(area.Position.ToRectangleF()), area.BackImageMode);
			List<IChartType> types = new List<IChartType>();
			List<Series> shown = new List<Series>();
			bool axes = false, secondX = false, secondY = false;
			foreach (Series s in Series)
			{
				if (!area.Holds(s)) continue;
				IChartType type = registry.Find(s.ChartType);
				if (type == null) continue;
				shown.Add(s);
				axes |= type.RequireAxes && !type.CircularChartArea;
				secondX |= s.XAxisType == AxisType.Secondary;
				secondY |= s.YAxisType == AxisType.Secondary;
				if (!types.Contains(type)) types.Add(type);
			}
			axes |= shown.Count == 0;
			if (axes)
			{
				area.AxisX.DrawGrid(graph, plot);
				area.AxisY.DrawGrid(graph, plot);
			}
			foreach (IChartType type in types)
			{
				try
				{
					type.Paint(graph, common, area, shown.Find(s => registry.Find(s.ChartType) == type));
				}
				catch (Exception ex) { Failed(graph, area.Position.ToRectangleF(), ex); }
				graph.Reset();
			}
			if (axes)
			{
				area.AxisX.DrawAxis(graph, plot);
				area.AxisY.DrawAxis(graph, plot);
				if (secondX) area.AxisX2.DrawAxis(graph, plot);
				if (secondY) area.AxisY2.DrawAxis(graph, plot);
			}
			if (area.BorderStyle != ChartDashStyle.NotSet && area.BorderWidth > 0)
				using (Pen p = MakePen(area.BorderColor.IsEmpty ? Color.Black : area.BorderColor, area.BorderWidth, area.BorderStyle)) g.DrawRectangle(p, plot.X, plot.Y, plot.Width, plot.Height);
		}

		// What a legend shows: an entry per series (per point where the chart type asks), then the legend's custom items.
		// Every series' type is asked for its legend image style even when no legend shows it, as some types prepare their data there.
		internal class LegendEntry
		{
			internal string Text;
			internal LegendImageStyle Style;
			internal DataPointAttributes Look;
			internal LegendItem Item;
			internal object Object;
			internal string SeriesName;
		}

		Dictionary<Legend, List<LegendEntry>> CollectLegendEntries(ChartGraphics graph)
		{
			Dictionary<Series, LegendImageStyle> styles = new Dictionary<Series, LegendImageStyle>();
			foreach (Series s in Series)
			{
				IChartType type = registry.Find(s.ChartType);
				if (!s.Enabled || type == null) continue;
				try { styles[s] = type.GetLegendImageStyle(s); }
				catch (Exception ex) { Failed(graph, new RectangleF(0, 0, 100, 100), ex); }
			}
			Dictionary<Legend, List<LegendEntry>> entries = new Dictionary<Legend, List<LegendEntry>>();
			foreach (Legend l in Legends)
			{
				entries[l] = Entries(l);
				foreach (LegendEntry e in entries[l])
					if (e.Item == null) e.Style = styles.ContainsKey(Series[e.SeriesName]) ? styles[Series[e.SeriesName]] : LegendImageStyle.Rectangle;
			}
			return entries;
		}

		List<LegendEntry> Entries(Legend legend)
		{
			List<LegendEntry> entries = new List<LegendEntry>();
			foreach (Series s in Series)
			{
				IChartType type = registry.Find(s.ChartType);
				if (!s.Enabled || type == null || (Legends.FindByName(s.Legend) ?? Legends[0]) != legend) continue;
				if (type.DataPointsInLegend)
					for (int i = 0; i < s.Points.Count; i++)
					{
						DataPoint p = s.Points[i];
						entries.Add(new LegendEntry { Text = p.AxisLabel != "" ? p.AxisLabel : "Point " + (i + 1), Look = p, Object = p, SeriesName = s.Name });
					}
				else entries.Add(new LegendEntry { Text = s.Name, Look = s, Object = s, SeriesName = s.Name });
			}
			foreach (LegendItem item in legend.CustomItems) entries.Add(new LegendEntry { Text = item.Name, Style = item.Style, Item = item, Object = item });
			return entries;
		}

		// An auto legend sits at the top right, below the enabled legends before it, as large as its entries need (worked out once per paint).
		internal RectangleF AutoLegendPosition(Legend legend)
		{
			RectangleF place;
			if (legendPlaces.TryGetValue(legend, out place)) return place;
			float width = 0, height = legend.Font.GetHeight() + 2;
			List<LegendEntry> entries = Entries(legend);
			using (Bitmap b = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(b))
				foreach (LegendEntry e in entries) width = Math.Max(width, g.MeasureString(e.Text, legend.Font).Width);
			width = Math.Min(40, (width + height * 1.4f + 12) * 100f / Math.Max(1, Width));
			height = Math.Min(90, (height * (Math.Max(1, entries.Count) + (string.IsNullOrEmpty(legend.Title) ? 0 : 1)) + 6) * 100f / Math.Max(1, Height));
			float top = 3;
			foreach (Legend l in Legends)
			{
				if (l == legend) break;
				if (l.Enabled) top = Math.Max(top, l.Position.ToRectangleF().Bottom + 1);
			}
			return legendPlaces[legend] = new RectangleF(97 - width, top, width, height);
		}

		// Entries run down in columns; with AutoFitText the font shrinks until they fit.
		void DrawLegend(ChartGraphics graph, Legend legend, List<LegendEntry> entries)
		{
			Graphics g = graph.Graphics;
			RectangleF r = graph.GetAbsoluteRectangle(legend.Position.ToRectangleF());
			// The legend is filled with the chart's back colour, whereas the library uses the
			// legend's own BackColor.
			using (Brush back = new SolidBrush(BackColor)) g.FillRectangle(back, r);
			DrawBackImage(g, legend.BackImage, r, ChartImageWrapMode.Scaled);
			// The frame is always gray, whereas the library uses the legend's BorderColor.
			g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
			Font font = legend.Font;
			float line = font.GetHeight(g) + 2, top = r.Y + 2;
			if (!string.IsNullOrEmpty(legend.Title))
			{
				using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center }) g.DrawString(legend.Title, font, Brushes.Black, new RectangleF(r.X, top, r.Width, line), f);
				top += line;
			}
			int rows = Math.Max(1, (int)((r.Bottom - top) / line));
			while (legend.AutoFitText && entries.Count > rows && font.Size > 5)
			{
				font = new Font(font.FontFamily, font.Size - 1, font.Style);
				line = font.GetHeight(g) + 2;
				rows = Math.Max(1, (int)((r.Bottom - top) / line));
			}
			int columns = Math.Max(1, (entries.Count + rows - 1) / rows);
			float width = r.Width / columns, box = line * 1.4f;
			g.SetClip(r);
			for (int i = 0; i < entries.Count; i++)
			{
				LegendEntry e = entries[i];
				RectangleF cell = new RectangleF(r.X + (i / rows) * width + 2, top + (i % rows) * line, width - 4, line);
				RectangleF image = new RectangleF(cell.X, cell.Y + line * 0.2f, box, line * 0.6f);
				DrawLegendImage(graph, e, image);
				// Entry text is always black, whereas the library draws it in the legend's
				// FontColor.
				using (StringFormat f = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
					g.DrawString(e.Text, font, Brushes.Black, new RectangleF(cell.X + box + 3, cell.Y, cell.Width - box - 3, cell.Height), f);
				GraphicsPath path = new GraphicsPath();
				path.AddRectangle(cell);
				hotRegions.Add(path, e.Object, ChartElementType.LegendItem, e.SeriesName);
			}
			g.ResetClip();
			if (font != legend.Font) font.Dispose();
		}

		void DrawLegendImage(ChartGraphics graph, LegendEntry e, RectangleF r)
		{
			Graphics g = graph.Graphics;
			Image picture = e.Item != null ? GetImage(e.Item.Image) : null;
			if (picture != null) { g.DrawImage(picture, r); return; }
			Color color = e.Item != null ? e.Item.Color : e.Look.Color;
			if (e.Style == LegendImageStyle.Line)
			{
				int w = e.Look != null ? Math.Min(e.Look.BorderWidth, 5) : 2;
				using (Pen p = MakePen(color, w, e.Look != null && e.Look.BorderStyle != ChartDashStyle.NotSet ? e.Look.BorderStyle : ChartDashStyle.Solid))
					g.DrawLine(p, r.X, r.Y + r.Height / 2, r.Right, r.Y + r.Height / 2);
				if (e.Look != null) PointPainter.DrawPointMarker(graph, e.Look, new PointF(r.X + r.Width / 2, r.Y + r.Height / 2), false);
			}
			else if (e.Style == LegendImageStyle.Marker)
			{
				MarkerStyle m = e.Look != null && e.Look.MarkerStyle != MarkerStyle.None ? e.Look.MarkerStyle : MarkerStyle.Circle;
				PointPainter.DrawMarker(graph, new PointF(r.X + r.Width / 2, r.Y + r.Height / 2), m, (int)Math.Min(r.Height, 9), color, Color.Empty, 1, "", Color.Empty, 0, Color.Empty);
			}
			else
			{
				if (e.Item != null && e.Item.BackGradientType != GradientType.None)
					using (Brush b = graph.GetGradientBrush(r, color, e.Item.BackGradientEndColor, e.Item.BackGradientType)) g.FillRectangle(b, r);
				else if (e.Look != null)
					using (Brush b = PointPainter.FillBrush(graph, e.Look, r)) g.FillRectangle(b, r);
				else
					using (Brush b = new SolidBrush(color)) g.FillRectangle(b, r);
				g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
			}
		}

		static readonly Pen hitPen = new Pen(Color.Black, 5);

		// Topmost first: annotations, then what the last paint registered (points, legend entries, axis labels), titles, legends, areas.
		public HitTestResult HitTest(int x, int y)
		{
			HitTestResult result = new HitTestResult();
			PointF rel = new PointF(x * 100f / Math.Max(1, Width), y * 100f / Math.Max(1, Height));
			foreach (ChartArea area in ChartAreas)
				if (area.Position.ToRectangleF().Contains(rel))
				{
					result.ChartArea = area;
					result.Object = area;
					result.ChartElementType = area.PlotRectangle.Contains(rel) ? ChartElementType.PlottingArea : ChartElementType.ChartArea;
				}
			Annotation annotation = AnnotationAt(rel);
			if (annotation != null)
			{
				result.Object = annotation;
				result.ChartElementType = ChartElementType.AnnotationGraphics;
				return result;
			}
			for (int i = hotRegions.regions.Count - 1; i >= 0; i--)
			{
				HotRegion r = hotRegions.regions[i];
				if (!r.Path.IsVisible(x, y) && !r.Path.IsOutlineVisible(x, y, hitPen)) continue;
				result.Object = r.Object;
				result.ChartElementType = r.Type;
				result.Series = r.SeriesName != null ? Series.FindByName(r.SeriesName) : null;
				if (result.Series != null && ChartAreas.GetIndex(result.Series.ChartArea) >= 0) result.ChartArea = ChartAreas[result.Series.ChartArea];
				return result;
			}
			foreach (Title t in Titles)
				if (t.Position.ToRectangleF().Contains(rel)) { result.Object = t; result.ChartElementType = ChartElementType.Title; return result; }
			foreach (Legend l in Legends)
				if (l.Enabled && l.Position.ToRectangleF().Contains(rel)) { result.Object = l; result.ChartElementType = ChartElementType.Legend; return result; }
			return result;
		}
	}

	public partial class Axis
	{
		internal bool Secondary { get { return axisName == AxisName.X2 || axisName == AxisName.Y2; } }

		// The values from the axis minimum (or view minimum) to its maximum, every interval from offset (an automatic, NaN offset is 0).
		internal List<double> Steps(double step, double offset)
		{
			List<double> values = new List<double>();
			double min = View.GetViewMinimum(), max = View.GetViewMaximum();
			if (step <= 0 || double.IsNaN(step) || (max - min) / step > 500) return values;
			if (double.IsNaN(offset)) offset = 0;
			double eps = step * 1e-9;
			for (double v = Math.Ceiling((min - offset) / step - 1e-9) * step + offset; v <= max + eps; v += step) values.Add(Math.Abs(v) < eps ? 0 : v);
			return values;
		}

		// Pixel position along the axis' direction.
		float Pixel(ChartGraphics graph, double value)
		{
			double rel = ValueToPosition(value);
			return Horizontal ? graph.GetAbsolutePoint(new PointF((float)rel, 0)).X : graph.GetAbsolutePoint(new PointF(0, (float)rel)).Y;
		}

		internal void DrawGrid(ChartGraphics graph, RectangleF plot)
		{
			Graphics g = graph.Graphics;
			foreach (Grid grid in new[] { MinorGrid, MajorGrid })
			{
				if (grid == MinorGrid && !(grid.Interval > 0)) continue;
				// Grid lines are always one pixel wide and solid, whereas the library applies the
				// grid's LineWidth and LineStyle.
				using (Pen p = new Pen(grid.LineColor.IsEmpty ? Color.Gray : grid.LineColor))
					foreach (double v in Steps(grid.Interval > 0 ? grid.Interval : Interval, grid.IntervalOffset != 0 ? grid.IntervalOffset : IntervalOffset))
					{
						float q = Pixel(graph, v);
						if (Horizontal) g.DrawLine(p, q, plot.Top, q, plot.Bottom);
						else g.DrawLine(p, plot.Left, q, plot.Right, q);
					}
			}
		}

		// The axis line on its side of the plot, tick marks, and labels: the custom labels when there are any,
		// else the points' axis labels, else the values every label interval.
		internal void DrawAxis(ChartGraphics graph, RectangleF plot)
		{
			Graphics g = graph.Graphics;
			float edge = Horizontal ? (Secondary ? plot.Top : plot.Bottom) : (Secondary ? plot.Right : plot.Left);
			float outward = Horizontal ? (Secondary ? -1 : 1) : (Secondary ? 1 : -1);
			// The axis line is always one pixel and black, whereas the library uses the axis'
			// LineColor and LineWidth.
			if (Horizontal) g.DrawLine(Pens.Black, plot.Left, edge, plot.Right, edge);
			else g.DrawLine(Pens.Black, edge, plot.Top, edge, plot.Bottom);
			foreach (TickMark tick in new[] { MinorTickMark, MajorTickMark })
			{
				if (tick == MinorTickMark && !(tick.Interval > 0)) continue;
				// Tick marks have a fixed pixel length and are always black, whereas the library
				// uses the tick mark's Size and LineColor.
				float len = tick == MajorTickMark ? 4 : 2;
				foreach (double v in Steps(tick.Interval > 0 ? tick.Interval : Interval, tick.IntervalOffset != 0 ? tick.IntervalOffset : IntervalOffset))
				{
					float q = Pixel(graph, v);
					if (Horizontal) g.DrawLine(Pens.Black, q, edge, q, edge + outward * len);
					else g.DrawLine(Pens.Black, edge, q, edge + outward * len, q);
				}
			}
			// A transparent font colour hides the automatic labels; custom labels have their own colour.
			if (LabelStyle.FontColor.A == 0 && CustomLabels.Count == 0) return;
			Font font = LabelStyle.Font;
			float row = font.GetHeight(g) + 2;
			using (Brush brush = new SolidBrush(LabelStyle.FontColor))
			{
				if (CustomLabels.Count > 0)
				{
					foreach (CustomLabel label in CustomLabels)
					{
						if (string.IsNullOrEmpty(label.Text)) continue;
						using (Brush b = new SolidBrush(label.TextColor.IsEmpty ? LabelStyle.FontColor : label.TextColor))
							DrawLabel(graph, label.Text, font, b, Pixel(graph, (label.From + label.To) / 2), edge + outward * (6 + label.RowIndex * row), outward, label);
					}
					return;
				}
				SortedDictionary<double, string> texts = PointLabels();
				if (texts.Count == 0)
					foreach (double v in Steps(LabelStyle.Interval, IntervalOffset)) texts[v] = FormatValue(v);
				double min = View.GetViewMinimum(), max = View.GetViewMaximum();
				foreach (KeyValuePair<double, string> t in texts)
					if (t.Key >= Math.Min(min, max) - 1e-9 && t.Key <= Math.Max(min, max) + 1e-9)
						DrawLabel(graph, t.Value, font, brush, Pixel(graph, t.Key), edge + outward * 6, outward, null);
			}
		}

		void DrawLabel(ChartGraphics graph, string text, Font font, Brush brush, float at, float from, float outward, CustomLabel label)
		{
			SizeF size = graph.Graphics.MeasureString(text, font);
			RectangleF r = Horizontal
				? new RectangleF(at - size.Width / 2, outward > 0 ? from : from - size.Height, size.Width, size.Height)
				: new RectangleF(outward > 0 ? from : from - size.Width, at - size.Height / 2, size.Width, size.Height);
			graph.Graphics.DrawString(text, font, brush, r.Location);
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(r);
			area.chart.hotRegions.Add(path, label ?? (object)this, ChartElementType.AxisLabels, null);
		}

		// Axis labels of the points plotted on this X axis, at their X positions.
		SortedDictionary<double, string> PointLabels()
		{
			SortedDictionary<double, string> texts = new SortedDictionary<double, string>();
			if (!IsX) return texts;
			foreach (Series s in area.chart.Series)
			{
				if (!area.Holds(s) || s.XAxisType != (Secondary ? AxisType.Secondary : AxisType.Primary)) continue;
				for (int i = 0; i < s.Points.Count; i++)
					if (s.Points[i].AxisLabel != "") texts[PointPainter.XOf(s, i)] = s.Points[i].AxisLabel;
			}
			return texts;
		}

		internal string FormatValue(double v)
		{
			bool date = false;
			foreach (Series s in area.chart.Series)
				if (area.Holds(s) && ((IsX ? s.XValueType : s.YValueType) == ChartValueTypes.DateTime || (IsX ? s.XValueType : s.YValueType) == ChartValueTypes.Date)) date = true;
			string format = LabelStyle.Format;
			if (date) return DateTime.FromOADate(v).ToString(format == "" ? "d" : format, CultureInfo.CurrentCulture);
			try { return v.ToString(format == "" ? "G" : format, CultureInfo.CurrentCulture); }
			catch (FormatException) { return v.ToString(CultureInfo.CurrentCulture); }
		}
	}
}
