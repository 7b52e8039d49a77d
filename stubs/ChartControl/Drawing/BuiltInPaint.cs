// Part of the stand-in for the chart control library: plain drawing of the built-in chart types. Columns and bars (stacked too) are
// rectangles, lines polylines, points and bubbles markers, areas filled polygons, pies and funnels slices; the other types are drawn as
// the nearest of these (range and Gantt as floating columns, stock and candlestick as high-low lines, radar and polar as polygons, rose as wedges).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Dundas.Charting.WinControl.ChartTypes
{
	internal partial class BuiltInChartType
	{
		/// <summary>
		/// Everything is drawn flat in this stub. The area's 3D style is never read, while the
		/// library draws these chart types in 3D when the area enables it.
		/// </summary>
		partial void PaintSeries(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
		{
			List<Series> all = common.chart.Series.items.Where(s => area.Holds(s) && ChartTypeRegistry.ToType(s.ChartType) == type).ToList();
			if (all.Count == 0) return;
			if (PointColored) { PaintSlices(graph, common, area, all[0]); return; }
			if (CircularChartArea) { foreach (Series s in all) PaintCircular(graph, common, area, s, all.SelectMany(a => a.Points.items).Select(p => Math.Abs(p.YValues[0])).DefaultIfEmpty(0).Max()); return; }
			graph.SetClip(graph.GetAbsoluteRectangle(area.PlotRectangle));
			if (Is(SeriesChartType.Area, SeriesChartType.SplineArea, SeriesChartType.StackedArea, SeriesChartType.StackedArea100, SeriesChartType.Range, SeriesChartType.SplineRange))
				PaintAreas(graph, area, all);
			else if (Is(SeriesChartType.Line, SeriesChartType.Spline, SeriesChartType.StepLine, SeriesChartType.FastLine, SeriesChartType.Kagi))
				foreach (Series s in all) PaintLine(graph, area, s);
			else if (Is(SeriesChartType.Stock, SeriesChartType.CandleStick, SeriesChartType.ErrorBar, SeriesChartType.BoxPlot))
				foreach (Series s in all) PaintHighLow(graph, common, area, s);
			else if (!Is(SeriesChartType.Point, SeriesChartType.FastPoint, SeriesChartType.Bubble))
				PaintColumns(graph, common, area, all);
			graph.ResetClip();
			List<double[]> bottoms, tops = Tops(all, out bottoms);
			if (!IsColumn) for (int k = 0; k < all.Count; k++) PaintMarkersAndLabels(graph, common, area, all[k], tops[k]);
		}

		static void AddRegion(CommonElements common, GraphicsPath path, Series s, int i)
		{
			common.HotRegionsList.Add(path, s.Points[i], ChartElementType.DataPoint, s.Name);
		}

		static double Baseline(Axis axis)
		{
			double min = axis.View.GetViewMinimum(), max = axis.View.GetViewMaximum();
			return Math.Max(Math.Min(0, Math.Max(min, max)), Math.Min(min, max));
		}

		// Y values drawn for each point: stacked types add up the series before (positives and negatives apart), 100% types in percent.
		List<double[]> Tops(List<Series> all, out List<double[]> bottoms)
		{
			List<double[]> tops = new List<double[]>();
			bottoms = new List<double[]>();
			int n = all.Max(s => s.Points.Count);
			double[] pos = new double[n], neg = new double[n], sum = new double[n];
			foreach (Series s in all) for (int i = 0; i < s.Points.Count; i++) sum[i] += Math.Abs(s.Points[i].YValues[0]);
			foreach (Series s in all)
			{
				double[] top = new double[s.Points.Count], bottom = new double[s.Points.Count];
				for (int i = 0; i < s.Points.Count; i++)
				{
					DataPoint p = s.Points[i];
					double y = p.YValues[0];
					if (HundredPercent) y = sum[i] == 0 ? 0 : y / sum[i] * 100;
					if (Is(SeriesChartType.Range, SeriesChartType.SplineRange, SeriesChartType.RangeColumn, SeriesChartType.Gantt))
					{ bottom[i] = y; top[i] = p.YValues.Length > 1 ? p.YValues[1] : y; }
					else if (!Stacked) { bottom[i] = double.NaN; top[i] = y; }
					else if (y >= 0) { bottom[i] = pos[i]; top[i] = pos[i] += y; }
					else { bottom[i] = neg[i]; top[i] = neg[i] += y; }
				}
				tops.Add(top);
				bottoms.Add(bottom);
			}
			return tops;
		}

		bool IsColumn { get { return !Is(SeriesChartType.Area, SeriesChartType.SplineArea, SeriesChartType.StackedArea, SeriesChartType.StackedArea100, SeriesChartType.Range, SeriesChartType.SplineRange,
			SeriesChartType.Line, SeriesChartType.Spline, SeriesChartType.StepLine, SeriesChartType.FastLine, SeriesChartType.Kagi, SeriesChartType.Stock, SeriesChartType.CandleStick, SeriesChartType.ErrorBar,
			SeriesChartType.BoxPlot, SeriesChartType.Point, SeriesChartType.FastPoint, SeriesChartType.Bubble); } }

		// Side-by-side series share the width of a point; stacked ones sit on each other. Marker and label go at the column's end.
		void PaintColumns(ChartGraphics graph, CommonElements common, ChartArea area, List<Series> all)
		{
			List<double[]> bottoms, tops = Tops(all, out bottoms);
			for (int k = 0; k < all.Count; k++)
			{
				Series s = all[k];
				Axis ax = PointPainter.AxisOf(area, s, true), ay = PointPainter.AxisOf(area, s, false);
				double width = PointWidth(s);
				int slots = SideBySideSeries ? all.Count : 1, slot = SideBySideSeries ? k : 0;
				for (int i = 0; i < s.Points.Count; i++)
				{
					DataPoint p = s.Points[i];
					if (p.Empty) continue;
					double x = PointPainter.XOf(s, i) - width / 2 + width / slots * slot, bottom = double.IsNaN(bottoms[k][i]) ? Baseline(ay) : bottoms[k][i];
					PointF a = PointPainter.Position(graph, ax, ay, x, bottom), b = PointPainter.Position(graph, ax, ay, x + width / slots, tops[k][i]);
					RectangleF r = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
					GraphicsPath path = new GraphicsPath();
					path.AddRectangle(r);
					using (Brush brush = PointPainter.FillBrush(graph, p, r)) graph.FillRectangle(brush, r);
					PointPainter.DrawBorder(graph, p, path);
					AddRegion(common, path, s, i);
					bool below = tops[k][i] < bottom;
					PointF end = SwitchValueAxes ? new PointF(below ? r.Left : r.Right, r.Y + r.Height / 2) : new PointF(r.X + r.Width / 2, below ? r.Bottom : r.Top);
					if (i % Math.Max(1, s.MarkerStep) == 0) PointPainter.DrawPointMarker(graph, p, end, false);
					PointPainter.DrawLabel(graph, p, Stacked ? new PointF(r.X + r.Width / 2, r.Y + r.Height / 2) : end, 0, Stacked ? "Center" : SwitchValueAxes ? (below ? "Left" : "Right") : (below ? "Bottom" : "Top"), PointPainter.LabelText(s, p));
				}
			}
		}

		// The "PointWidth" attribute (0.8 when unset) times the least distance between two X values (1 when indexed).
		static double PointWidth(Series s)
		{
			double w;
			if (!double.TryParse(s["PointWidth"], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out w)) w = 0.8;
			if (PointPainter.Indexed(s)) return w;
			double[] xs = s.Points.items.Select(p => p.XValue).Distinct().OrderBy(v => v).ToArray();
			double step = double.MaxValue;
			for (int i = 1; i < xs.Length; i++) step = Math.Min(step, xs[i] - xs[i - 1]);
			return w * (step == double.MaxValue ? 1 : step);
		}

		PointF[] Pixels(ChartGraphics graph, Axis ax, Axis ay, Series s, double[] ys)
		{
			List<PointF> points = new List<PointF>();
			for (int i = 0; i < s.Points.Count; i++)
				if (!s.Points[i].Empty) points.Add(PointPainter.Position(graph, ax, ay, PointPainter.XOf(s, i), ys != null ? ys[i] : s.Points[i].YValues[0]));
			return points.ToArray();
		}

		void PaintLine(ChartGraphics graph, ChartArea area, Series s)
		{
			if (s.BorderStyle == ChartDashStyle.NotSet) return;
			PointF[] points = Pixels(graph, PointPainter.AxisOf(area, s, true), PointPainter.AxisOf(area, s, false), s, null);
			if (points.Length < 2) return;
			if (Is(SeriesChartType.StepLine))
				points = points.SelectMany((p, i) => i == 0 ? new[] { p } : new[] { new PointF(p.X, points[i - 1].Y), p }).ToArray();
			using (Pen pen = Chart.MakePen(s.Color, s.BorderWidth, s.BorderStyle))
			{
				pen.LineJoin = LineJoin.Round;
				// The spline tension is fixed at 0.5 in this stub. The library takes it from the
				// series' LineTension attribute.
				if (Is(SeriesChartType.Spline)) graph.DrawCurve(pen, points, 0, points.Length - 1, 0.5f);
				else graph.DrawLines(pen, points);
			}
		}

		void PaintAreas(ChartGraphics graph, ChartArea area, List<Series> all)
		{
			List<double[]> bottoms, tops = Tops(all, out bottoms);
			for (int k = 0; k < all.Count; k++)
			{
				Series s = all[k];
				Axis ax = PointPainter.AxisOf(area, s, true), ay = PointPainter.AxisOf(area, s, false);
				double[] bottom = bottoms[k].Select(v => double.IsNaN(v) ? Baseline(ay) : v).ToArray();
				PointF[] top = Pixels(graph, ax, ay, s, tops[k]), low = Pixels(graph, ax, ay, s, bottom);
				if (top.Length < 2) continue;
				using (GraphicsPath path = new GraphicsPath())
				{
					bool spline = Is(SeriesChartType.SplineArea, SeriesChartType.SplineRange);
					if (spline) path.AddCurve(top, 0.5f); else path.AddLines(top);
					Array.Reverse(low);
					if (Is(SeriesChartType.SplineRange)) path.AddCurve(low, 0.5f); else path.AddLines(low);
					path.CloseFigure();
					using (Brush b = PointPainter.FillBrush(graph, s, path.GetBounds())) graph.FillPath(b, path);
					PointPainter.DrawBorder(graph, s, path);
				}
			}
		}

		// High-low lines: stock and candlestick (open and close as ticks or a body), error bars (Y2 to Y3), box plots (box from Y3 to Y4).
		void PaintHighLow(ChartGraphics graph, CommonElements common, ChartArea area, Series s)
		{
			Axis ax = PointPainter.AxisOf(area, s, true), ay = PointPainter.AxisOf(area, s, false);
			double width = PointWidth(s);
			for (int i = 0; i < s.Points.Count; i++)
			{
				DataPoint p = s.Points[i];
				double[] y = p.YValues;
				if (p.Empty || y.Length < 2) continue;
				double x = PointPainter.XOf(s, i);
				bool error = Is(SeriesChartType.ErrorBar);
				double low = error && y.Length > 2 ? y[1] : y[0], high = error && y.Length > 2 ? y[2] : y[1];
				PointF a = PointPainter.Position(graph, ax, ay, x, low), b = PointPainter.Position(graph, ax, ay, x, high);
				using (Pen pen = new Pen(p.Color, Math.Max(1, p.BorderWidth)))
				{
					graph.DrawLine(pen, a, b);
					GraphicsPath path = new GraphicsPath();
					float half = Math.Abs(PointPainter.Position(graph, ax, ay, x + width / 2, 0).X - PointPainter.Position(graph, ax, ay, x, 0).X);
					path.AddRectangle(RectangleF.FromLTRB(Math.Min(a.X, b.X) - half, Math.Min(a.Y, b.Y), Math.Max(a.X, b.X) + half, Math.Max(a.Y, b.Y)));
					if (y.Length >= 4 && !error)
					{
						bool box = !Is(SeriesChartType.Stock);
						PointF o = PointPainter.Position(graph, ax, ay, x, y[2]), c = PointPainter.Position(graph, ax, ay, x, y[3]);
						if (box)
						{
							RectangleF body = RectangleF.FromLTRB(o.X - half, Math.Min(o.Y, c.Y), o.X + half, Math.Max(o.Y, c.Y) + 1);
							using (Brush brush = new SolidBrush(y[3] >= y[2] ? Color.White : p.Color)) graph.FillRectangle(brush, body);
							graph.DrawRectangle(pen, body.X, body.Y, body.Width, body.Height);
						}
						else
						{
							graph.DrawLine(pen, o.X - half, o.Y, o.X, o.Y);
							graph.DrawLine(pen, c.X, c.Y, c.X + half, c.Y);
						}
					}
					else if (error)
						foreach (PointF e in new[] { a, b }) graph.DrawLine(pen, e.X - half / 2, e.Y, e.X + half / 2, e.Y);
					AddRegion(common, path, s, i);
				}
			}
		}

		// Markers (points and bubbles always have one; a bubble's size follows its second Y value) and labels.
		void PaintMarkersAndLabels(ChartGraphics graph, CommonElements common, ChartArea area, Series s, double[] ys)
		{
			Axis ax = PointPainter.AxisOf(area, s, true), ay = PointPainter.AxisOf(area, s, false);
			bool points = Is(SeriesChartType.Point, SeriesChartType.FastPoint, SeriesChartType.Bubble);
			double maxSize = Is(SeriesChartType.Bubble) ? s.Points.items.Select(p => p.YValues.Length > 1 ? Math.Abs(p.YValues[1]) : 0).DefaultIfEmpty(0).Max() : 0;
			RectangleF plot = graph.GetAbsoluteRectangle(area.PlotRectangle);
			plot.Inflate(1, 1);
			for (int i = 0; i < s.Points.Count; i++)
			{
				DataPoint p = s.Points[i];
				if (p.Empty) continue;
				PointF at = PointPainter.Position(graph, ax, ay, PointPainter.XOf(s, i), ys[i]);
				if (!plot.Contains(at)) continue;
				int size = p.MarkerSize;
				if (Is(SeriesChartType.Bubble) && maxSize > 0) size = (int)Math.Max(4, Math.Abs(p.YValues[1]) / maxSize * Math.Min(plot.Width, plot.Height) / 6);
				if (i % Math.Max(1, s.MarkerStep) == 0)
				{
					if (Is(SeriesChartType.Bubble))
						PointPainter.DrawMarker(graph, at, p.MarkerStyle == MarkerStyle.None ? MarkerStyle.Circle : p.MarkerStyle, size, p.Color, p.MarkerBorderColor, p.MarkerBorderWidth, p.MarkerImage, p.MarkerImageTranspColor, p.ShadowOffset, p.ShadowColor);
					else PointPainter.DrawPointMarker(graph, p, at, points);
				}
				GraphicsPath path = new GraphicsPath();
				float h = Math.Max(size, 6) / 2f;
				path.AddEllipse(at.X - h, at.Y - h, h * 2, h * 2);
				AddRegion(common, path, s, i);
				PointPainter.DrawLabel(graph, p, at, size, "Top", PointPainter.LabelText(s, p));
			}
		}

		// Pie and doughnut slices clockwise from the top; funnel and pyramid as bands from top to bottom. Only the first series shows.
		void PaintSlices(ChartGraphics graph, CommonElements common, ChartArea area, Series s)
		{
			RectangleF r = graph.GetAbsoluteRectangle(area.PlotRectangle);
			double total = s.Points.items.Where(p => !p.Empty).Sum(p => Math.Abs(p.YValues[0]));
			if (total == 0) return;
			bool band = Is(SeriesChartType.Funnel, SeriesChartType.Pyramid);
			float side = Math.Min(r.Width, r.Height);
			RectangleF pie = new RectangleF(r.X + (r.Width - side) / 2, r.Y + (r.Height - side) / 2, side, side);
			double start = 0;
			for (int i = 0; i < s.Points.Count; i++)
			{
				DataPoint p = s.Points[i];
				if (p.Empty) continue;
				double share = Math.Abs(p.YValues[0]) / total;
				GraphicsPath path = new GraphicsPath();
				PointF middle;
				if (band)
				{
					Func<double, float> half = f => (float)(side / 2 * (Is(SeriesChartType.Funnel) ? 1 - 0.8 * f : f));
					float y0 = pie.Y + (float)(start * side), y1 = pie.Y + (float)((start + share) * side), c = pie.X + side / 2;
					path.AddPolygon(new[] { new PointF(c - half(start), y0), new PointF(c + half(start), y0), new PointF(c + half(start + share), y1), new PointF(c - half(start + share), y1) });
					middle = new PointF(c, (y0 + y1) / 2);
				}
				else
				{
					// The series' PieStartAngle attribute is not read in this stub, so slices
					// always begin at the top. The library starts them at the angle that attribute
					// gives.
					float from = (float)(start * 360 - 90), sweep = (float)(share * 360);
					double mid = (from + sweep / 2) * Math.PI / 180;
					if (Is(SeriesChartType.Doughnut))
					{
						// The hole is fixed at half the pie's diameter in this stub. The library
						// sizes it from the DoughnutRadius attribute.
						RectangleF hole = RectangleF.Inflate(pie, -side / 4, -side / 4);
						path.AddArc(pie, from, sweep);
						path.AddArc(hole, from + sweep, -sweep);
						path.CloseFigure();
						middle = new PointF(pie.X + side / 2 + (float)(Math.Cos(mid) * side * 0.375), pie.Y + side / 2 + (float)(Math.Sin(mid) * side * 0.375));
					}
					else
					{
						if (sweep >= 360) path.AddEllipse(pie); else path.AddPie(pie.X, pie.Y, pie.Width, pie.Height, from, sweep);
						middle = new PointF(pie.X + side / 2 + (float)(Math.Cos(mid) * side * 0.32), pie.Y + side / 2 + (float)(Math.Sin(mid) * side * 0.32));
					}
				}
				using (Brush b = PointPainter.FillBrush(graph, p, path.GetBounds())) graph.FillPath(b, path);
				PointPainter.DrawBorder(graph, p, path);
				AddRegion(common, path, s, i);
				PointPainter.DrawLabel(graph, p, middle, 0, "Center", PointPainter.LabelText(s, p));
				start += share;
			}
		}

		// Radar and polar: a closed polygon, the value as the distance from the middle (polar: the X value as the angle in degrees);
		// rose: one wedge per point.
		void PaintCircular(ChartGraphics graph, CommonElements common, ChartArea area, Series s, double max)
		{
			RectangleF r = graph.GetAbsoluteRectangle(area.PlotRectangle);
			float radius = Math.Min(r.Width, r.Height) / 2;
			PointF c = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
			int n = s.Points.Count;
			if (n == 0 || max == 0) return;
			graph.Graphics.DrawEllipse(Pens.Gray, c.X - radius, c.Y - radius, radius * 2, radius * 2);
			List<PointF> corners = new List<PointF>();
			for (int i = 0; i < n; i++)
			{
				DataPoint p = s.Points[i];
				double angle = Is(SeriesChartType.Polar) ? p.XValue : i * 360.0 / n, d = Math.Abs(p.YValues[0]) / max * radius;
				if (Is(SeriesChartType.Rose, SeriesChartType.StackedRose))
				{
					GraphicsPath wedge = new GraphicsPath();
					if (d > 0) wedge.AddPie(c.X - (float)d, c.Y - (float)d, (float)d * 2, (float)d * 2, (float)angle - 90, 360f / n);
					using (Brush b = PointPainter.FillBrush(graph, p, r)) graph.FillPath(b, wedge);
					PointPainter.DrawBorder(graph, p, wedge);
					AddRegion(common, wedge, s, i);
					continue;
				}
				double rad = (angle - 90) * Math.PI / 180;
				corners.Add(new PointF(c.X + (float)(Math.Cos(rad) * d), c.Y + (float)(Math.Sin(rad) * d)));
				GraphicsPath spot = new GraphicsPath();
				spot.AddEllipse(corners[corners.Count - 1].X - 4, corners[corners.Count - 1].Y - 4, 8, 8);
				AddRegion(common, spot, s, i);
			}
			if (corners.Count < 2) return;
			using (Pen pen = new Pen(s.Color, Math.Max(2, s.BorderWidth))) graph.Graphics.DrawPolygon(pen, corners.ToArray());
			for (int i = 0; i < corners.Count; i++) PointPainter.DrawPointMarker(graph, s.Points[i], corners[i], false);
		}
	}
}
