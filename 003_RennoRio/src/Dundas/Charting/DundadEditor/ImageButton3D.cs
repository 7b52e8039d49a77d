/*
 * Draws a button entirely from an ImageList, picking one of four images by state and stretching it
 * over the control. Mouse handlers set the lighted and pressed flags and invalidate, and the
 * parent's background shows behind transparent parts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Dundas.Charting.DundadEditor
{
	public class ImageButton3D : Button
	{
		#region Private members

		// Button state
		private bool pressed;
		private bool lighted;

		#endregion

		#region Constructors and destructor

		public ImageButton3D()
		{
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
		}

		#endregion

		/// <summary>
		/// Mouse enter - change button state
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseEnter(EventArgs e)
		{
			lighted = true;
			this.Invalidate();
			base.OnMouseEnter (e);
		}

		/// <summary>
		/// Mouse leave - change button state
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			lighted = false;
			this.Invalidate();
			base.OnMouseLeave (e);
		}

		/// <summary>
		/// Mouse up - change button state
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			pressed = false;
			this.Invalidate();
			base.OnMouseUp (e);
		}

		/// <summary>
		/// Mouse down - change button state
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			pressed = true;
			this.Invalidate();
			base.OnMouseDown (e);
		}

		/// <summary>
		/// Paint button
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Draw control
			DrawButton(e.Graphics);
		}

		/// <summary>
		/// Draw antialiased button with specifyed in design time or runtime parameters
		/// and bevels.
		/// </summary>
		/// <param name="graphics">Graphics to draw.</param>
		protected virtual void DrawButton(Graphics graphics)
		{
			Color backColor = this.BackColor;

			// Fill will transparent back color
			if(this.Parent != null && this.Parent.BackgroundImage != null)
			{
				// Copies the parent background slice behind the button, one pixel larger on each
				// side, and draws it at (-1, -1) so it lines up with the parent.
				Rectangle r = new Rectangle(0, 0, Width, Height);
				r = this.RectangleToScreen(r);
				r = this.Parent.RectangleToClient(r);
				r.Inflate(1, 1);

				Bitmap bmp = new Bitmap(r.Width, r.Height);
				Graphics g = Graphics.FromImage(bmp);
				g.DrawImage(this.Parent.BackgroundImage, 0, 0, r, GraphicsUnit.Pixel);
				graphics.DrawImage(bmp, -1, -1);
				g.Dispose();
				bmp.Dispose();
			}
			else if(this.BackgroundImage == null)
			{
				graphics.Clear(this.BackColor);
			}
		
			// Set image "image number"
			int imageIndex = 0;
			// Later checks win, so disabled beats pressed, which beats hover: index 0 is normal, 1
			// hover, 2 pressed, 3 disabled.
			if(lighted)
			{
				imageIndex = 1;
			}
			if(pressed)
			{
				imageIndex = 2;
			}
			if(!this.Enabled)
			{
				imageIndex = 3;
			}

			// Draw image
			if (this.ImageList != null && imageIndex < this.ImageList.Images.Count)
			{
				// change the color mapg
				ColorMap[] remapTable = new ColorMap[1];
				remapTable[0] = new ColorMap();
				// Pixels of exactly this color become transparent, and the image is stretched over
				// the whole control.
				remapTable[0].OldColor = Color.FromArgb(132, 157, 206);
				remapTable[0].NewColor = Color.Transparent;

				ImageAttributes attr = new ImageAttributes();
				attr.SetRemapTable(remapTable);

				graphics.DrawImage(this.ImageList.Images[imageIndex],
					new Rectangle(0, 0, Width, Height),
					0, 0,
					this.ImageList.Images[imageIndex].Width,
					this.ImageList.Images[imageIndex].Height,
					GraphicsUnit.Pixel,
					attr);
				attr.Dispose();
			}
		}
	}
}
