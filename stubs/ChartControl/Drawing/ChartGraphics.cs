// Part of the stand-in for the chart control library: the graphics wrappers handed to chart types (pixels, and percent of the chart picture).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Dundas.Charting.WinControl
{
	// Pass-throughs to System.Drawing.Graphics in pixels. Transform is live: changes made to the matrix it returns apply to what is drawn next.
	public partial class ChartRenderingEngine
	{
		readonly Graphics graphics;
		Matrix transform = new Matrix();

		internal ChartRenderingEngine(Graphics graphics) { this.graphics = graphics; }

		Graphics g { get { graphics.Transform = transform; return graphics; } }

		public Graphics Graphics { get { return g; } }
		public SmoothingMode SmoothingMode { get { return graphics.SmoothingMode; } set { graphics.SmoothingMode = value; } }
		public TextRenderingHint TextRenderingHint { get { return graphics.TextRenderingHint; } set { graphics.TextRenderingHint = value; } }
		public Matrix Transform { get { return transform; } set { transform = value ?? new Matrix(); } }

		// Back to the plain state after a chart type has painted.
		internal void Reset()
		{
			transform = new Matrix();
			graphics.ResetTransform();
			graphics.ResetClip();
			// Smoothing and text hinting always return to anti-aliased in this stub. The chart's
			// AntiAliasing setting, which the library applies, is not read.
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
		}

		public void SetClip(RectangleF rect) { g.SetClip(rect); }
		public void SetClip(GraphicsPath path, CombineMode combineMode) { g.SetClip(path, combineMode); }
		public void ResetClip() { g.ResetClip(); }
		public SizeF MeasureString(string text, Font font) { return graphics.MeasureString(text, font); }
		public void DrawString(string s, Font font, Brush brush, RectangleF rect, StringFormat format) { g.DrawString(s, font, brush, rect, format); }
		public void DrawLine(Pen pen, PointF pt1, PointF pt2) { g.DrawLine(pen, pt1, pt2); }
		public void DrawLine(Pen pen, float x1, float y1, float x2, float y2) { g.DrawLine(pen, x1, y1, x2, y2); }
		public void DrawLines(Pen pen, PointF[] points) { g.DrawLines(pen, points); }
		public void DrawCurve(Pen pen, PointF[] points, int offset, int numberOfSegments, float tension) { g.DrawCurve(pen, points, offset, numberOfSegments, tension); }
		public void DrawEllipse(Pen pen, float x, float y, float width, float height) { g.DrawEllipse(pen, x, y, width, height); }
		public void DrawRectangle(Pen pen, float x, float y, float width, float height) { g.DrawRectangle(pen, x, y, width, height); }
		public void DrawPath(Pen pen, GraphicsPath path) { g.DrawPath(pen, path); }
		public void DrawPie(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle) { g.DrawPie(pen, x, y, width, height, startAngle, sweepAngle); }
		public void DrawImage(Image image, RectangleF rect) { g.DrawImage(image, rect); }
		public void FillRectangle(Brush brush, RectangleF rect) { g.FillRectangle(brush, rect); }
		public void FillRectangle(Brush brush, float x, float y, float width, float height) { g.FillRectangle(brush, x, y, width, height); }
		public void FillEllipse(Brush brush, RectangleF rect) { g.FillEllipse(brush, rect); }
		public void FillPath(Brush brush, GraphicsPath path) { g.FillPath(brush, path); }
		public void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle) { g.FillPie(brush, x, y, width, height, startAngle, sweepAngle); }
		public void FillPolygon(Brush brush, PointF[] points) { g.FillPolygon(brush, points); }
	}

	// Adds conversions between pixels and percent (0-100) of the chart picture.
	public partial class ChartGraphics : ChartRenderingEngine
	{
		internal readonly Chart chart;
		readonly float width, height;

		internal ChartGraphics(Graphics graphics, Chart chart, float width, float height) : base(graphics)
		{
			this.chart = chart;
			this.width = Math.Max(1, width);
			this.height = Math.Max(1, height);
		}

		public PointF GetAbsolutePoint(PointF point) { return new PointF(point.X * width / 100, point.Y * height / 100); }
		public SizeF GetAbsoluteSize(SizeF size) { return new SizeF(size.Width * width / 100, size.Height * height / 100); }
		public RectangleF GetAbsoluteRectangle(RectangleF rect) { return new RectangleF(GetAbsolutePoint(rect.Location), GetAbsoluteSize(rect.Size)); }
		public PointF GetRelativePoint(PointF point) { return new PointF(point.X * 100 / width, point.Y * 100 / height); }
		public RectangleF GetRelativeRectangle(RectangleF rect) { return new RectangleF(GetRelativePoint(rect.Location), new SizeF(rect.Width * 100 / width, rect.Height * 100 / height)); }

		// Percent of the chart picture where the value lies on the named axis of the named area.
		public double GetPositionFromAxis(string chartAreaName, AxisName axis, double axisValue)
		{
			return chart.ChartAreas[chartAreaName].GetAxis(axis).ValueToPosition(axisValue);
		}

		public Brush GetGradientBrush(RectangleF rect, Color firstColor, Color secondColor, GradientType type)
		{
			if (type == GradientType.None) return new SolidBrush(firstColor);
			rect.Inflate(1, 1);
			if (type == GradientType.Center)
			{
				GraphicsPath path = new GraphicsPath();
				path.AddEllipse(rect);
				PathGradientBrush pb = new PathGradientBrush(path);
				pb.CenterColor = firstColor;
				pb.SurroundColors = new[] { secondColor };
				return pb;
			}
			float angle = type == GradientType.TopBottom || type == GradientType.HorizontalCenter ? 90 : type == GradientType.DiagonalLeft ? 45 : type == GradientType.DiagonalRight ? 135 : 0;
			LinearGradientBrush b = new LinearGradientBrush(rect, firstColor, secondColor, angle);
			if (type == GradientType.HorizontalCenter || type == GradientType.VerticalCenter) b.SetBlendTriangularShape(0.5f);
			return b;
		}

		public Brush GetHatchBrush(ChartHatchStyle hatchStyle, Color foreColor, Color backColor)
		{
			if (hatchStyle == ChartHatchStyle.None) return new SolidBrush(backColor);
			return new HatchBrush((HatchStyle)Enum.Parse(typeof(HatchStyle), hatchStyle.ToString()), foreColor, backColor);
		}
	}
}
