/*
 * Draws a heat map as a custom chart type: each positive data point becomes a rectangle whose area
 * comes from its first Y value and whose fill comes from a color gradient. Paint runs for every
 * chart area. When an area holds several series, it first lays out one cell per series, sized by
 * that series' total. Then DrawSeries validates the series' custom attributes and reserves a strip
 * at the top for the title and color swatch. It lays out and colors the points, fills and borders
 * them, and draws labels that are truncated, shrunk or rotated to fit. Custom attributes on the
 * Series and DataPoint objects carry all settings, and some of them are written back during
 * painting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Resources;

using Dundas.Charting.WinControl;
using System.Text.RegularExpressions;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.Utilities;

namespace Dundas.Extensions
{
    /// <summary>
    /// Implements IChartType, so the chart control reads the capability properties below and calls
    /// Paint to render every series whose ChartType equals Name.
    /// </summary>
    public class HeatMap : IChartType
    {
        #region ICHart Extensions

        #region IChartType Properties

        /// <summary>
        /// Gets a System.Boolean value indicating whether
        /// point colors should be applied to all data points even
        /// if the Series.Color has not been set.
        /// </summary>
		public bool ApplyPaletteColorsToPoints
		{
			get
			{
				// Point colors come from the gradient lookup in DrawSeries, not from the palette.
				return false;
			}
		}

        /// <summary>
        /// Gets a System.Boolean value indicating whether
        /// ChartArea should be circular.
        /// </summary>
		public bool CircularChartArea
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Gets a System.Boolean value indicating whether
        /// data points should be shown in Legend.
        /// </summary>
		public bool DataPointsInLegend
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Gets a System.Boolean value indicating whether
        /// extra Y values should be connected to the Y axis.
        /// </summary>
		public bool ExtraYValuesConnectedToYAxis
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Gets a System.Boolean value indicating whether
        /// the type supports the 100 percent chart area (each series'
        /// data points Y value will be points as a percentage of the
        /// sum total of Y values for all series.
        /// </summary>
		public bool HundredPercent
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Gets a System.Boolean value indicating whether
        /// the HundredPercent option is available and supports
        /// negative data values.
        /// </summary>
		public bool HundredPercentSupportNegative
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Gets a System.Boolean value indicating whether
        /// the ChartType requires X and Y axes to display its points.
        /// </summary>
		public bool RequireAxes
		{
			get
			{
				// No axes are needed, because rectangles are placed in absolute pixel coordinates
				// inside the chart area.
				return false;
			}
		}

        /// <summary>
        /// Gets a System.Boolean value indicating whether
        /// the second value scale (Y2) should be enabled for
        /// the particular ChartType.
        /// </summary>
		public bool SecondYScale
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Gets a System.Int32 value indicating the number of Y values
        /// per point this type requires.
        /// </summary>
		public int YValuesPerPoint
		{
			get
			{
                // Two Y values are declared per point, but only YValues[0] is read by the drawing
                // code here.
                return 2;
			}
		}

        /// <summary>
        /// Gets a System.Boolean value indicating whether the
        /// type supports side-by-side series layout.
        /// </summary>
		public bool SideBySideSeries
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Always reports true.
		/// </summary>
		public bool Stacked
		{
			get
			{
				return true;
			}
		}
        public bool StackSign
        {
            get
            {
                return false;
            }
        }
        public bool SupportLogarithmicAxes
        {
            get
            {
                return false;
            }
        }
        public bool SupportStackedGroups
        {
            get
            {
                return false;
            }
        }
        public bool SwitchValueAxes
        {
            get
            {
                return false;
            }
        }
        public bool ZeroCrossing
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the Name of the type. This value
        /// is used to set the Series.Type property, and
        /// the serialization/deserialization process
        /// references the custom type by Name, e.g.
        ///
        /// ChartSeries series = new ChartSeries("TestSeries");
        /// series.Type = MyCustomType.Name;
        /// </summary>
		public string Name
		{
			get
			{
                // Paint and DrawSeries compare Series.ChartType with this string, so a series is
                // drawn only when its type is set to exactly this name.
                return "HeatMap";
			}
		}
        #endregion

        #region IChartType Methods

        /// <summary>
        /// Returns the Bitmap that represents the particular
        /// custom chart type.
        /// </summary>
		public Image GetImage(Dundas.Charting.WinControl.ChartTypes.ChartTypeRegistry registry)
		{
            // Embedded image bytes for the toolbar or designer icon; they are wrapped in a stream
            // and decoded by Image.FromStream.
            byte[] byteArray = new byte[] { 137,80,78,71,13,10,26,10,0,0,0,13,73,72,68,82,0,0,0,18,0,0,0,11,8,2,0,0,0,253,117,74,83,0,0,0,1,115,82,71,66,0,174,206,28,233,0,0,0,4,103,65,77,65,0,0,177,143,11,252,97,5,0,0,0,32,99,72,82,77,0,0,122,38,0,0,128,132,0,0,250,0,0,0,128,232,0,0,117,48,0,0,234,96,0,0,58,152,0,0,23,112,156,186,81,60,0,0,1,72,73,68,65,84,40,83,117,145,189,75,195,80,20,197,243,34,77,63,210,214,198,152,22,44,66,219,24,107,177,4,4,65,16,10,197,96,7,193,12,58,216,197,69,23,39,167,44,121,201,208,201,69,255,218,124,187,121,222,75,176,137,197,199,229,242,150,195,239,158,115,136,59,170,9,249,35,130,32,18,12,225,155,205,30,70,36,124,243,63,33,197,71,20,130,101,11,74,236,224,166,237,234,82,120,215,13,237,30,157,53,163,181,22,63,15,232,69,39,126,59,78,222,71,137,163,123,139,131,116,115,150,125,156,103,159,166,0,77,49,99,9,50,247,164,78,167,13,119,214,164,115,153,154,109,200,188,203,174,119,213,243,174,21,200,252,229,161,111,245,253,219,193,150,22,90,50,167,237,135,247,140,22,175,251,160,197,47,71,160,65,150,56,147,148,158,130,230,91,218,119,149,86,203,105,238,180,1,25,157,183,168,41,131,70,183,52,213,99,52,205,95,113,90,110,15,180,96,213,113,141,122,104,43,225,131,26,61,105,81,201,91,234,232,160,225,72,230,237,171,226,141,211,140,191,180,146,183,18,173,136,17,192,177,4,26,188,225,200,232,81,197,145,220,219,48,79,18,145,164,212,200,147,100,71,150,146,220,165,177,36,255,245,86,0,127,147,180,21,20,128,222,80,64,252,58,196,145,188,183,137,183,80,179,60,201,170,55,222,219,142,183,50,141,247,198,146,252,1,191,35,173,37,52,248,241,24,0,0,0,0,73,69,78,68,174,66,96,130};
            
            MemoryStream ms = new MemoryStream(byteArray);
            // The stream is left open, since GDI+ may need it for as long as the image lives.
            return Image.FromStream(ms);
		}

        /// <summary>
        /// Returns a Dundas.Charting.WinControl.LegendImageStyle
        /// enumeration value indicating the nature of image drawn
        /// for the particular series if displayed in the Legend.
        /// </summary>
        public LegendImageStyle GetLegendImageStyle(Series series)
        {
            return LegendImageStyle.Rectangle;
        }

        /// <summary>
        /// Returns a System.Double value based on custom chart type
        /// properties and series type. Because most charts
        /// have Y values, this method has been implemented so that
        /// retrieving the y value has the potential to be
        /// modified to adapt to any such behaviour.
        /// </summary>
        //
        // Get Y value
        //
		public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex) {
			// Returns the stored Y value unchanged, with no stacking or percentage adjustment.
			return point.YValues[yValueIndex];
		}

        /// <summary>
        /// Called from OnPaint within the Chart control,
        /// this handles all painting/drawing for the custom chart.
        /// </summary>
        //
        // Painting
        //
        public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw) {
            // Every chart area is repainted on each call, whichever series triggered it.
            Chart chartObj = CustomChartTypeHelper.GetChart(common);
           
            foreach (ChartArea chartArea in chartObj.ChartAreas) {
                HeatMapEngine lay = null;
                Series superSeries = null;
                // Only series assigned to this area by name are collected, in the same order as
                // the chart's series collection.
                List<Series> series = GetAffectedSeries(chartObj.Series, chartArea.Name);
                // With a single series no series-level layout is built, and lay stays null, so
                // DrawSeries uses the whole area.
                if (series.Count > 1) {
                    // The helper series holds one point per series, whose value is the sum of that
                    // series' first Y values. For example, series {3, 5} and {2} give points 8 and
                    // 2.
                    superSeries = new Series ();
                    foreach(Series curSeries in series) {
                        double value = 0;
                        foreach(DataPoint pt in curSeries.Points) {
                            value += pt.YValues[0];

                        }
                        superSeries.Points.Add(new DataPoint(0, value));
                    }
                    lay = new HeatMapEngine(superSeries, HeatMapEngine.LayoutType.Rectangular);
                    RectangleF inner = GetChartArea(chartArea, graph);
                    // The area's border width is removed from each side before the layout, so
                    // cells do not overlap the area border.
                    inner.Inflate(new SizeF( -1 * chartArea.BorderWidth, -1 * chartArea.BorderWidth));
                    lay.Layout(inner);
                }

                // count advances for every series in the area whose total (its point in the helper
                // series) is positive, including ones of other chart types. This keeps it aligned with the cells the helper
                // series produces in its RectangleLookup.
                int count = 0;
                foreach (Series curSeries in series) {
                    if (lay != null && superSeries.Points[series.IndexOf(curSeries)].YValues[0] <= 0) continue;
                    if (curSeries.ChartType == this.Name) {
                        DrawSeries(graph, common, chartArea, chartObj, lay, count, curSeries);
                    }
                    count++;
                }
            }
        }//Paint

        private void DrawSeries(ChartGraphics graph, CommonElements common, ChartArea area, Chart chartObj, HeatMapEngine seriesLevelLayout, int count, Series curSeries) {
            // Anti-aliasing is off while filling, so adjacent rectangles meet without blended
            // seams.
            graph.SmoothingMode = SmoothingMode.None;
            RectangleF inner;

            // Defaults must be filled in before the attributes below are read with
            // Convert.ToBoolean and Convert.ToInt32.
            ValidateAttributes(curSeries);
            // LayoutStyle defaults to Rectangular. Any other value must name a
            // HeatMapEngine.LayoutType member, or Enum.Parse throws.
            HeatMapEngine.
                LayoutType layoutType = (HeatMapEngine.LayoutType)Enum.Parse(typeof(HeatMapEngine.LayoutType), 
                curSeries["LayoutStyle"] == null ? 
                "Rectangular" : 
                curSeries["LayoutStyle"]);

            HeatMapEngine lay = new HeatMapEngine(curSeries, layoutType);
            if (seriesLevelLayout == null) {
                inner = GetChartArea(area, graph);
            } else {
                // In multi-series mode, the cell laid out for this series within the area is used
                // instead of the whole area.
                inner = (RectangleF)seriesLevelLayout.RectangleLookup[count];
            }

            if (seriesLevelLayout == null) {
                inner.Inflate(new SizeF(-1 * area.BorderWidth, -1 * area.BorderWidth));
            } else {
                // A series cell is inset by one pixel on each side, so neighbouring series have a
                // visible gap.
                inner.Inflate(new SizeF(-1,-1));
            }

            bool hideLargeLabels = Convert.ToBoolean(curSeries["HideLargeLabels"]);
             // This sets the shared field that Saturate reads, so it must be assigned before any
             // point is drawn.
             saturateColors = Convert.ToBoolean(curSeries["SaturateColors"]);
            bool showTitle = Convert.ToBoolean(curSeries["ShowTitle"]);
            bool showColorSwatch = Convert.ToBoolean(curSeries["ShowColorSwatch"]);
            // The title height is measured from the series name even when only the swatch is
            // shown, so it also sets the swatch strip height.
            SizeF title = graph.MeasureString(curSeries.Name, curSeries.Font);
            if (showTitle || showColorSwatch) {
                // The top strip is reserved before layout. DrawTitle and DrawColorSwatch then draw
                // at inner.Y minus the title height, just above the layout area.
                inner.Y += title.Height;
                inner.Height -= title.Height;
            }

            if (showTitle) DrawTitle(graph, curSeries, ref inner, ref title);
            if (showColorSwatch) DrawColorSwatch(graph, curSeries, ref inner, ref title, showTitle);

            // Layout must run before ColorSeries, and both before the loops, because the loops
            // read RectangleLookup and ColorLookup by index.
            lay.Layout(inner);
            ColorSeries(curSeries, lay);

            int pointCount = 0;
            int zerosCount = 0;

            // Draw data points
            foreach (DataPoint point in curSeries.Points) {
                // Points whose first Y value is zero or negative get no rectangle. zerosCount
                // counts them, so pointCount - zerosCount is the index among positive points. For
                // values 5, 0, 3 the lookups are read at 0 and 1.
                if (point.YValues[0] > 0) {
                    RectangleF rect = (RectangleF)lay.RectangleLookup[pointCount - zerosCount];

                    float[] coord;
                    AllocateArrayOfFloats(graph, rect, out coord);

                    GraphicsPath gPath = new GraphicsPath();

                    gPath.AddRectangle(rect);

                    CustomChartTypeHelper.
                        AddHotRegion(common.HotRegionsList,
                        graph,
                        gPath,
                        false,
                        coord,
                        point,
                        curSeries.Name,
                        pointCount - zerosCount);

                    // An empty point border color falls back to the series border color.
                    Color borderColor = point.BorderColor == Color.Empty ? curSeries.BorderColor : point.BorderColor;
                    // A point whose color equals the series color takes its gradient color from
                    // the layout. Any other point color is used as is.
                    Color fillColor = point.Color == curSeries.Color ? (Color)lay.ColorLookup[pointCount - zerosCount] : point.Color;
                    // A point border width of 1 is treated as unset and replaced by the series
                    // border width.
                    int borderWidth = point.BorderWidth == 1 ? curSeries.BorderWidth : point.BorderWidth;

                    SolidBrush fontBrush = new SolidBrush(point.FontColor);
                    SolidBrush fillBrush = new SolidBrush(fillColor);
                    // The horizontal gradient runs from the fill color to a slightly saturated
                    // version of it, and is used only when saturateColors is true.
                    LinearGradientBrush gradBrush = new LinearGradientBrush(rect, fillColor, Saturate(fillColor, 8), 0f);

                    Pen borderPen = new Pen(borderColor, (float)borderWidth);
                    string sBorderStyle = Enum.GetName(typeof(ChartDashStyle), point.BorderStyle == curSeries.BorderStyle ? curSeries.BorderStyle : point.BorderStyle);
                    if (sBorderStyle != "NotSet") {
                        // ChartDashStyle names are mapped to DashStyle by name. NotSet has no
                        // counterpart, so the pen stays solid.
                        borderPen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), sBorderStyle);
                    }
                    graph.SmoothingMode = SmoothingMode.None;
                    // The pixel rectangle is stored on the point as "X|Y|Width|Height", for
                    // example "10|20|50.5|30", so it stays available after painting.
                    point["Rectangle"] = rect.X + "|" + rect.Y + "|" + rect.Width + "|" + rect.Height;
                    if (saturateColors) {
                        graph.FillRectangle(gradBrush, rect);
                    } else {
                        graph.FillRectangle(fillBrush, rect);
                    }
                    // A border is drawn only when the resolved color is not Color.Empty.
                    if (borderPen.Color != Color.Empty) {
                        graph.DrawRectangle(borderPen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                    // Anti-aliasing is turned back on for the label text, then off again at the
                    // start of the next point.
                    graph.SmoothingMode = SmoothingMode.AntiAlias;
                    DrawLabels(graph, common, chartObj, curSeries, hideLargeLabels, point, pointCount - zerosCount, rect);     

                    fillBrush.Dispose();
                    fontBrush.Dispose();
                    borderPen.Dispose();
                    gradBrush.Dispose();
                    gPath.Dispose();
                } else {
                    zerosCount ++;
                }
                pointCount++;
            }
            pointCount = 0;
            zerosCount = 0;
            // Second pass after all fills. Points with their own non-empty border color that
            // differs from the series border are redrawn here, so rectangles filled later cannot
            // cover those borders.
            foreach(DataPoint point in curSeries.Points) {
                if (point.YValues[0] > 0) {
                    // This pass uses the point's own border width, without the fallback to the
                    // series width used above.
                    Pen borderPen = new Pen(point.BorderColor, (float)point.BorderWidth);
                    string sBorderStyle = Enum.GetName(typeof(ChartDashStyle), point.BorderStyle == curSeries.BorderStyle ? curSeries.BorderStyle : point.BorderStyle);
                    if (sBorderStyle != "NotSet") {
                        borderPen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), sBorderStyle);
                    }
                    RectangleF rect = (RectangleF)lay.RectangleLookup[pointCount - zerosCount];
                    if(curSeries.BorderColor != point.BorderColor && point.BorderColor != Color.Empty) {
                        graph.DrawRectangle(borderPen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                    borderPen.Dispose();
                } else {
                    zerosCount ++;
                }
                pointCount++;
            }
          
            // Leaves the graphics in anti-aliased mode for whatever the control draws next.
            graph.SmoothingMode = SmoothingMode.AntiAlias;
            graph.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
        }

        private static void ColorSeries(Series curSeries, HeatMapEngine lay) {
            // Without FixedScale the attribute is set to "False" and the colors span the data's
            // own range.
            if (curSeries["FixedScale"] == null) {
                curSeries["FixedScale"] = "False";
            } else {
                // When FixedScale is present, ScaleMin and ScaleMax default to the text
                // CustomChartTypeHelper.ReplaceKeywords returns for #MINY1 and #MAXY1, and are
                // then written back to the series.
                curSeries["ScaleMin"] = curSeries["ScaleMin"] != null ? curSeries["ScaleMin"] : CustomChartTypeHelper.ReplaceKeywords(curSeries, "#MINY1");
                curSeries["ScaleMax"] = curSeries["ScaleMax"] != null ? curSeries["ScaleMax"] : CustomChartTypeHelper.ReplaceKeywords(curSeries, "#MAXY1");
            }
            // The compare ignores case, so "true" and "True" both take the fixed branch.
            if (string.Equals(curSeries["FixedScale"], "True", StringComparison.OrdinalIgnoreCase)) {
                // OutOfRangeColor must read "A, R, G, B" with a comma and a space between numbers.
                // Without a match, matches[0] throws.
                Regex regexPat = new Regex(@"(\d*), (\d*), (\d*), (\d*)");
                MatchCollection matches = regexPat.Matches(curSeries["OutOfRangeColor"]);
                
                int A = Convert.ToInt32(matches[0].Groups[1].Value);
                int R = Convert.ToInt32(matches[0].Groups[2].Value);
                int G = Convert.ToInt32(matches[0].Groups[3].Value);
                int B = Convert.ToInt32(matches[0].Groups[4].Value);

                // The gradient runs from the series color to BackGradientEndColor, or red when
                // that is empty. The out-of-range color and the parsed bounds are passed along for
                // values outside the fixed scale.
                lay.GetColors(curSeries.Color, curSeries.BackGradientEndColor == Color.Empty ? Color.Red : curSeries.BackGradientEndColor, 
                    Color.FromArgb(A, R, G, B), Convert.ToDouble(curSeries["ScaleMin"]), Convert.ToDouble(curSeries["ScaleMax"]));
            } else {
                    lay.GetColors(curSeries.Color, curSeries.BackGradientEndColor == Color.Empty ? Color.Red : curSeries.BackGradientEndColor);
                }
        }
        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list) {
            // Adds no positions, so smart labels have nothing to avoid for this type.
            return;

        }
        private static void DrawTitle(ChartGraphics graph, Series curSeries, ref RectangleF chartareaRect, ref SizeF titleSize) {
            graph.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            // Margin is an integer attribute. margin / 2 uses integer division, so 4 gives 2 and 3
            // gives 1.
            int margin = Convert.ToInt32(curSeries["Margin"]);
            SolidBrush titleBrush = new SolidBrush(curSeries.FontColor);
            SolidBrush labelBrush = new SolidBrush(curSeries.LabelBackColor);
            Pen labelPen = new Pen(curSeries.LabelBorderColor, curSeries.LabelBorderWidth);
            string labelBorderStyle = Enum.GetName(typeof(ChartDashStyle), curSeries.LabelBorderStyle);
            if (labelBorderStyle != "NotSet") {
                labelPen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), labelBorderStyle);
            }
            // The title box sits in the reserved strip above chartareaRect, starting at its left
            // edge, and is half a margin wider than the measured name.
            graph.FillRectangle(labelBrush, chartareaRect.X, chartareaRect.Y - titleSize.Height, titleSize.Width + margin / 2, titleSize.Height);
            graph.DrawString(curSeries.Name, curSeries.Font, titleBrush, new RectangleF(chartareaRect.X, chartareaRect.Y - titleSize.Height, titleSize.Width + margin / 2, titleSize.Height), StringFormat.GenericDefault);
            graph.DrawRectangle(labelPen, chartareaRect.X, chartareaRect.Y - titleSize.Height, titleSize.Width + margin / 2, titleSize.Height);
            titleBrush.Dispose();
            labelPen.Dispose();
            labelBrush.Dispose();
        }

        private static void DrawColorSwatch(ChartGraphics graph, Series curSeries, ref RectangleF chartareaRect, ref SizeF titleSize, bool showTitle) {
            // The from and to texts resolve keywords against the series before they are measured,
            // so the sizes match the drawn text.
            string toText = curSeries["ToText"];
            string fromText = curSeries["FromText"];
            toText = CustomChartTypeHelper.ReplaceKeywords(curSeries, toText);
            fromText = CustomChartTypeHelper.ReplaceKeywords(curSeries, fromText);
            SizeF toSize = graph.MeasureString(toText, curSeries.Font);
            SizeF fromSize = graph.MeasureString(fromText, curSeries.Font);
            int margin = Convert.ToInt32(curSeries["Margin"]);
            RectangleF colorRect;
            if (showTitle) {
                // With a title, the bar starts after the title, the margin and the from text, and
                // fills what remains before the to text. For example, width 300, title 60, margin
                // 4, from 40 and to 30 give an offset of 104 and a width of 162.
                colorRect = new RectangleF(chartareaRect.X + titleSize.Width + margin + fromSize.Width, chartareaRect.Y - titleSize.Height, chartareaRect.Width - titleSize.Width - margin * 2 - fromSize.Width - toSize.Width, titleSize.Height);
            } else {
                // Without a title, the bar sits between the from text at the left edge and the to
                // text at the right edge, with one margin on each side.
                colorRect = new RectangleF(chartareaRect.X + fromSize.Width + margin, chartareaRect.Y - titleSize.Height, chartareaRect.Width - fromSize.Width - toSize.Width - margin * 2, titleSize.Height);
            }
            Pen labelPen = new Pen(curSeries.LabelBorderColor, curSeries.LabelBorderWidth);
            SolidBrush titleBrush = new SolidBrush(curSeries.FontColor);
            SolidBrush labelBrush = new SolidBrush(curSeries.LabelBackColor);
            Pen borderPen = new Pen(curSeries.LabelBorderColor, curSeries.LabelBorderWidth);
            string labelBorderStyle = Enum.GetName(typeof(ChartDashStyle), curSeries.LabelBorderStyle);
            if (labelBorderStyle != "NotSet") {
                labelPen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), labelBorderStyle);
            }
            // The bar runs from BackGradientEndColor (red when empty) on the left to the series
            // color on the right.
            LinearGradientBrush gradBrush = new LinearGradientBrush(colorRect, curSeries.BackGradientEndColor == Color.Empty ? Color.Red : curSeries.BackGradientEndColor, curSeries.Color, 0f);
            graph.FillRectangle(gradBrush, colorRect);
            graph.DrawRectangle(labelPen, colorRect.X, colorRect.Y, colorRect.Width, colorRect.Height);
            RectangleF fromRect;
            RectangleF toRect;
            if(showTitle) {
                // The from box starts right after the title text, and the to box is right-aligned
                // to the area's right edge.
                fromRect = new RectangleF(chartareaRect.X + titleSize.Width, chartareaRect.Y - titleSize.Height, fromSize.Width + margin, fromSize.Height);
                toRect = new RectangleF(chartareaRect.X + chartareaRect.Width - toSize.Width, chartareaRect.Y - titleSize.Height, toSize.Width + margin, toSize.Height);
            } else {
                fromRect = new RectangleF(chartareaRect.X, chartareaRect.Y - titleSize.Height, fromSize.Width + margin, fromSize.Height);
                toRect = new RectangleF(chartareaRect.X + chartareaRect.Width - toSize.Width, chartareaRect.Y - titleSize.Height, toSize.Width + margin, toSize.Height);
            }
            graph.SmoothingMode = SmoothingMode.None;
            // The from box is drawn half a margin in from fromRect.X, so it meets the title box,
            // which is half a margin wider than the title.
            graph.FillRectangle(labelBrush, new RectangleF(fromRect.X + margin / 2, fromRect.Y, fromRect.Width - margin / 2, fromRect.Height));
            // The to box is shifted left by a full margin, so its right edge ends short of the
            // area edge.
            graph.FillRectangle(labelBrush, new RectangleF(toRect.X - margin, toRect.Y, toRect.Width, toRect.Height));
            graph.DrawRectangle(labelPen, fromRect.X + margin / 2, fromRect.Y, fromRect.Width - margin / 2, fromRect.Height);
            graph.DrawRectangle(labelPen, toRect.X - margin, toRect.Y, toRect.Width, toRect.Height);
            if (showTitle) {
                // With a title, the from text moves half a margin right to line up with its box.
                fromRect.X += margin / 2;
            }
            graph.DrawString(fromText, curSeries.Font, titleBrush, fromRect, StringFormat.GenericDefault);
            graph.DrawString(toText, curSeries.Font, titleBrush, toRect, StringFormat.GenericDefault);

            labelPen.Dispose();
            gradBrush.Dispose();
            titleBrush.Dispose();
            labelBrush.Dispose();
            borderPen.Dispose();
        }

        private static void ValidateAttributes(Series curSeries) {
            // Each missing attribute gets a string default, so later Convert calls in DrawSeries,
            // ColorSeries and DrawLabels always have a value to parse. Convert.ToBoolean accepts
            // "true" and "True" alike.
            if (curSeries["HideLargeLabels"] == null) {
                curSeries["HideLargeLabels"] = "true";
            }
            if (curSeries["SaturateColors"] == null) {
                curSeries["SaturateColors"] = "true";
            }
            if (curSeries["ShowColorSwatch"] == null) {
                curSeries["ShowColorSwatch"] = "true";
            }
            if (curSeries["ShowTitle"] == null) {
                curSeries["ShowTitle"] = "true";
            }
            if (curSeries["FromText"] == null) {
                // These defaults contain keywords that DrawColorSwatch resolves through
                // ReplaceKeywords.
                curSeries["FromText"] = "From[#MINY1]:";
            }
            if (curSeries["ToText"] == null) {
                curSeries["ToText"] = "To[#MAXY1]:";
            }
            if (curSeries["Margin"] == null) {
                curSeries["Margin"] = "4";
            }
            if (curSeries["LabelsAutoFit"] == null) {
                curSeries["LabelsAutoFit"] = "True";
            }
            if (curSeries["MinFontSize"] == null) {
                curSeries["MinFontSize"] = "4";
            }
            if (curSeries["MaxCharacters"] == null) {
                curSeries["MaxCharacters"] = "10";
            }
            if (curSeries["TruncateLabels"] == null) {
                curSeries["TruncateLabels"] = "True";
            }
            if (curSeries["AllowRotation"] == null) {
                curSeries["AllowRotation"] = "True";
            }
            if (curSeries["OutOfRangeColor"] == null) {
                // Parsed by ColorSeries in alpha, red, green, blue order.
                curSeries["OutOfRangeColor"] = "255, 0, 0, 0";
            }
        }
        #region Private Members

        //
        // Labels
        //
        private void DrawLabels(ChartGraphics graph, CommonElements common, Chart chartObj, Series curSeries, bool hideLabels, DataPoint point, int index, RectangleF rect) {
            float minFontSize = Convert.ToSingle(curSeries["MinFontSize"]);
            bool truncateLabels = Convert.ToBoolean(curSeries["TruncateLabels"]);
            int maxCharacters = Convert.ToInt32(curSeries["MaxCharacters"]);
            string truncate = "";

            // Labels are forced to the center style, because each label is placed at its
            // rectangle's center.
            curSeries["LabelStyle"] = "Center";

            if (curSeries.ShowLabelAsValue) {
                // This assignment happens before tempSeriesLabel is captured, so the "#VALY" label
                // stays on the series after the method returns.
                curSeries.Label = curSeries.Label.Equals("") ? "#VALY" : curSeries.Label;
            }

            // The text comes from the series label, or from #AXISLABEL when that is empty, with
            // keywords resolved for this point.
            truncate = CustomChartTypeHelper.ReplaceKeywords(point, curSeries.Label.Equals("") ? "#AXISLABEL" : curSeries.Label, true);
            
            Color oldLabelBackColor = curSeries.LabelBackColor;
            Color oldLabelBorderColor = curSeries.LabelBorderColor;
            Font oldFont = point.Font;
            string tempSeriesLabel = curSeries.Label;
            string tempLabel = point.Label;
            int tempFontAngle = point.FontAngle;

            if (truncateLabels) {
                string[] truncateLines = truncate.Split('\n');
                for (int i = 0; i < truncateLines.Length; i++) {
                    // Lines longer than MaxCharacters are cut and marked. With 10, "Northwestern"
                    // becomes "Northweste...".
                    if (truncateLines[i].Length > maxCharacters) {
                        truncateLines[i] = truncateLines[i].Substring(0, maxCharacters) + "...";
                    }
                }
                truncate = "";
                foreach (string line in truncateLines) {
                    // Lines are rejoined with a newline after each one; the last newline is then
                    // removed.
                    truncate += line + '\n';
                }
                truncate = truncate.Substring(0, truncate.Length - 1);
            }

            // The point label, the series label colors, the font and the angle are changed only
            // for this draw. They are restored at the end of the method, so the series and point
            // keep their settings.
            point.Label = truncate;

            SizeF sizeF = graph.MeasureString(truncate, point.Font);
            // Clearing the back and border colors makes the helper draw bare text over the
            // rectangle.
            curSeries.LabelBackColor = Color.Empty;
            curSeries.LabelBorderColor = Color.Empty;
            PointF pos = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);


            // With HideLargeLabels off, the label is always drawn. With it on, the label is drawn
            // directly only when it fits strictly inside the rectangle.
            if (!(hideLabels) || (sizeF.Height < rect.Height && sizeF.Width < rect.Width)) {
                CustomChartTypeHelper.DrawLabels(chartObj, chartObj.ChartAreas[curSeries.ChartArea], graph, common, graph.GetRelativePoint(pos), 0, point, curSeries, index, 0, 0);
            } else {
                // Auto-fit lowers the font by 0.2 points per step, down to MinFontSize. From 8
                // points with a minimum of 4, that is at most 20 steps.
                if (Convert.ToBoolean(curSeries["LabelsAutoFit"])) {
                    float ptSize = point.Font.Size;
                    while (!(sizeF.Height < rect.Height) || !(sizeF.Width < rect.Width)) {

                        if (ptSize <= minFontSize) break;
                        ptSize -= 0.2f;
                        using (Font stepFont = new Font(point.Font.FontFamily, ptSize)) {
                            sizeF = graph.MeasureString(truncate, stepFont);
                        }
                        if (sizeF.Height < rect.Height && sizeF.Width < rect.Width) {

                            point.Font = new Font(point.Font.FontFamily, ptSize);
                            CustomChartTypeHelper.DrawLabels(chartObj, chartObj.ChartAreas[curSeries.ChartArea], graph, common, graph.GetRelativePoint(pos), 0, point, curSeries, index, 0, 0);
                            break;
                        } else if (sizeF.Height < rect.Width && sizeF.Width < rect.Height) {
                            if (Convert.ToBoolean(curSeries["AllowRotation"])) {
                                point.FontAngle = 90;
                                point.Font = new Font(point.Font.FontFamily, ptSize);
                                CustomChartTypeHelper.DrawLabels(chartObj, chartObj.ChartAreas[curSeries.ChartArea], graph, common, graph.GetRelativePoint(pos), 0, point, curSeries, index, 0, 0);
                                break;
                            }
                        }
                    }
                }
            }

            curSeries.Label = tempSeriesLabel;
            curSeries.LabelBackColor = oldLabelBackColor;
            curSeries.LabelBorderColor = oldLabelBorderColor;
            point.Font = oldFont;
            point.Label = tempLabel;
            point.FontAngle = tempFontAngle;
        }

        private RectangleF Round(RectangleF rect) {
            // Edges are rounded, and width and height are rebuilt from the rounded edges, so
            // touching rectangles keep sharing an edge. For example, X 10.4 with width 20.3 gives
            // left 10, right 31 and width 21.
            float left = (float)(Math.Round(rect.Left));
            float right = (float)Math.Round(rect.Right);
            float top = (float)(Math.Round(rect.Top));
            float bottom = (float)(Math.Round(rect.Bottom));

            return new RectangleF(left, top, right - left, bottom - top);
        }

        private void AllocateArrayOfFloats(ChartGraphics graph, RectangleF rect, out float[] coord) {
            PointF point = PointF.Empty;
            coord = new float[4];
            // The order is left, top, bottom, right, which is how AddHotRegion receives the
            // coordinates for the point's hot region.
            coord[0] = rect.X;
            coord[1] = rect.Y;
            coord[2] = rect.Y + rect.Height;
            coord[3] = rect.X + rect.Width;
        }
        #endregion
        #endregion
        #endregion
        /// <summary>
        /// Shared between DrawSeries, which sets it per series, and Saturate, which reads it. It
        /// carries over from the last series drawn.
        /// </summary>
        internal bool saturateColors = true;
        private List<Series> GetAffectedSeries(SeriesCollection series, string ChartArea) {
            List<Series> ret = new List<Series>();
            // Series keep their collection order. Paint depends on this, because the helper
            // series' points and count follow the same order.
            foreach (Series s in series) {
                if (s.ChartArea == ChartArea) {
                    ret.Add(s);
                }
            }
            return ret;
        }
        public RectangleF GetChartArea(ChartArea area, ChartGraphics graph) {
            // Converts the area's position rectangle from the chart's relative coordinates to
            // absolute coordinates.
            return graph.GetAbsoluteRectangle(area.Position.ToRectangleF());
        }

        private Color Saturate(Color StartColor, int factor)
        {
            if(!saturateColors) return StartColor;

            // Very bright and very dark colors are returned unchanged.
            if (StartColor.GetBrightness() > 0.85)
                return StartColor;
            else if (StartColor.GetBrightness() < 0.15)
                return StartColor;
            else
            {
                // Each channel moves away from the channel average by (average + channel) × factor
                // / 100. A channel equal to the average moves down.
                int grey = (StartColor.R + StartColor.G + StartColor.B) / 3;
                int r, g, b;
                Color newCol = StartColor;
                if (newCol.R > grey)
                {
                    // Example with factor 8 and color (200, 100, 50): the average is 116, and the
                    // result is (225, 82, 36) after truncation.
                    r = (int)(newCol.R + (grey + newCol.R) * (factor / 100F));
                }
                else
                {
                    r = (int)(newCol.R - (grey + newCol.R) * (factor / 100F));
                }

                if (newCol.G > grey)
                {
                    g = (int)(newCol.G + (grey + newCol.G) * (factor / 100F));
                }
                else
                {
                    g = (int)(newCol.G - (grey + newCol.G) * (factor / 100F));
                }

                if (newCol.B > grey)
                {
                    b = (int)(newCol.B + (grey + newCol.B) * (factor / 100F));
                }
                else
                {
                    b = (int)(newCol.B - (grey + newCol.B) * (factor / 100F));
                }
                // Results are clamped to 0–255 before the color is built.
                if (r < 0) r = 0;
                if (g < 0) g = 0;
                if (b < 0) b = 0;
                if (r > 255) r = 255;
                if (g > 255) g = 255;
                if (b > 255) b = 255;
                // The color is rebuilt from RGB alone, so the result is always fully opaque
                // whatever the input alpha.
                newCol = Color.FromArgb(r, g, b);

                return newCol;
            }
        }
    }

}
