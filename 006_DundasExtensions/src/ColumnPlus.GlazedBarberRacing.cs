/*
 * Draws one column of a custom chart in one of three decorative styles: a glossy rounded bar, a
 * barber-pole bar, or a bar with racing stripes. Each style builds its outlines as GraphicsPaths
 * in fixed design coordinates and maps each path onto the point's bar rectangle with a Matrix that
 * sends the path's bounds to that rectangle. The colours come from the data point's Color and
 * BackGradientEndColor, adjusted through the Darken, Lighten and Saturate helpers. Every method
 * creates and disposes its own paths, brushes and matrices, so no state is shared between calls.
 * Only Barber clips the drawing, and it resets the clip before it returns.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;

using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;



namespace Dundas.Extensions
{
    public partial class ColumnPlus : IChartType
    {
        #region methods

        #region Drawing Methods
        /// <summary>
        /// Glazed
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="ser"></param>
        /// <param name="pointNum"></param>
        /// <param name="chartObj"></param>
        /// <Keywords>ChartType,CustomChart</Keywords>
        private void Glazed(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart chartObj)
        {
            // outline shape
            System.Drawing.Drawing2D.GraphicsPath bar = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Alternate);

            // Winding fill means overlapping sub-paths still fill solid, so the rounded top and
            // the straight sides of the single outline never leave holes.
            bar.FillMode = System.Drawing.Drawing2D.FillMode.Winding;

            // Rounded-top rectangle in design units, about 71 wide by 236 tall. Only its
            // proportions matter, because the matrix below rescales it to the bar.
            bar.StartFigure();
            bar.AddBezier(new PointF(121.803f, 417.67f), new PointF(127.963f, 417.67f), new PointF(170.73f, 417.67f), new PointF(177.352f, 417.67f));
            bar.AddBezier(new PointF(177.352f, 417.67f), new PointF(183.973f, 417.67f), new PointF(185.056f, 421.672f), new PointF(185.056f, 426.789f));
            bar.AddLine(new PointF(185.056f, 426.789f), new PointF(185.056f, 653.53f));
            bar.AddLine(new PointF(185.056f, 653.53f), new PointF(113.908f, 653.53f));
            bar.AddLine(new PointF(113.908f, 653.53f), new PointF(113.908f, 425.98f));
            bar.AddBezier(new PointF(113.908f, 425.98f), new PointF(113.908f, 420.454f), new PointF(115.643f, 417.67f), new PointF(121.803f, 417.67f));
            bar.CloseFigure();

            // reflection
            System.Drawing.Drawing2D.GraphicsPath reflection = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Alternate);

            reflection.FillMode = System.Drawing.Drawing2D.FillMode.Winding;

            // Highlight shape for the top of the bar. The lower edge curves down towards the left,
            // so the gloss is deeper on the left than on the right.
            reflection.StartFigure();
            reflection.AddBezier(new PointF(123.188f, 421.175f), new PointF(128.79f, 421.175f), new PointF(169.712f, 421.175f), new PointF(175.733f, 421.175f));
            reflection.AddBezier(new PointF(175.733f, 421.175f), new PointF(181.754f, 421.175f), new PointF(181.724f, 423.983f), new PointF(181.724f, 428.96f));
            reflection.AddLine(new PointF(181.724f, 428.96f), new PointF(181.723f, 441.769f));
            reflection.AddBezier(new PointF(181.723f, 441.769f), new PointF(158.582f, 443.081f), new PointF(137.616f, 447.512f), new PointF(117.022f, 475.182f));
            reflection.AddBezier(new PointF(117.022f, 475.182f), new PointF(117.022f, 464.067f), new PointF(117.023f, 443.842f), new PointF(117.023f, 428.173f));
            reflection.AddBezier(new PointF(117.023f, 428.173f), new PointF(117.023f, 422.798f), new PointF(117.587f, 421.175f), new PointF(123.188f, 421.175f));
            reflection.CloseFigure();

            // The matrix maps these bounds onto the target. The bounds are about X 113.9..185.1
            // and Y 417.7..653.5, so a 30x100 rect scales by about 30/71.15 = 0.42 across and
            // 100/235.86 = 0.42 down.
            RectangleF outlineBounds = bar.GetBounds();

            System.Drawing.Drawing2D.Matrix nMat;

            // The three points are the target's upper-left, upper-right and lower-left corners,
            // the order the Matrix(RectangleF, PointF[]) constructor expects. If rect.Height is
            // negative, the lower-left point lies above the top, so the shape is mirrored
            // vertically.
            PointF[] points = new PointF[3] {
                new PointF(rect.X, rect.Y),
                new PointF(rect.X + rect.Width, rect.Y),
                new PointF(rect.X, rect.Y + rect.Height)
            };

            // The matrix is used once and disposed straight away, and nMat is then reused for the
            // reflection.
            nMat = new System.Drawing.Drawing2D.Matrix(outlineBounds, points);
            bar.Transform(nMat);
            nMat.Dispose();

            // Scale the reflaection shape to fit complition in its rect,
            // using the amount added to the Y coordinate for reflection to fit.
            if (rect.Height > 0)
            {
                // Upward bar. The gloss is always 50 pixels tall, whatever the bar height, and it
                // hangs down from the bar's top edge.
                RectangleF reflectionBounds = reflection.GetBounds();
                PointF[] rPoints = new PointF[3] {
                    new PointF(rect.X, rect.Y),
                    new PointF(rect.X + rect.Width, rect.Y),
                    new PointF(rect.X, rect.Y + 50)
                };

                nMat = new System.Drawing.Drawing2D.Matrix(reflectionBounds, rPoints);
            }
            else
            {
                // Zero or negative height. Putting the third point 50 pixels above rect.Y flips
                // the gloss so that it extends upward from rect.Y instead.
                RectangleF reflectionBounds = reflection.GetBounds();
                PointF[] rPoints = new PointF[3] {
                    new PointF(rect.X, rect.Y),
                    new PointF(rect.X + rect.Width, rect.Y),
                    new PointF(rect.X, rect.Y - 50)
                };

                nMat = new System.Drawing.Drawing2D.Matrix(reflectionBounds, rPoints);
            }
            reflection.Transform(nMat);
            nMat.Dispose();

            // Gloss colour. It uses BackGradientEndColor when the point sets one; otherwise it
            // falls back to the point's Color passed through Darken with 20.
            Color barColor = ((DataPointAttributes)ser.Points[pointNum]).BackGradientEndColor;
            if (((DataPointAttributes)ser.Points[pointNum]).BackGradientEndColor == Color.Empty)
            {
                barColor = Darken(((DataPointAttributes)ser.Points[pointNum]).Color, 20);
            }

            // fade the reflection
            LinearGradientBrush reflectLGBrush = new LinearGradientBrush(reflection.GetBounds(), Color.FromArgb(150, barColor), Color.FromArgb(0, barColor), 90);

            // glossyish effect
            LinearGradientBrush barLGBrush = new LinearGradientBrush(bar.GetBounds(), ((DataPointAttributes)ser.Points[pointNum]).Color, Saturate(((DataPointAttributes)ser.Points[pointNum]).Color, 25), 0f);

            // The bar is filled first so the translucent reflection is painted on top of it. The
            // reflection brush runs at 90 degrees from alpha 150 down to 0 over its own
            // transformed bounds, while the bar brush runs horizontally (angle 0) from Color to
            // Saturate(Color, 25).
            graph.FillPath(barLGBrush, bar);
            graph.FillPath(reflectLGBrush, reflection);

            barLGBrush.Dispose();
            reflectLGBrush.Dispose();

            // cleanup
            reflection.Dispose();
            bar.Dispose();
        }

        /// <summary>
        /// Barber
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="ser"></param>
        /// <param name="pointNum"></param>
        /// <param name="chartObj"></param>
        /// <Keywords>ChartType,CustomChart</Keywords>
        private void Barber(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart chartObj)
        {
            #region shapes
            // outline shape
            System.Drawing.Drawing2D.GraphicsPath bar = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Alternate);

            // This path keeps Alternate fill and holds several separate figures. Each figure is
            // one diagonal stripe or corner piece, all clipped to the design rectangle 715..786 by
            // 416.8..652.7.
            bar.StartFigure();
            bar.AddBezier(new PointF(722.912f, 416.849f), new PointF(716.753f, 416.849f), new PointF(715.017f, 419.633f), new PointF(715.017f, 425.159f));
            bar.AddLine(new PointF(715.017f, 425.159f), new PointF(715.017f, 440.386f));
            bar.AddLine(new PointF(715.017f, 440.386f), new PointF(738.554f, 416.849f));
            bar.AddLine(new PointF(738.554f, 416.849f), new PointF(722.912f, 416.849f));
            bar.CloseFigure();

            bar.StartFigure();
            bar.AddLine(new PointF(778.461f, 416.849f), new PointF(759.099f, 416.849f));
            bar.AddLine(new PointF(759.099f, 416.849f), new PointF(715.017f, 460.55f));
            bar.AddLine(new PointF(715.017f, 460.55f), new PointF(715.017f, 482.728f));
            bar.AddLine(new PointF(715.017f, 482.728f), new PointF(780.71f, 417.035f));
            bar.AddBezier(new PointF(780.71f, 417.035f), new PointF(780.042f, 416.913f), new PointF(779.296f, 416.849f), new PointF(778.461f, 416.849f));
            bar.CloseFigure();

            // Small triangle in the bottom-right corner that finishes the last stripe.
            bar.StartFigure();
            bar.AddLine(new PointF(785.982f, 652.71f), new PointF(774.831f, 652.71f));
            bar.AddLine(new PointF(774.831f, 652.71f), new PointF(785.982f, 641.656f));
            bar.AddLine(new PointF(785.982f, 641.656f), new PointF(785.982f, 652.71f));
            bar.CloseFigure();

            bar.StartFigure();
            bar.AddLine(new PointF(785.982f, 516.029f), new PointF(715.017f, 586.38f));
            bar.AddLine(new PointF(715.017f, 586.38f), new PointF(715.017f, 608.559f));
            bar.AddLine(new PointF(715.017f, 608.559f), new PointF(785.982f, 537.593f));
            bar.AddLine(new PointF(785.982f, 537.593f), new PointF(785.982f, 516.029f));
            bar.CloseFigure();

            bar.StartFigure();
            bar.AddLine(new PointF(785.982f, 431.142f), new PointF(715.017f, 501.493f));
            bar.AddLine(new PointF(715.017f, 501.493f), new PointF(715.017f, 523.671f));
            bar.AddLine(new PointF(715.017f, 523.671f), new PointF(785.982f, 452.706f));
            bar.AddLine(new PointF(785.982f, 452.706f), new PointF(785.982f, 431.142f));
            bar.CloseFigure();

            bar.StartFigure();
            bar.AddLine(new PointF(785.982f, 599.314f), new PointF(732.12f, 652.71f));
            bar.AddLine(new PointF(732.12f, 652.71f), new PointF(754.151f, 652.71f));
            bar.AddLine(new PointF(754.151f, 652.71f), new PointF(785.982f, 620.878f));
            bar.AddLine(new PointF(785.982f, 620.878f), new PointF(785.982f, 599.314f));
            bar.CloseFigure();

            bar.StartFigure();
            bar.AddLine(new PointF(785.982f, 558.371f), new PointF(715.017f, 628.722f));
            bar.AddLine(new PointF(715.017f, 628.722f), new PointF(715.017f, 650.9f));
            bar.AddLine(new PointF(715.017f, 650.9f), new PointF(785.982f, 579.935f));
            bar.AddLine(new PointF(785.982f, 579.935f), new PointF(785.982f, 558.371f));
            bar.CloseFigure();

            bar.StartFigure();
            bar.AddLine(new PointF(785.982f, 473.483f), new PointF(715.017f, 543.835f));
            bar.AddLine(new PointF(715.017f, 543.835f), new PointF(715.017f, 566.013f));
            bar.AddLine(new PointF(715.017f, 566.013f), new PointF(785.982f, 495.047f));
            bar.AddLine(new PointF(785.982f, 495.047f), new PointF(785.982f, 473.483f));
            bar.CloseFigure();

            // reflection
            System.Drawing.Drawing2D.GraphicsPath reflection = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Alternate);

            // In this method the "reflection" is the full rounded bar body. It is drawn underneath
            // the stripes as their background.
            reflection.FillMode = System.Drawing.Drawing2D.FillMode.Winding;

            reflection.StartFigure();
            reflection.AddBezier(new PointF(723.151f, 416.849f), new PointF(729.311f, 416.849f), new PointF(772.078f, 416.849f), new PointF(778.699f, 416.849f));
            reflection.AddBezier(new PointF(778.699f, 416.849f), new PointF(785.321f, 416.849f), new PointF(786.404f, 420.852f), new PointF(786.404f, 425.969f));
            reflection.AddLine(new PointF(786.404f, 425.969f), new PointF(786.404f, 652.71f));
            reflection.AddLine(new PointF(786.404f, 652.71f), new PointF(715.255f, 652.71f));
            reflection.AddLine(new PointF(715.255f, 652.71f), new PointF(715.255f, 425.159f));
            reflection.AddBezier(new PointF(715.255f, 425.159f), new PointF(715.255f, 419.633f), new PointF(716.991f, 416.849f), new PointF(723.151f, 416.849f));
            reflection.CloseFigure();

            #endregion

            // maxValuePosition and zeroPosition are axis positions, for the series' largest Y
            // value (smallest for a bar that does not go up) and for zero, in the chart's relative
            // coordinates.
            System.Drawing.Drawing2D.Matrix nMat;
            float maxValuePosition;
            if (rect.Height > 0)
            {
                // FindMaxValue("Y") searches every point in the series. The stripe scale therefore
                // depends on the tallest bar, not on this point.
                maxValuePosition = (float)graph.GetPositionFromAxis(chartObj.ChartAreas[ser.ChartArea].Name, AxisName.Y, ser.Points.FindMaxValue("Y").YValues[0]);
            }
            else
            {
                maxValuePosition = (float)graph.GetPositionFromAxis(chartObj.ChartAreas[ser.ChartArea].Name, AxisName.Y, ser.Points.FindMinValue("Y").YValues[0]);
            }
            // Position of value 0 on the Y axis. It serves as the baseline of the span used to
            // size the stripe pattern.
            float zeroPosition = (float)graph.GetPositionFromAxis(chartObj.ChartAreas[ser.ChartArea].Name, AxisName.Y, 0);
            // Both positions are converted to absolute pixels on the vertical scale, zero into
            // dist.X and the other into dist.Y, so their difference is the span in pixels.
            PointF dist = new PointF(graph.GetAbsolutePoint(new PointF(0, zeroPosition)).Y, graph.GetAbsolutePoint(new PointF(0, maxValuePosition)).Y);

            if (rect.Height > 0)
            {
                // Upward bar. The stripe pattern starts 2 pixels below the top, is inset 1 pixel
                // on each side, and is stretched to dist.X - dist.Y pixels, whatever this bar's
                // own height. Bars of different heights therefore share one stripe spacing, and
                // the clip set below trims whatever lies outside the bar.
                RectangleF outlineBounds = bar.GetBounds();
                PointF[] points = new PointF[3] {
                    new PointF(rect.X + 1, rect.Y + 2),
                    new PointF(rect.X - 1 + rect.Width, rect.Y + 2),
                    new PointF(rect.X + 1, rect.Y + dist.X - dist.Y)
                };

                nMat = new System.Drawing.Drawing2D.Matrix(outlineBounds, points);
            }
            else
            {
                // A negative height is normalised to a positive rect whose Y is moved up by that
                // height. Later steps (reflection fit, clip, gradients) then work on the
                // normalised rect. A zero height skips this and keeps the rect as it is.
                if (rect.Height < 0)
                {
                    rect.Height = System.Math.Abs(rect.Height);
                    rect.Y -= rect.Height;
                }

                // Non-upward bar. The pattern is mapped from the top edge without the 1- and
                // 2-pixel insets, and it is stretched to the dist.Y - dist.X pixels from zero
                // down to the series' smallest value.
                RectangleF outlineBounds = bar.GetBounds();
                PointF[] points = new PointF[3] {
                    new PointF(rect.X, rect.Y),
                    new PointF(rect.X + rect.Width, rect.Y),
                    new PointF(rect.X, rect.Y + dist.Y - dist.X)
                };

                nMat = new System.Drawing.Drawing2D.Matrix(outlineBounds, points);
            }
            bar.Transform(nMat);
            nMat.Dispose();

            // Scale the reflection shape to fit its rect.
            RectangleF reflectionBounds = reflection.GetBounds();
            // The background body fits the full (possibly normalised) rect exactly, so it spans
            // the whole bar while the stripes may run past it.
            PointF[] rPoints = new PointF[3] {
                    new PointF(rect.X, rect.Y),
                    new PointF(rect.X + rect.Width, rect.Y),
                    new PointF(rect.X, rect.Y + rect.Height)
                };

            nMat = new System.Drawing.Drawing2D.Matrix(reflectionBounds, rPoints);
            reflection.Transform(nMat);
            nMat.Dispose();

            // The clip is the overlap of this bar's rect and the rectangle that GetChartArea
            // returns for the series' chart area. Stripe geometry stretched to the series maximum
            // is cut at the bar's top, bottom and sides, and nothing is drawn outside the plot
            // area.
            graph.SetClip(RectangleF.Intersect(rect, GetChartArea(chartObj.ChartAreas[ser.ChartArea], graph)));
            // Asks the chart to apply its palette colours before they are read, so points coloured
            // by the palette have their Color set.
            chartObj.ApplyPaletteColors();

            // main shape gradients
            LinearGradientBrush mainGradientBrush;
            // Stripe colour. With no BackGradientEndColor, a vertical gradient runs from Color to
            // Darken(Color, 10). Otherwise it runs from BackGradientEndColor to Darken of it with
            // 20. Both gradients are laid out over rect, not over the path bounds.
            if (((DataPointAttributes)ser.Points[pointNum]).BackGradientEndColor == Color.Empty)
            {
                mainGradientBrush = new LinearGradientBrush(rect, ((DataPointAttributes)ser.Points[pointNum]).Color, Darken(((DataPointAttributes)ser.Points[pointNum]).Color, 10), 90);
            }
            else
            {
                mainGradientBrush = new LinearGradientBrush(rect, ((DataPointAttributes)ser.Points[pointNum]).BackGradientEndColor, Darken(((DataPointAttributes)ser.Points[pointNum]).BackGradientEndColor, 20), 90);
            }

            // reflection gradient
            LinearGradientBrush reflectionGradientBrush = new LinearGradientBrush(rect, Saturate(((DataPointAttributes)ser.Points[pointNum]).Color, 30), Darken(((DataPointAttributes)ser.Points[pointNum]).Color, 15), 90);

            // The background body goes first and the stripes on top. Reversing the order would
            // hide the stripes. The background gradient is Saturate(Color, 30) at the top down to
            // Darken(Color, 15).
            graph.FillPath(reflectionGradientBrush, reflection);
            graph.FillPath(mainGradientBrush, bar);

            // cleanup
            reflection.Dispose();
            bar.Dispose();
            mainGradientBrush.Dispose();
            reflectionGradientBrush.Dispose();

            // The clip is cleared so that later bars and chart elements are not restricted to this
            // bar's rectangle.
            graph.ResetClip();
        }

        /// <summary>
        /// Racing
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rect"></param>
        /// <param name="ser"></param>
        /// <param name="pointNum"></param>
        /// <param name="chartObj"></param>
        /// <Keywords>ChartType,CustomChart</Keywords>
        private void Racing(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart chartObj)
        {
            // outline shape
            System.Drawing.Drawing2D.GraphicsPath bar = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Alternate);

            // Winding keeps the single rounded-rectangle outline solid, as in the glossy style.
            bar.FillMode = System.Drawing.Drawing2D.FillMode.Winding;

            bar.StartFigure();
            bar.AddBezier(new PointF(460.772f, 416.888f), new PointF(466.932f, 416.888f), new PointF(509.699f, 416.888f), new PointF(516.321f, 416.888f));
            bar.AddBezier(new PointF(516.321f, 416.888f), new PointF(522.942f, 416.888f), new PointF(524.025f, 420.891f), new PointF(524.025f, 426.008f));
            bar.AddLine(new PointF(524.025f, 426.008f), new PointF(524.025f, 652.749f));
            bar.AddLine(new PointF(524.025f, 652.749f), new PointF(452.877f, 652.749f));
            bar.AddLine(new PointF(452.877f, 652.749f), new PointF(452.877f, 425.198f));
            bar.AddBezier(new PointF(452.877f, 425.198f), new PointF(452.877f, 419.673f), new PointF(454.612f, 416.888f), new PointF(460.772f, 416.888f));
            bar.CloseFigure();

            // reflection
            System.Drawing.Drawing2D.GraphicsPath reflection = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Alternate);
            // Two diagonal stripe figures with Alternate fill. They sit at a different X range
            // from the bar outline, which doesn't matter because they are mapped by their own
            // bounds.
            reflection.StartFigure();
            reflection.AddBezier(new PointF(354.075f, 427.643f), new PointF(354.075f, 426.383f), new PointF(354.009f, 425.19f), new PointF(353.811f, 424.108f));
            reflection.AddLine(new PointF(353.811f, 424.108f), new PointF(282.927f, 463.226f));
            reflection.AddLine(new PointF(282.927f, 463.226f), new PointF(282.927f, 473.381f));
            reflection.AddLine(new PointF(282.927f, 473.381f), new PointF(354.075f, 432.925f));
            reflection.AddLine(new PointF(354.075f, 432.925f), new PointF(354.075f, 427.643f));
            reflection.CloseFigure();

            // The second, wider stripe runs from the top edge down to the left side. Together the
            // two figures form a pair of racing stripes.
            reflection.StartFigure();
            reflection.AddLine(new PointF(348.62f, 418.524f), new PointF(313.033f, 418.524f));
            reflection.AddLine(new PointF(313.033f, 418.524f), new PointF(282.927f, 435.583f));
            reflection.AddLine(new PointF(282.927f, 435.583f), new PointF(282.927f, 456.678f));
            reflection.AddLine(new PointF(282.927f, 456.678f), new PointF(348.62f, 418.524f));
            reflection.CloseFigure();

            Matrix nMat;
            // fit the reflection shape to the top of the bar
            if (rect.Height > 0)
            {
                // Upward bar. The stripes are squeezed into the top 55 pixels of the bar and
                // stretched to its full width.
                RectangleF reflectionBounds = reflection.GetBounds();
                PointF[] rPoints = new PointF[3] {
                    new PointF(rect.X, rect.Y),
                    new PointF(rect.X + rect.Width, rect.Y),
                    new PointF(rect.X, rect.Y + 55)
                };

                nMat = new System.Drawing.Drawing2D.Matrix(reflectionBounds, rPoints);
            }
            else
            {
                // Zero or negative height. The third point above rect.Y mirrors the stripes so
                // they extend upward 55 pixels.
                RectangleF reflectionBounds = reflection.GetBounds();
                PointF[] rPoints = new PointF[3] {
                    new PointF(rect.X, rect.Y),
                    new PointF(rect.X + rect.Width, rect.Y),
                    new PointF(rect.X, rect.Y - 55)
                };

                nMat = new System.Drawing.Drawing2D.Matrix(reflectionBounds, rPoints);
            }
            reflection.Transform(nMat);
            nMat.Dispose();

            // fit the outline shape to the bar
            RectangleF outlineBounds = bar.GetBounds();
            // Upper-left, upper-right and lower-left target corners. A negative rect.Height
            // mirrors the outline downward from rect.Y, matching the rect the chart passes in.
            PointF[] points = new PointF[3] {
                    new PointF(rect.X, rect.Y),
                    new PointF(rect.X + rect.Width, rect.Y),
                    new PointF(rect.X, rect.Y + rect.Height)
                };

            nMat = new System.Drawing.Drawing2D.Matrix(outlineBounds, points);
            bar.Transform(nMat);
            nMat.Dispose();

            // get the shape color, incase it was changed by a palette.
            Color whiteish = ((DataPointAttributes)ser.Points[pointNum]).BackGradientEndColor;
            // Stripe colour. It uses BackGradientEndColor when the point sets one; otherwise it
            // uses Color passed through Lighten with 15, so the stripes stand out lighter against
            // the bar.
            if (((DataPointAttributes)ser.Points[pointNum]).BackGradientEndColor == Color.Empty)
            {
                whiteish = Lighten(((DataPointAttributes)ser.Points[pointNum]).Color, 15);
            }
            // Vertical fade from alpha 200 to fully transparent over the transformed stripe
            // bounds, so the stripes dissolve towards their lower edge.
            LinearGradientBrush reflectLGBrush = new LinearGradientBrush(reflection.GetBounds(), Color.FromArgb(200, whiteish), Color.FromArgb(0, whiteish), 90);

            // draw the main shape
            SolidBrush barBrush = new SolidBrush(((DataPointAttributes)ser.Points[pointNum]).Color);
            // The bar is a flat SolidBrush in the point's Color, filled before the stripes so the
            // fading stripes are painted over it. All four GDI+ objects are disposed after
            // drawing.
            graph.FillPath(barBrush, bar);
            graph.FillPath(reflectLGBrush, reflection);

            // cleanup
            reflectLGBrush.Dispose();
            reflection.Dispose();
            bar.Dispose();
            barBrush.Dispose();
        }
        #endregion

        #endregion
    }
}
