/*
 * Works out where each column of a chart series sits in pixels and draws its border and drop
 * shadow with a softly rounded top, both clipped to the visible plot area. getRectangle turns a
 * data point into a pixel rectangle. It places the point's column in its own slot among the
 * same-typed series of its chart area. Its height is negative when the value lies below the zero
 * baseline. DrawBorder and DrawShadow accept that raw rectangle, turn it to positive height, and
 * rotate the rounded outline 180 degrees for below-baseline columns so the rounding faces away
 * from the baseline. Colour helpers shift RGB channels by a percentage and always return fully
 * opaque colours.
 */
using System;
using System.Drawing;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;


namespace Dundas.Extensions
{
    public partial class ColumnPlus : IChartType
    {
        private void DrawBorder(ChartGraphics graph, System.Drawing.RectangleF rect, Dundas.Charting.WinControl.Series ser, Chart chartObj, DataPoint dp)
        {

            // Nothing is drawn when the point has no border colour set.
            if (!dp.BorderColor.IsEmpty)
            {

                bool gotReversed = false;
              

                // A negative height means the column hangs below the baseline; this flips it to a
                // normal top-left rectangle, e.g. Y=200, Height=-50 becomes Y=150, Height=50, and
                // remembers the flip for the rotation below.
                if (rect.Height < 0)
                {
                    gotReversed = true;
                    rect.Height = Math.Abs(rect.Height);
                    rect.Y = rect.Y - rect.Height;
                }
                Pen borderPen = new Pen(dp.BorderColor, dp.BorderWidth);
                    
                    // Create the drawing path
                    System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

                    // Decode borderStyle and set borderPen DashStyle
                    string borderStyle = Enum.GetName(typeof(ChartDashStyle), dp.BorderStyle);
                    // Maps the chart dash style to the GDI+ dash style of the same name; NotSet
                    // leaves the pen's default solid style.
                    if (borderStyle != ChartDashStyle.NotSet.ToString())
                    {
                        borderPen.DashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), borderStyle);
                    }

                    // Clipping to the plot area keeps a column that runs past the axis range or
                    // zoom window from being drawn over the axes.
                    graph.SetClip(this.GetChartArea(chartObj.ChartAreas[ser.ChartArea], graph));
                    // These four drawing styles get square corners; any other style gets the
                    // rounded top outline.
                    if (ser["DrawingStyle"] == "Gleam" ||  ser["DrawingStyle"] == "Fog" || ser["DrawingStyle"] == "LightSource" || ser["DrawingStyle"] == "Wood")
                       
                    {
                        graph.DrawRectangle(borderPen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                    else
                    {
                        path.AddPolygon(GetRoundedRectCoordinates(rect));
                        if (gotReversed)
                        {
                            // Built from the rectangle's own three corners, the matrix starts as
                            // identity; the 180 degree turn about the centre then moves the
                            // rounded end to the bottom of a below-baseline column.
                            System.Drawing.Drawing2D.Matrix tempMatrix2 = new System.Drawing.Drawing2D.Matrix(rect, new PointF[]{
                            new PointF(rect.X, rect.Y),new PointF(rect.X+rect.Width,rect.Y),
                                new PointF(rect.X, rect.Y+rect.Height)});

                            tempMatrix2.RotateAt(180, new PointF(rect.X + (rect.Width / 2), rect.Y + (rect.Height / 2)));
                            path.Transform(tempMatrix2);
                            tempMatrix2.Dispose();
                        }


                        graph.DrawPath(borderPen, path);
                       
                    }
                    // The clip is reset and the pen and path disposed on every path through the
                    // border branch.
                    graph.ResetClip();
                    borderPen.Dispose();
                    path.Dispose();
                
            }
        }

        private void DrawShadow(ChartGraphics graph, RectangleF rect, Dundas.Charting.WinControl.Series ser, int pointNum, Chart chartObj)
        {
            bool gotReversed = false;
            RectangleF alteredRect = RectangleF.Empty;


            if (rect.Height < 0)
            {
                gotReversed = true;
                rect.Height = Math.Abs(rect.Height);
                rect.Y = rect.Y - rect.Height;
            }

            // A shadow is drawn only when the series has both a non-zero offset and a shadow
            // colour.
            if (ser.ShadowOffset != 0 && ser.ShadowColor != Color.Empty)
            {
                // The clip is set and reset only inside the shadow check.
                graph.SetClip(this.GetChartArea(chartObj.ChartAreas[ser.ChartArea], graph));
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();


                // Edges are snapped to whole pixels so the shadow lines up with pixel boundaries.
                RectangleF shadowRect = Round(rect);


                SolidBrush shadowBrush;

                // A shadow colour with its own transparency is used as is; an opaque one takes
                // half the point's alpha, e.g. point alpha 255 gives 127.
                if (ser.ShadowColor.A != 255) // if alpha has been defined, use it
                    shadowBrush = new SolidBrush(ser.ShadowColor);
                else	// use point alpha to make a more pronouced shadow
                    shadowBrush = new SolidBrush(System.Drawing.Color.FromArgb(ser.Points[pointNum].Color.A / 2, ser.ShadowColor));



                // The shadow is moved by the offset and grown by one pixel on every side, e.g.
                // rect (10,20,30,40) with offset 3 gives (12,22,32,42).
                if (!gotReversed)
                {

                    alteredRect.X = shadowRect.X + ser.ShadowOffset - 1;
                    alteredRect.Y = shadowRect.Y + ser.ShadowOffset - 1;


                }
                else
                {
                    // Moved the other way here, because the rotation below about the original
                    // rect's centre brings it back: (10,20,30,40) with offset 3 gives
                    // (6,16,32,42), which rotates onto 12..44 by 22..64, the same place as the
                    // unflipped case.
                    alteredRect.X = shadowRect.X - ser.ShadowOffset - 1;
                    alteredRect.Y = shadowRect.Y - ser.ShadowOffset - 1;
                }

                alteredRect.Width = shadowRect.Width + 2;
                alteredRect.Height = shadowRect.Height + 2;


                // The square styles are not rotated, so for them a below-baseline shadow stays up
                // and to the left.
                if (ser["DrawingStyle"] == "Gleam" || ser["DrawingStyle"] == "Fog" || ser["DrawingStyle"] == "LightSource" || ser["DrawingStyle"] == "Wood")
                {
                    graph.FillRectangle(shadowBrush, alteredRect);
                }
                else
                {

                    path.AddPolygon(GetRoundedRectCoordinates(alteredRect));
                    if (gotReversed)
                    {
                        System.Drawing.Drawing2D.Matrix tempMatrix2 = new System.Drawing.Drawing2D.Matrix(rect, new PointF[]{
                            new PointF(rect.X, rect.Y),new PointF(rect.X+rect.Width,rect.Y),
                                new PointF(rect.X, rect.Y+rect.Height)});

                        tempMatrix2.RotateAt(180, new PointF(rect.X + (rect.Width / 2), rect.Y + (rect.Height / 2)));
                        path.Transform(tempMatrix2);
                        tempMatrix2.Dispose();


                    }
                    graph.FillPath(shadowBrush, path);

                }

               

                graph.ResetClip();

                // Free resources
                shadowBrush.Dispose();
                path.Dispose();






            }

        }

        /// <summary>
        /// Returns the pixel rectangle of one point's column: X is the left edge of this series'
        /// slot, Y is the value's position and Height runs to the zero baseline, negative below it.
        /// totalSeries sets how many slots share one category.
        /// </summary>
        private RectangleF getRectangle( int pointNumber, int seriesNumber, int totalSeries,ChartGraphics graph, Chart Chart1)
        {

            AxisName xAxis;
            AxisName yAxis;

            bool xLog = false;
            bool yLog = false;

            // Series bound to secondary axes are measured against X2 and Y2.
            if (Chart1.Series[seriesNumber].XAxisType == AxisType.Secondary)
            {
                xLog = true;
            }
            if (Chart1.Series[seriesNumber].YAxisType == AxisType.Secondary)
            {
                yLog = true;
            }
            if (xLog)
            {
                xAxis = AxisName.X2;
            }
            else
            {
                xAxis = AxisName.X;
            }
            if (yLog)
            {
                yAxis = AxisName.Y2;
            }
            else
            {
                yAxis = AxisName.Y;
            }

            float seriesWidth;
            bool isIndexedSeries = this.isIndexed(Chart1.Series[seriesNumber]);

            // The PointWidth custom attribute is the share of one category the column group fills;
            // 0.8 when unset.
            if (Chart1.Series[seriesNumber]["PointWidth"] == null)
            {
                seriesWidth = 0.8f;
            }
            else
            {
                seriesWidth = Convert.ToSingle(Chart1.Series[seriesNumber]["PointWidth"], System.Globalization.CultureInfo.InvariantCulture);
            }
            double xPos;
            // Indexed series are placed at 1, 2, 3... by point order instead of by X value.
            if (isIndexedSeries)
            {

                xPos = pointNumber + 1;
            }
            else
            {
                xPos = Chart1.Series[seriesNumber].Points[pointNumber].XValue;
            }
            double yPos = Chart1.Series[seriesNumber].Points[pointNumber].YValues[0];
            double yPos2 = 0;


            float yPoint1;


            // GetPositionFromAxis yields chart-relative positions, which GetAbsolutePoint below
            // turns into pixels.
            yPoint1 = (float)graph.GetPositionFromAxis(Chart1.Series[seriesNumber].ChartArea, yAxis, yPos);



            float xPoint1 = (float)graph.GetPositionFromAxis(Chart1.Series[seriesNumber].ChartArea, xAxis, xPos);
            float yPoint2 = (float)graph.GetPositionFromAxis(Chart1.Series[seriesNumber].ChartArea, yAxis, yPos2);




            // Zero-based slot of this series among the series of the same area and chart type.
            int currentSeriesNumber = GetSeriesChartAreaNumber(Chart1, seriesNumber);



            float xBarZero;
            float xBarWidth;
            if (isIndexedSeries)
            {
                // The pixel distance between axis values 0 and 1 is the width of one index step.
                xBarZero = (float)graph.GetPositionFromAxis(Chart1.Series[seriesNumber].ChartArea, xAxis, 0);
                xBarWidth = (float)graph.GetPositionFromAxis(
                    Chart1.Series[seriesNumber].ChartArea,
                    xAxis, 1);
            }
            else
            {
                xBarZero = 0;
                xBarWidth = 0;
            }

            PointF point1 = new PointF(xPoint1, yPoint1);
            PointF point2 = new PointF(xBarZero, 0);
            PointF point3 = new PointF(xBarWidth, 0);
            PointF point4 = new PointF(0, yPoint2);

            point4 = graph.GetAbsolutePoint(point4);
            point1 = graph.GetAbsolutePoint(point1);
            point2 = graph.GetAbsolutePoint(point2);
            point3 = graph.GetAbsolutePoint(point3);

            float nearestValue;
            if (isIndexedSeries)
            {
                // E.g. a 50 pixel index step with PointWidth 0.8 gives a 40 pixel column group.
                nearestValue = ((point3.X - point2.X) * seriesWidth);
            }
            else
            {
                // For non-indexed series the width comes from the series' non-public
                // GetPointWidth, called by reflection with graph, axis, interval and width.
                Type seriesType = typeof(Dundas.Charting.WinControl.Series);
                System.Reflection.MethodInfo method = seriesType.GetMethod("GetPointWidth", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                int axisIndex;
                if (xLog)
                {
                    axisIndex = 2;
                }
                else
                {
                    axisIndex = 0;
                }
              
                          
                            // The interval is the X range divided by the point count, rounded,
                            // e.g. range 0..100 with 10 points gives 10; the range is read from
                            // the series' own X axis.
                            Axis thisAxis=Chart1.ChartAreas[Chart1.Series[seriesNumber].ChartArea].Axes[axisIndex];
                            double tempMax = (thisAxis.Maximum-thisAxis.Minimum);
                            double temp = (Math.Round(tempMax / ((double)Chart1.Series[seriesNumber].Points.Count), 0));
                            // When rounding gives 0, e.g. range 1 with 5 points, the axis label
                            // interval is used instead.
                            if (temp == 0)
                            {
                                temp = (thisAxis.LabelStyle.Interval);
                            }

                                object nearestPointWidth = method.Invoke(Chart1.Series[seriesNumber], new object[] { 
										graph, 
										thisAxis, 
										temp, 
                                        seriesWidth  });
                                nearestValue = Convert.ToSingle(nearestPointWidth);
                            // The returned width is chart-relative and is turned into pixels by
                            // converting it as an X coordinate.
                            nearestValue = graph.GetAbsolutePoint(new PointF(nearestValue, 0)).X;
            }


            this.GetSeriesCountForChartarea(Chart1.ChartAreas[Chart1.Series[seriesNumber].ChartArea], Chart1.Series);

            float columnOffset=0;

            // ColumnOffset is a custom attribute in pixels added to the column's left edge.
            if (Chart1.Series[seriesNumber]["ColumnOffset"] != null)
            {
                columnOffset = Convert.ToSingle(Chart1.Series[seriesNumber]["ColumnOffset"]);
            }



            // E.g. centre 200, group width 60, 3 series, slot 1: width 20, X = 200 - 30 + 20 =
            // 190.
            return new RectangleF()
            {
                X = point1.X - nearestValue / 2 + (nearestValue / totalSeries) * currentSeriesNumber + columnOffset,
                Y = (float)(point1.Y),
                Width = (nearestValue / totalSeries),
                Height = (float)(point4.Y - point1.Y)
            };



        }



        /// <summary>
        /// Specify the aero shapes
        /// </summary>
        /// <param name="rect">The basic shape </param>
        /// <returns>THe transformed shape</returns>
        private static PointF[] GetRoundedRectCoordinates(RectangleF rect)
        {
            // how many nodes in drawing
            const int pointCount = 16;

            // Create array to hold points
            PointF[] points = new PointF[pointCount];

            // Initialize coordinates
            float xCoords = rect.X;
            // The outline runs up the left side, across the top, down the right side, then along
            // the bottom; the polygon closes back to the first point. The rect is expected to have
            // positive height.
            float yCoords = rect.Y;
            float width = rect.Width;
            float height = rect.Height;

            float x1 = xCoords;
            float x2 = xCoords + width;

            float y = yCoords + height;
            float y1 = yCoords;


            // The corner drop of 8.31 and 2.784 pixels down each side is fixed, while the curve
            // along the top scales with the width.
            points[0] = new PointF(x1, y1 + 8.31f);
            points[1] = new PointF(x1, y1 + 2.784f);
            points[2] = new PointF(x1 + (width * 0.1235f), y1);
            points[3] = new PointF(x1 + (width * 0.1946f), y1);
            points[4] = new PointF(x1 + (width * 0.2658f), y1);
            points[5] = new PointF(x1 + (width * 0.4081f), y1);
            points[6] = new PointF(x1 + (width * 0.5617f), y1);

            // Points 6 and 7 each lie 0.5617 of the width in from their own side, so they cross
            // just past the middle.
            points[7] = new PointF(x2 - (width * 0.5617f), y1);
            points[8] = new PointF(x2 - (width * 0.4081f), y1);
            points[9] = new PointF(x2 - (width * 0.2658f), y1);
            points[10] = new PointF(x2 - (width * 0.1946f), y1);
            points[11] = new PointF(x2 - (width * 0.1235f), y1);
            points[12] = new PointF(x2, y1 + 2.784f);
            points[13] = new PointF(x2, y1 + 8.31f);




            // The bottom edge is straight; only the top is rounded.
            points[14] = new PointF(x2, y);
            points[15] = new PointF(x1, y);


            return points;
           
        }
        /// <summary>
        /// Rounds the edges of the rect to whole numbers
        /// </summary>
        /// <param name="rect">Rect to round</param>
        /// <returns>returns the new rect like the original rect</returns>
        private RectangleF Round(RectangleF rect)
        {
            // Each edge is rounded on its own, so the size can change, e.g. Left 10.4 and Right
            // 20.6 give 10 and 21, width 11.
            float left = (float)Math.Round(rect.Left);
            float right = (float)Math.Round(rect.Right);
            float top = (float)Math.Round(rect.Top);
            float bottom = (float)Math.Round(rect.Bottom);

            return new RectangleF(left, top, right - left, bottom - top);
        }



        /// <summary>
        /// This Function Darkens the Color.
        /// </summary>
        /// <param name="StartColor">The color we have to darken.</param>
        /// <param name="factor">How perecentage we have to
        ///darken the color</param>
        /// <returns>Darken Color</returns>
        private Color Darken(Color StartColor, int factor)
        {

            Color darkendColor = StartColor;
            // Each channel loses its gap to 500 scaled by the factor, e.g. 200 at factor 10 gives
            // 200 - 30 = 170; only the lower bound is clamped, and the result is opaque.
            int R = (int)(darkendColor.R - (500 - darkendColor.R) * (factor / 100f));
            int G = (int)(darkendColor.G - (500 - darkendColor.G) * (factor / 100f));
            int B = (int)(darkendColor.B - (500 - darkendColor.B) * (factor / 100f));
            if (R < 0)
                R = 0;
            if (G < 0)
                G = 0;
            if (B < 0)
                B = 0;
            darkendColor = Color.FromArgb(R, G, B);
            return darkendColor;

        }
        /// <summary>
        /// This Function Darkens the Color.
        /// </summary>
        /// <param name="StartColor">The color we have to darken.</param>
        /// <param name="factor">How perecentage we have to
        ///darken the color</param>
        /// <returns>Darken Color</returns>
        private Color Darken2(Color StartColor, int factor)
        {
            //Darken factor-->Higher Values means Darker
            Color darkendColor = StartColor;
            // Each channel loses the same percentage of itself, e.g. 200 at factor 25 gives 150;
            // factor 100 or more gives black.
            int R = (int)(darkendColor.R - (Math.Abs((0 - darkendColor.R) * (factor / 100f))));
            int G = (int)(darkendColor.G - (Math.Abs((0 - darkendColor.G) * (factor / 100f))));
            int B = (int)(darkendColor.B - (Math.Abs((0 - darkendColor.B) * (factor / 100f))));
            if (R < 0)
                R = 0;
            if (G < 0)
                G = 0;
            if (B < 0)
                B = 0;
            darkendColor = Color.FromArgb(R, G, B);
            return darkendColor;

        }
        /// <summary>
        /// When saturate is false, Saturate returns its input unchanged.
        /// </summary>
        private bool saturate = true;
        private Color Saturate(Color StartColor, int factor)
        {
            if (!saturate)
            {
                return StartColor;
            }


            // Channels above the integer average move up and the rest move down by (average +
            // channel) times the factor, e.g. (200,100,60) at factor 10, average 120, gives
            // (232,78,42).
            int average = (StartColor.R + StartColor.G + StartColor.B) / 3;
            int R, G, B;
            Color Saturateedcolor = StartColor;
            if (Saturateedcolor.R > average)
            {
                R = (int)(Saturateedcolor.R + ((average + Saturateedcolor.R) * ((factor / 100f))));
            }
            else
            {
                R = (int)(Saturateedcolor.R - ((average + Saturateedcolor.R) * ((factor / 100f))));

            }
            if (Saturateedcolor.G > average)
            {

                G = (int)(Saturateedcolor.G + ((average + Saturateedcolor.G) * ((factor / 100f))));
            }
            else
            {
                G = (int)(Saturateedcolor.G - ((average + Saturateedcolor.G) * ((factor / 100f))));

            }
            if (Saturateedcolor.B > average)
            {
                B = (int)(Saturateedcolor.B + ((average + Saturateedcolor.B) * ((factor / 100f))));

            }
            else
            {
                B = (int)(Saturateedcolor.B - ((average + Saturateedcolor.B) * ((factor / 100f))));

            }
            // Results are clamped to 0..255 and the colour is returned opaque.
            if (R < 0)
                R = 0;
            if (G < 0)
                G = 0;
            if (B < 0)
                B = 0;
            if (R > 255)
                R = 255;
            if (G > 255)
                G = 255;
            if (B > 255)
                B = 255;
            Saturateedcolor = Color.FromArgb(R, G, B);
            return Saturateedcolor;

        }

        private Color Lighten(Color StartColor, int factor)
        {

            Color lightendColor = StartColor;

            // Each channel gains its gap to 500 scaled by the factor, e.g. 100 at factor 10 gives
            // 140; clamped at 255 and returned opaque.
            int R = (int)(lightendColor.R + ((500 - lightendColor.R) * (factor / 100f)));
            int G = (int)(lightendColor.G + ((500 - lightendColor.G) * (factor / 100f)));
            int B = (int)(lightendColor.B + ((500 - lightendColor.B) * (factor / 100f)));
            if (R > 255)
                R = 255;
            if (G > 255)
                G = 255;
            if (B > 255)
                B = 255;
            lightendColor = Color.FromArgb(R, G, B);
            return lightendColor;

        }
        private void AllocateArrayOfFloats(ChartGraphics graph, System.Drawing.RectangleF rect, out float[] coord)
        {
            // Order is left, top, bottom, right; graph is not read.
            coord = new float[4];
            coord[0] = rect.X;
            coord[1] = rect.Y;
            coord[2] = rect.Y + rect.Height;
            coord[3] = rect.X + rect.Width;
        }

        private int CountSeries(SeriesCollection series, Dundas.Charting.WinControl.Series currentSeries, string type)
        {
            int sameTypeCount = 0;
            foreach (Dundas.Charting.WinControl.Series ser in series)
            {
                // Counts series in the same chart area whose chart type name equals type.
                if (ser.ChartType == type && ser.ChartArea == currentSeries.ChartArea)
                {
                    sameTypeCount += 1;
                }
            }
            return sameTypeCount;
        }
        public int GetSeriesCountForChartarea(ChartArea area, SeriesCollection serCol)
        {
            int totalSeriesInChartArea = 0;
            foreach (Dundas.Charting.WinControl.Series ser in serCol)
            {

                // Counts every series in the area, whatever its chart type.
                if (ser.ChartArea == area.Name)
                {
                    totalSeriesInChartArea = totalSeriesInChartArea + 1;
                }
            }
            return totalSeriesInChartArea;
        }
        public int GetSeriesChartAreaNumber(Chart Chart1, int seriesNumber)
        {
            string chartArea = Chart1.Series[seriesNumber].ChartArea;

            int i = 0;
            foreach (Dundas.Charting.WinControl.Series ser in Chart1.Series)
            {
                // Slots are numbered in collection order among series sharing both area and chart
                // type, so adding or reordering series shifts later columns sideways.
                if (ser.ChartArea == Chart1.Series[seriesNumber].ChartArea && ser.ChartType == Chart1.Series[seriesNumber].ChartType)
                {
                    if (ser.Equals(Chart1.Series[seriesNumber])) return i;
                    i++;
                }
            }
           
            // Reached only when the series is not found in the collection.
            return 0;
        }
        public RectangleF GetChartArea(ChartArea area, ChartGraphics graph)
        {
            float xValue1;
            float xValue2;
            float yValue1;
            float yValue2;
            // When an axis is zoomed, the visible view bounds are used instead of the full axis
            // range; only the primary X and Y axes are read.
            if (area.AxisX.View.IsZoomed)
            {
                xValue1 = (float)graph.GetPositionFromAxis(area.Name, AxisName.X, area.AxisX.View.GetViewMaximum());
                xValue2 = (float)graph.GetPositionFromAxis(area.Name, AxisName.X, area.AxisX.View.GetViewMinimum());
            }
            else
            {
                xValue1 = (float)graph.GetPositionFromAxis(area.Name, AxisName.X, area.AxisX.Maximum);
                xValue2 = (float)graph.GetPositionFromAxis(area.Name, AxisName.X, area.AxisX.Minimum);
            }
            if (area.AxisY.View.IsZoomed)
            {
                yValue1 = (float)graph.GetPositionFromAxis(area.Name, AxisName.Y, area.AxisY.View.GetViewMaximum());
                yValue2 = (float)graph.GetPositionFromAxis(area.Name, AxisName.Y, area.AxisY.View.GetViewMinimum());
            }
            else
            {
                yValue1 = (float)graph.GetPositionFromAxis(area.Name, AxisName.Y, area.AxisY.Maximum);
                yValue2 = (float)graph.GetPositionFromAxis(area.Name, AxisName.Y, area.AxisY.Minimum);
            }
            // Each case picks the edge that lands left and top so width and height stay positive:
            // an unreversed X maps its maximum to the right, and an unreversed Y maps its maximum
            // to the top.
            if (area.AxisX.Reverse && !area.AxisY.Reverse)
            {
                return graph.GetAbsoluteRectangle(new RectangleF(xValue1, yValue1, xValue2 - xValue1, yValue2 - yValue1));
            }
            if (area.AxisX.Reverse && area.AxisY.Reverse)
            {
                return graph.GetAbsoluteRectangle(new RectangleF(xValue1, yValue2, xValue2 - xValue1, yValue1 - yValue2));
            }
            if (!area.AxisX.Reverse && area.AxisY.Reverse)
            {
                return graph.GetAbsoluteRectangle(new RectangleF(xValue2, yValue2, xValue1 - xValue2, yValue1 - yValue2));
            }
            return graph.GetAbsoluteRectangle(new RectangleF(xValue2, yValue1, xValue1 - xValue2, yValue2 - yValue1));
        }
        public bool isIndexed(Dundas.Charting.WinControl.Series ser)
        {
            // Without the XValueIndexed flag, a series whose X values are all zero, or which has
            // no points, is also treated as indexed.
            if (ser.XValueIndexed)
            {
                return true;
            }
            foreach (DataPoint dp in ser.Points)
            {
                if (dp.XValue != 0.0)
                {
                    return false;
                }
            }
            return true;
        }



    }
}
