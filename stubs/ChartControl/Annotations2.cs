// Part of the stand-in for the chart control library: the annotation kinds that the editor's
// Annotations panel adds (line, arrow, free-drawn polyline, ellipse, callout), plainly drawn in
// their box. The outlined kinds take their pen from LineAnnotation's LineColor and LineWidth.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl
{
	// A line from the box's top left to its bottom right corner.
	public class LineAnnotation : Annotation
	{
		public LineAnnotation() { LineColor = Color.Black; LineWidth = 1; }
		public Color LineColor { get; set; }
		public int LineWidth { get; set; }

		public override void Paint(Chart chart, ChartGraphics graphics)
		{
			RectangleF r = graphics.GetAbsoluteRectangle(new RectangleF(X, Y, Width, Height));
			using (Pen pen = new Pen(LineColor, LineWidth)) graphics.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
		}
	}

	// The line with a filled head at its end.
	public class ArrowAnnotation : LineAnnotation
	{
		public override void Paint(Chart chart, ChartGraphics graphics)
		{
			base.Paint(chart, graphics);
			RectangleF r = graphics.GetAbsoluteRectangle(new RectangleF(X, Y, Width, Height));
			double angle = Math.Atan2(r.Height, r.Width);
			float size = 6 + 2 * LineWidth;
			PointF[] head = new PointF[3];
			head[0] = new PointF(r.Right, r.Bottom);
			for (int i = 1; i < 3; i++)
			{
				double side = angle + (i == 1 ? 0.4 : -0.4);
				head[i] = new PointF(r.Right - size * (float)Math.Cos(side), r.Bottom - size * (float)Math.Sin(side));
			}
			using (Brush brush = new SolidBrush(LineColor)) graphics.FillPolygon(brush, head);
		}
	}

	// Free-drawn lines; Points are offsets, in percent of the chart, from the box's top left corner.
	public class PolylineAnnotation : LineAnnotation
	{
		public PolylineAnnotation() { Points = new PointF[0]; }
		public PointF[] Points { get; set; }

		public override void Paint(Chart chart, ChartGraphics graphics)
		{
			if (Points.Length < 2) return;
			PointF[] absolute = new PointF[Points.Length];
			for (int i = 0; i < Points.Length; i++)
				absolute[i] = graphics.GetAbsolutePoint(new PointF(X + Points[i].X, Y + Points[i].Y));
			using (Pen pen = new Pen(LineColor, LineWidth)) graphics.DrawLines(pen, absolute);
		}
	}

	// An ellipse filling the box; an empty BackColor leaves it unfilled.
	public class EllipseAnnotation : LineAnnotation
	{
		public EllipseAnnotation() { BackColor = Color.Empty; }
		public Color BackColor { get; set; }

		public override void Paint(Chart chart, ChartGraphics graphics)
		{
			RectangleF r = graphics.GetAbsoluteRectangle(new RectangleF(X, Y, Width, Height));
			if (BackColor != Color.Empty) using (Brush brush = new SolidBrush(BackColor)) graphics.FillEllipse(brush, r);
			using (Pen pen = new Pen(LineColor, LineWidth)) graphics.DrawEllipse(pen, r.X, r.Y, r.Width, r.Height);
		}
	}

	// A text box in the upper three quarters of the box, pointing at the box's bottom left corner.
	public class CalloutAnnotation : LineAnnotation
	{
		public CalloutAnnotation() { BackColor = Color.White; Text = "Callout"; }
		public Color BackColor { get; set; }
		public string Text { get; set; }

		public override void Paint(Chart chart, ChartGraphics graphics)
		{
			RectangleF r = graphics.GetAbsoluteRectangle(new RectangleF(X, Y, Width, Height));
			RectangleF body = new RectangleF(r.X, r.Y, r.Width, r.Height * 0.75f);
			using (GraphicsPath shape = new GraphicsPath())
			using (Brush brush = new SolidBrush(BackColor))
			using (Pen pen = new Pen(LineColor, LineWidth))
			{
				shape.AddPolygon(new PointF[] { body.Location, new PointF(body.Right, body.Top), new PointF(body.Right, body.Bottom),
					new PointF(body.Left + body.Width * 0.4f, body.Bottom), new PointF(r.Left, r.Bottom), new PointF(body.Left + body.Width * 0.2f, body.Bottom),
					new PointF(body.Left, body.Bottom) });
				graphics.FillPath(brush, shape);
				graphics.DrawPath(pen, shape);
			}
			graphics.DrawString(Text, TextFont, Brushes.Black, body, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
		}
	}
}
