/*
 * Draws a custom rounded button in layers: the parent's background or a flat color, an optional
 * background image, a shadowed rounded body with two gradient overlays, a border, an image, the
 * text, and inner and focus outlines. Mouse handlers keep the pressed and lighted flags and
 * invalidate, so each change repaints; the flags shift the body by a pixel and lighten its fill.
 * CreateRoundedRectPath turns a rectangle and eight corner radii into a path that the fill, the
 * shadow gradients and the outlines all share. GetGradientColor mixes colors for the hover and
 * disabled shades and is also used by Text3D.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace Dundas.Charting.DundadEditor
{
	public class Button3D : System.Windows.Forms.Button
	{
		#region Private members

		// Button state
		private bool pressed;
		/// <summary>
		/// True while the mouse is over the button; pressed is true between mouse down and mouse
		/// up.
		/// </summary>
		private bool lighted;

		// 3d rounded button style
        private Color parentBackColor = Color.Empty;
		/// <summary>
		/// Eight radii in the order CreateRoundedRectPath reads them; null gives every corner one
		/// third of the body height, and a custom array needs at least eight entries.
		/// </summary>
		public float[] buttonRadius;
		/// <summary>
		/// Tab look: the body spans nearly the whole control with no outer shadow, a pressed body
		/// moves only down, and the dark edge shading skips the bottom edge.
		/// </summary>
		public bool tabControlStyle;
	    /// <summary>
	    /// When true, hovering does not lighten the body, and like tabControlStyle it pushes the
	    /// dark edge shading below the body.
	    /// </summary>
	    public bool selectedTabStyle;
        public string param = "";
		#endregion

		#region Constructors and destructor
		/// <summary>
		/// UserPaint hands all drawing to OnPaint, AllPaintingInWmPaint skips the separate
		/// background erase, and DoubleBuffer paints off screen, which avoids flicker when state
		/// changes repaint the button.
		/// </summary>
		public Button3D()
		{
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
		}
		#endregion

		#region Public members


		[Category("Appearance")]
		[DefaultValue(typeof(Color),"")]
		[Description("Back ground of the parent's control.")]
        public Color ParentBackColor
		{
			// Empty falls back to the parent's current BackColor, so the button follows later
			// parent color changes; with no parent it returns Color.Empty.
			get
			{
		        if (this.parentBackColor == Color.Empty && this.Parent != null)
		        {
		            return this.Parent.BackColor;
		        }
		        return this.parentBackColor;
			}
			set
			{
                this.parentBackColor = value;
			}
		}

		#endregion

		// Mouse enter - change button state
		protected override void OnMouseEnter(EventArgs e)
		{
			// Invalidate repaints with the new state; calling the base keeps the normal MouseEnter
			// event and button behavior.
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
			// Cleared at mouse up wherever the pointer is, so the body returns to its resting
			// place.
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
			// The body and image shift by one pixel while this flag is set.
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
			// Darken the back color of a disabled button
			Color backColor = this.BackColor;
			// Disabled buttons mix 20% black into the body color, e.g. 200 in a channel becomes
			// 160.
			if (!this.Enabled)
			{
				backColor = Button3D.GetGradientColor(backColor, Color.Black, 0.2);
			}

			// Fill with the parent's background
			if (this.Parent != null && this.Parent.BackgroundImage != null)
			{
			    // Copies the slice of the parent's background image behind the button, one pixel
			    // larger on every side: a button at parent position (10, 20) sized 80 by 30 gives
			    // r = (9, 19, 82, 32), and drawing it at (-1, -1) puts parent pixel (10, 20) at
			    // the button's origin.
			    Rectangle r = new Rectangle(0, 0, Width, Height);
			    r = this.RectangleToScreen(r);
			    r = this.Parent.RectangleToClient(r);
			    r.Inflate(1, 1);

			    Bitmap bm = new Bitmap(r.Width, r.Height);
			    Graphics gr = Graphics.FromImage(bm);

			    gr.DrawImage(this.Parent.BackgroundImage, new Rectangle(0, 0, r.Width, r.Height),
			        r, GraphicsUnit.Pixel);
			    graphics.DrawImage(bm, -1, -1);
			    gr.Dispose();
			    bm.Dispose();
			}
			else if (this.BackgroundImage == null)
			{
			    // Without any background image the area outside the rounded body shows
			    // ParentBackColor, so the corners blend into the parent.
			    graphics.Clear(ParentBackColor);
			}

            // If the user select design a "full transparent button"
            // with a background image
            if (this.BackgroundImage != null)
            {
                // Pixels of exactly this color become transparent when the background image is
                // drawn, at its own size and 34 pixels from the left edge.
                ColorMap[] remapTable = new ColorMap[1];
                remapTable[0] = new ColorMap();
                remapTable[0].OldColor = Color.FromArgb(254,255, 255);
                remapTable[0].NewColor = Color.Transparent;

                ImageAttributes attr = new ImageAttributes();
                attr.SetRemapTable(remapTable);

                graphics.DrawImage(BackgroundImage, new Rectangle(34, 0,
                    BackgroundImage.Width,
                    BackgroundImage.Height),
                    0, 0,
                    BackgroundImage.Width,
                    BackgroundImage.Height,
                    GraphicsUnit.Pixel,
                    attr);
                attr.Dispose();
          }
                

			// Draw control
			Rectangle controlRect = new Rectangle(0, 0, Width - 4, Height - 4);
			// The normal body is 4 pixels smaller than the control so the outer shadow fits on the
			// right and bottom; the tab body uses the full height and all but one pixel of the
			// width.
			if (tabControlStyle)
			{
				controlRect = new Rectangle(0, 0, Width - 1, Height);
			}
			// A pressed body moves one pixel down, and also right unless it is tab styled, giving
			// the pushed look.
			if (pressed)
			{
			    if (!tabControlStyle)
			    {
                    controlRect.X += 1;
			    }
				controlRect.Y += 1;
			}

			// The default corner radius is a third of the body height: a 30 pixel tall control
			// gives a 26 pixel body and a radius of 8.
			int wh = controlRect.Height / 3;
			float[] bRadius;

			// Default radius
			// ------------------------
			if(buttonRadius == null)
			{
				bRadius = new float[8]{wh, wh, wh, wh, wh, wh, wh, wh};
			}

			// Use custom radius
			// ------------------------
			else
			{
				bRadius = buttonRadius;
			}


			Rectangle topRoundedRect = new Rectangle(controlRect.X,
				controlRect.Y,
				controlRect.Width,
				controlRect.Height/2);


			// This path outlines the whole body, not only its top half, and is reused for the
			// fill, the shading clip and the border.
			GraphicsPath topRoundedRectPath = CreateRoundedRectPath(controlRect, bRadius);

			if (!tabControlStyle)
			{
				// The shadow rectangle starts at the body origin but reaches the control's full
				// size less one pixel, so it sticks out 3 pixels past the body at right and
				// bottom; a pressed button shrinks it by one so it stays inside the control after
				// the shift.
				Rectangle shadowRect = new Rectangle(controlRect.X,
					controlRect.Y,
					this.Width - 1,
					this.Height - 1);
				if (pressed)
				{
					shadowRect.Width -= 1;
					shadowRect.Height -= 1;
				}
				// Dark at the center and transparent at the edge, so only the fringe outside the
				// body stays visible as a soft shadow once the body is filled on top.
				DrawRoundedRectShadow(graphics, shadowRect,
					bRadius, wh, Color.FromArgb(64, 64, 64), Color.Transparent, 2);
			}
			Brush topRoundedRectBrush;
			// Hover mixes 30% white into the body color unless the button is a selected tab.
			if(lighted && !selectedTabStyle)
			{	
				Color lightedBackColor = Button3D.GetGradientColor(backColor, Color.White, 0.3);
				topRoundedRectBrush = new SolidBrush(lightedBackColor);
			}
			else
			{
				topRoundedRectBrush = new SolidBrush(backColor);
			}
			graphics.FillPath(topRoundedRectBrush, topRoundedRectPath);
			topRoundedRectBrush.Dispose();

			// Шейдинг
			graphics.SetClip(topRoundedRectPath);
			// The clip keeps both overlays inside the body; each overlay is transparent at its
			// gradient center and strongest along its own outline.
			float alphaScale = 1.8f;
			// This rectangle extends 10 pixels past the body at top and left but ends at the
			// body's right and bottom, so inside the clip its dark rim falls only on the body's
			// right and bottom edges.
			Rectangle clipRect = new Rectangle(controlRect.X - 10,
				controlRect.Y - 10,
				controlRect.Width + 10,
				controlRect.Height + 10);
			if (selectedTabStyle || tabControlStyle)
			{
				// Tab styles push the bottom rim 20 pixels below the body, so only the right edge
				// darkens.
				clipRect.Height += 20;

			}
			DrawRoundedRectShadow(graphics, clipRect,
				bRadius, wh, Color.Transparent, Color.FromArgb(200, 64, 64, 64),
				alphaScale);
			// Twice the body's size from its origin puts the gradient center at the body's
			// bottom-right corner and the outline along its top and left edges, so white
			// highlights those edges and fades toward the bottom right.
			clipRect = new Rectangle(controlRect.X,
				controlRect.Y,
				controlRect.Width * 2,
				controlRect.Height * 2);
			DrawRoundedRectShadow(graphics, clipRect,
				bRadius, wh, Color.Transparent, Color.FromArgb(200, Color.White),
				alphaScale);
			graphics.ResetClip();

			// The border is drawn antialiased and the previous smoothing mode is restored so later
			// drawing is unaffected.
			Pen boundsPen = new Pen(Color.FromArgb(64, 64, 64), 1);
			boundsPen.LineJoin = LineJoin.Round;   
			SmoothingMode oldMode = graphics.SmoothingMode;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.DrawPath(boundsPen, topRoundedRectPath);
			graphics.SmoothingMode = oldMode;
			boundsPen.Dispose();
			topRoundedRectPath.Dispose();


			// Draw image
			if(Image != null)
			{
				// Create and set re-map color table
				ColorMap[] remapTable = new ColorMap[1];
				remapTable[0] = new ColorMap();
				// Pixels of exactly this color in Image are drawn transparent.
				remapTable[0].OldColor = Color.FromArgb(0, 0, 255);
				remapTable[0].NewColor = Color.Transparent;

				ImageAttributes attr = new ImageAttributes();
				attr.SetRemapTable(remapTable);

				// Draw image 
				int xImg = 7;
				// The image sits 7 pixels from the left, or 7 from the right for MiddleRight, and
				// is centered vertically; any other ImageAlign value uses the left position.
				if(this.ImageAlign == ContentAlignment.MiddleRight)
				{
					xImg = this.Width - Image.Width - 7;
				}
				// A released image is drawn one pixel up and left, so a press moves it down and
				// right along with the body.
				int offset = 1;
				if(pressed)
				{
					offset = 0;
				}
				graphics.DrawImage( Image, new Rectangle( xImg - offset,
					(this.Height - Image.Height) / 2 - offset,
					Image.Width,
					Image.Height), 0, 0, Image.Width, Image.Height, 
					GraphicsUnit.Pixel, attr );
				attr.Dispose();
			}

			// Draw text
			StringFormat drawFormat = new StringFormat();
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;

			Color shadowColor = Button3D.GetGradientColor(backColor, Color.White, 0.35);
			if(lighted && !selectedTabStyle)
			{
				shadowColor = Button3D.GetGradientColor(backColor, Color.White, 0.7);
			}
			SolidBrush shadowBrush = new SolidBrush(shadowColor);
			// The text box is the body less one pixel at the bottom, except for tabs.
			Rectangle fgRect1 = new Rectangle(controlRect.X,
				controlRect.Y,
				controlRect.Width,
				controlRect.Height - (tabControlStyle ? 0 : 1));
			Rectangle fgRect2 = new Rectangle(fgRect1.X,
				fgRect1.Y,
				fgRect1.Width,
				fgRect1.Height);
			fgRect2.X -= 1;
			fgRect2.Y -= 1;
			fgRect2.X += 2;
			fgRect2.Y += 2;
			fgRect2.X -= 2;
			fgRect2.X += 2;
			fgRect2.Y -= 2;
			// MiddleRight and MiddleLeft narrow the text box to leave margins, 10 on both sides or
			// 7 left and 9 right, while every other TextAlign value centers the text in the body.
			if(this.TextAlign == ContentAlignment.MiddleRight)
			{
				fgRect1.Width -= 20;
				fgRect1.X += 10;
				drawFormat.Alignment = StringAlignment.Far;
			}
			else if(this.TextAlign == ContentAlignment.MiddleLeft)
			{
				fgRect1.Width -= 16;
				fgRect1.X += 7;
				drawFormat.Alignment = StringAlignment.Near;
			}
			Color fgColor = ForeColor;
			// Disabled text is always gray, whatever ForeColor is.
			if(!this.Enabled)
			{
				fgColor = Color.Gray;
			}
            
            SolidBrush fgBrush = new SolidBrush(fgColor);
            graphics.DrawString(Text, Font, fgBrush, fgRect1, drawFormat);
            fgBrush.Dispose();
            shadowBrush.Dispose();
            drawFormat.Dispose();



			// Draw inner focus rectangle
			Rectangle innerRect = new Rectangle(controlRect.Location, controlRect.Size);
			// A light inner outline, inset 2 pixels sideways and 1 vertically, gives the bevel
			// edge.
			innerRect.Inflate(-2, -1);
			if(tabControlStyle)
			{
				innerRect.Height += 1;
			}
			// Each nonzero corner radius becomes height / 2.2 so the inner outline stays nearly
			// pill shaped, while square corners stay square: a 24 pixel inner height gives about
			// 10.9.
			float[] innerRadius = new float[bRadius.Length];
			float innerH = innerRect.Height / 2.2f;
			int ind =0 ;
			foreach(float f in bRadius)
			{
				innerRadius[ind++] = (f == 0) ? 0 : innerH;
			}
			GraphicsPath innerFocusPath = CreateRoundedRectPath(innerRect, innerRadius);

			// Empty button
                Pen	innerFocusPen = new Pen(Color.Gainsboro, 1);
				innerFocusPen.Alignment = PenAlignment.Outset;
				innerFocusPen.LineJoin = LineJoin.Round;
				{
					SmoothingMode oldSMode = graphics.SmoothingMode;
					graphics.SmoothingMode = SmoothingMode.AntiAlias;
					graphics.DrawPath(innerFocusPen, innerFocusPath);
					graphics.SmoothingMode = oldSMode;
				}
				innerFocusPen.Dispose();
				innerFocusPath.Dispose();
                // The focus cue is a dotted outline inset 4 and 3 pixels, with its corners rounded
                // the same way from its own height.
                if (this.Focused)
                {
                    Rectangle innerRectFocused = new Rectangle(controlRect.Location, controlRect.Size);
                    innerRectFocused.Inflate(-4, -3);
                    Pen innerFocusPenFocused;
                    float[] innerRadiusFocused = new float[bRadius.Length];
                    float innerHFocused = innerRectFocused.Height / 2.2f;
                    ind = 0;
                    foreach (float f in bRadius)
                    {
                        innerRadiusFocused[ind++] = (f == 0) ? 0 : innerHFocused;
                    }
                    GraphicsPath innerFocusPathFocused = CreateRoundedRectPath(innerRectFocused, innerRadiusFocused);
                    {
                        innerFocusPenFocused = new Pen(Color.SlateGray, 1);
                         
                        // On a button whose BackColor is exactly this color the dots are silver
                        // instead of slate gray.
                        if(this.BackColor == Color.FromArgb(3,0,103))
                           {
                            innerFocusPenFocused.Dispose();
                            innerFocusPenFocused = new Pen(Color.Silver, 1);
                        }
                        innerFocusPenFocused.Alignment = PenAlignment.Outset;
                        innerFocusPenFocused.DashStyle = DashStyle.Dot;
                        innerFocusPenFocused.LineJoin = LineJoin.Round;

                        {
                            SmoothingMode oldSMode = graphics.SmoothingMode;
                            graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            graphics.DrawPath(innerFocusPenFocused, innerFocusPathFocused);
                            innerFocusPenFocused.Dispose();
                            innerFocusPathFocused.Dispose();
                            graphics.SmoothingMode = oldSMode;
                        }
                    }
                }
			
		}

		#region Private members

		/// <summary>
		/// Returns round reactangle path
		/// </summary>
		/// <param name="rect">Rectangle, where shound be inscribed rounded rect.</param>
		/// <param name="cornerRadius">Radius of each corner.</param>
		/// <returns>Returns a path.</returns>
		internal GraphicsPath CreateRoundedRectPath(RectangleF rect, float[] cornerRadius)
		{
			// Radii come in pairs per corner, going clockwise: 0 and 7 are the top-left horizontal
			// and vertical radii, 1 and 2 the top right, 4 and 3 the bottom right, 5 and 6 the
			// bottom left. Each straight edge is shortened by the radii at its ends, and an arc is
			// added only when both radii of its corner are nonzero, so a zero leaves that corner
			// square.
			GraphicsPath roundedRect = new GraphicsPath();
			// Top
			roundedRect.AddLine(rect.X + cornerRadius[0],
				rect.Y,
				rect.Right - cornerRadius[1],
				rect.Y);
			// Top right
			if(cornerRadius[1] != 0 &&
				cornerRadius[2] != 0)
				roundedRect.AddArc(rect.Right - (2 * cornerRadius[1]),
					rect.Y,
					2 * cornerRadius[1],
					2 * cornerRadius[2],
					270,
					90);
			// Right
			roundedRect.AddLine(rect.Right,
				rect.Y + cornerRadius[2],
				rect.Right,
				rect.Bottom - cornerRadius[3]);
			//Bottom right
			if(cornerRadius[4] != 0 &&
				cornerRadius[3] != 0)
				roundedRect.AddArc(rect.Right - (2 * cornerRadius[4]),
					rect.Bottom - (2 * cornerRadius[3]),
					2 * cornerRadius[4],
					2 * cornerRadius[3],
					0,
					90);
			//Bottom
			roundedRect.AddLine(rect.Right - cornerRadius[4],
				rect.Bottom,
				rect.X + cornerRadius[5],
				rect.Bottom);
			// Bottom left
			if(cornerRadius[6] != 0 &&
				cornerRadius[5] != 0)
				roundedRect.AddArc(rect.X,
					rect.Bottom - (2 * cornerRadius[6]),
					2 * cornerRadius[5],
					2 * cornerRadius[6],
					90,
					90);
			// Left
			roundedRect.AddLine(rect.X,
				rect.Bottom - cornerRadius[6],
				rect.X,
				rect.Y + cornerRadius[7]);
			// Top left
			if(cornerRadius[0] != 0 &&
				cornerRadius[7] != 0)
				roundedRect.AddArc(rect.X,
					rect.Y,
					2 * cornerRadius[0],
					2 * cornerRadius[7],
					180,
					90);
			// Return gaphics path
			return roundedRect;	
		}

		
		/// <summary>
		/// Draw rectangle shadow.
		/// </summary>
		/// <param name="graphics">Graphics to draw.</param>
		/// <param name="rect">Rectangle to draw.</param>
		/// <param name="cornerRadius">Radius of each corner.</param>
		/// <param name="radius">Shadow radius.</param>
		/// <param name="centerColor">Center color.</param>
		/// <param name="surroundColor">Surround color.</param>
		/// <param name="shadowScale">Shadow scale.</param>
		internal void DrawRoundedRectShadow(Graphics graphics, RectangleF rect,
			float[] cornerRadius, float radius, Color centerColor,
			Color surroundColor, float shadowScale)
		{
			// Create rounded rectangle path
			GraphicsPath path = CreateRoundedRectPath(rect, cornerRadius);
			
			// Create path gradient
			PathGradientBrush brush = new PathGradientBrush(path);
			// The center color fills the middle and blends into the surround color at the path's
			// outline.
			brush.CenterColor = centerColor;
			brush.SurroundColors = new Color[]{surroundColor};
			brush.CenterPoint = new PointF(rect.X + rect.Width / 2,
				rect.Y + rect.Height / 2);

			// Tune blend scale
			PointF focusScales = new PointF(1 - shadowScale * radius / rect.Width,
				1 - shadowScale * radius / rect.Height);
			// FocusScales sets how much of the shape keeps the center color before blending
			// starts: for a 79 by 29 shadow rectangle, radius 8 and scale 2, x is 1 - 16 / 79,
			// about 0.80, and y is 1 - 16 / 29, about 0.45.
			brush.FocusScales = focusScales;

			// Fill shape
			graphics.FillPath(brush, path);
			brush.Dispose();

			// Dispose resources
			if(path != null)
				path.Dispose();
		}

		#endregion

		#region Static members

		/// <summary>
		/// Returns color between two entered colors with some percentage.
		/// </summary>
		/// <param name="beginColor">Begin color.</param>
		/// <param name="endColor">End color.</param>
		/// <param name="dPosition">Percentage.</param>
		/// <returns>Color result.</returns>
		internal static Color GetGradientColor(Color beginColor, Color endColor,
			double dPosition)
		{
			// Calculate color
			int iRb = beginColor.R;
			int iGb = beginColor.G;
			int iBb = beginColor.B;
			int iRe = endColor.R;
			int iGe = endColor.G;
			int iBe = endColor.B;
			// Each channel moves dPosition of the way from begin to end and is truncated: (100,
			// 150, 200) toward white at 0.3 gives (146, 181, 216), with begin's alpha kept.
			// Results are capped at 255 but not floored at 0, so a position that drives a channel
			// below zero makes Color.FromArgb throw.
			double dRes = Math.Min(((int)((double)iRb +
				(double)(iRe - iRb) * dPosition)), 255);
			double dGes = Math.Min(((int)((double)iGb +
				(double)(iGe - iGb) * dPosition)), 255);
			double dBes = Math.Min(((int)((double)iBb +
				(double)(iBe - iBb) * dPosition)), 255);

			return Color.FromArgb(beginColor.A, (int)dRes, (int)dGes, (int)dBes);
		}

		#endregion
	}
}
