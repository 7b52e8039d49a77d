/*
 * Draws a waterfall bar for each point of every series whose chart type is WaterFall. Paint visits
 * the points in order, and getRectangle turns each point into a bar that starts where the previous
 * bar ended. DrawShadow, DrawDataPoint, DrawBorder and AddDataPointHotRegions then render that bar
 * and register it as clickable. Running totals pass from point to point as a "Total" custom
 * attribute on each data point: getRectangle writes it, and the next bar and the final total bar
 * read it back. Rise and fall colours are stored as "A, R, G, B" text in the series' UpColor and
 * DownColor attributes, which Paint seeds with defaults and the attribute class exposes as Color
 * properties. GetLegendImageStyle also rescales the first chart area's Y axis from the running
 * totals when SeriesScale is on, which is its default.
 */
namespace Dundas.Extensions
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Drawing2D;
    using System.ComponentModel;
	using Dundas.Charting;
    using Dundas.Charting.WinControl;
    using Dundas.Charting.WinControl.ChartTypes;
    using System.IO;
    using System.Reflection;
	using Dundas.Charting.Utilities;
    

    /// <summary>
    /// Class containing custom attributes associated to the chart type.
    /// </summary>
    public class CustomAttributes
    {
        // Private Field - chart inheriting from this object
        private Chart chartObj = null;
        private Series selectedSeries = null;

        // Default constructor
        public CustomAttributes()
        {
        }

        //**************************************************************
        //** Overloaded Class Constructor
        //**************************************************************
        /// <summary>
        /// Simple constructor that takes a Chart and Series as parameters
        /// and assigns them to the chart & series private member variables of the object.
        /// </summary>
        /// <param name="chartObj">Chart object</param>
        /// <param name="selectedSeries">Series</param>
        public CustomAttributes(Chart chartObj, Series selectedSeries)
        {
            // Assign parameters to private members
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
        }
    }

    /// <summary>
    /// Exposes one series' string-valued waterfall attributes as typed properties. Reads and writes
    /// go straight to the series, so nothing is cached here. It keeps its own chartObj and
    /// selectedSeries fields, apart from the private ones of the base, and only the base's
    /// parameterless constructor runs.
    /// </summary>
    public class WaterFallChartTypeCustomAttributes : CustomAttributes {

        public enum HeatMapLayoutStyle { 
            Horizontal, Vertical, Rectangular
        }

        private Chart chartObj = null;
        private Series selectedSeries = null;

        public WaterFallChartTypeCustomAttributes(Chart chartObj, Series selectedSeries)
        {
            // Assign parameters to private members
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            Validate(selectedSeries);
        }


        private static void Validate(Series selectedSeries) { 
        }



        // Custom Attribute : Series Scale
        // Remarks: custom property will be added next to the CLR attributes in the properties grid
        //          under the category Custom Attributes the description will be displayed the help section
        [Category("Custom Attributes")]
        [Description("Automatically determine the axis scale")]
        [TypeConverter(typeof(bool))]
        public bool SeriesScale
        {
            // The value is stored as the text written by bool.ToString ("True" or "False") and
            // parsed back with Convert.ToBoolean.
            get
            {
                // Get the setting of the 'SeriesScale' custom attribute.
                return Convert.ToBoolean(selectedSeries["SeriesScale"]);
            }
            set
            {
                // Set the 'SeriesScale' custom attribute.
                selectedSeries["SeriesScale"] = value.ToString();
            }
        }

        // Custom Attribute : Up Color
        // Remarks: custom property will be added next to the CLR attributes in the properties grid
        //          under the category Custom Attributes the description will be displayed the help section
        //          the default value is green
        [TypeConverter(typeof(bool))]
        [Category("Custom Attributes")]
        [Description("Allows the series to automatically determine the axis scale")]
        public Color UpColor
        {
            get
            {
                int A, R, G, B;


               // Expects the text written by the setter: four runs of digits separated by a comma
               // and one space. For "255, 0, 128, 0" the groups give A=255, R=0, G=128, B=0. Only
               // the first match is used; text with other separators gives no match, and reading
               // mc[0] then throws.
               System.Text.RegularExpressions. Regex r = new System.Text.RegularExpressions.Regex("(\\d*), (\\d*), (\\d*), (\\d*)");

               System.Text.RegularExpressions.MatchCollection mc = r.Matches(selectedSeries["UpColor"]);


               A = Convert.ToInt32(mc[0].Groups[1].Value);
               R = Convert.ToInt32(mc[0].Groups[2].Value);
               G = Convert.ToInt32(mc[0].Groups[3].Value);
               B = Convert.ToInt32(mc[0].Groups[4].Value);

                Color c = Color.FromArgb(A, R, G, B);
                return c;
            }
            set
            {
                // Writes the same comma-and-space format that the getter's pattern and
                // GetColorFromString parse, so a colour round-trips exactly, alpha included.
                selectedSeries["UpColor"] =
                    value.A + ", " + value.R + ", " + value.G + ", " + value.B;
            }
        }

        // Custom Attribute : Down Color
        // Remarks: custom property will be added next to the CLR attributes in the properties grid
        //          under the category Custom Attributes the description will be displayed the help section
        //          the default value is dark red
        [Description("Gets or sets the color of a datapoint that has gone down")]
        [Category("Custom Attributes")]
        [TypeConverter(typeof(Color))]
        public Color DownColor
        {
            get
            {
                int A, R, G, B;


                // Parses the same way as UpColor. The default that Paint writes, "255, 128, 0, 0",
                // gives an opaque colour with red 128.
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("(\\d*), (\\d*), (\\d*), (\\d*)");

                System.Text.RegularExpressions.MatchCollection mc = r.Matches(selectedSeries["DownColor"]);


                A = Convert.ToInt32(mc[0].Groups[1].Value);
                R = Convert.ToInt32(mc[0].Groups[2].Value);
                G = Convert.ToInt32(mc[0].Groups[3].Value);
                B = Convert.ToInt32(mc[0].Groups[4].Value);

                Color c = System.Drawing.Color.FromArgb(A, R, G, B);
                return c;
            }
            set
            {
                selectedSeries["DownColor"] =
                    value.A + ", " + value.R + ", " + value.G + ", " + value.B;

            }
        }
    }


	/// <summary>
	/// Summary description for WaterFallChartType.
	/// </summary>
    public class WaterFallChartType : IChartType
	{

        #region"properties"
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

        public bool RequireAxes
        {
            get { return true; }
        }

        public bool SecondYScale
        {
            get { return false; }
        }

        /// <summary>
        /// Each point carries one Y value, which GetLegendImageStyle, getRectangle and
        /// DrawDataPoint read as YValues[0].
        /// </summary>
        public int YValuesPerPoint
        {
            get { return 1; }
        }

        public bool SideBySideSeries
        {
            get { return false; } // Side By Side
        }

        /// <summary>
        /// Reports the type as stacked rather than side by side, but the bar positions themselves
        /// are worked out from the stored running totals in getRectangle.
        /// </summary>
        public bool Stacked
        {
            get { return true; } // Stacked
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
        /// Paint compares each series' ChartType with this exact text, so the two must stay the
        /// same.
        /// </summary>
        public string Name
        {
            get { return "WaterFall"; }
        }

        // Remarks: image for the chart type to show in the left of the Series Chart Type dialog
        public Image GetImage(ChartTypeRegistry registry)
        {
            byte[] binaryData = new Byte[]{
                                          137,80,78,71,13,10,26,10,0,0,0,13,73,72,68,82,0,0,0,18,
                                          0,0,0,11,8,2,0,0,0,253,117,74,83,0,0,0,1,115,82,71,66,0,
                                          174,206,28,233,0,0,0,4,103,65,77,65,0,0,177,143,11,252,
                                          97,5,0,0,0,32,99,72,82,77,0,0,122,38,0,0,128,132,0,0,250,
                                          0,0,0,128,232,0,0,117,48,0,0,234,96,0,0,58,152,0,0,23,112,
                                          156,186,81,60,0,0,0,111,73,68,65,84,40,83,99,252,255,255,
                                          63,3,25,0,168,141,105,178,56,144,36,8,26,182,158,4,34,136,
                                          98,6,98,180,65,53,228,76,102,2,34,92,218,32,138,32,150,35,
                                          107,128,136,96,209,134,162,136,129,1,232,105,144,241,57,147,
                                          145,221,143,162,13,211,84,160,30,16,194,0,40,218,48,77,253,
                                          95,95,15,66,248,181,97,9,198,253,251,255,3,17,201,218,112,
                                          68,8,9,17,128,51,72,8,198,53,92,1,196,54,0,182,162,191,226,
                                          46,158,161,177,0,0,0,0,73,69,78,68,174,66,96,130};
            
            // The bytes go to Image.FromStream as they stand. The MemoryStream is left open
            // because an image decoded by GDI+ from a stream needs that stream for as long as the
            // image lives.
            MemoryStream stream = new MemoryStream(binaryData);
            return Image.FromStream(stream);
        }

        // Remarks: image for the chart type in the legend area
        // Necessary to setup the axis labels correctly
        public LegendImageStyle GetLegendImageStyle(Series series)
        {
            // Starts from a new Chart so that chartObj is never null; the reflection below
            // replaces it with the chart that owns the series.
            Chart chartObj = new Chart();
            try
            {
                // get the chart object
                Type seriesType = typeof(Series);
                // Reads the non-public field of Series named "chart". If no such field exists,
                // GetField returns null and GetValue throws, which sends control to the catch
                // block.
                FieldInfo chartField = seriesType.GetField("chart", BindingFlags.Instance | BindingFlags.NonPublic);
                chartObj = (Chart)chartField.GetValue(series);
            }
            catch
            {
                // brute force search for the chart object
                Type seriesType = typeof(Series);
                // find fields that match chart.
                FieldInfo[] fields = seriesType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
                // Fallback: takes the first non-public instance field of Series whose current
                // value is a Chart. If none is, the new Chart created above stays in use.
                foreach (FieldInfo field in fields)
                {
                    if (field.GetValue(series) is Chart)
                    {
                        chartObj = (Chart)field.GetValue(series);
                        break;
                    }
                }
            }

            // Tracks the running total after each point, with its highest and lowest values. For
            // values 100, 30, -80, 50 and a last point the totals are 100, 130, 50, 100, so
            // maxYValue is 130 and minYValue is 50. When there is more than one point, the last
            // point is the end total bar (after a paint it holds the end total copied in by
            // DrawDataPoint), so it is not summed.
            double sum = 0;
            double maxYValue = Double.MinValue;
            double minYValue = Double.MaxValue;
            // loop through the datapoints to find out the "Sum" values
            foreach (DataPoint p in series.Points)
            {
                if (series.Points.Count > 1 && Object.ReferenceEquals(p, series.Points[series.Points.Count - 1]))
                {
                    continue;
                }

                sum += p.YValues[0];
                maxYValue = maxYValue < sum ? sum : maxYValue;
                minYValue = minYValue < sum ? minYValue : sum;

            }

            // An unset SeriesScale is written back as "true", so automatic scaling stays on unless
            // the series turns it off.
            series["SeriesScale"] = series["SeriesScale"] == null ? "true" : series["SeriesScale"];

            if (Convert.ToBoolean(series["SeriesScale"]))
            {
                // Pads each extreme by ten percent of itself and rounds to whole numbers: 160
                // becomes 176 and 80 becomes 72. A negative minimum such as -50 gives -50 - 5 =
                // -55.
                double newMaxVal = Math.Round(maxYValue + (maxYValue * 0.10f));
                double newMinVal = Math.Round(minYValue - (Math.Abs(minYValue) * 0.10f));

                // Finds the smallest power of ten above a non-negative newMaxVal, since x % step
                // equals x only once step exceeds x; for 176 that is 1000. stepSize / 10 is long
                // integer division (100 here). 176 / 100 = 1.76 rounds to 1.8, giving a maximum of
                // 180, a multiple of stepSize / 100. When no running total is above zero the axis
                // ends at 0, as it starts at 0 when none is below.
                long stepSize = 1;
                for (long step = 1; step < 100000000; step *= 10)
                {
                    if (newMaxVal % step == newMaxVal)
                    {
                        stepSize = step;
                        break;
                    }
                }
                chartObj.ChartAreas[0].AxisY.Maximum = maxYValue > 0 ? Math.Round(newMaxVal / (stepSize / 10), 1) * (stepSize / 10) : 0;

                stepSize = 1;
                for (long step = 1; step < 100000000; step *= 10)
                {
                    if (newMinVal % step == newMinVal)
                    {
                        stepSize = step;
                        break;
                    }
                }
                // Uses the padded lowest total only when some running total is below zero;
                // otherwise the axis starts at 0. So totals between 80 and 160 give a 0 to 180
                // axis.
                chartObj.ChartAreas[0].AxisY.Minimum = minYValue < 0 ? newMinVal : 0;
                chartArea = series.ChartArea;
                this.series = series.Name;
            }
            // The legend shows a marker for the series whether or not the axis was rescaled.
            return LegendImageStyle.Marker;
        }

        // Get the Y Value of a DataPoint.
        public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
        {
            // Returns the stored value as it is, without adding any running total, for whichever
            // index is requested.
            return point.YValues[yValueIndex];
        }

        string chartArea;
        string series;

        // Remarks: Called for each series with the given graph. Perform the drawing of the chart type here.
        public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
        {

            // rect is declared outside both loops and carried between iterations. Each
            // getRectangle call receives the previous bar's absolute rectangle, so the next bar
            // starts at the level where that one ended. The first call for each series gets the
            // zero rectangle.
            RectangleF rect = new RectangleF(); ;
            Chart Chart1 = CustomChartTypeHelper.GetChart(common);

            graph.SmoothingMode = SmoothingMode.None;
            // Walks every series of the chart, not just seriesToDraw. It seeds the colour
            // attributes on each series, including series of other types, and draws only those
            // whose chart type is WaterFall.
            foreach (Series ser in Chart1.Series)
            {

                // Defaults are stored in the "A, R, G, B" form that GetColorFromString parses,
                // before DrawDataPoint reads them.
                if (ser["UpColor"] == null) // default up color is green
                {
                    ser["UpColor"] = "255, 0, 128, 0";
                }
                if (ser["DownColor"] == null) // default down color is dark red
                {
                    ser["DownColor"] = "255, 128, 0, 0";
                }


                // Clips drawing to the plot rectangle of the series' chart area, so bars beyond
                // the axis range are cut off. The clip is reset once, after all series are done.
                graph.SetClip(GetChartArea(Chart1.ChartAreas[ser.ChartArea], graph));


                if (ser.ChartType == "WaterFall")
                {
                    rect = new RectangleF();
                    for (int i = 0; i < ser.Points.Count; i++)
                    {

                        // Bar geometry is read from ser, whose index is given to getRectangle, and
                        // colours, borders and labels also come from
                        // ser. This call also stores the point's "Total", which DrawDataPoint
                        // reads for the last bar.
                        rect = getRectangle(i, Chart1.Series.IndexOf(ser), graph, Chart1, rect);

                        // A point whose change maps to no height still gets a one-pixel bar, which
                        // keeps it visible and clickable.
                        if (rect.Height == 0) // set a hight bigger then 0 
                        {
                            rect.Height = 1;
                        }


                        // The order matters: the shadow is painted first so the fill covers its
                        // overlap, the border goes over the fill, and labels and markers go on
                        // top.
                        DrawShadow(graph, rect, ser);
                        DrawDataPoint(graph, rect, ser, i);
                        DrawBorder(graph, rect, ser);
                        AddDataPointHotRegions(graph, common, rect, ser, i, Chart1, area);
                    }
                }



            }

            // Reset clip region
            graph.ResetClip();
        }

        // Remarks: You need to override this one even if you don't support SmartLabels in your chart type.
        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list)
        {
        }

        #endregion

        /// <summary>
        /// Draws nothing when the border style is NotSet or the border colour is empty.
        /// </summary>
        private void DrawBorder(ChartGraphics graph, RectangleF rect, Series ser)
        {
            if (ser.BorderStyle == ChartDashStyle.NotSet)
            {
                return;
            }

            if (!ser.BorderColor.IsEmpty)
            {
                Pen borderPen = new Pen(ser.BorderColor, (float)ser.BorderWidth);

                using (GraphicsPath p = new GraphicsPath())
                {
                    // Border line
                    string dashStyle = System.Enum.GetName(typeof(ChartDashStyle), ser.BorderStyle);
                    // Maps the chart dash style to the GDI+ DashStyle of the same name. Enum.Parse
                    // throws ArgumentException for a name DashStyle lacks, which is why NotSet is
                    // turned away above.
                    borderPen.DashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), dashStyle);

                    graph.DrawRectangle(borderPen, rect.X, rect.Y, rect.Width, rect.Height);
                    borderPen.Dispose();
                }

            }
        }

        /// <summary>
        /// Fills the first and last bars with the series colour as totals. Each bar between gets
        /// the up colour when its value is above zero and the down colour otherwise, so a zero
        /// change uses the down colour.
        /// </summary>
        private void DrawDataPoint(ChartGraphics graph, RectangleF rect, Series ser, int pointIndex)
        {

            //fill the total bar color with series color
            SolidBrush brush = new SolidBrush(ser.Color);
            SolidBrush upBrush = new SolidBrush(GetColorFromString(ser["UpColor"]));
            SolidBrush downBrush = new SolidBrush(GetColorFromString(ser["DownColor"]));


            if (pointIndex == ser.Points.Count - 1 || pointIndex == 0) // the first and the last points of the series will be the total
            {
                graph.FillRectangle(brush, rect.X, rect.Y, rect.Width, rect.Height);

                

                //if the last point is being drawn, then set the value of the point to the total value, that will make axis format right. 
                if (pointIndex == ser.Points.Count - 1 && pointIndex > 0)
                {
                    // Replaces the last point's own value with the running total that getRectangle
                    // stored on the point before it. The end bar, its label and the next axis
                    // scaling then reflect the final total; for values 100, 30, -20 and any last
                    // value, the last point becomes 110. This changes the series data itself.
                    ser.Points[pointIndex].YValues[0] = Convert.ToDouble(ser.Points[pointIndex - 1]["Total"]);

                }

            }
            else // other point filled whit the Up/Down color 
            {
                if ((ser.Points[pointIndex]).YValues[0] > 0)
                {
                    graph.FillRectangle(upBrush, rect.X, rect.Y, rect.Width, rect.Height);
                }
                else
                {
                    graph.FillRectangle(downBrush, rect.X, rect.Y, rect.Width, rect.Height);
                }
            }
            // disposing the brushes 
            brush.Dispose();
            upBrush.Dispose();
            downBrush.Dispose();

        }

        /// <summary>
        /// Paints a copy of the bar shifted by ShadowOffset both across and down, only when the
        /// offset is non-zero and a shadow colour is set.
        /// </summary>
        private void DrawShadow(ChartGraphics graph, RectangleF rect, Series ser)
        {


            // Draw Shadow for rectangle
            if (ser.ShadowOffset != 0 && ser.ShadowColor != System.Drawing.Color.Empty)
            {


                RectangleF newRect = RectangleF.Empty;
                // Snaps the bar's edges to whole pixels first, so the shadow sits on the pixel
                // grid.
                rect = Round(rect); // round the number 



                // A shadow colour that has its own transparency is used as it is. An opaque one
                // takes half the series colour's alpha, so an opaque series gives alpha 255 / 2 =
                // 127.
                SolidBrush brush = new SolidBrush(ser.ShadowColor.A != 255 ?
                ser.ShadowColor : Color.FromArgb((ser.Color.A / 2), ser.ShadowColor));
                newRect.X = rect.X + ser.ShadowOffset;
                newRect.Y = rect.Y + ser.ShadowOffset;
                newRect.Width = rect.Width;
                newRect.Height = rect.Height;
                graph.FillRectangle(brush, newRect);
                brush.Dispose();
            }


        }

        /// <summary>
        /// Registers the whole bar as the point's clickable region, draws its label at the top
        /// centre, then draws its marker at the end the bar grew towards.
        /// </summary>
        private void AddDataPointHotRegions(ChartGraphics graph, CommonElements common, RectangleF rect, Series ser, int i, Chart chartObj, ChartArea area)
        {


            // Draw Markers, labels and add Hot Regions.
            float[] coord; // array to fill region with 
            // coord holds the left, top, bottom and right edges of the absolute rectangle, in that
            // order.
            AllocateArrayOfFloats(graph, rect, out coord);

            // Marker position is half width to the right and on top of the rectangle
            PointF p = graph.GetRelativePoint(new PointF(rect.X + rect.Width / 2, rect.Y));

            // The bar outline as a path, passed to AddHotRegion along with coord.
            GraphicsPath p1 = new GraphicsPath();
            p1.AddRectangle(rect);

            // crating the hot region for the whole rectangle 
            CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, p1, false, coord, ser.Points[i], ser.Name, ser.Points.IndexOf(ser.Points[i]));

            // drawing the labels
            CustomChartTypeHelper.DrawLabels(chartObj, area, graph, common, p, ser.Points[i].MarkerSize, ser.Points[i], ser, i, 0, 0);

            // The label was drawn at the top centre above. The marker moves down by the relative
            // height for a point whose value is not above zero, which is where a falling bar ends.
            // The last point's value was already overwritten in DrawDataPoint, so its sign is that
            // of the end total.
            rect = graph.GetRelativeRectangle(rect);
            p.Y = ser.Points[i].YValues[0] > 0 ? p.Y : p.Y + rect.Height;


            //drawing the node in the middle of rectangle 
            CustomChartTypeHelper.DrawMarkerRel(graph, p, ser.Points[i].MarkerStyle,
                ser.Points[i].MarkerSize, ser.Points[i].MarkerColor, ser.Points[i].MarkerBorderColor,
                ser.Points[i].MarkerBorderWidth, ser.Points[i].MarkerImage, ser.Points[i].MarkerImageTranspColor,
                ser.ShadowOffset, ser.ShadowColor, new RectangleF(p.X, p.Y, ser.Points[i].MarkerSize, ser.Points[i].MarkerSize));
        }

        /// <summary>
        /// Parses the "A, R, G, B" text written by the attribute setters and by Paint's defaults;
        /// "255, 128, 0, 0" yields alpha 255, red 128, green 0, blue 0. Text with no match throws
        /// when mc[0] is read, and each part must be 0 to 255 or Color.FromArgb throws
        /// ArgumentException.
        /// </summary>
        private Color GetColorFromString(string color)
        {
            int A, R, G, B;


            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("(\\d*), (\\d*), (\\d*), (\\d*)");

            System.Text.RegularExpressions.MatchCollection mc = r.Matches(color);


            A = Convert.ToInt32(mc[0].Groups[1].Value);
            R = Convert.ToInt32(mc[0].Groups[2].Value);
            G = Convert.ToInt32(mc[0].Groups[3].Value);
            B = Convert.ToInt32(mc[0].Groups[4].Value);

            Color c = System.Drawing.Color.FromArgb(A, R, G, B);
            return c;
        }


        /// <summary>
        /// Rounds the edges rather than the size, so the width can change: X 10.4 with width 5.3
        /// gives left 10 and right Math.Round(15.7) = 16, a width of 6. Math.Round rounds halves to
        /// even, so 10.5 becomes 10.
        /// </summary>
        private RectangleF Round(RectangleF rect)
        {
            float left = (float)Math.Round(rect.Left);
            float right = (float)Math.Round(rect.Right);
            float top = (float)Math.Round(rect.Top);
            float bottom = (float)Math.Round(rect.Bottom);
            return new RectangleF(left, top, right - left, bottom - top);
        }
        
        /// <summary>
        /// Builds a point's bar in relative units from the previous bar's rectangle and the stored
        /// running totals, then returns it in absolute units centred on the point's X position.
        /// Points must be processed 0, 1, 2 and so on in order, because each call reads the "Total"
        /// written by the call before.
        /// </summary>
        private RectangleF getRectangle(int pointNumber, int seriesNumber, ChartGraphics graph, Chart Chart1, RectangleF lastRect)
        {

            lastRect = graph.GetRelativeRectangle(lastRect);
            float pointWidth;
            if (Chart1.Series[seriesNumber]["PointWidth"] == null)
            {
                // Default relative bar width when the series has no PointWidth attribute; a set
                // value is parsed with Convert.ToSingle in the invariant culture.
                pointWidth = .8f;
            }
            else
            {
                pointWidth = Convert.ToSingle(Chart1.Series[seriesNumber]["PointWidth"], System.Globalization.CultureInfo.InvariantCulture);
            }

            // When every X value is zero, the points are placed at 1, 2, 3 by index.
            bool isIndexedSeries = isIndexed(Chart1.Series[seriesNumber]);
            double xValue;
            if (isIndexedSeries)
            {
                xValue = pointNumber + 1;

            }
            else
            {
                try
                {
                    xValue = Chart1.Series[seriesNumber].Points[pointNumber].XValue;

                }
                catch
                {
                    // Extrapolates from the spacing of the two points before this one: X values 10
                    // and 20 place it at 30.
                    xValue = Chart1.Series[seriesNumber].Points[pointNumber - 1].XValue + (Chart1.Series[seriesNumber].Points[pointNumber - 1].XValue - Chart1.Series[seriesNumber].Points[pointNumber - 2].XValue);

                }
            }

            // convert x-value value to screen position
            float x = (float)graph.GetPositionFromAxis(Chart1.ChartAreas[Chart1.Series[seriesNumber].ChartArea].Name, AxisName.X, xValue);
            float y = 0;
            // The first bar's top is its own value on the Y axis, and its base is zero (see the
            // height below).
            if (lastRect == RectangleF.Empty)
            {

                if (pointNumber > 1 && pointNumber == Chart1.Series[seriesNumber].Points.Count - 1)
                {
                    y = (float)graph.GetPositionFromAxis(Chart1.ChartAreas[Chart1.Series[seriesNumber].ChartArea].Name, AxisName.Y, Convert.ToDouble(Chart1.Series[seriesNumber].Points[pointNumber - 2]["Total"]) + (Chart1.Series[seriesNumber].Points[(pointNumber - 1)].YValues[0]));
                }
                else
                {
                    y = (float)graph.GetPositionFromAxis(Chart1.ChartAreas[Chart1.Series[seriesNumber].ChartArea].Name, AxisName.Y, Chart1.Series[seriesNumber].Points[pointNumber].YValues[0]);
                }

            }
            else
            {

                // Later bars start at the previous running total. After a rise, or a first bar
                // above zero, that is the previous bar's top; after a fall, or a first bar below
                // zero, it is the previous bar's bottom.
                if (pointNumber == 1)
                {

                    y = Chart1.Series[seriesNumber].Points[0].YValues[0] < 0 ? lastRect.Y + lastRect.Height : lastRect.Y;
                }
                else
                {
                    if (Chart1.Series[seriesNumber].Points[pointNumber - 1].YValues[0] > 0)
                    {
                        y = lastRect.Y;
                    }
                    else
                    {
                        y = lastRect.Y + lastRect.Height;
                    }
                }
            }

            // calculate the width of a bar
            float width;

            Type t = typeof(Series);

            // Takes the bar width from the non-public GetPointWidth method of Series, invoked on
            // the chart's first series with the X axis and pointWidth, and unboxes the result as a
            // double. If the method is absent, GetMethod returns null and the Invoke call throws.
            MethodInfo methodInfo = t.GetMethod("GetPointWidth", BindingFlags.Instance | BindingFlags.NonPublic);
            object officialWidth = methodInfo.Invoke(Chart1.Series[0], new object[] { graph, Chart1.ChartAreas[Chart1.Series[seriesNumber].ChartArea].AxisX, 1, pointWidth });


            width = (float)(double)officialWidth;



            // calculate the height of a bar
            float height;
            // The first and last bars run from zero to y. Relative Y grows downward, so for a
            // positive level the position of 0 minus y is a positive height.
            if (lastRect == RectangleF.Empty || pointNumber == Chart1.Series[seriesNumber].Points.Count - 1)
            {
                height = (float)graph.GetPositionFromAxis(Chart1.ChartAreas[Chart1.Series[seriesNumber].ChartArea].Name, AxisName.Y, 0);

                height -= y;
                if (height < 0)
                {
                    y += height;
                }
            }
            else
            {
                // base position of the bar is in "0" but its shown further down
                height = (float)graph.GetPositionFromAxis(Chart1.ChartAreas[Chart1.Series[seriesNumber].ChartArea].Name, AxisName.Y, Convert.ToSingle(Chart1.Series[seriesNumber].Points[pointNumber - 1]["Total"]) + Chart1.Series[seriesNumber].Points[pointNumber].YValues[0]);

                // The height spans from the previous total to the new one. If 100 maps to 40 and
                // 130 to 30, a rise of 30 gives 30 - 40 = -10 and y moves up to 30. A fall of 20
                // to 80, mapped to 50, gives 10 with y kept at 40. Math.Abs below makes both
                // heights positive.
                height -= y;

                // using Abs() so that the height is always calculated as it was 
                // going from down to up

                if (Chart1.Series[seriesNumber].Points[pointNumber].YValues[0] > 0)
                {
                    y += height;
                }
            }

            // Stores a running total as text on every point but the last: values 100, 30, -20 give
            // Totals "100", "130", "110". Totals after the first go through Convert.ToSingle, so
            // they keep about seven significant digits.
            if (!(pointNumber == Chart1.Series[seriesNumber].Points.Count - 1))
            {

                if (pointNumber == 0)
                {
                    Chart1.Series[seriesNumber].Points[pointNumber]["Total"] = Chart1.Series[seriesNumber].Points[pointNumber].YValues[0].ToString();

                }
                else
                {
                    if (!(pointNumber == Chart1.Series[seriesNumber].Points.Count))
                    {
                        Chart1.Series[seriesNumber].Points[pointNumber]["Total"] = (Convert.ToSingle(Chart1.Series[seriesNumber].Points[pointNumber - 1]["Total"]) + Chart1.Series[seriesNumber].Points[pointNumber].YValues[0]).ToString();
                    }
                }
            }

            // Converts the rectangle to absolute units, then shifts it left by half its width so
            // the bar is centred on the X position.
            RectangleF rectangle = new RectangleF(x, y, width, Math.Abs(height));
            // convert rectangle from relative to absolute
            rectangle = graph.GetAbsoluteRectangle(rectangle);
            rectangle.X = rectangle.X - rectangle.Width / 2;

            // return created rectangle in absolute scale
            return rectangle;
        }

        /// <summary>
        /// True when every X value is zero, and also for a series with no points.
        /// </summary>
        private bool isIndexed(Series ser)
        {
            foreach (DataPoint xValue in ser.Points)
            {
                if (xValue.XValue != 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void AllocateArrayOfFloats(ChartGraphics graph, RectangleF rect, out float[] coord)
        {

            coord = new float[4];
            coord[0] = rect.X;
            coord[1] = rect.Y;
            coord[2] = rect.Y + rect.Height;
            coord[3] = rect.X + rect.Width;
        }

        // Remarks: method to get chart area in absolute coordinates
        public RectangleF GetChartArea(ChartArea area, ChartGraphics graph)
        {

            // Builds the plot rectangle from the axis limits. The Y maximum gives the top edge
            // because higher values sit higher. Paint uses the result as its clip region.
            float Right = (float)graph.GetPositionFromAxis(area.Name, AxisName.X, area.AxisX.Maximum);
            float Left = (float)graph.GetPositionFromAxis(area.Name, AxisName.X, area.AxisX.Minimum);
            float Top = (float)graph.GetPositionFromAxis(area.Name, AxisName.Y, area.AxisY.Maximum);
            float Bottom = (float)graph.GetPositionFromAxis(area.Name, AxisName.Y, area.AxisY.Minimum);

            return graph.GetAbsoluteRectangle(new RectangleF(Left, Top, Right - Left, Bottom - Top));

        }

    }


}
