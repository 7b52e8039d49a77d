/*
 * Paints a Label's text itself, turning its TextAlign value into horizontal and vertical
 * StringFormat alignment and drawing the text in ForeColor across the whole client area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Charting.DundadEditor
{
	public class Text3D : Label
	{
		/// <summary>
		/// base.OnPaint is never called, so Paint event handlers attached to this label are not
		/// raised.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) 
		{
			Rectangle controlRect = new Rectangle(0, 0, Width, Height);
			StringFormat drawFormat = new StringFormat();
			drawFormat.Alignment = StringAlignment.Center;
			// Left-aligned TextAlign values map to Near and right-aligned ones to Far; every
			// Center value keeps the Center default set above.
			if (TextAlign == ContentAlignment.BottomLeft || TextAlign == ContentAlignment.MiddleLeft ||
				TextAlign == ContentAlignment.TopLeft)
			{
				drawFormat.Alignment = StringAlignment.Near;
			}
			else if (TextAlign == ContentAlignment.BottomRight || TextAlign == ContentAlignment.MiddleRight ||
				TextAlign == ContentAlignment.TopRight)
			{
				drawFormat.Alignment = StringAlignment.Far;
			}

			drawFormat.LineAlignment = StringAlignment.Center;
			// Vertical placement starts centered and only the Bottom and Top rows override it, so
			// MiddleLeft, for example, ends as Near horizontally and Center vertically.
			if (TextAlign == ContentAlignment.BottomLeft ||	TextAlign == ContentAlignment.BottomCenter ||
				TextAlign == ContentAlignment.BottomRight)
			{
				drawFormat.LineAlignment = StringAlignment.Far;
			}
			if (TextAlign == ContentAlignment.TopLeft ||TextAlign == ContentAlignment.TopCenter ||
				TextAlign == ContentAlignment.TopRight)
			{
				drawFormat.LineAlignment = StringAlignment.Near;
			}
			Color shadowColor = Button3D.GetGradientColor(this.ForeColor, Color.White, 0.5);
			shadowColor = Color.LightBlue;
			SolidBrush shadowBrush = new SolidBrush(shadowColor);

			Rectangle txtRect = new Rectangle(controlRect.X,
				controlRect.Y,
				controlRect.Width,
				controlRect.Height);

			txtRect.X += 1;
			txtRect.Y += 1;

			using (SolidBrush textBrush = new SolidBrush(ForeColor))
			{
				e.Graphics.DrawString(Text, Font, textBrush, controlRect, drawFormat);
			}
			shadowBrush.Dispose();
			drawFormat.Dispose();
		}
	}
}
