/*
 * Draws each enabled series of one chart area as a small trend line in its own horizontal row,
 * with optional text columns to the left and right of the line. SparklineChartType is registered
 * in the chart's type registry and adds a picker command; firing that command switches every
 * series to this type. The chart then calls Paint, which works in four steps: it measures the
 * label columns, splits the area into rows, scales each series into its plot box, and draws the
 * lines, markers, labels and hover regions. Per-series label settings live in the series' string
 * attributes, keyed by SparklineCustomAttributes member names. The SetSparklineCustomAttribute
 * overloads write them as strings, and the typed GetSparklineCustomAttribute overloads parse them
 * back or fall back to a default. SparklineMarker carries marker positions from the scaling loop
 * to the marker pass that runs after the line is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.Utilities.SparklineChartType
{
    /// <summary>
    /// Holds one marker to be drawn after its series line, so that the marker ends up on top of the
    /// line.
    /// </summary>
    class SparklineMarker
    {
        /// <summary>
        /// Absolute pixel position computed by Paint's scaling loop; it is also the centre of the
        /// marker's hover region.
        /// </summary>
        public PointF PointAbs = PointF.Empty;
        public Series Series = null;
        public DataPoint DataPoint = null;

        public SparklineMarker(PointF pointAbs, Series series, DataPoint point)
        {
            this.PointAbs = pointAbs;
            this.Series = series;
            this.DataPoint = point;
        }
    }

    /// <summary>
    /// Enumeration for Sparkline custom attributes
    /// </summary>
    public enum SparklineCustomAttributes
    {
        /// <summary>
        /// Text for the Left label
        /// </summary>
        Sparkline_LeftLabelText,
        /// <summary>
        /// Alignment of the Left label
        /// </summary>
        Sparkline_LeftLabelAlignment,
        /// <summary>
        /// Font of the Left label
        /// </summary>
        Sparkline_LeftLabelFont,
        /// <summary>
        /// Font color of the Left label
        /// </summary>
        Sparkline_LeftLabelFontColor,
        /// <summary>
        /// Tooltip of the Left label
        /// </summary>
        Sparkline_LeftLabelTooltip,
        /// <summary>
        /// Href of the Left label
        /// </summary>
        Sparkline_LeftLabelHref,
        /// <summary>
        /// Map area attributes of the Left label
        /// </summary>
        Sparkline_LeftLabelMapAreaAttributes,
        /// <summary>
        /// Text for the Right label
        /// </summary>
        Sparkline_RightLabelText,
        /// <summary>
        /// Alignment of the Right label
        /// </summary>
        Sparkline_RightLabelAlignment,
        /// <summary>
        /// Font of the Right label
        /// </summary>
        Sparkline_RightLabelFont,
        /// <summary>
        /// Font color of the Right label
        /// </summary>
        Sparkline_RightLabelFontColor,
        /// <summary>
        /// Tooltip of the Right label
        /// </summary>
        Sparkline_RightLabelTooltip,
        /// <summary>
        /// Href of the Right label
        /// </summary>
        Sparkline_RightLabelHref,
        /// <summary>
        /// Map area attributes of the Right label
        /// </summary>
        Sparkline_RightLabelMapAreaAttributes
    };

    /// <summary>
    /// Sparkline Chart Type Interface
    /// </summary>
    public interface ICustomChartType : IChartType
    {
        /// <summary>
        /// Register a custom chart type
        /// </summary>
        /// <param name="chart">Chart control</param>
        void RegisterCustomChartType(Chart chart);
    }


    /// <summary>
    /// Sparkline chart type implementation class.
    /// </summary>
    public class SparklineChartType : ICustomChartType
    {
        /// <summary>
        /// Command ID used both by registration and by the CommandFiring handler; registration
        /// looks it up first so the command is added only once per chart.
        /// </summary>
        private static readonly int commandSelectSparklineID = 300;
        //special name for the custom chart type
        /// <summary>
        /// A custom name that is used for fetching the Sparkline chart type.
        /// </summary>
        public static readonly string CustomChartTypeName = "Sparkline";


        /// <summary>
        /// Runs for every command the chart fires and acts only on the sparkline command ID. It
        /// switches every series of the chart, in all chart areas, to this chart type by name.
        /// </summary>
        private static void selectChartSparkline_CommandFiring(object sender, CommandFiringArgs e)
        {
            if (e.Command.CommandID == commandSelectSparklineID)
            {
                Chart chartControl = (Chart)sender;
                foreach (Series series in chartControl.Series)
                    series.ChartType = CustomChartTypeName;
            }
        }

        #region ICustomChartType Members

        /// <summary>
        /// Register a custom chart type
        /// </summary>
        /// <param name="chartControl">Chart control</param>
        public void RegisterCustomChartType(Chart chartControl)
        {
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl parameter is null");
            }

            // Registers this type under Name, so series whose ChartType equals that name are
            // painted by this class.
            ChartTypeRegistry registry = (ChartTypeRegistry)chartControl.GetService(typeof(ChartTypeRegistry));
            {
                registry.Register(this.Name, typeof(SparklineChartType));

                // The lookup keeps a second registration on the same chart from adding a duplicate
                // picker entry; Image is set to the same name that GetImage uses as its resource
                // key.
                if (chartControl.UI.Commands.FindCommand(commandSelectSparklineID) == null)
                {
                    Command commandSelectSparkline = new Command();
                    commandSelectSparkline.CommandID = commandSelectSparklineID;
                    commandSelectSparkline.CommandType = ChartCommandType.Custom;
                    commandSelectSparkline.Image = CustomChartTypeName;
                    commandSelectSparkline.Text = "SelectChart" + this.Name;
                    commandSelectSparkline.Description = "Select Sparkline Chart type";
                    chartControl.UI.Commands.Add(commandSelectSparkline);
                    // Nests the command under the chart-type selection group when that group
                    // exists; otherwise the command sits only in the top-level command list.
                    Command commandSelectChart = chartControl.UI.Commands.FindCommand(ChartCommandType.SelectChartGroup);
                    if (commandSelectChart != null)
                    {
                        commandSelectChart.SubCommands.Add(commandSelectSparkline);
                    }
                }

                // The handler is static, so it reaches the chart through sender rather than
                // through this instance.
                chartControl.CommandFiring += new Chart.CommandFiringEventHandler(selectChartSparkline_CommandFiring);
            }
            
        }
        #endregion

        #region Overwritable methods and properties


        /// <summary>
        /// Returns true if chart type is stacked. Default value is false.
        /// </summary>
        /// <remarks>
        /// Most of the chart types do not support stacking. Usually the ones that support it are based on
        /// class that inherits from ColumnChartType. This property is overriden by those chart types that support
        /// stacking.
        /// </remarks>
        public virtual bool Stacked 
        { 
            get 
            {
                // Reports no stacking; Paint scales and draws each series alone in its own row.
                return false;
            } 
        } // Stacked

        /// <summary>
        /// Returns true if chart type supports 'groups stacking'. Default value is false.
        /// </summary>
        /// <remarks>
        /// Chart type based on class that inherits from ColumnChartType and supports stacking
        /// overrides this property to support 'groups stacking'.
        /// </remarks>
        public virtual bool SupportStackedGroups
        {
            get 
            {

                return false;
            }
        }

        /// <summary>
        /// Returns StackSign property. Default value is false.
        /// The StackSign property makes the chart type stack positive and negative values separately.
        /// </summary>
        public bool StackSign { get { return false; } }

        /// <summary>
        /// Returns true if chart type supports second Y scale. Default value is false.
        /// </summary>
        public virtual bool SecondYScale
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Returns CircularChartArea property. Default value is false.
        /// Return true if chart area is polar or radar.
        /// </summary>
        public bool CircularChartArea
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true if chart type supports any logarithmic axes. Default value is false.
        /// </summary>
        public virtual bool SupportLogarithmicAxes
        {
            get
            {
                // Paint scales Y linearly between the series minimum and maximum, so logarithmic
                // axes are reported as unsupported.
                return false;
            }
        }

        // true for chart types like bars etc.
        /// <summary>
        /// Returns true if chart type switches values X with axis Y by default. Default value is false.
        /// </summary>
        public virtual bool SwitchValueAxes
        {
            get
            {
                // Chart type switches values X with axis Y by default
                return false;
            }
        }

        /// <summary>
        /// Returns true if chart type supports side-by-side drawing of multiple series. Default value is false.
        /// </summary>
        public virtual bool SideBySideSeries
        {
            get
            {
                // Chart type supports side-by-side drawing of multiple series
                return false;
            }
        }

        /// <summary>
        /// Returns true if each data point is represented as a separate row in the legend. Default value is false.
        /// </summary>
        public virtual bool DataPointsInLegend
        {
            get
            {
                // Each data point is represented as a separate row in the legend
                return false;
            }
        }


        /// <summary>
        /// Returns AutoSetZeroCrossing property. Default value is false.
        /// Returns true if the Y axis should crosses at 0 by default
        /// </summary>
        public virtual bool ZeroCrossing
        {
            get
            {

                // Returns true if the Y axis should crosses at 0 by default
                return false;
            }
        }

        /// <summary>
        /// Returns ApplyPaletteColorsToPoints property. Default value is false.
        /// Returns true if palette colors should be applied to the points, not the series.
        /// </summary>
        public virtual bool ApplyPaletteColorsToPoints
        {
            // Colour comes from the series: Paint draws each line, and sizes its hover width, with
            // series.Color.
            get
            {
                // Returns true if palette colors should be applied to the points, not the series
                return false;
            }
        } // ApplyPaletteColorsToPoints

        /// <summary>
        /// Returns ExtraYValuesConnectedToYAxis property. Default value is false.
        /// Returns true if ExtraYValues are attached to the Y axis.
        /// </summary>
        public virtual bool ExtraYValuesConnectedToYAxis
        {
            get
            {
                // Return true if ExtraYValues are attached to the Y axis
                return false;
            }
        }

        /// <summary>
        /// Returns HundredPercent property. Default value is false.
        /// Returns true if chart type supports HundredPercent format
        /// </summary>
        public virtual bool HundredPercent
        {
            get
            {
                // Indicate that the chart supports HundredPercent format
                return false;
            }
        }

        /// <summary>
        /// Returns HundredPercentSupportNegative property. Default value is false.
        /// Returns true if chart type supports negative point values
        /// </summary>
        public virtual bool HundredPercentSupportNegative
        {
            get
            {
                // Indicate that the chart supports negative points values.
                return false;
            }
        }

        /// <summary>
        /// Returns RequireAxes property. Default value is false.
        /// Returns true if series should be attached to axes
        /// </summary>
        public bool RequireAxes { get { return false; } }

        /// <summary>
        /// Returns the LegendImageStyle property. Default value is Line.
        /// </summary>
        /// <param name="series">Chart series.</param>
        /// <returns>Legend image style.</returns>
        public virtual LegendImageStyle GetLegendImageStyle(Series series)
        {
            // The legend shows a line sample, which matches how each series is drawn.
            return LegendImageStyle.Line;
        }


        /// <summary>
        /// Returns transformed YValue.
        /// </summary>
        /// <param name="common">Common elements object.</param>
        /// <param name="area">Chart area object.</param>
        /// <param name="series">Chart series to retrieve the YValue from.</param>
        /// <param name="point">Data point.</param>
        /// <param name="pointIndex">Data point index.</param>
        /// <param name="yValueIndex">Y value index.</param>
        /// <returns>Resulting YValue.</returns>
        /// <remarks>
        /// This method should be overriden by those chart types that use smoothing or transformed YValues.
        /// </remarks>
        public virtual double GetYValue(
            CommonElements common,
            ChartArea area,
            Series series,
            DataPoint point,
            int pointIndex,
            int yValueIndex)
        {
            // Returns the raw value with no smoothing; Paint itself reads YValues[0] directly.
            return point.YValues[yValueIndex];
        }

        /// <summary>
        /// This method allows custom chart types to add smart label marker positions. By default no 
        /// positions are added.
        /// </summary>
        /// <param name="common">Chart common elements object.</param>
        /// <param name="area">Chart area being painted.</param>
        /// <param name="series">Series being painted.</param>
        /// <param name="list">List of ArrayList.SmartLabelPosition objects. Add new element to this list.</param>
        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list)
        {
        }

        /// <summary>
        /// Gets the number of values that each point in the series contains.
        /// </summary>
        public virtual int YValuesPerPoint 
        { 
            get 
            {
                // One Y value per point; Paint scales and draws only YValues[0].
                return 1;
            } 
        }

        #endregion

        #region IChartType Members
        /// <summary>
        /// Returns the name of the Sparkline chart type.
        /// </summary>
        public string Name
        {
            // The same string serves as the registry key, the command text suffix and the resource
            // key, so changing CustomChartTypeName changes all three.
            get { return SparklineChartType.CustomChartTypeName; }
        }

        /// <summary>
        /// Returns an icon (image object) for the Chart Type Selector
        /// </summary>
        /// <param name="registry">Chart type registry</param>
        /// <returns>Image object</returns>
        public Image GetImage(ChartTypeRegistry registry)
        {
            // Opens the resource set named after this type's full name in this assembly and
            // returns the object stored under the type name. If the set has no such entry,
            // GetObject returns null.
            ResourceManager rm = new ResourceManager(typeof(SparklineChartType).FullName, Assembly.GetExecutingAssembly());
            Image img = (Image)rm.GetObject(this.Name);
            return img;
        }

        /// <summary>
        /// Alocate array of floats based on GraphicPath
        /// </summary>
        /// <param name="graph">Chart graphics object</param>
        /// <param name="path">Graphic path object</param>
        /// <param name="coord">Output array of floats</param>
        private void AllocateArrayOfFloats(ChartGraphics graph, GraphicsPath path, out float[] coord)
        {
            // Flattens the path into x,y pairs in relative chart coordinates, the form the
            // hot-region list takes; a path of 3 points gives 6 floats ordered x0,y0,x1,y1,x2,y2.
            PointF point = PointF.Empty;
            // float array allocation
            coord = new float[path.PointCount * 2];

            // Get points array of the path object
            PointF[] pathPoints = path.PathPoints;

            // Take X and Y values from the points array
            // and store them in float array
            for (int i = 0; i < path.PointCount; ++i)
            {
                // GetRelativePoint converts each pixel position to the chart's relative coordinate
                // space before it is stored.
                point = graph.GetRelativePoint(pathPoints[i]);
                // Even slots hold X and odd slots hold Y.
                coord[i * 2] = point.X;
                coord[i * 2 + 1] = point.Y;
            }
        }

        /// <summary>
        /// Indicate whether we should use the position value or the XValue of the data points
        /// </summary>
        /// <param name="series">Series</param>
        /// <returns>True if position value should be used</returns>
        private static bool UsePositionRatherValueForX(Series series)
        {
            // Automatically use the position of points rather than the value for the X axis
            // If the X value type is String or is indexed
            if (series.XValueType == ChartValueTypes.String || series.XValueIndexed)
                return true;

            // Automatically use the position of points rather than the value for the X axis
            // If the X value are all zeros, as it is the case for Pie charts for example
            foreach (DataPoint point in series.Points)
                if (point.XValue != 0)
                    return false;

            // Reached when every X value is zero or the series has no points; points are then
            // spaced by their index.
            return true;
        }

        /// <summary>
        /// Paints the Sparkline chart type.
        /// </summary>
        /// <param name="graph">Chart graphics objects</param>
        /// <param name="common">Common elements object</param>
        /// <param name="area">Chart area object</param>
        /// <param name="seriesToDraw">Series to draw object</param>
        public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
        {
            // Paint needs the Chart control itself so it can walk all series and annotations, not
            // just the one series it is handed.
            Chart chart = CustomChartTypeHelper.GetChart(common);
            if (chart == null)
                throw new ArgumentNullException("Chart control reference is null");

            List<Series> seriesList = new List<Series>();

            // Find all series using this chart type
            foreach (Series series in chart.Series)
            {
                // Collects every enabled series in this area whose ChartType matches Name,
                // ignoring case. Their order in chart.Series sets the row order from top to
                // bottom.
                if (series.ChartArea == area.Name && series.Enabled)
                {
                    if (string.Compare(series.ChartType, this.Name, true, CultureInfo.CurrentCulture) == 0)
                    {
                        seriesList.Add(series);
                    }
                }
            }

            // No series in this chart area
            if (seriesList.Count == 0)
                return;

            //***
            //*** Calculate the total height of all text labels
            //***
            SizeF leftLabelsSize = SizeF.Empty;
            SizeF rightLabelsSize = SizeF.Empty;
            // The first pass finds the widest and tallest left label and right label across all
            // series. Every row then uses the same column sizes, so the plots line up vertically.
            for (int serIndex = 0; serIndex < seriesList.Count; serIndex++)
            {
                Series series = seriesList[serIndex];

                // Left label
                string lableText = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelText, series.Name);
                // The left text defaults to the series name, so a left label shows unless the
                // attribute is set to an empty string.
                if (lableText != string.Empty)
                {
                    lableText = CustomChartTypeHelper.ReplaceKeywords(series, lableText);
                }
                // Checked again after keyword replacement, so text that ends up empty takes no
                // room in the column.
                if (lableText != string.Empty)
                {
                    // Measured with the label's own font, falling back to the series font when the
                    // attribute is unset or does not parse.
                    Font labelFont = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelFont, series.Font);
                    SizeF labelSize = graph.MeasureString(lableText, labelFont);
                    // The column width and column height are tracked separately, so the largest
                    // width and the largest height may come from different series.
                    leftLabelsSize.Width = Math.Max(leftLabelsSize.Width, labelSize.Width);
                    leftLabelsSize.Height = Math.Max(leftLabelsSize.Height, labelSize.Height);
                }

                // Right label
                lableText = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_RightLabelText, "");
                // The right text defaults to empty, so the right column keeps zero width unless at
                // least one series sets its right text.
                if (lableText != string.Empty)
                {
                    lableText = CustomChartTypeHelper.ReplaceKeywords(series, lableText);
                }
                if (lableText != string.Empty)
                {
                    Font labelFont = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_RightLabelFont, series.Font);
                    SizeF labelSize = graph.MeasureString(lableText, labelFont);
                    rightLabelsSize.Width = Math.Max(rightLabelsSize.Width, labelSize.Width);
                    rightLabelsSize.Height = Math.Max(rightLabelsSize.Height, labelSize.Height);
                }

            }

            // From here on everything is in absolute pixels; the area position is held in relative
            // units and converted once.
            RectangleF areaPositionAbs = graph.GetAbsoluteRectangle(area.Position.ToRectangleF());

            // 5-pixel spacing used outside each label column and on both sides of the plot box.
            float margin = 5f;
            float leftLabelMargin = margin;
            float rightLabelMargin = margin;
            float gapMargin = margin;

            // Text aligments
            StringFormat alignmentFormat = new StringFormat();
            alignmentFormat.Alignment = StringAlignment.Center;

            // Dummy brush object used for the draw string method
            SolidBrush textBrush = new SolidBrush(Color.Empty);

            // Rows share the area height evenly. For a 300-pixel area with 3 series, each row is
            // 100 pixels tall and row i starts 100*i pixels below the area top.
            double seriesHeight = areaPositionAbs.Height / seriesList.Count;

            // The labels added on an earlier paint are taken out, so each row holds one set.
            for (int j = area.AxisY.CustomLabels.Count - 1; j >= 0; j--)
                if (area.AxisY.CustomLabels[j].Name == Name)
                    area.AxisY.CustomLabels.RemoveAt(j);

            //***
            //*** Draw all Sparkline series
            //***
            for (int serIndex = 0; serIndex < seriesList.Count; serIndex++)
            {
                Series series = seriesList[serIndex];

                // Split chart area into separate rows for every series
                RectangleF seriesPositionAbs = new RectangleF(
                    areaPositionAbs.X,
                    (float)(areaPositionAbs.Y + seriesHeight * serIndex),
                    areaPositionAbs.Width,
                    (float)seriesHeight);

            
                //***
                //*** Left label
                //***
                string lableText = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelText, series.Name);
                if (lableText != string.Empty)
                {
                    lableText = CustomChartTypeHelper.ReplaceKeywords(series, lableText);
                }
                if (lableText != string.Empty)
                {
                    // The left label box starts inside the left margin, takes the shared column
                    // size, and is centred vertically in the row. In a 100-pixel row with a
                    // 14-pixel column height, it starts 43 pixels down.
                    RectangleF labelPosition = new RectangleF(
                        seriesPositionAbs.X + leftLabelMargin,
                        seriesPositionAbs.Y + seriesPositionAbs.Height/2 - leftLabelsSize.Height/2,
                        leftLabelsSize.Width,
                        leftLabelsSize.Height);

                    Color labelColor = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelFontColor, series.FontColor);
                    Font labelFont = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelFont, series.Font);
                    // Alignment defaults to Far, which pushes left text toward the plot. The
                    // single StringFormat is shared, so each label sets its alignment before
                    // drawing.
                    alignmentFormat.Alignment = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelAlignment, StringAlignment.Far);
                    // The brush created with Color.Empty is only a holder; each label sets its
                    // colour just before drawing.
                    textBrush.Color = labelColor;
                    graph.DrawString(lableText, labelFont, textBrush, labelPosition, alignmentFormat);

                    // The CustomLabel carries the tooltip and is the object handed to the hot
                    // region, tagged as an axis label of this series. It is also added to the Y
                    // axis custom label collection.
                    CustomLabel labelObject = new CustomLabel();
                    labelObject.Name = Name;
                    labelObject.ToolTip = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_LeftLabelTooltip, "");
                    if (labelObject.ToolTip != string.Empty)
                    {
                        labelObject.ToolTip = CustomChartTypeHelper.ReplaceKeywords(series, labelObject.ToolTip);
                    }
                    area.AxisY.CustomLabels.Add(labelObject);

                    CustomChartTypeHelper.AddHotRegion(
                        common.HotRegionsList,
                        graph,
                        graph.GetRelativeRectangle(labelPosition),
                        labelObject.ToolTip,
                        "",
                        "",
                        labelObject,
                        ChartElementType.AxisLabels,
                        series.Name
                        );
                }

                //***
                //*** Right label
                //***
                if (rightLabelsSize.Width > 0f)
                {
                    // This block runs only when the first pass found non-empty right text in at
                    // least one series.
                    lableText = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_RightLabelText, "");
                    if (lableText != string.Empty)
                    {
                        lableText = CustomChartTypeHelper.ReplaceKeywords(series, lableText);
                    }
                    if (lableText != string.Empty)
                    {
                        // The right label box is anchored to the row's right edge minus the margin
                        // and the shared column width. For a 400-pixel row and a 40-pixel column,
                        // it starts 355 pixels from the row's left edge.
                        RectangleF labelPosition = new RectangleF(
                            seriesPositionAbs.X + seriesPositionAbs.Width - rightLabelMargin - rightLabelsSize.Width,
                            seriesPositionAbs.Y + seriesPositionAbs.Height / 2 - rightLabelsSize.Height / 2,
                            rightLabelsSize.Width,
                            rightLabelsSize.Height);

                        Color labelColor = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_RightLabelFontColor, series.FontColor);
                        Font labelFont = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_RightLabelFont, series.Font);
                        // Right text defaults to Near alignment, which keeps it next to the plot.
                        alignmentFormat.Alignment = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_RightLabelAlignment, StringAlignment.Near);
                        textBrush.Color = labelColor;
                        graph.DrawString(lableText, labelFont, textBrush, labelPosition, alignmentFormat);

                        CustomLabel labelObject = new CustomLabel();
                        labelObject.Name = Name;
                        labelObject.ToolTip = GetSparklineCustomAttribute(series, SparklineCustomAttributes.Sparkline_RightLabelTooltip, "");
                        if (labelObject.ToolTip != string.Empty)
                        {
                            labelObject.ToolTip = CustomChartTypeHelper.ReplaceKeywords(series, labelObject.ToolTip);
                        }
                        area.AxisY.CustomLabels.Add(labelObject);

                        CustomChartTypeHelper.AddHotRegion(
                            common.HotRegionsList,
                            graph,
                            graph.GetRelativeRectangle(labelPosition),
                            labelObject.ToolTip,
                            "",
                            "",
                            labelObject,
                            ChartElementType.AxisLabels,
                            series.Name
                            );
                    }
                }

                //***
                //*** Graph position
                //***
                RectangleF graphPositionAbs = new RectangleF();
                // The plot box gets what is left between the columns. For a 400-pixel row with a
                // 60-pixel left column and a 40-pixel right column, the X offset is 5+60+5 = 70
                // and the width is 400-5-60-5-5-40-5 = 280. With no right text, the right column
                // has zero width but both of its margins still apply.
                graphPositionAbs.X = seriesPositionAbs.X + leftLabelMargin + leftLabelsSize.Width + gapMargin;
                graphPositionAbs.Y = seriesPositionAbs.Y;
                graphPositionAbs.Width = seriesPositionAbs.Width - leftLabelMargin - leftLabelsSize.Width - gapMargin - gapMargin - rightLabelsSize.Width - rightLabelMargin;
                graphPositionAbs.Height = seriesPositionAbs.Height;

                //***
                //*** Draw sparkline image
                //***

                // Apply margin
                float graphMarginAbsX = 10f;
                float graphMarginAbsY = 10f;
                // A further 10-pixel inset on every side keeps line ends and markers off the box
                // edge. The 280-pixel example becomes 260 pixels wide at offset 80, and a
                // 100-pixel row leaves 80 pixels of height.
                graphPositionAbs.X += graphMarginAbsX;
                graphPositionAbs.Y += graphMarginAbsY;
                graphPositionAbs.Width -= graphMarginAbsX * 2f;
                graphPositionAbs.Height -= graphMarginAbsY * 2f;

                // Indicate whether we should use the position value or the XValue of the data points
                bool usePositionNotValue = UsePositionRatherValueForX(series);

                // A series without points has its labels but no line.
                if (series.Points.Count == 0)
                    continue;

                // Calculate YValues and XValues ranges
                double maxYvalue = series.Points.FindMaxValue().YValues[0];
                // The Y range runs from the series' smallest to its largest first Y value, so each
                // row fills its own height whatever the other series' ranges are.
                double minYvalue = series.Points.FindMinValue().YValues[0];
                // The X range comes from the smallest and largest XValue; it is replaced just
                // below for indexed or position-based series.
                double maxXvalue = series.Points.FindMaxValue("X").XValue;
                double minXvalue = series.Points.FindMinValue("X").XValue;
                // In position mode the X range is fixed to 0..point count, replacing the values
                // found above.
                if (series.XValueIndexed || usePositionNotValue)
                {
                    maxXvalue = series.Points.Count;
                    minXvalue = 0;
                }

                // points collects absolute positions in series order for DrawLines;
                // markerPositions holds markers back until after the line is drawn.
                List<System.Drawing.PointF> points = new List<System.Drawing.PointF>();
                List<SparklineMarker> markerPositions = new List<SparklineMarker>();

                // Loop through all points of the active series
                foreach (DataPoint point in series.Points)
                {
                    // Calculate point coordinates
                    PointF pointAbs = PointF.Empty;
                    if (usePositionNotValue)
                    {
                        // Position mode puts the n-th point (counting from 1) at n/count of the
                        // width. With 4 points, X lands at 25, 50, 75 and 100 percent.
                        pointAbs.X = (float)(((double)(series.Points.IndexOf(point) + 1 - minXvalue) * 100.0 / (maxXvalue - minXvalue)));
                    }
                    else
                    {
                        // Value mode maps the minimum X to 0 percent and the maximum X to 100
                        // percent of the plot width.
                        pointAbs.X = (float)(((double)(point.XValue - minXvalue) * 100.0 / (maxXvalue - minXvalue)));
                    }
                    // Converts the percentage to pixels inside the plot box.
                    pointAbs.X = pointAbs.X * (float)graphPositionAbs.Width / 100f + graphPositionAbs.X;

                    // Y is first taken as a percentage of the Y range: with min 10, max 30 and a
                    // value of 20, it is 50. A flat series, whose range is 0, runs across the middle.
                    pointAbs.Y = (float)(maxYvalue == minYvalue ? 50 : (double)(point.YValues[0] - minYvalue) * 100.0 / (maxYvalue - minYvalue));
                    // The percentage is then flipped because screen Y grows downward, so the
                    // maximum lands on the box top and the minimum on its bottom. 50 percent of an
                    // 80-pixel box whose top is at 20 gives 80 - 40 + 20 = 60.
                    pointAbs.Y = (float)((double)graphPositionAbs.Height - pointAbs.Y * (float)graphPositionAbs.Height / 100f + graphPositionAbs.Y);
                    points.Add(pointAbs);

                    // From the second point on, the segment from the previous point to this one
                    // becomes a hover region owned by this point.
                    if (points.Count > 1)
                    {
                        using (GraphicsPath path = new GraphicsPath())
                        {
                            // Data point series drawing (on main line)
                            path.AddLines(new PointF[] { points[points.Count - 2], pointAbs });
                            // Widening with a pen 2 pixels thicker than the drawn line turns the
                            // two-point path into an outline. The hit area is therefore slightly
                            // wider than the visible stroke. If Widen throws, the bare segment
                            // path is registered as it is.
                            using (Pen pen = new Pen(series.Color, series.BorderWidth + 2))
                            {

                                try
                                {
                                    path.Widen(pen);
                                }
                                catch
                                {
                                }
                            }
                            float[] coordFloatsArray;
                            AllocateArrayOfFloats(graph, path, out coordFloatsArray);
                            // Registered with the index of the segment's end point, so hovering a
                            // segment reports that point.
                            CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, path, false, coordFloatsArray, point, series.Name, series.Points.IndexOf(point));
                        }
                    }

                    // Only points with a marker style other than None and a positive size get a
                    // marker and a marker hover region.
                    if (point.MarkerStyle != MarkerStyle.None && point.MarkerSize > 0)
                    {
                        SparklineMarker markerPosition = new SparklineMarker(new PointF(pointAbs.X, pointAbs.Y), series, point);
                        markerPositions.Add(markerPosition);
                    }

                    // Update point anchor position
                    foreach (Annotation annotation in chart.Annotations)
                    {
                        // Annotations anchored to this point are painted here, at the point's
                        // sparkline position.
                        if (annotation.AnchorDataPoint != null && annotation.AnchorDataPoint.Equals(point))
                        {
                            DataPoint oldDataPoint = annotation.AnchorDataPoint;
                            // For this one Paint call, the anchor point is detached and
                            // AnchorX/AnchorY are set to the point's relative position. All three
                            // are restored afterwards, so the annotation's own settings are left
                            // as they were.
                            annotation.AnchorDataPoint = null;
                            double oldX = annotation.AnchorX;
                            double oldY = annotation.AnchorY;

                            // Get new anchor X and Y
                            PointF relativePoint = graph.GetRelativePoint(pointAbs);
                            annotation.AnchorX = (double)relativePoint.X;
                            annotation.AnchorY = (double)relativePoint.Y;

                            annotation.Paint(chart, graph);

                            annotation.AnchorDataPoint = oldDataPoint;
                            annotation.AnchorX = oldX;
                            annotation.AnchorY = oldY;
                        }
                    }
                }

                //***
                //*** Draw sparkline graph
                //***
                graph.SetClip(new RectangleF(
                    graphPositionAbs.X - graphMarginAbsX*0.75f,
                    graphPositionAbs.Y - graphMarginAbsY*0.75f,
                    graphPositionAbs.Width + graphMarginAbsX * 1.5f,
                    graphPositionAbs.Height + graphMarginAbsY * 1.5f));

                // Draw linear series using entered lines
                Pen linePen = new Pen(series.Color, series.BorderWidth);
                // The clip set just above limits the line and markers to the plot box grown by 7.5
                // pixels (three quarters of the inset) on every side, so strokes at the extremes
                // stay visible without reaching the label columns. NotSet has no DashStyle
                // counterpart, so it maps to Solid.
                if (series.BorderStyle == ChartDashStyle.NotSet)
                {
                    linePen.DashStyle = DashStyle.Solid;
                }
                else
                {
                    // Converts by member name, so it relies on the ChartDashStyle name also
                    // existing in DashStyle; Enum.Parse throws for a name that does not.
                    linePen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), series.BorderStyle.ToString());
                }

                // The whole series is drawn as one polyline in series order, not sorted by X. A
                // single point makes no line; its marker is still drawn below.
                if (points.Count > 1)
                    graph.DrawLines(linePen, points.ToArray());
                linePen.Dispose();


                //***
                //*** Add marker positions
                //***
                foreach (SparklineMarker marker in markerPositions)
                {
                    // Markers are drawn after the line so they sit on top of it.
                    CustomChartTypeHelper.DrawPointMarkerAbs(
                        graph,
                        marker.Series,
                        marker.DataPoint,
                        marker.PointAbs);

                    // Add hot region
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        // Circle markers get a round hit area and every other style a square, each
                        // MarkerSize wide and centred on the point. A 6-pixel marker at (100, 50)
                        // covers 97..103 by 47..53.
                        if (marker.DataPoint.MarkerStyle == MarkerStyle.Circle)
                        {
                            path.AddPie(
                                marker.PointAbs.X - marker.DataPoint.MarkerSize / 2f,
                                marker.PointAbs.Y - marker.DataPoint.MarkerSize / 2f,
                                marker.DataPoint.MarkerSize, marker.DataPoint.MarkerSize, 0, 360);
                        }
                        else
                        {
                            path.AddRectangle(new RectangleF(
                                marker.PointAbs.X - marker.DataPoint.MarkerSize / 2f,
                                marker.PointAbs.Y - marker.DataPoint.MarkerSize / 2f,
                                marker.DataPoint.MarkerSize, marker.DataPoint.MarkerSize));

                        }
                        float[] coordFloatsArray;
                        AllocateArrayOfFloats(graph, path, out coordFloatsArray);
                        CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, path, false, coordFloatsArray, marker.DataPoint, marker.Series.Name, marker.Series.Points.IndexOf(marker.DataPoint));
                    }

                }


                // Reset previously set clipping region
                graph.ResetClip();
            }

            // The shared format and brush are released once, after all rows are drawn.
            alignmentFormat.Dispose();
            textBrush.Dispose();

        }
        #endregion

        #region Custom Attributes

        /// <summary>
        /// Set Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being set</param>
        /// <param name="attrValue">Attribute value</param>
        public static void SetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, string attrValue)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            // The key is the enum member name, so Sparkline_LeftLabelText is stored under the
            // attribute name "Sparkline_LeftLabelText".
            series.SetAttribute(attr.ToString(), attrValue);
        }

        /// <summary>
        /// Set Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being set</param>
        /// <param name="font">Font object</param>
        public static void SetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, Font font)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            // Fonts are stored as invariant strings, which the Font getter parses back with the
            // invariant converter.
            FontConverter fc = new FontConverter();
            series.SetAttribute(attr.ToString(), fc.ConvertToInvariantString(font));
        }

        /// <summary>
        /// Set Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being set</param>
        /// <param name="color">Color object</param>
        public static void SetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, Color color)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            // Stored in invariant form to match ConvertFromInvariantString in the Color getter.
            ColorConverter cc = new ColorConverter();
            series.SetAttribute(attr.ToString(), cc.ConvertToInvariantString(color));
        }

        /// <summary>
        /// Set Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being set</param>
        /// <param name="value">Attribute value</param>
        public static void SetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, int value)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            // Written with ToString and read back by Convert.ToInt32 in the int getter.
            series.SetAttribute(attr.ToString(), value.ToString());
        }

        /// <summary>
        /// Set Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being set</param>
        /// <param name="value">Attribute value</param>
        public static void SetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, bool value)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            // Written as "True" or "False", which Convert.ToBoolean in the bool getter accepts.
            series.SetAttribute(attr.ToString(), value.ToString());
        }

        /// <summary>
        /// Set Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being set</param>
        /// <param name="value">String alignment value</param>
        public static void SetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, StringAlignment value)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            // Stored as the member name, for example "Far", which Enum.Parse in the
            // StringAlignment getter turns back into the value.
            series.SetAttribute(attr.ToString(), value.ToString());
        }

        /// <summary>
        /// Get Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being read</param>
        /// <param name="defaultValue">Default attribute value</param>
        /// <returns>Attribute value</returns>
        public static string GetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, string defaultValue)
        {
            // The type of the default picks the overload and therefore the parser: passing
            // series.Font selects the Font getter, a Color selects the Color getter, and a
            // StringAlignment selects the alignment getter.
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            // An attribute that is set wins over the default even when it holds an empty string;
            // Paint relies on this to let empty text hide a label.
            if (series.IsAttributeSet(attr.ToString()))
            {
                return series.GetAttribute(attr.ToString());
            }
            return defaultValue;
        }

        /// <summary>
        /// Get Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being read</param>
        /// <param name="defaultFont">Default attribute value</param>
        /// <returns>Attribute value</returns>
        public static Font GetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, Font defaultFont)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            if (series.IsAttributeSet(attr.ToString()))
            {
                try
                {
                    System.Drawing.FontConverter fc = new System.Drawing.FontConverter();
                    // A string that fails to parse returns the default instead of throwing, so a
                    // bad font string changes only the font used, not whether the label draws.
                    return (System.Drawing.Font)fc.ConvertFromInvariantString(series.GetAttribute(attr.ToString()));
                }
                catch
                {
                    return defaultFont;
                }
            }
            return defaultFont;
        }

        /// <summary>
        /// Get Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being read</param>
        /// <param name="defaultColor">Default attribute value</param>
        /// <returns>Attribute value</returns>
        public static Color GetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, Color defaultColor)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            if (series.IsAttributeSet(attr.ToString()))
            {
                try
                {
                    System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();
                    // An unparsable colour falls back to the default colour, which in Paint is
                    // series.FontColor.
                    return (System.Drawing.Color)cc.ConvertFromInvariantString(series.GetAttribute(attr.ToString()));
                }
                catch
                {
                    return defaultColor;
                }
            }
            return defaultColor;
        }

        /// <summary>
        /// Get Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being read</param>
        /// <param name="defaultValue">Default attribute value</param>
        /// <returns>Attribute value</returns>
        public static int GetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, int defaultValue)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            if (series.IsAttributeSet(attr.ToString()))
            {
                try
                {
                    // Conversion failures fall back to the default, as in the other typed getters.
                    return Convert.ToInt32(series.GetAttribute(attr.ToString()));
                }
                catch
                {
                    return defaultValue;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Get Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being read</param>
        /// <param name="defaultValue">Default attribute value</param>
        /// <returns>Attribute value</returns>
        public static bool GetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, bool defaultValue)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            if (series.IsAttributeSet(attr.ToString()))
            {
                try
                {
                    // Text other than a boolean string ends in the catch and returns the default.
                    return Convert.ToBoolean(series.GetAttribute(attr.ToString()));
                }
                catch
                {
                    return defaultValue;
                }
            }
           return defaultValue;
       }

        /// <summary>
        /// Get Sparkline custom attribute
        /// </summary>
        /// <param name="series">Series object</param>
        /// <param name="attr">Custom attribute being read</param>
        /// <param name="defaultValue">Default attribute value</param>
        /// <returns>Attribute value</returns>
        public static StringAlignment GetSparklineCustomAttribute(Series series, SparklineCustomAttributes attr, StringAlignment defaultValue)
        {
           if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            if (series.IsAttributeSet(attr.ToString()))
            {
                try
                {
                    // Enum.Parse here is case-sensitive, so "far" ends in the catch and returns
                    // the default instead of matching Far.
                    return (StringAlignment)Enum.Parse(typeof(StringAlignment), series.GetAttribute(attr.ToString()));
                }
                catch
                {
                   return defaultValue;
               }
            }
           return defaultValue;
       }

        #endregion
    }
}
