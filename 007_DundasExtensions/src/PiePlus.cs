/*
 * Draws pie series for the chart library's custom chart type interface. The properties describe
 * the chart type to the host, and Paint does all of the drawing. For each series whose chart type
 * string matches Name, Paint first sizes a square pie so that labels, leader lines and exploded
 * slices fit. It then makes separate passes over the points for shadows, for styled slices with
 * their borders and clickable hot regions, and for labels. Inside, Outside and Ellipse labels are
 * drawn straight away. Side and Corner labels are only collected into externalLabelList, then
 * split into screen quadrants and laid out once every slice is known. Angles follow GDI+: zero
 * points right and positive sweeps turn clockwise on screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Security.Permissions;
using System.Text.RegularExpressions;

using Dundas.Charting.WinControl;

using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.Utilities;

namespace Dundas.Extensions
{
    /// <summary>
    /// Most helpers are static and use only their arguments. Side, Corner and GetQuadrantItems are
    /// instance methods because they share externalLabelList, and Paint uses drawCorners and
    /// drawSides to carry Side and Corner labels from the label pass to the final layout step.
    /// </summary>
    public class PiePlus : IChartType
    {
        #region IChartType Members

        /// <summary>
        /// Paint also calls ApplyPaletteColors, so each point gets its own palette color. Every
        /// drawing style and GetLineColor then reads that color from point.Color.
        /// </summary>
        public bool ApplyPaletteColorsToPoints
        {
            get
            {
                // NOTE : Please refer to the Extensibility Framework documentation for guidelines on combining Chart Types
                return true;
            }
        }

        /// <summary>
        /// The pie is placed inside the area's ordinary rectangular plotting region, which
        /// GetPlottingAreaRectangle finds from the axis ranges.
        /// </summary>
        public bool CircularChartArea
        {
            get
            {
                return false;
            }
        }

        public bool DataPointsInLegend
        {
            get
            {
                // NOTE : Please refer to the Extensibility Framework documentation for guidelines on combining Chart Types
                return true;
            }
        }

        public bool ExtraYValuesConnectedToYAxis
        {
            get
            {
                return false;
            }
        }

        public bool HundredPercent
        {
            get
            {
                // NOTE : Please refer to the Extensibility Framework documentation for guidelines on combining Chart Types
                return true;
            }
        }

        public bool HundredPercentSupportNegative
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Axes are not drawn for this type, but GetPlottingAreaRectangle still converts the X and
        /// Y axis ranges to pixels to find where the pie goes.
        /// </summary>
        public bool RequireAxes
        {
            get
            {
                // NOTE : Please refer to the Extensibility Framework documentation for guidelines on combining Chart Types
                return false;
            }
        }

        public bool SecondYScale
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Paint and its helpers read only YValues[0]: for the series total, for each sweep angle
        /// and for value labels.
        /// </summary>
        public int YValuesPerPoint
        {
            get
            {
                return 1;
            }
        }

        public bool SideBySideSeries
        {
            get
            {
                return false;
            }
        }

        public bool Stacked
        {
            get
            {
                // NOTE : Please refer to the Extensibility Framework documentation for guidelines on combining Chart Types
                return false;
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
        /// Paint picks series by comparing ChartType with the same "PiePlus" literal, so the two
        /// strings must change together.
        /// </summary>
        public string Name
        {
            get
            {
                // NOTE : This name is used when specifying series chart type
                return "PiePlus";
            }
        }

        /// <summary>
        /// Builds the chart type's icon from the embedded byte array on every call; the registry
        /// argument is not read.
        /// </summary>
        public System.Drawing.Image GetImage( ChartTypeRegistry registry )
        {
            
            byte[] imageBytes = {

                137,80,78,71,13,10,26,10,0,0,0,13,73,72,68,82,0,0,0,18,0,0,0,11,8,
                6,0,0,0,114,23,221,4,0,0,0,1,115,82,71,66,0,174,206,28,233,0,0,0,4,
                103,65,77,65,0,0,177,143,11,252,97,5,0,0,0,32,99,72,82,77,0,0,122,38,
                0,0,128,132,0,0,250,0,0,0,128,232,0,0,117,48,0,0,234,96,0,0,58,152,0,
                0,23,112,156,186,81,60,0,0,0,178,73,68,65,84,56,79,133,146,177,13,132,
                48,12,69,61,66,134,64,84,215,220,94,148,172,194,34,183,72,70,72,151,54,
                101,232,66,28,100,244,237,24,29,146,37,43,124,94,254,183,161,6,79,74,
                169,17,209,84,49,70,148,61,253,178,29,79,79,210,33,224,179,127,155,20,
                158,91,218,4,18,49,2,108,47,26,134,49,192,86,127,175,163,120,48,171,
                17,103,202,17,139,126,61,32,151,141,167,98,117,93,23,12,205,95,144,7,
                228,143,177,16,132,51,27,209,4,160,92,173,183,67,11,10,33,184,27,156,
                102,68,12,144,114,220,188,58,170,181,222,179,65,0,128,208,21,247,57,
                231,211,179,52,38,167,182,98,129,102,171,110,46,102,152,129,185,127,
                54,95,84,74,121,99,140,243,11,66,174,217,134,50,206,182,53,0,0,0,0,
                73,69,78,68,174,66,96,130
                
            };

            // The stream is left open because an image made by Image.FromStream needs its stream
            // for as long as the image is used.
            MemoryStream imageStream = new MemoryStream( imageBytes );

            // Return chart type image
            return Image.FromStream( imageStream );
        }

        public LegendImageStyle GetLegendImageStyle( Series series )
        {
            // NOTE : This function return style of legend image created for the series
            return LegendImageStyle.Rectangle;
        }

        /// <summary>
        /// A null point gives NaN. Otherwise yValueIndex must be a valid index into the point's
        /// YValues, or the indexer throws.
        /// </summary>
        public double GetYValue( CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex )
        {
            // NOTE : This function returns Y axis value of points in the series
            return ( point != null ) ? point.YValues[yValueIndex] : double.NaN;
        }

        /// <summary>
        /// seriesToDraw is not read. Each call draws every series in the chart whose ChartType is
        /// "PiePlus", in five steps: measure, shadows, slices, labels, then the deferred side or
        /// corner layout. Each pass repeats the same start angle, sweep and explosion arithmetic,
        /// so a slice, its shadow, its hot region and its label stay aligned. A change to that
        /// arithmetic must be made in every pass.
        /// </summary>
        public void Paint( ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw )
        {
            Chart chartObj = CustomChartTypeHelper.GetChart(common);
            // Palette colors are applied before any slice is filled, so point.Color holds each
            // slice's final color when the brushes are made.
            chartObj.ApplyPaletteColors();
            // Anti-aliasing and high-quality pixel offsets apply to everything drawn below,
            // including leader lines and arrowheads.
            graph.SmoothingMode = SmoothingMode.AntiAlias;
            graph.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

            // Loop through all series
            foreach (Series series in chartObj.Series)
            {
                if (series.ChartType == "PiePlus")
                {
                    // The series names its chart area by name. That area's axes give the pixel
                    // rectangle that the pie and its labels must fit in.
                    ChartArea chartArea = chartObj.ChartAreas[series.ChartArea];

                    // The total size of the slices
                    float total = (float)CalculateSeriesTotal(series);

                    // Get the plotting area's rectangle
                    RectangleF drawingRect = GetPlottingAreaRectangle(chartArea);

                    // Find the largest label size and store
                    SizeF maxSizeLabel = new SizeF(1, 1);

                    // Beyond pie distance (radial line size and label offset)
                    float maxDistance = 1;

                    // Space needed for exploded points
                    float explodedSpace = 1;

                    // Loop through all points
                    for (int pointNum = 0; pointNum < series.Points.Count; pointNum++)
                    {
                        // Sizing pass. It finds the widest and tallest outside label, the longest
                        // leader line and whether any slice is exploded. Slice angles are not
                        // needed yet.
                        DataPoint point = series.Points[pointNum];
                        if (!point.Empty)
                        {
                            // Only labels placed beyond the pie need room around it. Inside
                            // labels, and points with no PieLabelStyle, add nothing to the sizing.
                            string labelStyle = point["PieLabelStyle"];
                            if (labelStyle == "Outside" || labelStyle == "Ellipse" || labelStyle == "Corner" || labelStyle == "Side")
                            {
                                // Determine label text
                                string label = GetPieLabel(point);

                                // Get label size (will add some more space around the label to add gap between the center of the pie)
                                SizeF labelSize = GetLabelSize(graph, point);
                                // Width and height are maximised separately, so they can come from
                                // different labels. Both start at 1 pixel, so an empty series
                                // still gives a nonzero size.
                                maxSizeLabel.Width = Math.Max(maxSizeLabel.Width, labelSize.Width);
                                maxSizeLabel.Height = Math.Max(maxSizeLabel.Height, labelSize.Height);

                                // Get the maximum distance from label line and label beyond the outside of the pie (for outside label mode only)
                                if(labelStyle == "Corner" || labelStyle == "Side"){
                                    maxDistance = Math.Max(maxDistance, 1);
                                }
                                
                                if (labelStyle == "Outside")
                                {
                                    // In this pass a missing LabelsHorizontalLineSize or
                                    // LabelsRadialLineSize converts to zero, whereas Outside
                                    // treats a missing value as 1 when it draws. Both values are
                                    // unitless multipliers of 5% of a rectangle side.
                                    float hLineSize = Convert.ToSingle( point["LabelsHorizontalLineSize"], System.Globalization.CultureInfo.CurrentCulture );
                                    float rlineSize = Convert.ToSingle( point["LabelsRadialLineSize"], System.Globalization.CultureInfo.CurrentCulture );
                                    maxDistance = Math.Max(maxDistance, Math.Max(hLineSize, rlineSize) );
                                }

                            }
                            // Find the maximum exploded slice dimension
                            if (point["Exploded"] == Boolean.TrueString)
                            {
                                // One exploded point is enough to reserve 10% of the larger side
                                // for the whole series. The offset each exploded slice actually
                                // gets is half of this, from GetExplodedOffset.
                                explodedSpace = 0.1F * Math.Max(drawingRect.Height, drawingRect.Width);
                            }
                        }
                    }
                    // Take into account 5% space for the label start distance
                    maxDistance = maxDistance * 0.05F * Math.Max(drawingRect.Height, drawingRect.Width);
                    // Adjust for outermost label width
                    float adjustFactor = 1.0F - ((maxSizeLabel.Width + maxDistance) * 2 + explodedSpace) / Math.Min(drawingRect.Width, drawingRect.Height);

                    // Adjust for minimum relative size
                    float ellipseAdjust = (series["MinimumRelativePieSize"] == null ? .3F : Convert.ToSingle(series["MinimumRelativePieSize"], System.Globalization.CultureInfo.CurrentCulture) / 100);
                    // adjustFactor is the share of the smaller side left for the pie after two
                    // label widths, two leader distances and the explosion space are taken out.
                    // Example: a 400x300 rectangle, widest label 60, Outside line sizes 2 and 1
                    // and nothing exploded give maxDistance 2 * 0.05 * 400 = 40 and adjustFactor 1
                    // - (2 * 100 + 1) / 300 = 0.33. MinimumRelativePieSize is a percentage that
                    // defaults to 30, so 0.33 is kept. A factor below the floor, including a
                    // negative one, is raised to it.
                    if (adjustFactor < ellipseAdjust)
                        adjustFactor = ellipseAdjust;

                    // Adjust the drawing rectangle from the given factor
                    RectangleF adjustedDrawingRect = AdjustRectangle(drawingRect, adjustFactor);

                    // Set the start angle of the pie
                    float pieStartAngle = GetPieStartAngle(series);
                    
                    // Loop through all points and draw slice shadows
                    for (int pointNum = 0; pointNum < series.Points.Count; pointNum++)
                    {
                        // Shadow pass. Every slice's shadow is drawn before any slice, so no
                        // shadow falls on a slice drawn earlier. Sweep is the point's share of the
                        // total times 360: values 1 and 3 give 90 and 270 degrees.
                        DataPoint point = series.Points[pointNum];
                        if (!point.Empty)
                        {
                            // Calculate sweep angle of the slice
                            float sweepAngle = (float)point.YValues[0] / total * 360.0F;
                            // Calculate offset of the slice
                            PointF explodedOffset = new PointF();
                            // An exploded slice moves outward along its mid-angle. With
                            // explodedSpace 40 and a slice centred at 90 degrees, the offset is
                            // (0, 20), which is straight down on screen.
                            if (point["Exploded"] == Boolean.TrueString)
                            {
                                explodedOffset = GetExplodedOffset(pieStartAngle, sweepAngle, explodedSpace);
                            }

                            // Calculate new rectangle offset
                            RectangleF shadowRect = new RectangleF();
                            // The shadow starts from the exploded position; GenerateShadowEffect
                            // then adds the series' ShadowOffset to both coordinates.
                            shadowRect.X = adjustedDrawingRect.X + explodedOffset.X;
                            shadowRect.Y = adjustedDrawingRect.Y + explodedOffset.Y;
                            shadowRect.Width = adjustedDrawingRect.Width;
                            shadowRect.Height = adjustedDrawingRect.Height;

                            // Calculate shadow effect
                            GenerateShadowEffect(graph, shadowRect, pieStartAngle, sweepAngle, series.ShadowColor, series.ShadowOffset);
                            // Advance the starting pie angle
                            pieStartAngle += sweepAngle;
                        }
                    }

                    // The shadow pass advanced pieStartAngle past the last slice, so it is reset
                    // before the slices are drawn in the same order.
                    pieStartAngle = GetPieStartAngle(series);
                    for (int pointNum = 0; pointNum < series.Points.Count; pointNum++)
                    {
                        DataPoint point = series.Points[pointNum];
                        if (!point.Empty)
                        {
                            // Calculate sweep angle of the slice
                            float sweepAngle = (float)point.YValues[0] / total * 360.0F;
                            // Calculate offset of the slice
                            PointF explodedOffset = new PointF();
                            if (point["Exploded"] == Boolean.TrueString)
                            {
                                explodedOffset = GetExplodedOffset(pieStartAngle, sweepAngle, explodedSpace);
                            }
                            // Calculate new rectangle offset
                            RectangleF adjRect = new RectangleF();
                            adjRect.X = adjustedDrawingRect.X + explodedOffset.X;
                            adjRect.Y = adjustedDrawingRect.Y + explodedOffset.Y;
                            adjRect.Width = adjustedDrawingRect.Width;
                            adjRect.Height = adjustedDrawingRect.Height;

                            // Drawing style specified
                            if (series["PiePlusDrawingStyle"] != null)
                            {
                                // An unknown PiePlusDrawingStyle value falls back to Default.
                                // LightSource, InverseOutline and Crescent also receive the
                                // unexploded square, so their highlight sits at the same place for
                                // every slice, exploded or not.
                                switch (series["PiePlusDrawingStyle"])
                                {
                                    case "Default":
                                        Default(graph, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    case "SoftEdge":
                                        SoftEdge(graph, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    case "Concave":
                                        Concave(graph, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    case "Shimmer":
                                        Shimmer(graph, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    case "BevelWedge":
                                        BevelWedge(graph, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    case "LightSource":
                                        LightSource(graph, adjustedDrawingRect, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    case "Outline":
                                        Outline(graph, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    case "InverseOutline":
                                        InverseOutline(graph, adjustedDrawingRect, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    case "Convex":
                                        Convex(graph, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    case "Crescent":
                                        Crescent(graph, adjustedDrawingRect, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    default:
                                        Default(graph, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                }
                            }
                            // Default drawing style
                            else
                            {
                                Default(graph, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                            }

                            // Generate pie slice borders
                            if (series.Points.Count > 1)
                            {
                                // The count includes empty points. A pie with a single point gets
                                // one ellipse border after this loop instead of a pie outline.
                                GenerateSliceBorders(graph, adjRect, pieStartAngle, sweepAngle, series, pointNum);
                            }

                            // Allocate memory for a coordinate array
                            float[] points;
                            // The array holds left, top, bottom and right of the unexploded
                            // square, and it goes to the hot region together with the slice path.
                            AllocateArrayOfFloats(adjustedDrawingRect, out points);

                            // Begin generating a hot region for mouse over effect
                            GraphicsPath slicePath = new GraphicsPath();
                            // The hot region path uses the exploded rectangle, so clicks match
                            // where the slice is drawn. The path is disposed straight after
                            // AddHotRegion returns.
                            slicePath.StartFigure();
                            slicePath.AddPie(adjRect.X, adjRect.Y, adjRect.Width, adjRect.Height, pieStartAngle, sweepAngle);
                            slicePath.CloseFigure();
                            CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, slicePath, false, points, point, series.Name, pointNum);
                            slicePath.Dispose();

                            // Advance the starting pie angle
                            pieStartAngle += sweepAngle;
                        }
                    }

                    // If there is only one data point in the series, generate a border around the pie
                    if (series.Points.Count == 1)
                    {
                        // Uses the series' own border settings, unlike GenerateSliceBorders, which
                        // reads each point's width, color and style.
                        GenerateEllipseBorder(graph, adjustedDrawingRect, series);
                    }

                    // Generate pie slice labels
                    pieStartAngle = GetPieStartAngle(series);
                    // Label pass, drawn last so that labels and leader lines lie on top of every
                    // slice. The start angle is reset again because the slice pass advanced it.
                    for (int pointNum = 0; pointNum < series.Points.Count; pointNum++)
                    {
                        DataPoint point = series.Points[pointNum];
                        if (!point.Empty)
                        {
                            // Determine label text
                            string label = GetPieLabel(point);

                            // Calculate sweep angle of the slice
                            float sweepAngle = (float)(point.YValues[0] / total) * 360.0F;

                            // Calculate offset of the slice
                            PointF explodedOffset = new PointF();
                            if (point["Exploded"] == Boolean.TrueString)
                            {
                                explodedOffset = GetExplodedOffset(pieStartAngle, sweepAngle, explodedSpace);
                            }

                            // Calculate new adjusted rectangle after explosion offset calculated
                            RectangleF adjRect = new RectangleF();
                            adjRect.X = adjustedDrawingRect.X + explodedOffset.X;
                            adjRect.Y = adjustedDrawingRect.Y + explodedOffset.Y;
                            adjRect.Width = adjustedDrawingRect.Width;
                            adjRect.Height = adjustedDrawingRect.Height;

                            // Start generating labels if not empty
                            if (!string.IsNullOrEmpty(label))
                            {
                                // A point with no PieLabelStyle, or an unknown one, gets no label
                                // here. Side and Corner only record the slice's edge point in
                                // externalLabelList and set a flag; they are drawn after the loop,
                                // once all slices are known.
                                switch (point["PieLabelStyle"])
                                {
                                    // Draw inside labels
                                    case "Inside":
                                        Inside(chartObj, graph, common, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    // Draw outside labels
                                    case "Outside":
                                        Outside(chartObj, graph, common, adjRect, drawingRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    case "Ellipse":
                                        Ellipse(chartObj, graph, common, adjRect, series, pointNum, pieStartAngle, sweepAngle);
                                        break;
                                    case "Side":
                                        Side(adjRect, pointNum, pieStartAngle, sweepAngle);
                                        drawSides = true;
                                        break;
                                    case "Corner":
                                        Corner(adjRect, pointNum, pieStartAngle, sweepAngle);
                                        drawCorners = true;
                                        break;
                                }
                            }

                            // Advance the starting pie angle
                            pieStartAngle += sweepAngle;
                        }
                    }
                    
                    // Deferred layout for Side and Corner labels. Every collected item is grouped
                    // by the screen quadrant of its slice's mid-angle, and each group is sorted by
                    // ExternalLabelItem's own ordering.
                    if (drawCorners || drawSides)
                    {
                        List<ExternalLabelItem> southeastItems = GetQuadrantItems(Quadrant.Southeast);
                        southeastItems.Sort();
                        List<ExternalLabelItem> southwestItems = GetQuadrantItems(Quadrant.Southwest);
                        southwestItems.Sort();
                        List<ExternalLabelItem> northwestItems = GetQuadrantItems(Quadrant.Northwest);
                        northwestItems.Sort();
                        List<ExternalLabelItem> northeastItems = GetQuadrantItems(Quadrant.Northeast);
                        northeastItems.Sort();

                        // Corners take priority. If any point asked for Corner, every collected
                        // item, including those from Side points, is drawn in corner stacks.
                        if (drawCorners)
                        {
                            int maxItems = Math.Max(southeastItems.Count, southwestItems.Count);
                            maxItems = Math.Max(maxItems, northwestItems.Count);
                            maxItems = Math.Max(maxItems, northeastItems.Count);
                            // addedOffset pulls the stacks in from the top and bottom edges.
                            // Example: height 300, label height 20 and at most 3 items in a
                            // quadrant give (150 - 60) * 0.15 = 13.5 pixels. A stack taller than
                            // half the height makes the offset negative and pushes the anchors
                            // outward.
                            float addedOffset = ((drawingRect.Height * 0.5F) - (maxSizeLabel.Height * maxItems)) * 0.15F;
                            // Each anchor sits one widest-label width in from its side.
                            // DrawCornerLabels sets the Right or Left label style so the text is
                            // placed from the anchor toward the pie.
                            PointF southeast = new PointF(drawingRect.X + drawingRect.Width - maxSizeLabel.Width, drawingRect.Y + drawingRect.Height - addedOffset);
                            DrawCornerLabels(chartObj, graph, common, series, southeast, southeastItems, Quadrant.Southeast, maxSizeLabel, drawingRect);
                            PointF southwest = new PointF(drawingRect.X + maxSizeLabel.Width, drawingRect.Y + drawingRect.Height - addedOffset);
                            DrawCornerLabels(chartObj, graph, common, series, southwest, southwestItems, Quadrant.Southwest, maxSizeLabel, drawingRect);
                            PointF northwest = new PointF(drawingRect.X + maxSizeLabel.Width, drawingRect.Y + addedOffset);
                            DrawCornerLabels(chartObj, graph, common, series, northwest, northwestItems, Quadrant.Northwest, maxSizeLabel, drawingRect);
                            PointF northeast = new PointF(drawingRect.X + drawingRect.Width - maxSizeLabel.Width, drawingRect.Y + addedOffset);
                            DrawCornerLabels(chartObj, graph, common, series, northeast, northeastItems, Quadrant.Northeast, maxSizeLabel, drawingRect);
                        }
                        else
                        {
                            // The right column holds northeast and southeast items and the left
                            // column holds southwest and northwest items, so each column covers
                            // one half of the pie.
                            int southEastNortheastItemsCount = northeastItems.Count + southeastItems.Count;
                            int southWestNorthWestItemssCount = northwestItems.Count + southwestItems.Count;
                            PointF rightLabelPoint = new PointF(drawingRect.X + drawingRect.Width - maxSizeLabel.Width, adjustedDrawingRect.Y);
                            SizeF sideMaxSize = new SizeF();
                            sideMaxSize.Width = maxSizeLabel.Width;
                            // Each slot is the pie's height divided by the item count: a 200-pixel
                            // pie with 4 items gives 50. If a label is taller, say 60, the slots
                            // spread over the full plotting height instead (300 / 4 = 75),
                            // starting half a label below its top. A side with no items divides by
                            // zero here.
                            sideMaxSize.Height = adjustedDrawingRect.Height / southEastNortheastItemsCount;
                            if (sideMaxSize.Height < maxSizeLabel.Height)
                            {
                                sideMaxSize.Height = drawingRect.Height / southEastNortheastItemsCount;
                                rightLabelPoint.Y = drawingRect.Y + maxSizeLabel.Height * 0.5F;
                            }
                            // The right column starts at the pie's top and steps down: northeast
                            // items first, then southeast.
                            DrawSideLabels(chartObj, graph, common, series, northeastItems, southeastItems, sideMaxSize, rightLabelPoint, drawingRect);
                            // The left column starts at the pie's bottom. Southwest items are
                            // drawn first, then northwest, and DrawSideLabels steps upward for
                            // them.
                            PointF leftLabelPoint = new PointF(drawingRect.X + maxSizeLabel.Width, adjustedDrawingRect.Y + adjustedDrawingRect.Height);
                            sideMaxSize.Height = adjustedDrawingRect.Height / southWestNorthWestItemssCount;
                            if (sideMaxSize.Height < maxSizeLabel.Height)
                            {
                                sideMaxSize.Height = drawingRect.Height / southWestNorthWestItemssCount;
                                leftLabelPoint.Y = drawingRect.Y + drawingRect.Height - maxSizeLabel.Height * 0.5F;
                            }
                            DrawSideLabels(chartObj, graph, common, series, southwestItems, northwestItems, sideMaxSize, leftLabelPoint, drawingRect);
                        }
                        // The flags and list are instance state shared across series, so they are
                        // cleared before the next PiePlus series is handled.
                        drawCorners = false;
                        drawSides = false;
                        externalLabelList.Clear();
                    }
                }
            }
        }

        public void AddSmartLabelMarkerPositions( CommonElements common, ChartArea area, Series series, System.Collections.ArrayList list )
        {
            // NOTE : This function is used to add marker position used by smart label algorithm
            //      : Same way as called standard ChartType CommonElements.SmartLabels.AddMarkerPosition()
        }
        #endregion

        #region Support functions

        /// <summary>
        /// Converts the X and Y axis ranges to pixels; when an axis is zoomed, its visible view
        /// range is used instead. Y uses the maximum for the top edge because pixel Y grows
        /// downward, so Height comes out positive.
        /// </summary>
        private static RectangleF GetPlottingAreaRectangle(ChartArea chartArea)
        {
            RectangleF pieRectangle = new RectangleF();
            if (!chartArea.AxisX.View.IsZoomed)
            {
                pieRectangle.X = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Minimum);
                pieRectangle.Width = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Maximum) - pieRectangle.X;
            }
            else
            {
                pieRectangle.X = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMinimum());
                pieRectangle.Width = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMaximum()) - pieRectangle.X;
            }

            if (!chartArea.AxisY.View.IsZoomed)
            {
                pieRectangle.Y = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Maximum);
                pieRectangle.Height = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Minimum) - pieRectangle.Y;
            }
            else
            {
                pieRectangle.Y = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMaximum());
                pieRectangle.Height = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMinimum()) - pieRectangle.Y;
            }

            return pieRectangle;
        }

        /// <summary>
        /// Takes the first match of four integers separated by a comma and a space, and passes them
        /// to Color.FromArgb in the order captured: "10, 20, 30, 40" passes 10, 20, 30, 40. A null
        /// string, no match, an empty group or a number above 255 ends in the catch and gives
        /// Color.Empty.
        /// </summary>
        private static Color GetColorFromString(string color)
        {
            try
            {
                Regex regex = new Regex(@"(\d*), (\d*), (\d*), (\d*)");
                MatchCollection matches = regex.Matches(color);

                int red = Convert.ToInt32(matches[0].Groups[1].Value, System.Globalization.CultureInfo.CurrentCulture);
                int green = Convert.ToInt32(matches[0].Groups[2].Value, System.Globalization.CultureInfo.CurrentCulture);
                int blue = Convert.ToInt32(matches[0].Groups[3].Value, System.Globalization.CultureInfo.CurrentCulture);
                int alpha = Convert.ToInt32(matches[0].Groups[4].Value, System.Globalization.CultureInfo.CurrentCulture);

                return Color.FromArgb(red, green, blue, alpha);
            }
            catch (Exception)
            {
                return Color.Empty;
            }
        }

        /* Drawing Styles - Slice Styling */

        #region _styling
        // No eye candy
        private static void Default(ChartGraphics graph, RectangleF adjustedRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // Every drawing style calls this first, so the slice's base fill is the same in all
            // styles; the other styles only add overlays.
            Brush brush;
            // If hatched pattern is chosen
            if (series.Points[pointNum].BackHatchStyle != ChartHatchStyle.None)
            {
                // ChartHatchStyle is mapped to the GDI+ HatchStyle by name, so a name missing from
                // HatchStyle makes Enum.Parse throw. BackGradientEndColor becomes the hatch lines
                // and the point's color becomes the background.
                brush = new HatchBrush((HatchStyle)Enum.Parse(typeof(HatchStyle), series.Points[pointNum].BackHatchStyle.ToString()), series.Points[pointNum].BackGradientEndColor, series.Points[pointNum].Color);
            }
            // Default solid fill style
            else
            {
                brush = new SolidBrush(series.Points[pointNum].Color);
            }
            // The brush is created for each slice and disposed straight after the fill.
            graph.FillPie(brush, adjustedRect.X, adjustedRect.Y, adjustedRect.Width, adjustedRect.Height, startAngle, sweepAngle);
            brush.Dispose();
        }

        // Soft edge
        private static void SoftEdge(ChartGraphics graph, RectangleF adjustedRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // Darkens only the rim. The gradient spans the whole ellipse, but it is filled through
            // this slice's pie shape, so each slice shows its own part of one continuous edge.
            Default(graph, adjustedRect, series, pointNum, startAngle, sweepAngle);
            GraphicsPath newEllipsePath = new GraphicsPath();
            newEllipsePath.StartFigure();
            newEllipsePath.AddEllipse(adjustedRect.X, adjustedRect.Y, adjustedRect.Width, adjustedRect.Height);
            newEllipsePath.CloseFigure();

            // In a path gradient, position 0 is the ellipse boundary and 1 is the centre. A factor
            // of 1 gives the centre color, here transparent. The rim is therefore half black, and
            // the effect fades out completely 20% of the way in.
            Blend centerBlend = new Blend();
            centerBlend.Positions = new float[] { 0.0F, 0.2F, 1.0F };
            centerBlend.Factors = new float[] { 0.5F, 1.0F, 1.0F };

            PathGradientBrush overlayEllipseBrush = new PathGradientBrush(newEllipsePath);
            overlayEllipseBrush.Blend = centerBlend;
            overlayEllipseBrush.CenterColor = Color.Transparent;
            overlayEllipseBrush.SurroundColors = new Color[] { Color.Black };
            graph.FillPie(overlayEllipseBrush, adjustedRect.X, adjustedRect.Y, adjustedRect.Width, adjustedRect.Height, startAngle, sweepAngle);
            newEllipsePath.Dispose();
            overlayEllipseBrush.Dispose();
        }

        // Concave
        private static void Concave(ChartGraphics graph, RectangleF adjustedRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // Adds a top-dark, bottom-light wash on a slightly smaller copy of the slice, which
            // leaves a 5% ring of plain base color around it.
            Default(graph, adjustedRect, series, pointNum, startAngle, sweepAngle);
            ColorBlend colorBlend = new ColorBlend();
            colorBlend.Positions = new float[] { 0.0F, 0.5F, 1F };
            colorBlend.Colors = new Color[] { Color.FromArgb(255, 50, 50, 50), Color.Transparent, Color.WhiteSmoke };
            // An angle of 90 makes the gradient run from the rectangle's top to its bottom. The
            // two black end colors are replaced by InterpolationColors.
            LinearGradientBrush concaveBrush = new LinearGradientBrush(adjustedRect, Color.Black, Color.Black, 90, false);
            concaveBrush.InterpolationColors = colorBlend;
            // The inset is 5% of the height on each side: a 200-pixel pie is overlaid by a
            // 180-pixel pie starting 10 pixels in.
            float distance = adjustedRect.Height * 0.05f;
            graph.FillPie(concaveBrush, adjustedRect.X + distance, adjustedRect.Y + distance, adjustedRect.Width - 2.0F * distance, adjustedRect.Height - 2.0F * distance, startAngle, sweepAngle);
            concaveBrush.Dispose();
        }

        // Shimmer
        private static void Shimmer(ChartGraphics graph, RectangleF adjustedRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // Paints two light bands across the whole pie, rotated about the centre and clipped to
            // this slice, so the bands run continuously across neighbouring slices.
            Default(graph, adjustedRect, series, pointNum, startAngle, sweepAngle);
            GraphicsPath newEllipsePath = new GraphicsPath(FillMode.Alternate);
            newEllipsePath.StartFigure();
            newEllipsePath.AddPie(adjustedRect.X, adjustedRect.Y, adjustedRect.Width, adjustedRect.Height, startAngle, sweepAngle);
             newEllipsePath.CloseFigure();
                        
            // A missing ShimmerStartColor or ShimmerEndColor gives Color.Empty through the catch
            // in GetColorFromString. A missing ShimmerGradientAngle or ShimmerAngle converts to
            // zero.
            Color startColor = GetColorFromString(series.Points[pointNum]["ShimmerStartColor"]);
            Color endColor = GetColorFromString(series.Points[pointNum]["ShimmerEndColor"]);
            float gradientAngle = Convert.ToSingle( series.Points[pointNum]["ShimmerGradientAngle"], CultureInfo.CurrentCulture );
            float shimmerAngle = Convert.ToSingle( series.Points[pointNum]["ShimmerAngle"], CultureInfo.CurrentCulture );
            GraphicsPath pathShimmer = new GraphicsPath(FillMode.Alternate);
            pathShimmer.StartFigure();
            // The first band covers 20% to 47% of the pie's height and spans its full width.
            pathShimmer.AddLine(new PointF(adjustedRect.X, adjustedRect.Y + adjustedRect.Height * 0.2f), new PointF(adjustedRect.X + adjustedRect.Width, adjustedRect.Y + adjustedRect.Height * 0.2f));
            pathShimmer.AddLine(new PointF(adjustedRect.X + adjustedRect.Width, adjustedRect.Y + adjustedRect.Height * 0.2f), new PointF(adjustedRect.X + adjustedRect.Width, adjustedRect.Y + adjustedRect.Height * 0.47f));
            pathShimmer.AddLine(new PointF(adjustedRect.X + adjustedRect.Width, adjustedRect.Y + adjustedRect.Height * 0.47f), new PointF(adjustedRect.X, adjustedRect.Y + adjustedRect.Height * 0.47f));
            pathShimmer.AddLine(new PointF(adjustedRect.X, adjustedRect.Y + adjustedRect.Height * 0.47f), new PointF(adjustedRect.X, adjustedRect.Y + adjustedRect.Height * 0.2f));
            pathShimmer.CloseFigure();
           
            pathShimmer.StartFigure();
            // The second, narrower band covers 53% to 60% of the height; the gap between the two
            // bands is left clear.
            pathShimmer.AddLine(new PointF(adjustedRect.X, adjustedRect.Y + adjustedRect.Height * 0.53f), new PointF(adjustedRect.X + adjustedRect.Width, adjustedRect.Y + adjustedRect.Height * 0.53f));
            pathShimmer.AddLine(new PointF(adjustedRect.X + adjustedRect.Width, adjustedRect.Y + adjustedRect.Height * 0.53f), new PointF(adjustedRect.X + adjustedRect.Width, adjustedRect.Y + adjustedRect.Height * 0.6f));
            pathShimmer.AddLine(new PointF(adjustedRect.X + adjustedRect.Width, adjustedRect.Y + adjustedRect.Height * 0.6f), new PointF(adjustedRect.X, adjustedRect.Y + adjustedRect.Height * 0.6f));
            pathShimmer.AddLine(new PointF(adjustedRect.X, adjustedRect.Y + adjustedRect.Height * 0.6f), new PointF(adjustedRect.X, adjustedRect.Y + adjustedRect.Height * 0.53f));
            pathShimmer.CloseFigure();

            // Both bands are rotated by ShimmerAngle degrees about the pie's centre, which keeps
            // them centred on the pie at any angle.
            Matrix shimmerMatrix = new Matrix(1, 0, 0, 1, 0, 0);
            shimmerMatrix.RotateAt(shimmerAngle, new PointF(adjustedRect.X + adjustedRect.Width * 0.5f, adjustedRect.Y + adjustedRect.Height * 0.5f));
            pathShimmer.Transform(shimmerMatrix);

            shimmerMatrix.Dispose();

            // The gradient's rectangle is the bounds of the rotated bands, so the color runs
            // across the bands and not across the slice.
            LinearGradientBrush shimmerBrush = new LinearGradientBrush(pathShimmer.GetBounds(), startColor, endColor, gradientAngle, false);
            // The clip keeps the bands inside this slice. ResetClip afterwards removes it so that
            // later drawing is not limited to the slice.
            graph.SetClip(newEllipsePath, CombineMode.Intersect);
            graph.FillPath(shimmerBrush, pathShimmer);
            graph.ResetClip();
            pathShimmer.Dispose();
            shimmerBrush.Dispose();
            newEllipsePath.Dispose();
        }

        // Bevel Wedge
        private static void BevelWedge(ChartGraphics graph, RectangleF adjustedRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // A slice with zero sweep keeps only its base fill.
            Default(graph, adjustedRect, series, pointNum, startAngle, sweepAngle);
            if (sweepAngle != 0.0f)
            {
                GraphicsPath newEllipsePath = new GraphicsPath(FillMode.Alternate);
                newEllipsePath.StartFigure();
                newEllipsePath.AddPie(adjustedRect.X, adjustedRect.Y, adjustedRect.Width, adjustedRect.Height, startAngle, sweepAngle);
                newEllipsePath.CloseFigure();

                // Covers the slice with a left-to-right gradient from 30% black to the slice
                // color, measured across the slice's own bounds.
                LinearGradientBrush bevelHighlightBrush = new LinearGradientBrush(newEllipsePath.GetBounds(), Color.FromArgb(76, 0, 0, 0), series.Points[pointNum].Color, 0.0F);
                graph.FillPath(bevelHighlightBrush, newEllipsePath);
                bevelHighlightBrush.Dispose();
                newEllipsePath.Dispose();

                newEllipsePath = new GraphicsPath(FillMode.Alternate);
                // The inner wedge is inset 5% of the height at the rim and 10% of the sweep at
                // each straight edge. A 90-degree slice gets a 72-degree wedge that starts 9
                // degrees later.
                float distance = adjustedRect.Height * 0.05f;
                float angleInset = sweepAngle * 0.1f;
                newEllipsePath.StartFigure();
                newEllipsePath.AddPie(adjustedRect.X + distance, adjustedRect.Y + distance, adjustedRect.Width - 2.0F * distance, adjustedRect.Height - 2.0F * distance, startAngle + angleInset, sweepAngle - 2.0F * angleInset);
                newEllipsePath.CloseFigure();

                // The reversed gradient on the inner wedge makes it stand out against the outer
                // band, which is what gives the bevel look.
                bevelHighlightBrush = new LinearGradientBrush(newEllipsePath.GetBounds(), series.Points[pointNum].Color, Color.FromArgb(76, 0, 0, 0), 0.0F);
                graph.FillPath(bevelHighlightBrush, newEllipsePath);
                bevelHighlightBrush.Dispose();
                newEllipsePath.Dispose();
            }
        }

        // Light Source
        private static void LightSource(ChartGraphics graph, RectangleF rect, RectangleF adjustedRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // Adds one white highlight placed toward the upper left of the whole pie, so that
            // every slice shares the same light source.
            Default(graph, adjustedRect, series, pointNum, startAngle, sweepAngle);
            GraphicsPath newEllipsePath = new GraphicsPath(FillMode.Alternate);
            newEllipsePath.StartFigure();
            newEllipsePath.AddPie(adjustedRect.X, adjustedRect.Y, adjustedRect.Width, adjustedRect.Height, startAngle, sweepAngle);
            newEllipsePath.CloseFigure();

            // The highlight ellipse is the size of the unexploded pie, moved left and up by 30% of
            // its width and height. A 200-pixel pie at (100, 100) gives an ellipse at (40, 40).
            RectangleF lightSourceRect = new RectangleF();
            lightSourceRect.X = rect.X - rect.Width * 0.3F;
            lightSourceRect.Y = rect.Y - rect.Height * 0.3F;
            lightSourceRect.Width = rect.Width;
            lightSourceRect.Height = rect.Height;

            GraphicsPath lightSourcePath = new GraphicsPath(FillMode.Alternate);
            lightSourcePath.StartFigure();
            lightSourcePath.AddEllipse(lightSourceRect.X, lightSourceRect.Y, lightSourceRect.Width, lightSourceRect.Height);
            lightSourcePath.CloseFigure();

            PathGradientBrush lightSourceBrush = new PathGradientBrush(lightSourcePath);
            lightSourceBrush.CenterColor = Color.FromArgb(150, 255, 255, 255);
            lightSourceBrush.SurroundColors = new Color[] { Color.Transparent };

            // Filling through this slice's pie shape shows only the part of the highlight that
            // falls on this slice.
            graph.FillPie(lightSourceBrush, adjustedRect.X, adjustedRect.Y, adjustedRect.Width, adjustedRect.Height, startAngle, sweepAngle);
            lightSourcePath.Dispose();
            lightSourceBrush.Dispose();
            newEllipsePath.Dispose();
        }

        // Outline
        private static void Outline(ChartGraphics graph, RectangleF adjustedRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // Lays a translucent dark copy of the slice, shrunk and pushed outward, over the
            // slice, so the base color stays visible as an edge.
            Default(graph, adjustedRect, series, pointNum, startAngle, sweepAngle);
            // The copy is 85% of the size and centred by a 7.5% inset, then moved outward along
            // the mid-angle by 5% of the width. For a 200-pixel pie that is an inset of 15 and a
            // shift of 10.
            float distance = adjustedRect.Width * 0.1f;
            PointF offset = GetExplodedOffset(startAngle, sweepAngle, distance);
            RectangleF newLocation = new RectangleF();
            newLocation.X = adjustedRect.X + offset.X + adjustedRect.Width * 0.075f;
            newLocation.Y = adjustedRect.Y + offset.Y + adjustedRect.Height * 0.075f;
            newLocation.Width = adjustedRect.Width * 0.85f;
            newLocation.Height = adjustedRect.Height * 0.85f;

            SolidBrush outlineBrush = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
            graph.FillPie(outlineBrush, newLocation.X, newLocation.Y, newLocation.Width, newLocation.Height, startAngle, sweepAngle);
            outlineBrush.Dispose();
        }

        // Inverse outline
        private static void InverseOutline(ChartGraphics graph, RectangleF rect, RectangleF adjustedRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // Same geometry as Outline, but with a faint white copy in place of the dark one,
            // followed by the same upper-left highlight as LightSource.
            Default(graph, adjustedRect, series, pointNum, startAngle, sweepAngle);
            float distance = adjustedRect.Width * 0.1f;
            PointF offset = GetExplodedOffset(startAngle, sweepAngle, distance);
            RectangleF newLocation = new RectangleF();
            newLocation.X = adjustedRect.X + offset.X + adjustedRect.Width * 0.075f;
            newLocation.Y = adjustedRect.Y + offset.Y + adjustedRect.Height * 0.075f;
            newLocation.Width = adjustedRect.Width * 0.85f;
            newLocation.Height = adjustedRect.Height * 0.85f;

            SolidBrush outlineBrush = new SolidBrush(Color.FromArgb(40, 255, 255, 255));
            graph.FillPie(outlineBrush, newLocation.X, newLocation.Y, newLocation.Width, newLocation.Height, startAngle, sweepAngle);
            outlineBrush.Dispose();

            // The highlight uses the unexploded pie rectangle, so its position does not move with
            // exploded slices.
            RectangleF lightSourceRect = new RectangleF();
            lightSourceRect.X = rect.X - rect.Width * 0.3F;
            lightSourceRect.Y = rect.Y - rect.Height * 0.3F;
            lightSourceRect.Width = rect.Width;
            lightSourceRect.Height = rect.Height;

            GraphicsPath lightSourcePath = new GraphicsPath(FillMode.Alternate);
            lightSourcePath.StartFigure();
            lightSourcePath.AddEllipse(lightSourceRect.X, lightSourceRect.Y, lightSourceRect.Width, lightSourceRect.Height);
            lightSourcePath.CloseFigure();

            PathGradientBrush lightSourceBrush = new PathGradientBrush(lightSourcePath);
            lightSourceBrush.CenterColor = Color.FromArgb(150, 255, 255, 255);
            lightSourceBrush.SurroundColors = new Color[] { Color.Transparent };

            graph.FillPie(lightSourceBrush, adjustedRect.X, adjustedRect.Y, adjustedRect.Width, adjustedRect.Height, startAngle, sweepAngle);
            lightSourcePath.Dispose();
            lightSourceBrush.Dispose();
        }

        // Convex
        private static void Convex(ChartGraphics graph, RectangleF rect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // Shades the slice diagonally from light at the upper left to dark at the lower right,
            // then refills an inner 90% pie with the plain slice color, so the shading shows only
            // as a rim.
            Default(graph, rect, series, pointNum, startAngle, sweepAngle);
            GraphicsPath convexPath = new GraphicsPath();
            convexPath.StartFigure();
            convexPath.AddPie(rect.X, rect.Y, rect.Width, rect.Height, startAngle, sweepAngle);
            convexPath.CloseFigure();
            // The clip keeps the full-ellipse gradient inside this slice, and it is reset before
            // the inner fill.
            graph.SetClip(convexPath, CombineMode.Intersect);

            // At 45 degrees the gradient runs from the top-left corner of the pie's rectangle to
            // the bottom-right corner.
            LinearGradientBrush convexBrush = new LinearGradientBrush(rect, Color.Black, Color.Black, 45, false);
            ColorBlend colorBlend = new ColorBlend();
            colorBlend.Colors = new Color[] { Color.FromArgb(200, 255, 255, 255), Color.Transparent, Color.FromArgb(200, 0, 0, 0) };
            colorBlend.Positions = new float[] { 0.0F, 0.5f, 1F };
            convexBrush.InterpolationColors = colorBlend;

            graph.FillEllipse(convexBrush, rect);
            graph.ResetClip();
            convexPath.Dispose();
            convexBrush.Dispose();

            // The inner fill is always solid point color, so a hatch pattern on the point shows
            // only in the outer rim.
            SolidBrush concaveBrush = new SolidBrush(series.Points[pointNum].Color);
            RectangleF brushRect = new RectangleF();
            // The inset is 5% on each side: a 200-pixel pie gets an inner 180-pixel pie starting
            // 10 pixels in.
            brushRect.X = rect.X + rect.Width * 0.05f;
            brushRect.Y = rect.Y + rect.Height * 0.05f;
            brushRect.Width = rect.Width * 0.9f;
            brushRect.Height = rect.Height * 0.9f;

            graph.FillPie(concaveBrush, brushRect.X, brushRect.Y, brushRect.Width, brushRect.Height, startAngle, sweepAngle);
            concaveBrush.Dispose();
        }

        // Crescent
        private static void Crescent(ChartGraphics graph, RectangleF rect, RectangleF adjustedRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // Shades the crescent between the slice and an ellipse shifted up-left by 5%, adds a
            // small extra shade near some slice starts, then applies the upper-left highlight.
            Default(graph, adjustedRect, series, pointNum, startAngle, sweepAngle);
            GraphicsPath ellipsePath = new GraphicsPath(FillMode.Alternate);
            ellipsePath.StartFigure();
            ellipsePath.AddEllipse(adjustedRect.X - adjustedRect.Width * 0.05f, adjustedRect.Y - adjustedRect.Height * 0.05f, adjustedRect.Width, adjustedRect.Height);
            ellipsePath.CloseFigure();
            // Excluding the shifted ellipse leaves only the thin crescent along the lower-right
            // edge of the pie for the dark fill.
            graph.SetClip(ellipsePath, CombineMode.Exclude);

            SolidBrush shadow = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
            graph.FillPie(shadow, adjustedRect.X, adjustedRect.Y, adjustedRect.Width, adjustedRect.Height, startAngle, sweepAngle);
            graph.ResetClip();

            graph.SetClip(ellipsePath, CombineMode.Intersect);
            // Inside the shifted ellipse, the extra shade's sweep grows with the start angle. A
            // slice starting at 100 degrees gets a 2.5-degree sweep; slices starting from 180 up
            // to but not including 270 degrees get no extra shade.
            if (startAngle >= 0F && startAngle < 180F)
            {
                graph.FillPie(shadow, adjustedRect.X, adjustedRect.Y, adjustedRect.Width, adjustedRect.Height, startAngle, startAngle * 0.025f);
            }
            else if(startAngle >= 270F && startAngle < 360F){
                graph.FillPie(shadow, adjustedRect.X, adjustedRect.Y, adjustedRect.Width, adjustedRect.Height, startAngle + sweepAngle * 0.95f, (360F - startAngle) * 0.05f);
            }
            graph.ResetClip();
            ellipsePath.Dispose();
            shadow.Dispose();

            RectangleF convRect = new RectangleF();            
            // Same highlight placement as LightSource, based on the unexploded pie rectangle.
            convRect.X = rect.X - rect.Width * 0.3F;
            convRect.Y = rect.Y - rect.Height * 0.3F;
            convRect.Width = rect.Width;
            convRect.Height = rect.Height;

            GraphicsPath convPath = new GraphicsPath(FillMode.Alternate);
            convPath.StartFigure();
            convPath.AddEllipse(convRect.X, convRect.Y, convRect.Width, convRect.Height);
            convPath.CloseFigure();

            PathGradientBrush convBrush = new PathGradientBrush(convPath);
            convBrush.CenterColor = Color.FromArgb(150, 255, 255, 255);
            convBrush.SurroundColors = new Color[] { Color.Transparent };            

            graph.FillPie(convBrush, adjustedRect.X, adjustedRect.Y, adjustedRect.Width,adjustedRect.Height, startAngle, sweepAngle);
            convPath.Dispose();
            convBrush.Dispose();
        }

        #endregion

        #region _drawing-labels


        // Draw the labels for each side
        private static void DrawSideLabels(Chart chartObj, ChartGraphics graph, CommonElements common, Series series, List<ExternalLabelItem> firstQuadrant, List<ExternalLabelItem> secondQuadrant, SizeF maxSizeLabel, PointF point, RectangleF drawingRect)
        {
            // Both lists are drawn in one column from a running anchor, first list first. Each
            // step moves the anchor by one slot height times the horizontal direction of the
            // slice. The right column, with mid-angles in the east, gets +1 and steps down; the
            // left column gets -1 and steps up. The anchor is a struct copy, so the caller's point
            // does not change.
            for (int i = 0; i < firstQuadrant.Count; i++)
            {
                ExternalLabelItem item = firstQuadrant[i];
                DrawSideLabel(chartObj, graph, common, series, item, point, drawingRect);
                point.Y += DetermineHorizontalDirection(item.Angle) * maxSizeLabel.Height;
            }

            for (int i = 0; i < secondQuadrant.Count; i++)
            {
                ExternalLabelItem item = secondQuadrant[i];
                DrawSideLabel(chartObj, graph, common, series, item, point, drawingRect);
                point.Y += DetermineHorizontalDirection(item.Angle) * maxSizeLabel.Height;
            }
        }

        /// <summary>
        /// The leader line runs horizontally from the slice edge to 75% of the way toward the label
        /// column, then bends to the label anchor.
        /// </summary>
        private static void DrawSideLabel(Chart chartObj, ChartGraphics graph, CommonElements common, Series series, ExternalLabelItem item, PointF labelPoint, RectangleF drawingRect)
        {
            float direction = DetermineHorizontalDirection(item.Angle);
            DataPoint point = series.Points[item.DataPointIndex];
            Color lineColor = GetLineColor(point);
            Pen pen = new Pen(lineColor);
            // Example: an edge at X 300 and a label anchor at X 400 give a distance of 100, so the
            // bend is at X 375 at the edge's height.
            float labelsDistance = Math.Abs(labelPoint.X - item.SliceEdge.X);
            PointF middlePoint = new PointF();
            middlePoint.X = item.SliceEdge.X + direction * labelsDistance * 0.75f;
            middlePoint.Y = item.SliceEdge.Y;
            // With UseSplineLine set to Boolean.TrueString, the same three points are joined by a
            // curve of tension 0.5 instead of two straight segments.
            if (point["UseSplineLine"] != null && point["UseSplineLine"] == Boolean.TrueString)
            {
                graph.DrawCurve(pen, new PointF[] { item.SliceEdge, middlePoint, labelPoint }, 0, 2, 0.5f);
            }
            else
            {
                graph.DrawLine(pen, item.SliceEdge, middlePoint);
                graph.DrawLine(pen, middlePoint, labelPoint);
            }
            pen.Dispose();
            float angle = 0.0f;
            // The label style is written back to the point, so later drawing of this point sees
            // Right or Left.
            if (direction > 0.0F)
            {
                point["LabelStyle"] = "Right";
            }
            else
            {
                point["LabelStyle"] = "Left";
                angle = 180f;
            }
            // The arrow faces along the horizontal first segment, with its wings at 0 or 180
            // degrees, and its tip on the slice edge.
            DrawArrowHead(graph, angle, item.SliceEdge, lineColor, point, drawingRect);
            // The pixel anchor is converted by GetRelativePoint before DrawLabels places the text.
            CustomChartTypeHelper.DrawLabels(chartObj, chartObj.ChartAreas[series.ChartArea], graph, common, graph.GetRelativePoint(labelPoint), series.MarkerSize, point, series, item.DataPointIndex, 0, 0);
        }

        /// <summary>
        /// Stacks one quadrant's labels from a corner anchor, moving 1.05 label heights per item.
        /// Southeast and Northwest walk their sorted list backwards. The anchor steps upward for
        /// the southern quadrants and downward for the northern ones.
        /// </summary>
        private static void DrawCornerLabels(Chart chartObj, ChartGraphics graph, CommonElements common, Series series, PointF labelPoint, List<ExternalLabelItem> items, Quadrant quad, SizeF maxSizeLabel, RectangleF drawingRect)
        {
            int repetition = 1;
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                // The reversal makes the two diagonal quadrants walk their sorted items in the
                // opposite order to the other two.
                if (quad == Quadrant.Southeast || quad == Quadrant.Northwest)
                {
                    index = items.Count - 1 - i;
                }
                ExternalLabelItem item = items[index];
                DataPoint point = series.Points[item.DataPointIndex];
                if (quad == Quadrant.Southeast || quad == Quadrant.Northeast)
                {
                    point["LabelStyle"] = "Right";
                }
                else
                {
                    point["LabelStyle"] = "Left";
                }
                Color lineColor = GetLineColor(point);
                Pen pen = new Pen(lineColor);
                PointF middlePoint = new PointF();
                // The first item has repetition 1, so the factor is zero and the bend point equals
                // the label anchor: one straight line. With 3 items, the second item has factor
                // -1/4, so an edge 100 pixels away gives -25, and the bend moves 25 pixels outward
                // past the anchor for an east-side slice.
                float labelsDistance = Math.Abs(item.SliceEdge.X - labelPoint.X) * ((1.0F - (float)repetition) / ((float)items.Count + 1));
                middlePoint.X = labelPoint.X - DetermineHorizontalDirection(item.Angle) * labelsDistance;
                middlePoint.Y = labelPoint.Y;
                if (point["UseSplineLine"] != null && point["UseSplineLine"] == Boolean.TrueString)
                {
                    graph.DrawCurve(pen, new PointF[] { item.SliceEdge, middlePoint, labelPoint }, 0, 2, 0.5f);
                }
                else
                {
                    graph.DrawLine(pen, item.SliceEdge, middlePoint);
                    graph.DrawLine(pen, middlePoint, labelPoint);
                }
                pen.Dispose();
                // The arrow angle comes from the rise over run between the slice edge and the bend
                // point. A zero run divides to infinity, and Math.Atan then returns 90 degrees.
                float addedY = Math.Abs(item.SliceEdge.Y - middlePoint.Y);
                float addedX = Math.Abs(item.SliceEdge.X - middlePoint.X);
                float angle = (float)(ConvertRadianToDegree(Math.Atan((addedY / addedX) )));
                // The first-quadrant angle is mapped into the slice's quadrant. A raw value of 30
                // degrees becomes 150 in Southwest, 210 in Northwest and 330 in Northeast, and
                // stays 30 in Southeast.
                switch (GetQuadrant(item.Angle))
                {
                    case Quadrant.Southeast:
                        break;
                    case Quadrant.Southwest:
                        angle = 90f - angle + 90f;
                        break;
                    case Quadrant.Northwest:

                        angle = angle + 180f;
                        break;
                    case Quadrant.Northeast:
                        angle = 90f - angle + 270f;
                        break;
                }
               
                DrawArrowHead( graph, angle, item.SliceEdge, lineColor, point, drawingRect );
                CustomChartTypeHelper.DrawLabels(chartObj, chartObj.ChartAreas[series.ChartArea], graph, common, graph.GetRelativePoint(labelPoint), series.MarkerSize, series.Points[item.DataPointIndex], series, item.DataPointIndex, 0, 0);
                // The step direction comes from the slice's angle: up for angles below 180 (the
                // southern quadrants), down for the rest.
                labelPoint.Y += DetermineVerticalDirection(item.Angle) * (maxSizeLabel.Height * 1.05f);
                repetition++;
            }
        }

        /// <summary>
        /// Places a centred label just outside the slice's mid-angle, joined to the pie edge by a
        /// short radial line. The horizontal radius is used on both axes, which relies on
        /// AdjustRectangle making the pie square.
        /// </summary>
        private static void Ellipse(Chart chartObj, ChartGraphics graph, CommonElements common, RectangleF pieRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            DataPoint point = series.Points[pointNum];

            float radiusH = pieRect.Width * 0.5f;
            float drawingCenterX = pieRect.X + pieRect.Width * 0.5f;
            float drawingCenterY = pieRect.Y + pieRect.Height * 0.5f;

            double degree = startAngle + sweepAngle * 0.5f;
            double radian = ConvertDegreeToRadian(degree);
            double cosine = Math.Cos(radian);
            double sine = Math.Sin(radian);

            float piePointX = drawingCenterX + (float)(radiusH * cosine);
            float piePointY = drawingCenterY + (float)(radiusH * sine);
            PointF firstPoint = new PointF(piePointX, piePointY);

            // The line length is a quarter of the horizontal distance from the centre to the edge
            // point. At 0 degrees with radius 100 the line is 25 pixels; at 90 degrees it is zero.
            float ellipseDistance = Math.Abs(drawingCenterX - piePointX) * 0.25f;
            float ellipseFirstPointX = drawingCenterX + (float)((ellipseDistance + radiusH) * cosine);
            float ellipseFirstPointY = drawingCenterY + (float)((ellipseDistance + radiusH) * sine);
            PointF ellipseStartPoint = new PointF(ellipseFirstPointX, ellipseFirstPointY);

            Color lineColor = GetLineColor(point);
            Pen pen = new Pen(lineColor);
            graph.DrawLine(pen, firstPoint, ellipseStartPoint);
            pen.Dispose();

            SizeF labelSize = GetLabelSize(graph, point);
            // The label centre is pushed out a further half label width along X and half label
            // height along Y, so the text clears the line end.
            float ellipseLastPointX = drawingCenterX + (float)((ellipseDistance + radiusH + labelSize.Width * 0.5f) * cosine);
            float ellipseLastPointY = drawingCenterY + (float)((ellipseDistance + radiusH + labelSize.Height * 0.5f) * sine);
            PointF ellipseLastPoint = new PointF(ellipseLastPointX, ellipseLastPointY);

            point["LabelStyle"] = "Center";
            CustomChartTypeHelper.DrawLabels(chartObj, chartObj.ChartAreas[series.ChartArea], graph, common, graph.GetRelativePoint(ellipseLastPoint), series.MarkerSize, point, series, pointNum, 0, 0);
        }

        // Draw values outside the pie
        private static void Outside(Chart chartObj, ChartGraphics graph, CommonElements common, RectangleF pieRect, RectangleF drawingRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // Calculate the center of the ellipse
            float pieRadiusH = pieRect.Width * 0.5f;
            // The leader line runs radially from the mid-angle point on the pie edge, then
            // horizontally toward the outer side. The label is anchored at the end of the
            // horizontal segment.
            float degree = startAngle + sweepAngle * 0.5f;
            // horizontalDirection is +1 for slices whose mid-angle lies on the right half and -1
            // for the left half. It sets the direction of the horizontal segment and whether the
            // label is aligned Right or Left.
            float horizontalDirection = DetermineHorizontalDirection(degree);

            // Get the actual label offset
            float labelOffsetX = GetLabelOffsetX(series.Points[pointNum]);
            float labelOffsetY = GetLabelOffsetY(series.Points[pointNum]);

            float drawingCenterX = pieRect.X + pieRect.Width * 0.5f;
            float drawingCenterY = pieRect.Y + pieRect.Height * 0.5f;

            double radian = ConvertDegreeToRadian(degree);
            // A missing line size counts as 1 here, unlike in Paint's sizing pass, where a missing
            // value converts to zero.
            float horizontalDrawingSize = Convert.ToSingle( series.Points[pointNum]["LabelsHorizontalLineSize"] == null ? "1" : series.Points[pointNum]["LabelsHorizontalLineSize"], System.Globalization.CultureInfo.CurrentCulture );
            float radialDrawingSize = Convert.ToSingle( series.Points[pointNum]["LabelsRadialLineSize"] == null ? "1" : series.Points[pointNum]["LabelsRadialLineSize"], System.Globalization.CultureInfo.CurrentCulture );
            // Each size multiplies 5% of the smaller side: with a 300-pixel side and sizes 1 and
            // 2, the radial segment is 15 pixels and the horizontal segment is 30 pixels.
            float horizontalDrawingSizeEllipse = horizontalDrawingSize * Math.Min(drawingRect.Width, drawingRect.Height) * 0.05f;
            float radialDrawingSizeEllipse = radialDrawingSize * Math.Min(drawingRect.Width, drawingRect.Height) * 0.05f;
            // Calculate dimensions of the ellipse
            double cosine = Math.Cos(radian);
            double sine = Math.Sin(radian);

            // Calculate 4x4 points for ellipse on pie slice
            float piePointX = drawingCenterX + (float)(pieRadiusH * cosine);
            float piePointY = drawingCenterY + (float)(pieRadiusH * sine);
            PointF firstPoint = new PointF(piePointX, piePointY);

            // PieLabelOffset shifts the bend point, so the label moves and the radial segment
            // stretches to follow it; the start on the pie edge stays fixed.
            float ellipseFirstPointX = labelOffsetX + drawingCenterX + (float)((radialDrawingSizeEllipse + pieRadiusH) * cosine);
            float ellipseFirstPointY = labelOffsetY + drawingCenterY + (float)((radialDrawingSizeEllipse + pieRadiusH) * sine);
            PointF ellipseStartPoint = new PointF(ellipseFirstPointX, ellipseFirstPointY);

            float ellipseLastPointX = ellipseFirstPointX + horizontalDirection * horizontalDrawingSizeEllipse;
            float ellipseLastPointY = ellipseFirstPointY;
            PointF ellipseLastPoint = new PointF(ellipseLastPointX, ellipseLastPointY);

            // Draw ellipse line with calculated dimensions
            Color lineColor = GetLineColor(series.Points[pointNum]);
            Pen pen = new Pen(lineColor);
            if (series.Points[pointNum]["UseSplineLine"] != null && series.Points[pointNum]["UseSplineLine"] == Boolean.TrueString)
            {
                graph.DrawCurve(pen, new PointF[] { firstPoint, ellipseStartPoint, ellipseLastPoint }, 0, 2, 0.5f);
            }
            else
            {
                graph.DrawLine(pen, firstPoint, ellipseStartPoint);
                graph.DrawLine(pen, ellipseStartPoint, ellipseLastPoint);
            }
            pen.Dispose();
            // The arrow's wings point outward along the mid-angle, with the tip on the pie edge.
            DrawArrowHead(graph, degree, firstPoint, lineColor, series.Points[pointNum], drawingRect);
            // Determine label style
            if (horizontalDirection > 0)
            {
                series.Points[pointNum]["LabelStyle"] = "Right";
            }
            else
            {
                series.Points[pointNum]["LabelStyle"] = "Left";
            }

            CustomChartTypeHelper.DrawLabels(chartObj, chartObj.ChartAreas[series.ChartArea], graph, common, graph.GetRelativePoint(ellipseLastPoint), series.MarkerSize, series.Points[pointNum], series, pointNum, 0, 0);
        }


        // Draw values inside the pie
        private static void Inside(Chart chartObj, ChartGraphics graph, CommonElements common, RectangleF pieRect, Series series, int pointNum, float startAngle, float sweepAngle)
        {
            // Calculate the center of the ellipse
            float pieRadiusH = pieRect.Width * 0.5f;
            // The label is centred halfway along the radius at the slice's mid-angle, shifted by
            // PieLabelOffset; no leader line is drawn.
            float drawingCenterX = pieRect.X + pieRect.Width * 0.5f;
            float drawingCenterY = pieRect.Y + pieRect.Height * 0.5f;

            double degree = startAngle + sweepAngle * 0.5f;
            double radian = ConvertDegreeToRadian(degree);

            // Get the actual label offset
            float labelOffsetX = GetLabelOffsetX(series.Points[pointNum]);
            float labelOffsetY = GetLabelOffsetY(series.Points[pointNum]);

            // Calculate the position point
            double cosine = Math.Cos(radian);
            double sine = Math.Sin(radian);
            // With radius 100 and a mid-angle of 0 degrees, the label sits 50 pixels right of the
            // centre.
            float pointX = labelOffsetX + drawingCenterX + (float)(pieRadiusH * cosine * 0.5);
            float pointY = labelOffsetY + drawingCenterY + (float)(pieRadiusH * sine * 0.5);
            PointF point = new PointF(pointX, pointY);

            series.Points[pointNum]["LabelStyle"] = "Center";
            CustomChartTypeHelper.DrawLabels(chartObj, chartObj.ChartAreas[series.ChartArea], graph, common, graph.GetRelativePoint(point), series.MarkerSize, series.Points[pointNum], series, pointNum, 0, 0);
        }

        /// <summary>
        /// Draws nothing unless PieLineArrowType is Lines, Triangle or SharpTriangle. The tip is
        /// edgePoint, and the two wing points lie arrowDistance away at angle plus and minus the
        /// wing spread. The angle is the direction from the tip along the line.
        /// </summary>
        private static void DrawArrowHead(ChartGraphics graph, float angle, PointF edgePoint, Color color, DataPoint point, RectangleF drawingRect)
        {
            // Get Arrow parameters
            string arrowType = point["PieLineArrowType"] == null ? "None" : point["PieLineArrowType"];
            double arrowSize = point["PieLineArrowSize"] == null ? 1.0 : Convert.ToDouble(point["PieLineArrowSize"], System.Globalization.CultureInfo.CurrentCulture);
            // The wing length is 2.5% of the smaller side times PieLineArrowSize: 300 pixels with
            // a size of 2 gives 15 pixels.
            float arrowDistance = Math.Min(drawingRect.Width, drawingRect.Height) * 0.025F * (float)arrowSize;

            // Use different angle for each arrow type
            float dAngle = 0.0f;
            // Lines and Triangle spread their wings 45 degrees each side and SharpTriangle 20
            // degrees. Any other value leaves the spread at zero and draws nothing below.
            switch (arrowType)
            {
                case "Lines":
                    dAngle = 45.0f;
                    break;
                case "Triangle":
                    dAngle = 45.0f;
                    break;
                case "SharpTriangle":
                    dAngle = 20.0f;
                    break;
            }
            // Get new triangle vertices
            double radian = ConvertDegreeToRadian(angle + dAngle);
            // With an angle of 0 and a spread of 45, the wings point to the lower right and upper
            // right of the tip, so the arrow opens toward the label.
            float offsetX = edgePoint.X + (float)(arrowDistance * Math.Cos(radian));
            float offsetY = edgePoint.Y + (float)(arrowDistance * Math.Sin(radian));
            PointF firstVertex = new PointF(offsetX, offsetY);

            double radian2 = ConvertDegreeToRadian(angle - dAngle);
            float offsetX2 = edgePoint.X + (float)(arrowDistance * Math.Cos(radian2));
            float offsetY2 = edgePoint.Y + (float)(arrowDistance * Math.Sin(radian2));
            PointF secondVertex = new PointF(offsetX2, offsetY2);

            switch (arrowType)
            {
                case "Lines":
                    Pen lPen = new Pen(color);
                    graph.DrawLine(lPen, edgePoint, firstVertex);
                    graph.DrawLine(lPen, edgePoint, secondVertex);
                    lPen.Dispose();
                    break;
                case "Triangle":
                    SolidBrush triangleBrush = new SolidBrush(color);
                    graph.FillPolygon( triangleBrush, new PointF[] { edgePoint, firstVertex, secondVertex } );
                    triangleBrush.Dispose();
                    break;
                case "SharpTriangle":
                    SolidBrush sharpBrush = new SolidBrush(color);
                    graph.FillPolygon( sharpBrush, new PointF[] { edgePoint, firstVertex, secondVertex } );
                    sharpBrush.Dispose();
                    break;
            }
        }

        /* End of drawing arrowhead */

        /* Other utilities */

        private static double ConvertDegreeToRadian(double degree)
        {
            return (Math.PI * degree) / 180.0F;
        }

        private static double ConvertRadianToDegree(double radian)
        {
            return (radian * 180) / Math.PI;
        }

        /* End of other utilities */

        #endregion

        #region _addons

        // Draw the slice borders
        private static void GenerateSliceBorders(ChartGraphics graph, RectangleF rect, float startAngle, float sweepAngle, Series series, int index)
        {
            // The series' BorderStyle decides whether slice borders are drawn at all, but each pie
            // outline takes its width, color and dash style from its own point.
            if (series.BorderStyle != ChartDashStyle.NotSet)
            {
                int borderWidth = series.Points[index].BorderWidth;
                Color borderColor = series.Points[index].BorderColor;
                Pen borderPen = new Pen(borderColor, borderWidth);
                // The chart dash style is converted to the GDI+ DashStyle by name, so a name that
                // DashStyle lacks makes Enum.Parse throw.
                borderPen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), series.Points[index].BorderStyle.ToString());
                graph.DrawPie(borderPen, rect.X, rect.Y, rect.Width, rect.Height, startAngle, sweepAngle);
                borderPen.Dispose();
            }
        }

        // Generate a border around the chart after all the slices are drawn
        private static void GenerateEllipseBorder(ChartGraphics graph, RectangleF rect, Series series)
        {
            // Used only for a single-point pie, and it takes its settings from the series rather
            // than the point.
            if (series.BorderStyle != ChartDashStyle.NotSet)
            {
                int borderWidth = series.BorderWidth;
                Color borderColor = series.BorderColor;
                Pen borderPen = new Pen(borderColor, borderWidth);
                borderPen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), series.BorderStyle.ToString());
                graph.DrawEllipse(borderPen, rect.X, rect.Y, rect.Width, rect.Height);
                borderPen.Dispose();
            }
        }

        // Generate a shadow behind the pie
        private static void GenerateShadowEffect(ChartGraphics graph, RectangleF rect, float startAngle, float sweepAngle, Color shadowcolor, int shadowoffset)
        {
            // The shadow is the slice shape moved by shadowoffset pixels on both axes and filled
            // from a path gradient over the whole moved ellipse.
            GraphicsPath ellipsePath = new GraphicsPath();
            ellipsePath.AddEllipse(rect.X + shadowoffset, rect.Y + shadowoffset, rect.Width, rect.Height);

            // Position 0 is the rim. With factor 0 there, the shadow fades to white only in the
            // outermost 4% and is solid shadow color everywhere further in.
            Blend centerBlend = new Blend();
            centerBlend.Positions = new float[] { 0.0F, 0.04f, 1.0F };
            centerBlend.Factors = new float[] { 0.0F, 1.0F, 1.0F };

            PathGradientBrush overlayEllipseBrush = new PathGradientBrush(ellipsePath);
            overlayEllipseBrush.Blend = centerBlend;
            overlayEllipseBrush.CenterColor = shadowcolor;
            overlayEllipseBrush.SurroundColors = new Color[] { Color.White };
            graph.FillPie(overlayEllipseBrush, rect.X + shadowoffset, rect.Y + shadowoffset, rect.Width, rect.Height, startAngle, sweepAngle);
            overlayEllipseBrush.Dispose();
            ellipsePath.Dispose();
        }

        // Get the size of the label
        private static SizeF GetLabelSize(ChartGraphics graph, DataPoint point)
        {
            // The measured text is the same string that GetPieLabel returns for drawing, in the
            // point's font.
            SizeF labelSize = graph.MeasureString(GetPieLabel(point), point.Font);
            return labelSize;
        }

        // Determine the vertical mod of the drawn label
        private static int DetermineVerticalDirection(float angle)
        {
            // Returns +1 (step down) for angles from 180 up to 360, which are the northern
            // quadrants, and -1 (step up) otherwise. Angles of 360 or more are wrapped by repeated
            // subtraction; a negative angle is not wrapped and gives -1.
            while (angle >= 360.0F)
            {
                angle -= 360.0F;
            }
            if (angle >= 180.0F && angle < 360.0F)
            {
                return 1;
            }
            return -1;
        }
        
        // Determine the horizontal mod of the drawn label
        private static float DetermineHorizontalDirection(double angle)
        {
            // Returns +1 for the right half, meaning angles below 90 or from 270 up, and -1 for
            // the left half. Example: 450 wraps to 90 and gives -1.
            while (angle >= 360.0F)
            {
                angle -= 360.0F;
            }
            if ((angle >= 0.0F && angle < 90.0F) || (angle >= 270.0F && angle < 360.0F))
            {
                return 1;
            }
            return -1;
        }

        // Return the appropriate quadrant
        private static Quadrant GetQuadrant(float angle)
        {
            // Quadrants are named for screen directions with Y pointing down: 0 to 90 degrees is
            // lower right (Southeast), and the others follow clockwise. A negative angle falls
            // through to Northeast.
            while (angle >= 360.0F)
            {
                angle -= 360.0F;
            }
            if (angle >= 0.0F && angle < 90.0F)
            {
                return Quadrant.Southeast;
            }
            if (angle >= 90.0F && angle < 180.0F)
            {
                return Quadrant.Southwest;
            }
            if (angle >= 180.0F && angle < 270.0F)
            {
                return Quadrant.Northwest;
            }
            return Quadrant.Northeast;
        }
        
        // Get the exploded pie slice's offset value
        private static PointF GetExplodedOffset(float startAngle, float sweepAngle, float distance)
        {
            // Moves half of distance along the slice's mid-angle. A distance of 40 with start 0
            // and sweep 180 gives a mid-angle of 90 and an offset of (0, 20).
            PointF offset = new PointF();
            double radian = ConvertDegreeToRadian(startAngle + (sweepAngle / 2));
            float x = (float)(distance * Math.Cos(radian) / 2);
            float y = (float)(distance * Math.Sin(radian) / 2);
            offset.X = x;
            offset.Y = y;
            return offset;
        }

        // Return the label text
        private static string GetPieLabel(DataPoint point)
        {
            // Precedence: an explicit Label with keywords replaced, then the value in LabelFormat
            // when ShowLabelAsValue is set, then AxisLabel. The empty string means no label, and
            // Paint's label pass then skips the point.
            if (!string.IsNullOrEmpty(point.Label))
            {
                return CustomChartTypeHelper.ReplaceKeywords(point, point.Label, false);
            }
            if (point.ShowLabelAsValue)
            {
                string str = point.LabelFormat;
                return point.YValues[0].ToString(str, System.Globalization.CultureInfo.CurrentCulture);
            }
            if (!string.IsNullOrEmpty(point.AxisLabel))
            {
                return CustomChartTypeHelper.ReplaceKeywords(point, point.AxisLabel, false);
            }
            return string.Empty;
        }

        // Get the label X offset value
        private static float GetLabelOffsetX(DataPoint point)
        {
            // PieLabelOffset is read as "x:y" in current-culture numbers, such as "5:-10". A
            // missing value gives 0. The Y reader needs a colon, or it indexes past the split
            // array.
            if (point["PieLabelOffset"] == null)
            {
                return 0;
            }
            string[] values = point["PieLabelOffset"].Split(new char[] { ':' });
            return Convert.ToSingle(values[0], System.Globalization.CultureInfo.CurrentCulture );
        }

        // Get the label Y offset value
        private static float GetLabelOffsetY(DataPoint point)
        {
            if (point["PieLabelOffset"] == null)
            {
                return 0;
            }
            string[] values = point["PieLabelOffset"].Split(new char[] { ':' });
            return Convert.ToSingle(values[1], System.Globalization.CultureInfo.CurrentCulture );
        }

        // Calculate the total of the series and return
        private static double CalculateSeriesTotal(Series series)
        {
            // Empty points are skipped here and in every drawing pass, so the sweeps of the
            // remaining points add up to 360 degrees.
            double total = 0d;
            for (int i = 0; i < series.Points.Count; i++)
            {
                if (!series.Points[i].Empty)
                    total += series.Points[i].YValues[0];
            }
            return total;
        }

        // Find the starting angle of drawing
        private static float GetPieStartAngle(Series series)
        {
            // PieStartAngle must be a whole number, because Convert.ToInt32 rejects decimals. A
            // single 360 is added to negative values, so -90 becomes 270, the top of the pie.
            float pieStartAngle;
            if (series["PieStartAngle"] == null)
            {
                pieStartAngle = 0.0F;
            }
            else
            {
                pieStartAngle = Convert.ToInt32(series["PieStartAngle"], System.Globalization.CultureInfo.CurrentCulture );

                // Correct start angle range
                if (pieStartAngle < 0)
                    pieStartAngle = 360.0F + pieStartAngle;
            }
            return pieStartAngle;
        }

        // Allocate memory for a float array
        private static void AllocateArrayOfFloats(RectangleF rect, out float[] coord)
        {
            // This order is the coordinate layout passed with each slice's hot region.
            coord = new float[4];
            coord[0] = rect.X;					// Left ( X Axis )
            coord[1] = rect.Y;					// Top ( Y Axis )
            coord[2] = rect.Y + rect.Height;	// Bottom
            coord[3] = rect.X + rect.Width;		// Right
        }

        // Adjust rectangle for minimum relative size
        private static RectangleF AdjustRectangle(RectangleF rect, float factor)
        {
            // Returns a square whose side is factor times the smaller side of rect, centred in
            // rect. A 400x300 rectangle with factor 0.5 gives a 150-pixel square at rect.X + 125
            // and rect.Y + 75.
            RectangleF adjustedRect = new RectangleF();
            if (rect.Height >= rect.Width)
            {
                adjustedRect.Height = rect.Width * factor;
                adjustedRect.Width = rect.Width * factor;
            }
            else
            {
                adjustedRect.Height = rect.Height * factor;
                adjustedRect.Width = rect.Height * factor;
            }

            adjustedRect.X = rect.X + (rect.Width / 2) - adjustedRect.Width / 2;
            adjustedRect.Y = rect.Y + (rect.Height / 2) - adjustedRect.Height / 2;
            return adjustedRect;
        }

        // Returns the appropriate line color for the DataPoint specified.
        private static Color GetLineColor(DataPoint point)
        {
            // PieLineColor is parsed by GetColorFromString. If UseSliceColor equals
            // Boolean.TrueString, the slice's own color replaces it. With neither set, the result
            // is Color.Empty.
            Color lineColor = point["PieLineColor"] == null ? Color.Empty : GetColorFromString(point["PieLineColor"]);
            if (point["UseSliceColor"] != null && point["UseSliceColor"] == Boolean.TrueString)
            {
                lineColor = point.Color;
            }
            return lineColor;
        }
        #endregion

        #region _quadrants
        // Generate side quadrant items
        private void Side(RectangleF pieRect, int pointNum, float startAngle, float sweepAngle)
        {
            // Records the slice's mid-angle, its point index and the matching point on the pie
            // edge for the deferred side layout in Paint. Nothing is drawn here.
            float radiusH = pieRect.Width * 0.5f;
            float degree = startAngle + sweepAngle * 0.5f;

            double radian = ConvertDegreeToRadian(degree);

            float drawingCenterX = pieRect.X + pieRect.Width * 0.5f;
            float drawingCenterY = pieRect.Y + pieRect.Height * 0.5f;

            // Calculate dimensions of the ellipse
            float cosine = (float)(Math.Cos(radian));
            float sine = (float)(Math.Sin(radian));

            // Calculate 4x4 points for ellipse on pie slice
            float piePointX = drawingCenterX + radiusH * cosine;
            float piePointY = drawingCenterY + radiusH * sine;
            PointF firstPoint = new PointF(piePointX, piePointY);
            ExternalLabelItem itm = new ExternalLabelItem(degree, pointNum, firstPoint);
            externalLabelList.Add(itm);
        }

        private void Corner(RectangleF pieRect, int pointNum, float startAngle, float sweepAngle)
        {
            // Computes the same edge point as Side. The two differ only in which flag Paint sets
            // after the call.
            float radiusH = pieRect.Width * 0.5f;
            float degree = startAngle + sweepAngle * 0.5f;

            double radian = ConvertDegreeToRadian(degree);

            float drawingCenterX = pieRect.X + pieRect.Width * 0.5f;
            float drawingCenterY = pieRect.Y + pieRect.Height * 0.5f;

            // Calculate dimensions of the ellipse
            float cosine = (float)(Math.Cos(radian));
            float sine = (float)(Math.Sin(radian));

            // Calculate 4x4 points for ellipse on pie slice
            float piePointX = drawingCenterX + radiusH * cosine;
            float piePointY = drawingCenterY + radiusH * sine;
            PointF firstPoint = new PointF(piePointX, piePointY);
            ExternalLabelItem itm = new ExternalLabelItem(degree, pointNum, firstPoint);
            externalLabelList.Add(itm);
        }

        // Return items in a specific quadrant
        private List<ExternalLabelItem> GetQuadrantItems(Quadrant quad)
        {
            // Builds a new list so that sorting a quadrant does not reorder externalLabelList
            // itself.
            List<ExternalLabelItem> quadList = new List<ExternalLabelItem>();
            for (int i = 0; i < externalLabelList.Count; i++)
            {
                if (GetQuadrant(externalLabelList[i].Angle) == quad)
                {
                    quadList.Add(externalLabelList[i]);
                }
            }
            return quadList;
        }

        #endregion      

        #region _members
        /// <summary>
        /// Set in the label pass when any point uses Corner or Side, read once all points are done,
        /// and cleared at the end of each series together with externalLabelList.
        /// </summary>
        private bool drawCorners;
        private bool drawSides;
        List<ExternalLabelItem> externalLabelList = new List<ExternalLabelItem>();
        #endregion
    }
        #endregion
}
