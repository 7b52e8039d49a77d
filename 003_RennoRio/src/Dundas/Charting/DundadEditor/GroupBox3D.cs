/*
 * Paints a group box with a soft shadow along its right and bottom edges, a flat fill and border,
 * a light highlight on the inner top and left edges, and an optional caption band. The area
 * outside the box is cleared to ParentBackColor, which falls back to the grandparent's background
 * when it is not set. The highlight skips the area under a sibling Button3D marked as the selected
 * tab, so that tab appears to join the box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.DundadEditor
{
	/// <summary>
	/// Summary description for GroupBox3D.
	/// </summary>
	public class GroupBox3D : System.Windows.Forms.GroupBox
	{
		/// <summary>
		/// The pixels kept free at the right and bottom for the shadow: the box itself is drawn
		/// Width - 3 by Height - 3.
		/// </summary>
		const int shadowSize = 3;
		[DefaultValue(typeof(Color), "")]
		[Description("Back ground of the parent's control.")]
		[Category("Appearance")]
		public Color ParentBackColor 
		{
			get
			{
				if (parentBackColor == Color.Empty && Parent != null && Parent.Parent != null)
					return Parent.Parent.BackColor;
				return parentBackColor;
			}
			set{parentBackColor = value;}
		}
		private Color parentBackColor = Color.Empty;

		/// <summary>
		/// Left empty so that no default background is painted; OnPaint covers the whole control.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		private void InitializeComponent()
		{
			
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rect = new Rectangle(0, 0, Width - shadowSize, Height - shadowSize);
			// Excluding the box rectangle limits the clear and the shadow fill to the strip
			// outside it.
			e.Graphics.SetClip(rect, CombineMode.Exclude);

			e.Graphics.Clear(ParentBackColor);

			Rectangle s_rect = new Rectangle(0, 0, Width, Height);

			GraphicsPath shadow_path = new GraphicsPath();
			shadow_path.AddRectangle(s_rect);

			PathGradientBrush shadow_brush = 
				new PathGradientBrush(shadow_path);
			shadow_brush.CenterColor = Color.Black;
			shadow_brush.SurroundColors = new Color[]{Color.Transparent};
			shadow_brush.CenterPoint = new PointF(
				s_rect.X + s_rect.Width / 2f, 
				s_rect.Y + s_rect.Height / 2f);
			float Offset = 2.0f;
            float ShadowSize = shadowSize;
			// The focus scales keep the center color across most of the rectangle. For a width of
			// 200, 1 - 2 * 3 / 200 gives 0.97, so the fade to transparent covers only the outer 3
			// pixels on each side.
			PointF focusScales = new PointF(
				1.0f - Offset*ShadowSize/s_rect.Width,
				1.0f - Offset*(ShadowSize)/s_rect.Height);
			shadow_brush.FocusScales = focusScales;

			e.Graphics.FillPath(shadow_brush, shadow_path);
			shadow_brush.Dispose();
			e.Graphics.ResetClip();

			if (shadow_path != null)
				shadow_path.Dispose(); 

			using (SolidBrush back_brush = new SolidBrush(BackColor))
				e.Graphics.FillRectangle(back_brush, rect);
			using (Pen border_pen = new Pen(ForeColor, 1.0f))
				e.Graphics.DrawRectangle(border_pen, rect);

			Rectangle clip_rect = Rectangle.Empty;
			// Parent must be set when painting. Only the first sibling Button3D with
			// selectedTabStyle is used.
			foreach (Control ctrl in Parent.Controls)
			{
				if (ctrl is Button3D)
				{
					Button3D button = (Button3D)ctrl;
					if (button.selectedTabStyle)
					{
						// The button's bounds are made 2 pixels taller and moved into this box's
						// coordinates: a button at (20,5) with the box at (10,25) gives (10,-20).
						clip_rect = new Rectangle(button.Location, button.Size);
						clip_rect.Height = clip_rect.Height + 2;
						Point pp = clip_rect.Location;
						clip_rect.Location = new Point(pp.X - Location.X, clip_rect.Location.Y - Location.Y);
						break;
					}
				}
			}
			if (!clip_rect.IsEmpty)
				e.Graphics.SetClip(clip_rect, CombineMode.Exclude);

			SolidBrush l_brush = new SolidBrush(Button3D.GetGradientColor(Parent.BackColor, Color.White, 0.5));
			Pen l_pen = new Pen(l_brush, 1.0f);
			e.Graphics.DrawLine(l_pen, 1, 1, Width - shadowSize - 2, 1);
			e.Graphics.DrawLine(l_pen, 1, 1, 1, Height - shadowSize - 2);
			l_pen.Dispose();
			l_brush.Dispose();

			if (!clip_rect.IsEmpty)
				e.Graphics.ResetClip();

        
			if (Text != String.Empty)
			{
				// A literal \n in Text becomes a line break. The caption band is capped at the box
				// height minus 4 when the text is taller than the box.
				SizeF size = e.Graphics.MeasureString(Text.Replace(@"\n", "\n"), Font, rect.Width);
				if (size.Height + 2 >= rect.Height)
				{
					size.Height = rect.Height - 4;
				}

				RectangleF fill = new RectangleF(2, 2, rect.Width - 2, size.Height + 2);

				// A gradient with the same color at both ends fills the band with plain AliceBlue.
				Brush fill_brush = new LinearGradientBrush(fill, Color.AliceBlue, Color.AliceBlue, 30);
				e.Graphics.FillRectangle(fill_brush, fill);
				fill_brush.Dispose();

				// Draws a 1-pixel ForeColor line just below the band, before the text is drawn 10
				// pixels in from the left and centered vertically.
				fill.Y = fill.Bottom;
				fill.Height = 1;
				using (SolidBrush line_brush = new SolidBrush(ForeColor))
					e.Graphics.FillRectangle(line_brush, fill);

				RectangleF draw_rect = new RectangleF(10, 2, size.Width, size.Height + 2);

				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
				using (SolidBrush text_brush = new SolidBrush(ForeColor))
					e.Graphics.DrawString(Text.Replace(@"\n", "\n"), Font, text_brush, draw_rect, format);
				format.Dispose();
            }
		}
	}
}
