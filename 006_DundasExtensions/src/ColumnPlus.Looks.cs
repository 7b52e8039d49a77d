/*
 * Paints one column point in one of seven looks: Default, Gleam, Chapeau, Gemstone, Polished,
 * LightSource and Fog. Each method has the same signature and reads the point's Color and
 * BackGradientEndColor from ser.Points[pointNum]. Each first turns a negative rect.Height into a
 * positive one covering the same span, and then either rotates its paths 180 degrees about the
 * column centre, rotates graph.Transform (Gleam), or draws without flipping (LightSource, Fog).
 * Several looks read the plot bounds from GetChartArea and clip their fills to them with
 * SetClip/ResetClip pairs, so no clip leaks into later drawing. Every brush, path and matrix a
 * method creates is disposed before it returns.
 */
using System;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.WinControl.ChartingComponents;
using Dundas.Charting.WinControl.Utilities;
using Dundas.Charting.WinControl.Formulas;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace Dundas.Extensions
{
    /// <summary>
    /// ColumnPlus Custom Chart Type
    /// </summary>
    public partial class ColumnPlus : IChartType
    {
        #region IChartType Members

        /// <summary>
        /// Defaults Draw method
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="ser"></param>
        /// <param name="pointNum"></param>
        /// <param name="chartObj"></param>
        private void Default(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart chartObj)
        {
            // Flip height to draw negative column correctly
            bool reverseHeight = false;
            // A negative height is made positive and Y is moved up by that height, e.g. Y=200,
            // Height=-50 becomes Y=150, Height=50, so every later rectangle, brush and path gets a
            // positive size.
            if (rect.Height < 0)
            {
                reverseHeight = true;
                rect.Height = Math.Abs(rect.Height);
                rect.Y = rect.Y - rect.Height;
            }

            // Create color for main look the column
            Color mainColor = ser.Points[pointNum].Color;

            // Create color for gradient end
            Color endColor;
            // An empty end colour falls back to the main colour, which makes the Equals test below
            // choose the horizontal Saturate gradient instead of a flat fill.
            if (ser.Points[pointNum].BackGradientEndColor.IsEmpty)
            {
                endColor = mainColor;
            }
            else
            {
                endColor = ser.Points[pointNum].BackGradientEndColor;
            }
            // Add polygon to graphics path with rounded corners
            RectangleF rec = rect;
            GraphicsPath gp = new GraphicsPath();
            // The outline is built from the unflipped rect; the flip for negative columns is
            // applied to the path afterwards, not to the brush.
            gp.AddPolygon(GetRoundedRectCoordinates(rec));

            // Draw rectangle using new color settings
            LinearGradientBrush br;
            // Equals compares the whole Color struct, so the fallback copy from the line above
            // always takes this branch, giving a horizontal shade from mainColor to
            // Saturate(endColor, 20). A distinct end colour instead gives a vertical gradient.
            if (mainColor.Equals(endColor))
            {
                br = new LinearGradientBrush(rec, mainColor, Saturate(endColor, 20), LinearGradientMode.Horizontal);
            }
            else
            {
                br = new LinearGradientBrush(rec, mainColor, endColor, LinearGradientMode.Vertical);
            }
            if (reverseHeight)
            {
                // The matrix maps rect onto its own three corners and then rotates 180 degrees
                // about the centre, so the path occupies the same box with its top and bottom (and
                // left and right) swapped.
                Matrix mat2 = new Matrix(rect, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), new PointF(rect.X, rect.Y + rect.Height) });
                mat2.RotateAt(180, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
                gp.Transform(mat2);
                mat2.Dispose();
            }
            // Only the path is flipped; the gradient brush keeps the orientation it was built
            // with.
            graph.FillPath(br, gp);
            br.Dispose();
            gp.Dispose();
        }

        /// <summary>
        /// Gleam Draw method
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="ser"></param>
        /// <param name="pointNum"></param>
        /// <param name="chartObj"></param>
        private void Gleam(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart chartObj)
        {
            Matrix oldTransform = null;
            Matrix gleamMat = null;
            // Flip height to draw negative column correctly
            if (rect.Height < 0)
            {
                // Same height normalisation as Default, e.g. Y=200, Height=-50 becomes Y=150,
                // Height=50.
                rect.Height = Math.Abs(rect.Height);
                rect.Y = rect.Y - rect.Height;
                // No path is flipped here; the rotation about the column centre is applied through
                // graph.Transform instead.
                oldTransform = graph.Transform;
                gleamMat = oldTransform.Clone();
                gleamMat.RotateAt(180, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
                graph.Transform = gleamMat;
            }

            // The left half is one unit wider than half, so it overlaps the right half: for
            // Width=20 it spans X..X+11 while the right half spans X+10..X+20, leaving no seam.
            RectangleF leftHalf = new RectangleF(rect.X, rect.Y, rect.Width/2 + 1, rect.Height);
            RectangleF rightHalf = new RectangleF(rect.X + rect.Width / 2, rect.Y, rect.Width / 2, rect.Height);
            Color mC = ser.Points[pointNum].Color;
            Color eC = ser.Points[pointNum].BackGradientEndColor;

            // transColor is the lighter partner of mC for the left-half gradient and the centre of
            // the arc shading.
            Color transColor = mC;

            // Create smoothed gradient end color
            if (eC.IsEmpty)
            {
                // A channel sum above 400 counts as a light colour, e.g. (200,180,100) sums to 480
                // and is lightened by 100; darker colours are saturated instead.
                if (transColor.R + transColor.G + transColor.B > 400)
                    transColor = Lighten(transColor, 100);
                else
                {
                    transColor = Saturate(mC,50);
                    // If Saturate returns the same ARGB value, the colour is lightened by 50 so
                    // the gradient still has two distinct ends.
                    if (transColor.ToArgb() == mC.ToArgb())
                        transColor = Lighten(transColor, 50);
                }
            }
            else
                transColor = eC;

            // Draw 1st rectangle
            LinearGradientBrush br = new LinearGradientBrush(leftHalf, transColor, mC, LinearGradientMode.Horizontal);

            // Draw 2nd rectangle
            LinearGradientBrush br2 = new LinearGradientBrush(rightHalf, mC, mC, LinearGradientMode.Horizontal);

            // The left half shades from transColor to mC; the right half is filled with solid mC
            // because both brush ends are the same.
            graph.FillRectangle(br, leftHalf);
            graph.FillRectangle(br2, rightHalf);

            // This ellipse box starts at the column centre and is a full column wide, and the
            // 90-to-180 sweep traces its left half. For X=0, Width=20 the box is (10,0,20,H) and
            // the half-ellipse spans x 10..20, bulging over the right half of the column.
            RectangleF arcBounds = new RectangleF(rect.X + rect.Width / 2, rect.Y, rect.Width, rect.Height);
            GraphicsPath gPath = new GraphicsPath();
            gPath.AddArc(arcBounds, 90, 180);

            PathGradientBrush shadeBrush = new PathGradientBrush(gPath);
            shadeBrush.CenterColor = transColor;
            shadeBrush.SurroundColors = new Color[] { mC };
            // The centre sits at the middle of the arc's flat right edge, so transColor radiates
            // from the column's right side toward mC at the curve.
            shadeBrush.CenterPoint = new PointF(rect.X + rect.Width, rect.Y + rect.Height / 2);

            graph.FillPath(shadeBrush, gPath);

            shadeBrush.Dispose();
            gPath.Dispose();
            if (oldTransform != null)
            {
                graph.Transform = oldTransform;
                gleamMat.Dispose();
            }
            br.Dispose();
            br2.Dispose();
        }


        /// <summary>
        /// Chapeau Draw method
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="ser"></param>
        /// <param name="pointNum"></param>
        /// <param name="chartObj"></param>
        private void Chapeau(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart chartObj)
        {
            // Flip height to draw negative column correctly
            bool reverseHeight = false;
            // A negative height is normalised and remembered in reverseHeight, because all three
            // paths below must be flipped.
            if (rect.Height < 0)
            {
                reverseHeight = true;
                rect.Height = Math.Abs(rect.Height);
                rect.Y = rect.Y - rect.Height;
            }

            // Create color for main look the column
            Color topColor = ser.Points[pointNum].BackGradientEndColor;
            if (ser.Points[pointNum].BackGradientEndColor.IsEmpty)
            {
                topColor = ser.Points[pointNum].Color;
            }
            Color mainColor = ser.Points[pointNum].Color;

            // Create color for gradient end
            LinearGradientBrush top2 = new LinearGradientBrush(rect, Lighten(mainColor,20), Saturate(mainColor,35), 0f);
            // Add polygon to graphics path with rounded corners
            RectangleF rec = rect;
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(GetRoundedRectCoordinates(rec));

            if (reverseHeight)
            {
                // Rotating about the full column centre flips the body path in place.
                Matrix mat3 = new Matrix(rect, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), new PointF(rect.X, rect.Y + rect.Height) });
                mat3.RotateAt(180, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
                gp.Transform(mat3);
                mat3.Dispose();
            }
            // Draw rectangle using new color settings
            if (ser.Points[pointNum].Color != Color.Transparent)
                graph.FillPath(top2, gp);

            GraphicsPath midgp = new GraphicsPath();
            // A three-unit band sits just below the 15-unit cap at a fixed offset from the top,
            // not scaled to the column. With rect.Height under 18 the band would reach past the
            // column bottom, so the band and cap are clipped to the column.
            midgp.AddRectangle(new RectangleF(rect.X, rect.Y + 15, rect.Width, 3));
            LinearGradientBrush mid = new LinearGradientBrush(new RectangleF(rect.X, rect.Y + 15, rect.Width, 3), mainColor, Darken(mainColor, 40), 0f);

            if (reverseHeight)
            {
                // The rotation centre is the whole column's centre, so for a flipped column the
                // band moves to the other end, e.g. rect Y=100, H=200 moves the band from 115..118
                // to 282..285.
                Matrix mat4 = new Matrix(rect, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), new PointF(rect.X, rect.Y + rect.Height) });
                mat4.RotateAt(180, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
                midgp.Transform(mat4);
                mat4.Dispose();
            }
            // Draw rectangle using new color settings
            graph.SetClip(RectangleF.Intersect(GetChartArea(chartObj.ChartAreas[ser.ChartArea], graph), rect));
            if (ser.Points[pointNum].Color != Color.Transparent)
                graph.FillPath(mid, midgp);

            // The cap is the top 15 units of the column. Because it is painted last, it covers the
            // upper edge of the body.
            RectangleF topRect = new RectangleF(rect.X, rect.Y, rect.Width, 15);
            GraphicsPath topgp = new GraphicsPath();

            topgp.AddPolygon(GetRoundedRectCoordinates(topRect));

            // An angle of 90 makes the cap shade top to bottom, from topColor to its saturated
            // form.
            LinearGradientBrush capBrush = new LinearGradientBrush(topRect, topColor, Saturate(topColor, 20), 90);
            if (reverseHeight)
            {
                // Rotating about the column centre moves the cap from the top to the bottom, e.g.
                // Y=100, H=200 moves the cap from 100..115 to 285..300.
                Matrix mat = new Matrix(rect, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), new PointF(rect.X, rect.Y + rect.Height) });
                mat.RotateAt(180, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
                topgp.Transform(mat);
                mat.Dispose();
            }
            // Draw rectangle using new color settings
            if (ser.Points[pointNum].BackGradientEndColor != Color.Transparent)
                graph.FillPath(capBrush, topgp);
            graph.ResetClip();

            capBrush.Dispose();
            midgp.Dispose();
            mid.Dispose();
            top2.Dispose();
            gp.Dispose();
        }

        /// <summary>
        /// Gemstone Draw method
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="ser"></param>
        /// <param name="pointNum"></param>
        /// <param name="chartObj"></param>
        private void Gemstone(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart chartObj)
        {
            // transform records a negative column so the facet path is flipped after the height is
            // normalised.
            bool transform = false;
            // Flip height to draw negative column correctly
            if (rect.Height < 0)
            {
                rect.Height = Math.Abs(rect.Height);
                rect.Y = rect.Y - rect.Height;
                transform = true;
            }
            // Create color for main look the column
            Color mainColor = ser.Points[pointNum].Color;

            // Add polygon to graphics path with rounded corners
            PointF[] points = GetRoundedRectCoordinates(rect);
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(points);

            if (transform)
            {
                Matrix mat5 = new Matrix(rect, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), new PointF(rect.X, rect.Y + rect.Height) });
                mat5.RotateAt(180, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
                gp.Transform(mat5);
                mat5.Dispose();
            }
            // Brightness (0 to 1) sets how much the right facet is darkened.
            float brightness = mainColor.GetBrightness();
            // Draw rectangle using new color settings
            LinearGradientBrush br = new LinearGradientBrush(rect, mainColor, Darken2(mainColor, 20), LinearGradientMode.Horizontal);
            LinearGradientBrush br2 = new LinearGradientBrush(rect, mainColor, Lighten(mainColor, 5), LinearGradientMode.Horizontal);
            // The cast applies before the multiply, e.g. brightness 0.4 gives (int)2.5 = 2, so
            // Darken2 amounts of 10 and 40; brightness 0.6 gives 1, so 5 and 20.
            LinearGradientBrush br3 = new LinearGradientBrush(rect, Darken2(mainColor, (brightness > 0 ? (int)(1f / brightness) : 0) * 5), Darken2(mainColor, (brightness > 0 ? (int)(1f / brightness) : 0) * 20), LinearGradientMode.Horizontal);

            // Each fill paints the same path through a vertical clip strip intersected with the
            // chart area. For Width=50 the strips are 0..15, 15..50 and 35..85. Because the third
            // is painted last, the visible facets are 0..15, 15..35 and 35..50; the path bounds
            // the last strip.
            graph.SetClip(RectangleF.Intersect(GetChartArea(chartObj.ChartAreas[ser.ChartArea], graph), new RectangleF(rect.X, rect.Y, rect.Width * 0.30f, rect.Height)));
            graph.FillPath(br, gp);
            graph.ResetClip();

            graph.SetClip(RectangleF.Intersect(GetChartArea(chartObj.ChartAreas[ser.ChartArea], graph), new RectangleF(rect.X + rect.Width * 0.30f, rect.Y, rect.Width * 0.70f, rect.Height)));
            graph.FillPath(br2, gp);
            graph.ResetClip();

            graph.SetClip(RectangleF.Intersect(GetChartArea(chartObj.ChartAreas[ser.ChartArea], graph), new RectangleF(rect.X + rect.Width * 0.70f, rect.Y, rect.Width, rect.Height)));
            graph.FillPath(br3, gp);
            graph.ResetClip();
            // The clip was reset after each strip, so no clip outlives this method.
            gp.Dispose();
            br3.Dispose();
            br.Dispose();
            br2.Dispose();
        }

        /// <summary>
        /// Polished Draw method
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="ser"></param>
        /// <param name="pointNum"></param>
        /// <param name="chartObj"></param>
        private void Polished(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart chartObj)
        {
            // Flip height to draw negative column correctly
            bool transform = false;
            // transform marks a negative column; both the body and the highlight path are flipped
            // later.
            if (rect.Height < 0)
            {
                rect.Height = Math.Abs(rect.Height);
                rect.Y = rect.Y - rect.Height;
                transform = true;
            }
            // Create color for main look the column
            Color topColor = ser.Points[pointNum].BackGradientEndColor;
            // With no end colour, the highlight's centre colour is white.
            if (ser.Points[pointNum].BackGradientEndColor == Color.Empty)
            {
                topColor = Color.White;
            }
            Color mainColor = ser.Points[pointNum].Color;

            // Add polygon to graphics path with rounded corners
            RectangleF rec = rect;
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(GetRoundedRectCoordinates(rec));

            // Draw rectangle using new color settings
            LinearGradientBrush br = new LinearGradientBrush(rec, Saturate(mainColor, 5), mainColor, 90);

            if (transform)
            {
                Matrix mat5 = new Matrix(rect, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), new PointF(rect.X, rect.Y + rect.Height) });
                mat5.RotateAt(180, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
                gp.Transform(mat5);
                mat5.Dispose();
            }
            // The body is skipped when the point colour is exactly Transparent.
            if (ser.Points[pointNum].Color != Color.Transparent)
                graph.FillPath(br, gp);

            GraphicsPath colpath = new GraphicsPath();
            // The highlight outline uses fixed offsets from one unit inside the top-left corner
            // and is not scaled to the column size, so its visible extent is set by the clip
            // below.
            PointF[] points = new PointF[] {
                    new PointF(rect.X+1,rect.Y+1+ 124.813f),
                    new PointF(rect.X+1,rect.Y+1+ 124.813f),
                    new PointF(rect.X+1,rect.Y+1+ 8.31f),
                    new PointF(rect.X+1,rect.Y+1+ 2.784f),
                    new PointF(rect.X+1+ 1.7357f,rect.Y+1),
                    new PointF(rect.X+1+2.7357f,rect.Y+1),
                    new PointF(rect.X+1+3.7357f,rect.Y+1),
                    new PointF(rect.X+1+5.7357f,rect.Y+1),
                    new PointF(rect.X+1+7.8956f,rect.Y+1),
                    new PointF(rect.X+1+7.8956f,rect.Y+1),
                    new PointF(rect.X+1+14.0555f,rect.Y+1),
                    new PointF(rect.X+1+60.035f,rect.Y+1),
                    new PointF(rect.X+1+60.035f,rect.Y+1+ 0.091f),
                    new PointF(rect.X+1+13.126f,rect.Y+1+ 2.657f),
                    new PointF(rect.X+1+10.464f,rect.Y+1+ 4.34f),
                    new PointF(rect.X+1+8.671f,rect.Y+1+ 8.186f),
                    new PointF(rect.X+1+4.209f,rect.Y+1+ 15.062f),
                    new PointF(rect.X+1+3.209f,rect.Y+1+ 18.062f),
                    new PointF(rect.X+1,rect.Y+1+124.813f)};
            colpath.AddPolygon(points);
            if (transform)
            {
                // Rotating about the column centre moves the highlight to the opposite corner of a
                // flipped column.
                Matrix mat = new Matrix(rect, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), new PointF(rect.X, rect.Y + rect.Height) });
                mat.RotateAt(180, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
                colpath.Transform(mat);
                mat.Dispose();
            }

            PathGradientBrush highlightBrush = new PathGradientBrush(colpath);
            highlightBrush.SurroundColors = new Color[] { Saturate(mainColor, 5) };
            highlightBrush.CenterColor = topColor;
            // The gradient centre follows the flip: top-left normally, bottom-right when the path
            // was rotated.
            if (transform)
                highlightBrush.CenterPoint = new PointF(rect.X + rect.Width, rect.Y + rect.Height);
            else
                highlightBrush.CenterPoint = new PointF(rect.X, rect.Y);
            // The bell-shaped falloff with focus 0.5 puts the full centre colour midway along each
            // centre-to-edge line.
            highlightBrush.SetSigmaBellShape(.5f);

            if (ser.Points[pointNum].Color != Color.Transparent)
            {
                if (transform)
                {
                    // The flipped clip starts a quarter of the width in and spans 0.9 width, while
                    // the normal clip spans the left 90.5 percent. Both are intersected with the
                    // chart area.
                    graph.SetClip(RectangleF.Intersect(new RectangleF(rect.X + rect.Width * 0.25f, rect.Y, rect.Width * 0.9f, rect.Height), GetChartArea(chartObj.ChartAreas[ser.ChartArea], graph)));
                    graph.FillPath(highlightBrush, colpath);
                    graph.ResetClip();
                }
                else
                {
                    graph.SetClip(RectangleF.Intersect(new RectangleF(rect.X, rect.Y, rect.Width * 0.905f, rect.Height), GetChartArea(chartObj.ChartAreas[ser.ChartArea], graph)));
                    graph.FillPath(highlightBrush, colpath);
                    graph.ResetClip();
                }
            }
            gp.Dispose();
            colpath.Dispose();
            highlightBrush.Dispose();
            br.Dispose();
        }

        /// <summary>
        /// LightSource Draw method
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="ser"></param>
        /// <param name="pointNum"></param>
        /// <param name="chartObj"></param>
        private void LightSource(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart chartObj)
        {
            // Flip height to draw negative column correctly
            if (rect.Height < 0)
            {
                // The height is normalised so rect can be used directly as the clip; no path is
                // flipped in this look.
                rect.Height = Math.Abs(rect.Height);
                rect.Y = rect.Y - rect.Height;
            }
            // Create color for main look the column
            Color topColor = ser.Points[pointNum].BackGradientEndColor;
            if (ser.Points[pointNum].BackGradientEndColor.IsEmpty)
            {
                topColor = Color.White;
            }
            Color mainColor = ser.Points[pointNum].Color;

            // Light coordinates default to axis value 0 when the point has no LightSourcePositionX
            // or LightSourcePositionY attribute.
            double lightXPositionAxisValue = 0;
            double lightYPositionAxisValue = 0;

            if ((ser.Points[pointNum]["LightSourcePositionY"]) != null)
                lightYPositionAxisValue = Convert.ToDouble(ser.Points[pointNum]["LightSourcePositionY"]);

            if ((ser.Points[pointNum]["LightSourcePositionX"]) != null)
                lightXPositionAxisValue = Convert.ToDouble(ser.Points[pointNum]["LightSourcePositionX"]);

            // The gradient covers the whole chart area, not the column, so columns given the same
            // light position show one continuous lighting field.
            RectangleF rec = GetChartArea(chartObj.ChartAreas[ser.ChartArea], graph);

            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(rec);

            // Draw rectangle using new color settings
            PathGradientBrush pb = new PathGradientBrush(gp);

            // Convert axis value into relative units.
            lightYPositionAxisValue = graph.GetPositionFromAxis(chartObj.ChartAreas[ser.ChartArea].Name, AxisName.Y, lightYPositionAxisValue);
            // Axis values become relative chart positions here, and GetAbsolutePoint then turns
            // them into drawing coordinates for the gradient centre.
            lightXPositionAxisValue = graph.GetPositionFromAxis(chartObj.ChartAreas[ser.ChartArea].Name, AxisName.X, lightXPositionAxisValue);


            // Get relative position
            PointF lightPosition;
            lightPosition = new PointF((float)lightXPositionAxisValue, (float)lightYPositionAxisValue);

            // Convert relative position into absolute.
            lightPosition = graph.GetAbsolutePoint(lightPosition);


            pb.CenterPoint = lightPosition;
            pb.CenterColor = topColor;
            // The surround colour is forced fully opaque regardless of the point colour's alpha.
            pb.SurroundColors = new Color[] { Color.FromArgb(255, mainColor.R, mainColor.G, mainColor.B) };
            // Clipping to the column shows only the part of the area-wide gradient that lies
            // inside this column.
            graph.SetClip(rect);
            graph.FillPath(pb, gp);
            graph.ResetClip();


            // Mark the light position
            bool showLightSource = false;
            // Convert.ToBoolean accepts "true" or "false" in any case and throws FormatException
            // on other text.
            if ((ser.Points[pointNum]["ShowLightSource"]) != null)
                showLightSource = Convert.ToBoolean(ser.Points[pointNum]["ShowLightSource"]);
            // The marker is drawn after ResetClip, so it appears even outside the column.
            if (showLightSource)
                graph.DrawRectangle(Pens.Black, lightPosition.X, lightPosition.Y, 2, 2);

            pb.Dispose();
            gp.Dispose();
        }

        /// <summary>
        /// Fog Draw method
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="ser"></param>
        /// <param name="pointNum"></param>
        /// <param name="chartObj"></param>
        private void Fog(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart chartObj)
        {
            // Flip height to draw negative column correctly
            if (rect.Height < 0)
            {
                // The height is normalised because rect serves as the clip; the rounded path is
                // built from it without a flip.
                rect.Height = Math.Abs(rect.Height);
                rect.Y = rect.Y - rect.Height;
            }
            // Create color for main look the column
            Color topColor = ser.Points[pointNum].BackGradientEndColor;
            if (ser.Points[pointNum].BackGradientEndColor.IsEmpty)
            {
                topColor = Color.White;
            }
            Color mainColor = ser.Points[pointNum].Color;

            GraphicsPath cpath = new GraphicsPath();
            cpath.AddPolygon(GetRoundedRectCoordinates(rect));

            // Both fog layers are sized to the chart area and clipped to the column, so a column's
            // shade depends on where it sits in the area.
            RectangleF rec = GetChartArea(chartObj.ChartAreas[ser.ChartArea], graph);

            // The diagonal gradient runs from the area's top-left (topColor) toward the
            // bottom-right (mainColor), with gamma correction on.
            LinearGradientBrush shade = new LinearGradientBrush(rec, topColor, mainColor, LinearGradientMode.ForwardDiagonal);
            shade.GammaCorrection = true;
            graph.SetClip(rect);
            graph.FillRectangle(shade, rec);
            graph.ResetClip();

            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(rec);
            // This overlay has alpha 100, so the first layer shows through. Its centre is the
            // chart area's top-left, shading from translucent white to a translucent point colour.
            PathGradientBrush tbr2 = new PathGradientBrush(gp);
            tbr2.CenterPoint = new PointF(rec.X, rec.Y);
            tbr2.CenterColor = Color.FromArgb(100, 255, 255, 255);
            tbr2.SurroundColors = new Color[] { Color.FromArgb(100, mainColor.R, mainColor.G, mainColor.B) };
            graph.SetClip(rect);
            // The overlay fills only the rounded column outline, clipped to rect, on top of the
            // full-rectangle first layer.
            graph.FillPath(tbr2, cpath);
            graph.ResetClip();

            tbr2.Dispose();
            cpath.Dispose();
            gp.Dispose();
            shade.Dispose();
        }

        #endregion
}
}
