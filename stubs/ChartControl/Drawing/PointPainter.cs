// Part of the stand-in for the chart control library: what every chart type draws for a point (positions on the axes,
// fills, markers, labels with their #keywords), used by the built-in types and by the add-ins' helper.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Dundas.Charting.WinControl
{
	internal static class PointPainter
	{
		// Points of a series whose X values are all zero (or that is indexed) sit at 1, 2, 3...
		internal static bool Indexed(Series s) { return s.XValueIndexed || s.Points.items.All(p => p.XValue == 0); }
		internal static double XOf(Series s, int i) { return Indexed(s) ? i + 1 : s.Points[i].XValue; }

		internal static Axis AxisOf(ChartArea area, Series s, bool x)
		{
			Axis a = x ? (s.XAxisType == AxisType.Secondary ? area.AxisX2 : area.AxisX) : (s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY);
			string sub = x ? s.XSubAxisName : s.YSubAxisName;
			return sub != "" && a.SubAxes.GetIndex(sub) >= 0 ? a.SubAxes[sub] : a;
		}

		// Pixel position of (x, y) on the two axes; either of them may run vertically.
		internal static PointF Position(ChartGraphics graph, Axis ax, Axis ay, double x, double y)
		{
			float px = (float)ax.ValueToPosition(x), py = (float)ay.ValueToPosition(y);
			return graph.GetAbsolutePoint(ax.Horizontal ? new PointF(px, py) : new PointF(py, px));
		}

		internal static Brush FillBrush(ChartGraphics graph, DataPointAttributes p, RectangleF r)
		{
			Color end = p.BackGradientEndColor.IsEmpty ? Color.White : p.BackGradientEndColor;
			if (p.BackHatchStyle != ChartHatchStyle.None) return graph.GetHatchBrush(p.BackHatchStyle, p.BackGradientEndColor.IsEmpty ? Color.Black : end, p.Color);
			if (p.BackGradientType != GradientType.None && r.Width > 0 && r.Height > 0) return graph.GetGradientBrush(r, p.Color, end, p.BackGradientType);
			return new SolidBrush(p.Color);
		}

		internal static void DrawBorder(ChartGraphics graph, DataPointAttributes p, GraphicsPath path)
		{
			if (p.BorderColor.IsEmpty || p.BorderStyle == ChartDashStyle.NotSet || p.BorderWidth <= 0) return;
			using (Pen pen = Chart.MakePen(p.BorderColor, p.BorderWidth, p.BorderStyle)) graph.DrawPath(pen, path);
		}

		// point is in pixels; an image marker is drawn at its own size, with its transparent colour left out.
		internal static void DrawMarker(ChartGraphics graph, PointF point, MarkerStyle style, int size, Color color, Color borderColor, int borderWidth, string image, Color transparent, int shadowOffset, Color shadowColor)
		{
			Image picture = graph.chart.GetImage(image);
			if (picture != null)
			{
				using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
				{
					if (!transparent.IsEmpty) attributes.SetColorKey(transparent, transparent);
					graph.Graphics.DrawImage(picture, new Rectangle((int)(point.X - picture.Width / 2f), (int)(point.Y - picture.Height / 2f), picture.Width, picture.Height), 0, 0, picture.Width, picture.Height, GraphicsUnit.Pixel, attributes);
				}
				return;
			}
			if (style == MarkerStyle.None || size <= 0) return;
			if (shadowOffset > 0)
				using (GraphicsPath shadow = MarkerPath(new PointF(point.X + shadowOffset, point.Y + shadowOffset), style, size))
				using (Brush b = new SolidBrush(shadowColor)) graph.FillPath(b, shadow);
			using (GraphicsPath path = MarkerPath(point, style, size))
			{
				using (Brush b = new SolidBrush(color)) graph.FillPath(b, path);
				if (!borderColor.IsEmpty && borderWidth > 0) using (Pen pen = new Pen(borderColor, borderWidth)) graph.DrawPath(pen, path);
			}
		}

		static GraphicsPath MarkerPath(PointF c, MarkerStyle style, float size)
		{
			float h = size / 2f;
			GraphicsPath path = new GraphicsPath();
			switch (style)
			{
				case MarkerStyle.Circle: path.AddEllipse(c.X - h, c.Y - h, size, size); break;
				case MarkerStyle.Diamond: path.AddPolygon(new[] { new PointF(c.X, c.Y - h), new PointF(c.X + h, c.Y), new PointF(c.X, c.Y + h), new PointF(c.X - h, c.Y) }); break;
				case MarkerStyle.Triangle: path.AddPolygon(new[] { new PointF(c.X, c.Y - h), new PointF(c.X + h, c.Y + h), new PointF(c.X - h, c.Y + h) }); break;
				case MarkerStyle.Cross:
					float t = size / 6f;
					path.AddPolygon(new[] { new PointF(c.X - t, c.Y - h), new PointF(c.X + t, c.Y - h), new PointF(c.X + t, c.Y - t), new PointF(c.X + h, c.Y - t), new PointF(c.X + h, c.Y + t), new PointF(c.X + t, c.Y + t),
						new PointF(c.X + t, c.Y + h), new PointF(c.X - t, c.Y + h), new PointF(c.X - t, c.Y + t), new PointF(c.X - h, c.Y + t), new PointF(c.X - h, c.Y - t), new PointF(c.X - t, c.Y - t) });
					break;
				default: path.AddRectangle(new RectangleF(c.X - h, c.Y - h, size, size)); break;
			}
			return path;
		}

		// The point's (or series') marker; with orDefault a point without a marker style still gets a circle.
		internal static void DrawPointMarker(ChartGraphics graph, DataPointAttributes p, PointF point, bool orDefault)
		{
			MarkerStyle style = p.MarkerStyle == MarkerStyle.None && orDefault ? MarkerStyle.Circle : p.MarkerStyle;
			DrawMarker(graph, point, style, p.MarkerSize, p.MarkerColor.IsEmpty ? p.Color : p.MarkerColor, p.MarkerBorderColor, p.MarkerBorderWidth, p.MarkerImage, p.MarkerImageTranspColor, p.ShadowOffset, p.ShadowColor);
		}

		static readonly Regex keyword = new Regex(@"#(VALX|VALY|SERIESNAME|SER|LABEL|AXISLABEL|INDEX|PERCENT|TOTAL|AVG|MIN|MAX|FIRST|LAST)(Y?)(\d*)(\{[^}]*\})?", RegexOptions.IgnoreCase);

		// Replaces #keywords: point ones (#VALX, #VALY2, #LABEL, #AXISLABEL, #INDEX, #PERCENT) when there is a point, series ones
		// (#SERIESNAME, #TOTAL, #AVG, #MIN, #MAX, #FIRST, #LAST, each with an optional Y index such as #MINY1) always; {format} may follow.
		internal static string ReplaceKeywords(Series series, DataPoint point, string text)
		{
			if (string.IsNullOrEmpty(text) || series == null) return text ?? "";
			return keyword.Replace(text, m =>
			{
				string name = m.Groups[1].Value.ToUpperInvariant(), format = m.Groups[4].Success ? m.Groups[4].Value.Trim('{', '}') : null;
				int y = m.Groups[3].Value != "" ? int.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture) - 1 : 0;
				double[] values = series.Points.items.Where(p => !p.Empty).Select(p => y < p.YValues.Length ? p.YValues[y] : 0).ToArray();
				switch (name)
				{
					case "SERIESNAME": case "SER": return series.Name;
					case "TOTAL": return Format(values.Sum(), format);
					case "AVG": return Format(values.Length > 0 ? values.Average() : 0, format);
					case "MIN": return Format(values.Length > 0 ? values.Min() : 0, format);
					case "MAX": return Format(values.Length > 0 ? values.Max() : 0, format);
					case "FIRST": return Format(values.Length > 0 ? values[0] : 0, format);
					case "LAST": return Format(values.Length > 0 ? values[values.Length - 1] : 0, format);
				}
				if (point == null) return m.Value;
				switch (name)
				{
					case "VALX":
						if (series.XValueType == ChartValueTypes.DateTime || series.XValueType == ChartValueTypes.Date) return DateTime.FromOADate(point.XValue).ToString(format ?? "d", CultureInfo.CurrentCulture);
						return Format(point.XValue, format);
					case "VALY": return Format(y < point.YValues.Length ? point.YValues[y] : 0, format);
					case "LABEL": return point.Label;
					case "AXISLABEL": return point.AxisLabel;
					case "INDEX": return series.Points.IndexOf(point).ToString(CultureInfo.CurrentCulture);
					default:
						double total = values.Sum(v => Math.Abs(v));
						return Format(total == 0 ? 0 : Math.Abs(point.YValues[Math.Min(y, point.YValues.Length - 1)]) / total, format ?? "P");
				}
			});
		}

		static string Format(double v, string format)
		{
			try { return v.ToString(string.IsNullOrEmpty(format) ? "G" : format, CultureInfo.CurrentCulture); }
			catch (FormatException) { return v.ToString(CultureInfo.CurrentCulture); }
		}

		// The point's label: its Label with keywords replaced, or its value when ShowLabelAsValue is set; a pie-like type
		// (points in the legend, no axes) labels a point with its axis label otherwise.
		internal static string LabelText(Series series, DataPoint point)
		{
			if (point.Label != "") return ReplaceKeywords(series, point, point.Label);
			if (point.ShowLabelAsValue) return Format(point.YValues.Length > 0 ? point.YValues[0] : 0, point.LabelFormat);
			ChartTypes.IChartType type = series.chart == null ? null : series.chart.Registry.Find(series.ChartType);
			return type != null && type.DataPointsInLegend && !type.RequireAxes ? ReplaceKeywords(series, point, point.AxisLabel) : "";
		}

		// Draws the label around a pixel point: the point's "LabelStyle" attribute (Auto = Top, Bottom, Left, Right, TopLeft, TopRight,
		// BottomLeft, BottomRight, Center) puts it on that side, beyond half the marker size; Font, FontColor, FontAngle and the label colours apply.
		internal static void DrawLabel(ChartGraphics graph, DataPoint point, PointF at, float markerSize, string defaultStyle, string text)
		{
			if (string.IsNullOrEmpty(text)) return;
			Font font = point.Font;
			SizeF size = graph.MeasureString(text, font);
			string style = point["LabelStyle"];
			if (string.IsNullOrEmpty(style) || style == "Auto") style = defaultStyle;
			float gap = markerSize / 2f + 2, dx = 0, dy = 0;
			if (style.StartsWith("Top")) dy = -(gap + size.Height / 2);
			if (style.StartsWith("Bottom")) dy = gap + size.Height / 2;
			if (style.EndsWith("Left")) dx = -(gap + size.Width / 2);
			if (style.EndsWith("Right")) dx = gap + size.Width / 2;
			Graphics g = graph.Graphics;
			GraphicsState state = g.Save();
			g.TranslateTransform(at.X + dx, at.Y + dy);
			if (point.FontAngle != 0) g.RotateTransform(point.FontAngle);
			RectangleF r = new RectangleF(-size.Width / 2, -size.Height / 2, size.Width, size.Height);
			if (!point.LabelBackColor.IsEmpty) using (Brush b = new SolidBrush(point.LabelBackColor)) g.FillRectangle(b, r);
			if (!point.LabelBorderColor.IsEmpty && point.LabelBorderStyle != ChartDashStyle.NotSet)
				using (Pen p = Chart.MakePen(point.LabelBorderColor, point.LabelBorderWidth, point.LabelBorderStyle)) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
			using (Brush b = new SolidBrush(point.FontColor))
			using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoClip })
				g.DrawString(text, font, b, r, f);
			g.Restore(state);
		}
	}
}
