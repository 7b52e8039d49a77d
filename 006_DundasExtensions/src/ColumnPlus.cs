/*
 * Registers a custom column chart type and paints it. Paint makes two passes over every series in
 * the chart. The first pass draws each point of a series whose ChartType matches Name. For each
 * point it draws a shadow, registers a clickable region, fills the bar in the style named by the
 * series' DrawingStyle attribute while clipped to the chart area, and then adds a border and a
 * marker. The second pass draws point labels after all bars, so no bar covers a label. The Random
 * field and the saturate flag are shared state that Paint resets for each series before the style
 * methods run.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.IO;
using Dundas.Charting.WinControl;
using Dundas.Charting;
using Dundas.Charting.WinControl.ChartTypes;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Dundas.Charting.Utilities;

namespace Dundas.Extensions
{
    public partial class ColumnPlus : IChartType
    {
        /// <summary>
        /// Reseeded with a constant for each matching series in Paint, so the random choices made
        /// by styles such as ComicBook "Mixed" repeat identically on every repaint instead of
        /// flickering between styles.
        /// </summary>
        private Random rand;

        #region property booleans

        public bool ApplyPaletteColorsToPoints
        {
            get { return false; }
        }


        public bool CircularChartArea
        {
            get { return false; }
        }


        public bool DataPointsInLegend
        {
            get { return false; }
        }

        public bool ExtraYValuesConnectedToYAxis
        {
            get { return false; }
        }

        public bool HundredPercent
        {
            get { return false; }
        }

        public bool HundredPercentSupportNegative
        {
            get { return false; }
        }

        /// <summary>
        /// Axes are required because bar rectangles are placed in axis coordinates when the chart
        /// lays them out.
        /// </summary>
        public bool RequireAxes
        {
            get { return true; }
        }

        public bool SecondYScale
        {
            get { return false; }
        }

        /// <summary>
        /// One Y value per point, so a bar's height comes from YValues[0] only.
        /// </summary>
        public int YValuesPerPoint
        {
            get { return 1; }
        }

        public bool SideBySideSeries
        {
            get { return false; }
        }

        public bool Stacked
        {
            get { return false; }
        }

        public bool StackSign
        {
            get { return false; }
        }

        public bool SupportLogarithmicAxes
        {
            get { return false; }
        }

        public bool SupportStackedGroups
        {
            get { return false; }
        }

        public bool SwitchValueAxes
        {
            get { return false; }
        }

        public bool ZeroCrossing
        {
            get { return false; }
        }

        /// <summary>
        /// Paint compares each series' ChartType against this string to decide which series it
        /// draws, so the two must match exactly.
        /// </summary>
        public string Name
        {
            get { return "ColumnPlus"; }
        }

        #endregion

        #region Image

        public System.Drawing.Image GetImage(ChartTypeRegistry registry)
        {
            // Image.FromStream decodes these bytes as the icon shown for this chart type.
            Byte[] buffer = new Byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 18, 0, 0, 0, 11, 8, 2, 0, 0, 0, 253, 117, 74, 83, 0, 0, 0, 1, 115, 82, 71, 66, 0, 174, 206, 28, 233, 0, 0, 0, 4, 103, 65, 77, 65, 0, 0, 177, 143, 11, 252, 97, 5, 0, 0, 0, 32, 99, 72, 82, 77, 0, 0, 122, 38, 0, 0, 128, 132, 0, 0, 250, 0, 0, 0, 128, 232, 0, 0, 117, 48, 0, 0, 234, 96, 0, 0, 58, 152, 0, 0, 23, 112, 156, 186, 81, 60, 0, 0, 0, 217, 73, 68, 65, 84, 40, 83, 99, 248, 79, 10, 80, 201, 153, 10, 81, 206, 0, 196, 58, 37, 134, 200, 8, 143, 57, 232, 218, 204, 106, 173, 205, 234, 128, 200, 6, 168, 31, 171, 54, 160, 6, 100, 4, 181, 205, 178, 209, 193, 186, 209, 193, 166, 209, 17, 151, 54, 136, 89, 232, 182, 57, 180, 185, 185, 182, 123, 58, 183, 123, 66, 181, 49, 48, 252, 71, 70, 48, 7, 160, 107, 243, 238, 11, 240, 153, 16, 232, 211, 31, 136, 208, 166, 161, 241, 95, 71, 7, 132, 128, 250, 49, 0, 212, 145, 145, 51, 98, 163, 103, 197, 71, 205, 140, 67, 104, 115, 112, 248, 239, 230, 246, 223, 213, 21, 159, 182, 140, 197, 57, 185, 203, 139, 114, 150, 21, 32, 180, 197, 198, 254, 79, 79, 255, 159, 154, 138, 79, 91, 245, 134, 250, 198, 237, 109, 13, 155, 91, 16, 218, 234, 234, 254, 119, 118, 254, 111, 107, 195, 167, 173, 107, 119, 223, 148, 3, 51, 38, 236, 155, 140, 208, 54, 115, 230, 255, 165, 75, 255, 47, 94, 140, 79, 91, 239, 238, 9, 51, 142, 204, 158, 116, 96, 58, 66, 219, 170, 85, 255, 183, 111, 255, 191, 101, 11, 86, 109, 0, 224, 251, 172, 23, 196, 242, 235, 154, 0, 0, 0, 0, 73, 69, 78, 68, 174, 66, 96, 130 };
            // The stream is deliberately not disposed: GDI+ images loaded with Image.FromStream
            // need their stream open for the image's lifetime.
            MemoryStream ms = new MemoryStream(buffer);
            return Image.FromStream(ms);
        }

        #endregion

        #region Data Point Coding

        public LegendImageStyle GetLegendImageStyle(Series series)
        {
            return LegendImageStyle.Rectangle;
        }

        #endregion

        #region Return YValue

        public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
        {
            // Returns the stored value unchanged; a yValueIndex at or past the length of the
            // point's YValues throws IndexOutOfRangeException.
            return point.YValues[yValueIndex];
        }

        #endregion

        #region Paint (Series)

        /// <summary>
        /// Paint method
        /// </summary>
        /// <param name="graph">Chart graphics</param>
        /// <param name="common">Common chart elements</param>
        /// <param name="area">Chart area</param>
        /// <param name="seriesToDraw">Series to draw</param>
        public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
        {
            Dundas.Charting.WinControl.Chart Chart1 = CustomChartTypeHelper.GetChart(common);

            // Assigns palette colors before any style method reads point colors, so points with no
            // explicit color still get a fill color.
            Chart1.ApplyPaletteColors();

            // Counts every series in the collection, matching or not, and is passed to
            // getRectangle together with CountSeries to place this series' bars.
            int index = 0;
            graph.SmoothingMode = SmoothingMode.AntiAlias;
            graph.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

            foreach (Series ser in Chart1.Series)
            {
                // Set for every series, even those of other chart types, so the style methods see
                // the value of the series being drawn. An absent attribute means true, and text
                // other than true or false makes Convert.ToBoolean throw FormatException.
                if (ser["Saturate"] == null)
                {
                    saturate = true;
                }
                else { saturate = Convert.ToBoolean(ser["Saturate"]); }

                if (ser.ChartType == this.Name)
                {
                    rand = new Random(123); // seed Random with a constant

                    for (int pointNum = 0; pointNum < ser.Points.Count; pointNum++)
                    {

                        // Zero-height bars are skipped below, so zero values get no shadow, hot
                        // region, fill or marker, although the label pass still labels them.
                        RectangleF rect = getRectangle(pointNum, index, CountSeries(Chart1.Series, ser, Name), graph, Chart1);

                        if (rect.Height != 0)
                        {
                            DrawShadow(graph, rect, ser, pointNum, Chart1);
                            float[] xtraValues;
                            AllocateArrayOfFloats(graph, rect, out xtraValues);

                            GraphicsPath GP = new GraphicsPath();
                            // A negative height marks a bar below the baseline. The region
                            // rectangle is normalized so Y is the top edge. For example, Y=200
                            // with Height=-50 becomes Y=150 with Height=50, since a path rectangle
                            // with negative height does not give a usable hit-test region.
                            if (rect.Height < 0)
                            {
                                RectangleF newRect = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
                                newRect.Y += newRect.Height;
                                newRect.Height *= -1;
                                GP.AddRectangle(newRect);
                            }
                            else
                            {
                                GP.AddRectangle(rect);
                            }

                            // Registers the normalized path as this point's clickable region, with
                            // xtraValues as the extra coordinates the helper stores alongside it.
                            CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, GP, false, xtraValues, ser.Points[pointNum], ser.Name, ser.Points.IndexOf(ser.Points[pointNum]));

                            // Clips only the style fill to the chart area, so bars extending past
                            // the axes are cut off. The clip is reset before the border and marker
                            // are drawn.
                            graph.SetClip(GetChartArea(Chart1.ChartAreas[ser.ChartArea], graph));

                            if (ser["DrawingStyle"] != null)
                            {
                                // Attribute values are matched case-sensitively. "Test" and any
                                // unknown name draw no fill, but the bar still gets its shadow,
                                // border and marker.
                                switch (ser["DrawingStyle"])
                                {
                                    case "Test": break;
                                    case "Edged": Edged(graph, rect, ser, pointNum, Chart1); break;
                                    case "Gleam": Gleam(graph, rect, ser, pointNum, Chart1); break;
                                    case "Chapeau": Chapeau(graph, rect, ser, pointNum, Chart1); break;
                                    case "Default": Default(graph, rect, ser, pointNum, Chart1); break;
                                    case "Polished": Polished(graph, rect, ser, pointNum, Chart1); break;
                                    case "LightSource": LightSource(graph, rect, ser, pointNum, Chart1); break;
                                    case "ComicBook": ComicBook(graph, rect, ser, pointNum, Chart1); break;
                                    case "Fog": Fog(graph, rect, ser, pointNum, Chart1); break;
                                    case "Gemstone": Gemstone(graph, rect, ser, pointNum, Chart1); break;
                                    case "Snow": Snow(graph, rect, ser, pointNum, Chart1); break;
                                    case "Wood": Wood(graph, rect, ser, pointNum, Chart1); break;
                                    case "Glazed": Glazed(graph, rect, ser, pointNum, Chart1); break;
                                    case "Barber": Barber(graph, rect, ser, pointNum, Chart1); break;
                                    case "Racing": Racing(graph, rect, ser, pointNum, Chart1); break;
                                }
                            }

                            graph.ResetClip();

                            graph.Graphics.PixelOffsetMode = PixelOffsetMode.Default;

                            DrawBorder(graph, rect, ser, Chart1, ser.Points[pointNum]);

                            // The marker sits at the top center of rect. For a negative bar rect.Y
                            // is the baseline end, because rect itself is not normalized.
                            float markerX = rect.X + rect.Width / 2;
                            float markerY = rect.Y;

                            if (ser.Points[pointNum].MarkerStyle != MarkerStyle.None)
                            {
                                if (ser.Points[pointNum].MarkerStyle == MarkerStyle.Circle)
                                {
                                    GP.AddPie(markerX - (float)ser.Points[pointNum].MarkerSize / 2, markerY - (float)ser.Points[pointNum].MarkerSize / 2, ser.Points[pointNum].MarkerSize, ser.Points[pointNum].MarkerSize, 0, 360);
                                }
                                else
                                {
                                    GP.AddRectangle(new RectangleF(markerX - (float)ser.Points[pointNum].MarkerSize / 2, markerY - (float)ser.Points[pointNum].MarkerSize / 2, ser.Points[pointNum].MarkerSize, ser.Points[pointNum].MarkerSize));
                                }
                            }
                            // MarkerStep must be at least 1, since zero makes the modulo throw.
                            // With a step of 3, markers are drawn on points 0, 3, 6 and so on.
                            if (pointNum % ser.MarkerStep == 0)
                            {
                                CustomChartTypeHelper.DrawPointMarkerAbs(graph, ser, ser.Points[pointNum], new PointF(markerX, markerY));
                            }

                            graph.ResetClip();
                        }
                    }
                }

                index++;
            }

            // Draw labels
            graph.ResetClip();
            // Reset so that getRectangle receives the same series index as in the drawing pass and
            // each label lands at its bar's position.
            index = 0;
            foreach (Series ser in Chart1.Series)
            {
                // This loop labels only ColumnPlus series, while index still counts every series.
                if (ser.ChartType != this.Name) { index++; continue; }
                for (int pointNum = 0; pointNum < ser.Points.Count; pointNum++)
                {
                    RectangleF rect = getRectangle(pointNum, index, CountSeries(Chart1.Series, ser, Name), graph, Chart1);
                    float markerX = rect.X + rect.Width / 2;
                    float markerY = rect.Y;

                    // DrawLabels takes chart-relative coordinates, so the absolute top-center
                    // point is converted with GetRelativePoint.
                    CustomChartTypeHelper.DrawLabels(Chart1, Chart1.ChartAreas[ser.ChartArea], graph, common, graph.GetRelativePoint(new PointF(markerX, markerY)), ser.MarkerSize, ser.Points[pointNum], ser, pointNum, 0, 0);
                }
                index++;
            }
        }

        #endregion

        #region SmartLabelMarkerPositions

        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list)
        {

        }

        #endregion

        #region Special Functions - Edged (drawing methods)

        private void Edged(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart Chart1)
        {
            // The shape is built for an upright bar. A negative bar is normalized to positive
            // height, built in the same way, and then rotated 180 degrees so its rounded, inset
            // end faces away from the axis.
            bool FlippedObject = false;
            if (rect.Height < 0)
            {
                FlippedObject = true;
                rect.Height = Math.Abs(rect.Height);
                rect.Y -= rect.Height;
            }
            // The edge color defaults to the point color darkened by 10 when no gradient end color
            // is set.
            Color edgecolor =  ser.Points[pointNum].BackGradientEndColor;
            if (ser.Points[pointNum].BackGradientEndColor == Color.Empty)
            {
                edgecolor = Darken(ser.Points[pointNum].Color, 10);
            }
            Color baseColor = ser.Points[pointNum].Color;

            GraphicsPath GP = new GraphicsPath();
            GP.AddPolygon(GetRoundedRectCoordinates(rect));
            LinearGradientBrush edgeGrad = new LinearGradientBrush(rect, Lighten(edgecolor, 15), Darken(edgecolor, 5), LinearGradientMode.Vertical);
            if (FlippedObject)
            {
                // The source rectangle and the three destination corners are the same, so this
                // matrix starts as identity and only the 180-degree rotation about the bar's
                // center takes effect.
                Matrix outerMatrix = new Matrix(rect, new PointF[] { new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), new PointF(rect.X, rect.Y + rect.Height) });
                outerMatrix.RotateAt(180.0f, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
                GP.Transform(outerMatrix);
                outerMatrix.Dispose();
            }
            GraphicsPath GP2 = new GraphicsPath();
            RectangleF newRect = RectangleF.Empty;

            // The inner face is inset by 15% of the width on the left, right and far end. For
            // example, width 20 and height 100 at (0,0) give an inner rect at (3,3) of size 14 by
            // 97, flush with the base. Bars of width 7 or less use no inset, so the inner fill
            // covers the edge entirely.
            if (rect.Width > 7)
            {
                // For a flipped bar the inset starts at rect.Y instead. After the 180-degree
                // rotation, the 15% gap therefore ends up at the far end, away from the axis.
                if (!FlippedObject) { newRect = new RectangleF(rect.X + rect.Width * 0.15f, rect.Y + rect.Width * 0.15f, rect.Width - rect.Width * 0.3f, rect.Height - rect.Width * 0.15f); }
                else { newRect = new RectangleF(rect.X + rect.Width * 0.15f, rect.Y, rect.Width - rect.Width * 0.3f, rect.Height - rect.Width * 0.15f); }
            }
            else { newRect = rect; }
            GP2.AddPolygon(GetRoundedRectCoordinates(newRect));
            if (FlippedObject)
            {
                Matrix M = new Matrix(newRect, new PointF[] { new PointF(newRect.X, newRect.Y), new PointF(newRect.X + newRect.Width, newRect.Y), new PointF(newRect.X, newRect.Y + newRect.Height) });
                // The rotation is centered on the outer rect, not newRect, so the inner face stays
                // inside the outer shape after flipping. In the example above, the inner face
                // spanning Y 0 to 97 moves to Y 3 to 100.
                M.RotateAt(180.0f, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
                GP2.Transform(M);
                M.Dispose();
            }

            // The edge is filled first and the inner face is painted over it, leaving only the
            // inset border visible. Fully transparent colors skip their fill.
            if (edgecolor != Color.Transparent) { graph.FillPath(edgeGrad, GP); }
            if (baseColor != Color.Transparent)
            {
                using (LinearGradientBrush baseGrad = new LinearGradientBrush(rect, Saturate(baseColor, 40), Lighten(baseColor, 40), LinearGradientMode.Vertical))
                {
                    graph.FillPath(baseGrad, GP2);
                }
            }
            GP2.Dispose(); GP.Dispose(); edgeGrad.Dispose();
        }

        #endregion

        #region Special Functions - ComicBook (drawing methods)

        private void ComicBook(ChartGraphics graph, RectangleF rect, Series ser, int pointNum, Chart Chart1)
        {
            // "Mixed" picks a style per point from the seeded Random: odd draws give Style1 and
            // even draws give Style2. Any other value, including a missing attribute, falls
            // through to Style2 unless it is exactly "Style1".
            if (ser["ComicBookStyle"] == "Mixed")
            {
                if (rand.Next(100) % 2 == 1) { ComicBookStyle1(graph, rect, ser, pointNum, Chart1); } else { ComicBookStyle2(graph, rect, ser, pointNum, Chart1); }
            }
            else if (ser["ComicBookStyle"] == "Style1") { ComicBookStyle1(graph, rect, ser, pointNum, Chart1); } else { ComicBookStyle2(graph, rect, ser, pointNum, Chart1); }
        }

        #endregion
    }
}
