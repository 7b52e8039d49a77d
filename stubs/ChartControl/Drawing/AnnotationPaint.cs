// Part of the stand-in for the chart control library: drawing annotations, and selecting, moving, resizing and text editing them with the
// mouse (a click selects, Ctrl adds to the selection, dragging moves or, by a handle, resizes; a double click edits the text).
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	public partial class Annotation
	{
		// Draws the annotation in Placement(); kinds override it.
		public virtual void Paint(Chart chart, ChartGraphics graphics) { }

		// Where the annotation is, in percent of the chart picture: X, Y, Width and Height, or, when anchored to a point or to
		// AnchorX/AnchorY, with the middle of its bottom edge at the anchor.
		internal RectangleF Placement()
		{
			PointF? anchor = null;
			DataPoint p = AnchorDataPoint;
			Series s = p != null ? p.series : null;
			if (s != null && chart != null && chart.ChartAreas.GetIndex(s.ChartArea) >= 0)
			{
				ChartArea area = chart.ChartAreas[s.ChartArea];
				Axis ax = PointPainter.AxisOf(area, s, true), ay = PointPainter.AxisOf(area, s, false);
				float px = (float)ax.ValueToPosition(PointPainter.XOf(s, s.Points.IndexOf(p))), py = (float)ay.ValueToPosition(p.YValues[0]);
				anchor = ax.Horizontal ? new PointF(px, py) : new PointF(py, px);
			}
			else if (!double.IsNaN(AnchorX) && !double.IsNaN(AnchorY)) anchor = new PointF((float)AnchorX, (float)AnchorY);
			if (anchor == null) return new RectangleF(X, Y, Width, Height);
			return new RectangleF(anchor.Value.X - Width / 2, anchor.Value.Y - Height, Width, Height);
		}

		// Eight handles: corners and edge middles, in pixels.
		internal RectangleF[] Handles(ChartGraphics graph)
		{
			RectangleF r = graph.GetAbsoluteRectangle(Placement());
			RectangleF[] handles = new RectangleF[8];
			for (int i = 0; i < 8; i++)
			{
				float fx = new[] { 0, 0.5f, 1, 1, 1, 0.5f, 0, 0 }[i], fy = new[] { 0, 0, 0, 0.5f, 1, 1, 1, 0.5f }[i];
				handles[i] = new RectangleF(r.X + r.Width * fx - 3, r.Y + r.Height * fy - 3, 6, 6);
			}
			return handles;
		}

		internal void DrawHandles(ChartGraphics graph)
		{
			foreach (RectangleF h in Handles(graph))
			{
				graph.Graphics.FillRectangle(Brushes.White, h);
				graph.Graphics.DrawRectangle(Pens.Black, h.X, h.Y, h.Width, h.Height);
			}
		}
	}

	public partial class RectangleAnnotation
	{
		public override void Paint(Chart chart, ChartGraphics graphics)
		{
			RectangleF r = graphics.GetAbsoluteRectangle(Placement());
			if (!BackColor.IsEmpty) using (Brush b = new SolidBrush(BackColor)) graphics.FillRectangle(b, r);
			// The border is always black and one pixel wide in this stub. The library draws it
			// with the annotation's LineColor and LineWidth.
			if (LineStyle != ChartDashStyle.NotSet) using (Pen p = Chart.MakePen(Color.Black, 1, LineStyle)) graphics.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
			// The text is always black in this stub. The library draws it in the annotation's
			// ForeColor.
			if (!string.IsNullOrEmpty(Text))
				using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
					graphics.DrawString(Text, TextFont, Brushes.Black, r, f);
		}
	}

	public partial class ImageAnnotation
	{
		public override void Paint(Chart chart, ChartGraphics graphics)
		{
			Image image = chart.GetImage(Image);
			if (image != null) graphics.DrawImage(image, graphics.GetAbsoluteRectangle(Placement()));
		}
	}

	public partial class Chart
	{
		Annotation dragged;
		int dragHandle = -1;
		Point dragStart;
		RectangleF dragFrom;
		bool dragMoved;
		TextBox editor;

		internal Annotation AnnotationAt(PointF rel)
		{
			for (int i = Annotations.Count - 1; i >= 0; i--)
				if (Annotations[i].Placement().Contains(rel)) return Annotations[i];
			return null;
		}

		ChartGraphics PixelGraphics() { return new ChartGraphics(null, this, Width, Height); }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Focus();
				ChartGraphics graph = PixelGraphics();
				dragged = null;
				dragHandle = -1;
				foreach (Annotation a in Annotations)
					if (a.Selected && a.AllowMoving)
						for (int i = 0; i < 8; i++) if (a.Handles(graph)[i].Contains(e.Location)) { dragged = a; dragHandle = i; }
				if (dragged == null)
				{
					Annotation hit = AnnotationAt(graph.GetRelativePoint(e.Location));
					if (hit != null && !hit.AllowSelecting) hit = null;
					foreach (Annotation a in Annotations)
						if (a.Selected && a != hit && (ModifierKeys & Keys.Control) == 0) { a.Selected = false; OnAnnotationSelectionChanged(a); }
					if (hit != null && !hit.Selected) { hit.Selected = true; OnAnnotationSelectionChanged(hit); }
					if (hit != null && hit.AllowMoving) dragged = hit;
				}
				if (dragged != null) { dragStart = e.Location; dragFrom = new RectangleF(dragged.X, dragged.Y, dragged.Width, dragged.Height); dragMoved = false; }
				Invalidate();
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (dragged != null && e.Button == MouseButtons.Left)
			{
				float dx = (e.X - dragStart.X) * 100f / Math.Max(1, Width), dy = (e.Y - dragStart.Y) * 100f / Math.Max(1, Height);
				RectangleF r = dragFrom;
				if (dragHandle < 0) r.Offset(dx, dy);
				else
				{
					float left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
					if (dragHandle == 0 || dragHandle == 6 || dragHandle == 7) left += dx;
					if (dragHandle >= 2 && dragHandle <= 4) right += dx;
					if (dragHandle <= 2) top += dy;
					if (dragHandle >= 4 && dragHandle <= 6) bottom += dy;
					r = RectangleF.FromLTRB(left, top, right, bottom);
				}
				dragged.X = r.X; dragged.Y = r.Y; dragged.Width = r.Width; dragged.Height = r.Height;
				dragMoved = true;
				Invalidate();
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			Annotation moved = dragMoved ? dragged : null;
			dragged = null;
			dragMoved = false;
			if (moved != null) OnAnnotationPositionChanged(moved);
			base.OnMouseUp(e);
		}

		// A text box over an annotation that has text; Enter or leaving it sets the text.
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			Annotation a = AnnotationAt(PixelGraphics().GetRelativePoint(e.Location));
			PropertyInfo text = a != null ? a.GetType().GetProperty("Text", typeof(string)) : null;
			if (text == null || !a.AllowTextEditing || !text.CanWrite) return;
			RectangleF r = PixelGraphics().GetAbsoluteRectangle(a.Placement());
			editor = new TextBox { Text = (string)text.GetValue(a, null), Bounds = Rectangle.Round(r), Font = a.TextFont, Multiline = true };
			TextBox box = editor;
			Action done = () =>
			{
				if (editor != box) return;
				editor = null;
				text.SetValue(a, box.Text, null);
				Controls.Remove(box);
				OnAnnotationTextChanged(a);
				Invalidate();
			};
			box.KeyDown += (s, k) => { if (k.KeyCode == Keys.Enter && !k.Shift) { k.SuppressKeyPress = true; done(); } };
			box.LostFocus += (s, k) => done();
			Controls.Add(box);
			box.Focus();
		}
	}
}
