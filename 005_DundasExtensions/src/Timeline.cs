/*
 * Draws each Timeline series as points along the line where the Y axis is zero, each with a
 * marker, an optional stem out to its label, and an optional line to the point's end value. Paint
 * walks every chart area, sorts each Timeline series by X and hands it to Draw. Draw wraps and
 * trims each label, measures it and chooses one of DrawTop, DrawUnder, DrawBottom or DrawOver.
 * Each placement routine delegates drawing and hot-region registration to DrawDataPoint, then
 * records the label rectangle in Labels. Labels is shared state cleared per series, and the
 * overlap checks read it, so labels must be appended in drawing order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.Utilities;
using System.Collections;



namespace Dundas.Extensions
{
    /// <summary>
    /// Implements IChartType so the chart can use Timeline as a chart type; the fixed property
    /// values below tell the chart how to treat axes, stacking and legend for it.
    /// </summary>
    public class Timeline : IChartType
    {
        #region IChartType Interface Implementation

        /// <summary>
        /// Pixel rectangles of the labels drawn so far for the current series, in drawing order.
        /// Draw clears it per series and each placement method appends to it. The last entry and
        /// GetMostRight drive the overlap decisions. Marker-only points are never added.
        /// </summary>
        List<RectangleF> Labels = new List<RectangleF>();
        

        #region Properties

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
        /// Axes are required because every position is mapped through the X and Y axes in Draw.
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
        /// The single Y value is read as the end of the point's duration on the X axis;
        /// DrawDataPoint draws a line to it when it exceeds the X value.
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
        /// Must match the ChartType string that GetAffectedSeries compares against, or no series is
        /// picked up for drawing.
        /// </summary>
        public string Name
        {
            get { return "Timeline"; }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Supplies the chart type's icon by decoding the embedded Base64 image data with
        /// Base64ToImage; a new Image is built on each call.
        /// </summary>
        public Image GetImage(ChartTypeRegistry registry)
        {

            String base64Image = "iVBORw0KGgoAAAANSUhEUgAAABMAAAAQCAIAAAB7ptM1AAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAFVJREFUOE9j/P//PwN5AKiTPMBAnjaQS/HpZIDJwhlIqpF0YkgfOHAAohLOQLYGoRNTmpY6yYgU7CGE1VeYvsUStgOhE5gasUcyqjiN0hDelDkQdgIAi0EPvGttNbUAAAAASUVORK5CYII=";

            return Base64ToImage(base64Image);

        }




        public LegendImageStyle GetLegendImageStyle(Series series)
        {
            return LegendImageStyle.Rectangle;
        }

        /// <summary>
        /// Returns the stored Y value unchanged, since no stacking or percentage adjustment applies
        /// to this type.
        /// </summary>
        public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
        {
            return point.YValues[yValueIndex];
        }

        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list)
        {

        }

        /// <summary>
        /// Draws all Timeline series of every chart area in one call, not only seriesToDraw and the
        /// given area. Each area is clipped to its own rectangle, and the clip is reset before
        /// moving on.
        /// </summary>
        public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
        {
            // Lines are drawn without antialiasing, while label text is antialiased with grid
            // fitting.
            graph.Graphics.SmoothingMode = SmoothingMode.None;
            graph.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

            Chart cur_chart = CustomChartTypeHelper.GetChart(common);
            foreach (ChartArea cur_chartarea in cur_chart.ChartAreas)
            {
                // The area position is in relative chart coordinates; converting it to pixels lets
                // it serve both as the clip and as the bounds for label placement.
                RectangleF chartAreaRect = graph.GetAbsoluteRectangle(cur_chartarea.Position.ToRectangleF());
                graph.SetClip(chartAreaRect);
          
                List<Series> series = GetAffectedSeries(cur_chartarea.Name, cur_chart.Series);
                if (series.Count == 0) { graph.ResetClip(); continue; }

                // Shrinks the area by the first series' marker size, half at the top and half at
                // the bottom, so a marker centred on the top or bottom edge stays inside. For
                // example, MarkerSize 10 moves Y down 5 and cuts Height by 10. Other series in the
                // area share this margin.
                chartAreaRect.Y += series[0].MarkerSize / 2f;
                chartAreaRect.Height -= series[0].MarkerSize;

                foreach (Series curSeries in series)
                {
                    // Sorting by X reorders the series' points in place, so Draw sees points left
                    // to right and its checks against the previous label compare neighbours.
                    cur_chart.DataManipulator.Sort(PointsSortOrder.Ascending, "X", curSeries);
                    Draw(graph, common, cur_chart, curSeries, chartAreaRect);
                }
                graph.ResetClip();
            }
        }

        #endregion
        #endregion

        #region private
        /// <summary>
        /// Cuts text to size characters and appends an ellipsis, so the result can be up to three
        /// characters longer than size; for example, size 5 turns "timeline" into "timel...". Text
        /// of exactly size characters is returned unchanged.
        /// </summary>
        private String trimLabel(String text, int size)
        {
            if (text.Length > size)
            {
                return text.Substring(0, size) + "...";
            }
            else
            {
                return text;
            }
        }
        /// <summary>
        /// Trims to charmax, then inserts line breaks at spaces. Starting at index w, it scans back
        /// over textWidth characters for a space, breaks there, trims, and restarts the count. If a
        /// window holds no space, w moves another textWidth ahead, so a long word yields a line
        /// wider than textWidth. Example with textWidth 10: "the quick brown fox jumps" breaks at
        /// index 9 into "the quick", then into "brown fox", leaving "jumps".
        /// </summary>
        private string formatText(ChartGraphics graph, Font font, string text, int charmax, int textWidth)
        {
            text = trimLabel(text, charmax);
            string returned = "";
            int w = textWidth;

            while (w < text.Length)
            {
                for (int i = w; i > w - textWidth; --i)
                {
                    if (text[i].ToString().Equals(" "))
                    {
                        returned += text.Substring(0, i) + '\n';
                        // Removing up to i and trimming drops the space and any leading blanks, so
                        // the next line starts with a word. Resetting w to 0 makes the following
                        // += textWidth count from the new start.
                        text = text.Remove(0, i);
                        text = text.Trim();
                        w = 0;
                        break;
                    }
                }
                w += textWidth;
            }

            returned += text;
            return returned;
        }
        /// <summary>
        /// Places every point of one series. The zero line of the Y axis splits the area into
        /// chartAreaTop above and chartAreaDown below. Labels either hang from the top edge or
        /// stand on the bottom edge, then stack toward the axis while they overlap the previous
        /// label horizontally. When no slot fits, only the marker is drawn.
        /// </summary>
        private void Draw(ChartGraphics graph, CommonElements common, Chart chart, Series curSeries, RectangleF chartAreaRect)
        {

            // Labels only describes the current series, so labels of different series in the same
            // area are not checked against each other.
            Labels.Clear();

            // retrieve values from custom attributes
            int textWidth = ((curSeries)["TextWidth"]) == null ? 30 : Convert.ToInt32(((curSeries)["TextWidth"]));
            // The defaults of 30 characters per line and 800 characters in total apply when an
            // attribute is absent; a non-numeric value makes Convert.ToInt32 throw.
            int charMax = ((curSeries)["CharacterMax"]) == null ? 800 : Convert.ToInt32(((curSeries)["CharacterMax"]));

            // y0 is the Y axis position of value 0 and x0 the X axis minimum. In pixels, zeroPoint
            // marks the line the timeline runs along, and its Y splits the area.
            float y0 = (float)graph.GetPositionFromAxis(chart.ChartAreas[curSeries.ChartArea].Name, AxisName.Y, 0);
            float x0 = (float)graph.GetPositionFromAxis(chart.ChartAreas[curSeries.ChartArea].Name, AxisName.X, ((AxisScale)chart.ChartAreas[curSeries.ChartArea].AxisX).Minimum);
            PointF zeroPoint = graph.GetAbsolutePoint(new PointF(x0, y0));
            RectangleF chartAreaTop = chartAreaRect;
            // chartAreaTop runs from the area top down to the zero line, and chartAreaDown takes
            // the remaining height below it. For example, with area Y 20, height 300 and the zero
            // line at 170, top spans 20 to 170 and down spans 170 to 320.
            chartAreaTop.Height = zeroPoint.Y - chartAreaTop.Y;
            RectangleF chartAreaDown = chartAreaRect;
            chartAreaDown.Height -= zeroPoint.Y - chartAreaTop.Y;
            chartAreaDown.Y = chartAreaTop.Y + chartAreaTop.Height;

            // Stays NaN until the first point is handled, so the first point never takes the
            // out-of-order branch.
            double lastXValue = Double.NaN;
            int index = 0;
            foreach (DataPoint dp in curSeries.Points)
            {
                // Convert the value (text) into a format that fits with the width specified
                String drawnText = formatText(graph, dp.Font, dp.Label, charMax, textWidth);

                // Get the bounds for the text so the next can be placed accordingly
                SizeF textSize = graph.MeasureString(drawnText, dp.Font);

                // A point whose X is below the previous one gets a marker on the axis, no label
                // and no entry in Labels, so later points still compare against the last real
                // label.
                if (!Double.IsNaN(lastXValue) && dp.XValue < lastXValue)
                {
                    DrawDataPoint(graph, common, curSeries, zeroPoint, dp, "", new PointF(GetDataPointXAbs(graph, curSeries.ChartArea, dp), zeroPoint.Y), new RectangleF(), index);
                    lastXValue = dp.XValue;
                    index++;
                    continue;
                }

                // The first labelled point always hangs from the top edge.
                if (Labels.Count == 0)
                {
                    DrawTop(graph, common, curSeries, textWidth, charMax, zeroPoint, chartAreaTop, dp, drawnText, textSize, index);
                }
                else
                {
                    // The last label shows whether the previous point went above or below the
                    // axis; the checks then compare its right edge with this point's pixel X.
                    RectangleF lastLabel = Labels[Labels.Count - 1];
                    
                    //top intersects last
                    if (chartAreaTop.IntersectsWith(Labels[Labels.Count - 1]))
                    {
                        //if it's still going down then go in the same spot
                        if (lastLabel.X + lastLabel.Width < GetDataPointXAbs(graph,  curSeries.ChartArea, dp))
                        {
                            DrawTop(graph, common, curSeries, textWidth, charMax, zeroPoint, chartAreaTop, dp, drawnText, textSize, index);
                            lastXValue = dp.XValue;
                            index++;
                            continue;
                        }
                        //if there is plenty of space, draw it under
                        else if (lastLabel.Y + lastLabel.Height + textSize.Height < zeroPoint.Y)
                        {
                            // Stacks below the last label only if the new label's bottom stays
                            // above the zero line. For example, a previous label spanning 20 to 50
                            // plus a 20-pixel-high text fits when the zero line lies below 70.
                            DrawUnder(graph, common, curSeries, textWidth, charMax, zeroPoint, chartAreaTop, dp, drawnText, textSize, index);
                        }
                        else
                        {
                            //we're spaced out too far up so let's look at the bottom
                            RectangleF rmr = GetMostRight(chartAreaDown);
                            // GetMostRight returns an empty rectangle when no label lies in the
                            // lower half, which means a bottom slot is free.
                            if (rmr.IsEmpty || rmr.X + rmr.Width < GetDataPointXAbs(graph, curSeries.ChartArea, dp))
                            {
                                DrawBottom(graph, common, curSeries, textWidth, charMax, zeroPoint, chartAreaDown, dp, drawnText, textSize, index);
                            }
                            //should we go back to the top?
                            else
                            {
                                // Falls back to the top edge only if every label in the top half
                                // ends left of this point.
                                rmr = GetMostRight(chartAreaTop);
                                if (rmr.X + rmr.Width < GetDataPointXAbs(graph, curSeries.ChartArea, dp))
                                {
                                    DrawTop(graph, common, curSeries, textWidth, charMax, zeroPoint, chartAreaTop, dp, drawnText, textSize, index);
                                }
                                //nothing seems to work so just spit it on the top
                                else
                                {
                                    // Marker only: empty text and an empty rectangle, which
                                    // DrawDataPoint turns into a small hot region around the
                                    // marker.
                                    DrawDataPoint(graph, common, curSeries, zeroPoint, dp, "", new PointF(GetDataPointXAbs(graph, curSeries.ChartArea, dp), zeroPoint.Y), new RectangleF(), index);
                                }
                            }
                        }
                    }
                    //it isn't on top
                    else
                    {
                        //if it's still going down then go in the same spot
                        RectangleF rmr = GetMostRight(chartAreaDown);
                        // Labels in the lower half stand on the bottom edge, and a new one goes
                        // there whenever the last label ends left of this point.
                        if (lastLabel.IsEmpty || lastLabel.X + lastLabel.Width < GetDataPointXAbs(graph, curSeries.ChartArea, dp))
                        {
                            DrawBottom(graph, common, curSeries, textWidth, charMax, zeroPoint, chartAreaDown, dp, drawnText, textSize, index);
                            lastXValue = dp.XValue;
                            index++;
                            continue;
                        }
                        //if there is plenty of space, draw it above
                        else if (lastLabel.Y - textSize.Height > zeroPoint.Y + graph.MeasureString("H", chart.ChartAreas[curSeries.ChartArea].AxisX.LabelStyle.Font).Height)
                        {
                            // Stacks above the previous lower label only if its top stays below
                            // the zero line plus one line of X axis label text (the height of "H"
                            // in that font), leaving room for the axis labels.
                            DrawOver(graph, common, curSeries, textWidth, charMax, zeroPoint, chartAreaDown, dp, drawnText, textSize, index);
                        }
                        else
                        {
                            //we're spaced out too far down so let's look at the top
                            rmr = GetMostRight(chartAreaTop);
                            // Same fallback to the top edge as in the upper branch.
                            if (rmr.X + rmr.Width < GetDataPointXAbs(graph, curSeries.ChartArea, dp))
                            {
                                DrawTop(graph, common, curSeries, textWidth, charMax, zeroPoint, chartAreaTop, dp, drawnText, textSize, index);
                            }
                            //nothing seems to work so just spit it on the top
                            else
                            {
                                DrawDataPoint(graph, common, curSeries, zeroPoint, dp, "", new PointF(GetDataPointXAbs(graph, curSeries.ChartArea, dp), zeroPoint.Y), new RectangleF(), index);
                            }
                        }
                    }
                }
                // Only the direct placement branches continue early; every other path also reaches
                // these updates.
                lastXValue = dp.XValue;
                index++;
            }
        }

        /// <summary>
        /// Puts the marker on the bottom edge of the lower region at the point's X, with the label
        /// directly above it and left-aligned at the marker. For example, a bottom edge at 320 and
        /// a text height of 40 give a label from 280 to 320.
        /// </summary>
        private void DrawBottom(ChartGraphics graph, CommonElements common, Series curSeries, int textWidth, int charMax, PointF zeroPoint, RectangleF chartAreaBottom, DataPoint dp, String drawnText, SizeF textSize, int index)
        {
            // Start the text label at the data point's X position, at the bottom of the chart area
            PointF prevMarkerPosition = new PointF(GetDataPointXAbs(graph, curSeries.ChartArea, dp), chartAreaBottom.Y + chartAreaBottom.Height);

            // Compute the rectangle used by the text label based upon its size
            RectangleF textRect = new RectangleF();

            textRect.X = prevMarkerPosition.X;
            textRect.Y = prevMarkerPosition.Y - textSize.Height;
            textRect.Height = textSize.Height;
            textRect.Width = textSize.Width;

            // Draw the data point label
            DrawDataPoint(graph, common, curSeries, zeroPoint, dp, drawnText, prevMarkerPosition, textRect, index);

            // Place into label list to allow testing of boundaries later on
            Labels.Add(textRect);

        }

        /// <summary>
        /// Draws one point in order: the stem from the zero line to the marker, the duration line,
        /// the marker, the label text, and a hot region so the label can be clicked. markerPosition
        /// is where the marker sits, and textRect is the label area, which is empty for marker-only
        /// points.
        /// </summary>
        private void DrawDataPoint(ChartGraphics graph, CommonElements common, Series curSeries, PointF zeroPoint, DataPoint dp, String drawnText, PointF markerPosition, RectangleF textRect, int index)
        {
               Pen pen = new Pen(dp.Color);
               pen.Width = dp.BorderWidth;
               // Set border style
               if (dp.BorderStyle == ChartDashStyle.NotSet)
               {
                   // NotSet has no matching DashStyle, so it is not parsed; the stem below is
                   // skipped for it.
                   pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
               }
               else
               {
                   // Parsing by name relies on each other ChartDashStyle sharing its name with a
                   // DashStyle member; a name without a match makes Enum.Parse throw.
                   pen.DashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), dp.BorderStyle.ToString());
               }

               // Draw lines
               if (dp.BorderStyle != ChartDashStyle.NotSet)
               {
                   // Draws a vertical stem at the marker's X, from the zero line to the marker.
                   graph.DrawLine(pen, new PointF(markerPosition.X, zeroPoint.Y), new PointF(markerPosition.X, markerPosition.Y));
               }
               // Draw extra points
               if (dp.YValues[0] > dp.XValue && markerPosition.Y != zeroPoint.Y)
               {
                   // Drawn only when the end value exceeds the start and the point is not a
                   // marker-only point on the axis. It is a horizontal line from the marker to the
                   // pixel X of YValues[0], in BackGradientEndColor or black, plus a vertical tick
                   // of 4 times BorderWidth centred on its end; for example, BorderWidth 2 gives a
                   // tick from y-4 to y+4.
                   Pen extraLinePen = new Pen(dp.BackGradientEndColor.IsEmpty ? Color.Black : dp.BackGradientEndColor, dp.BorderWidth);

                   PointF endPoint = new PointF(GetDataPointY1Abs(graph,curSeries.ChartArea, dp), markerPosition.Y);
                   graph.DrawLine(extraLinePen, new PointF(markerPosition.X, markerPosition.Y), endPoint);

                    //draw Y1 mark
                   // make sure the dash style is solid
                    graph.DrawLine(extraLinePen, endPoint.X, endPoint.Y + dp.BorderWidth*2, endPoint.X,
                                      endPoint.Y - dp.BorderWidth * 2);
                   
                    extraLinePen.Dispose();
               }

               // Draw marker
               CustomChartTypeHelper.DrawMarkerAbs(graph, markerPosition, dp.MarkerStyle, dp.MarkerSize, dp.MarkerColor,
                       dp.MarkerBorderColor, dp.MarkerBorderWidth, dp.MarkerImage, dp.MarkerImageTranspColor,
                       curSeries.ShadowOffset, curSeries.ShadowColor, new RectangleF(), true);

               // Draw data point label
               using (SolidBrush fontBrush = new SolidBrush(dp.FontColor)) graph.DrawString(drawnText, dp.Font, fontBrush, textRect, StringFormat.GenericDefault);

               #region add hotRegion

               // Add hot region
               float[] coord;
               // coord holds left, top, bottom and right in pixels, and is passed to AddHotRegion
               // along with the path.
               AllocateArrayOfFloats(graph , textRect, out coord);

               // Get graphic object
               GraphicsPath path = new GraphicsPath();
               if (!textRect.IsEmpty)
               {
                   path.AddRectangle(textRect);
               }
               else
               {
                   // Marker-only points get a square hot region centred on the marker, its side
                   // taken from BorderWidth passed through GetAbsoluteSize, so they can still be
                   // clicked.
                   SizeF size = graph.GetAbsoluteSize(
                    new SizeF(dp.BorderWidth, dp.BorderWidth));
                   textRect = new RectangleF(markerPosition.X - size.Height / 2, markerPosition.Y - size.Height / 2, size.Height, size.Height);
                   path.AddRectangle(textRect);
                   // Get coordinates
                   AllocateArrayOfFloats(graph, textRect, out coord);
               }

               // Registers the region under the series name and the point's index within the
               // sorted series.
               CustomChartTypeHelper.AddHotRegion(
                   common.HotRegionsList,
                   graph,
                   path,
                   false,
                   coord,
                   dp,
                   curSeries.Name,
                   index);
               pen.Dispose();
               path.Dispose();
               #endregion
        }

        /// <summary>
        /// Stacks a label directly above the previous label, with the marker at the new label's
        /// top-left corner; for example, a previous label top of 250 and a text height of 30 give a
        /// label from 220 to 250. Needs a non-empty Labels, which Draw guarantees by calling it
        /// only after a prior label.
        /// </summary>
        private void DrawOver(ChartGraphics graph, CommonElements common, Series curSeries, int textWidth, int charMax, PointF zeroPoint, RectangleF chartAreaTop, DataPoint dp, String drawnText, SizeF textSize, int index)
        {
            // go to last label and draw over it
            RectangleF lastLabel = Labels[Labels.Count - 1];

            PointF prevMarkerPosition = new PointF(GetDataPointXAbs(graph, curSeries.ChartArea, dp), lastLabel.Y - textSize.Height);
            
            
            // Compute the rectangle used by the text label based upon its size
            RectangleF textRect = new RectangleF();

            textRect.X = prevMarkerPosition.X;
            textRect.Y = prevMarkerPosition.Y;
            textRect.Height = textSize.Height;
            textRect.Width = textSize.Width;

            // Draw the data point label
            DrawDataPoint(graph, common, curSeries, zeroPoint, dp, drawnText, prevMarkerPosition, textRect, index);

            // Place into label list to allow testing of boundaries later on
            Labels.Add(textRect);

        }

        /// <summary>
        /// Hangs the label from the top of the upper region with the marker at its top-left corner,
        /// so the stem reaches from the zero line up to the area top.
        /// </summary>
        private void DrawTop(ChartGraphics graph, CommonElements common, Series curSeries, int textWidth, int charMax, PointF zeroPoint, RectangleF chartAreaTop, DataPoint dp, String drawnText, SizeF textSize, int index)
        {
            PointF prevMarkerPosition = new PointF(GetDataPointXAbs(graph, curSeries.ChartArea, dp), chartAreaTop.Y);
            
            
            // Compute the rectangle used by the text label based upon its size
            RectangleF textRect = new RectangleF();

            textRect.X = prevMarkerPosition.X;
            textRect.Y = prevMarkerPosition.Y;
            textRect.Height = textSize.Height;
            textRect.Width = textSize.Width;

            // Draw the data point label
            DrawDataPoint(graph, common, curSeries, zeroPoint, dp, drawnText, prevMarkerPosition, textRect, index);

            // Place into label list to allow testing of boundaries later on
            Labels.Add(textRect);

        }

        /// <summary>
        /// Places the label and marker right beneath the previous label, so consecutive overlapping
        /// points cascade down toward the axis; needs a non-empty Labels.
        /// </summary>
        private void DrawUnder(ChartGraphics graph, CommonElements common, Series curSeries, int textWidth, int charMax, PointF zeroPoint, RectangleF chartAreaTop, DataPoint dp, String drawnText, SizeF textSize, int index)
        {
            // go to last label and draw under it
            RectangleF lastLabel = Labels[Labels.Count - 1];

            PointF prevMarkerPosition = new PointF(GetDataPointXAbs(graph, curSeries.ChartArea, dp), lastLabel.Height + lastLabel.Y);
            
            // Compute the rectangle used by the text label based upon its size
            RectangleF textRect = new RectangleF();

            textRect.X = prevMarkerPosition.X;
            textRect.Y = prevMarkerPosition.Y;
            textRect.Height = textSize.Height;
            textRect.Width = textSize.Width;

            // Draw the data point label
            DrawDataPoint(graph, common, curSeries, zeroPoint, dp, drawnText, prevMarkerPosition, textRect, index);

            // Place into label list to allow testing of boundaries later on
            Labels.Add(textRect);

        }

        /// <summary>
        /// Packs a rectangle in left, top, bottom, right order; for example, X 10, Y 20, width 100
        /// and height 30 give 10, 20, 50, 110.
        /// </summary>
        private void AllocateArrayOfFloats(ChartGraphics graph, RectangleF rect, out float[] coord)
        {
            coord = new float[4];
            coord[0] = rect.X;
            coord[1] = rect.Y;
            coord[2] = rect.Y + rect.Height;
            coord[3] = rect.X + rect.Width;

        }

        /// <summary>
        /// Decodes Base64 text to bytes and loads an Image from a memory stream; invalid Base64
        /// makes Convert.FromBase64String throw FormatException.
        /// </summary>
        public Image Base64ToImage(string base64String)
        {
            byte[] imageBytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

            ms.Write(imageBytes, 0, imageBytes.Length);
            Image image = Image.FromStream(ms, true);

            return image;
        }

        /// <summary>
        /// Selects the series bound to the named area whose ChartType is the string "Timeline". The
        /// comparison is case-sensitive, so it must match Name exactly.
        /// </summary>
        public List<Series> GetAffectedSeries(string chartarea, SeriesCollection series)
        {
            List<Series> affected = new List<Series>();
            foreach (Series curSeries in series)
            {
                if (chartarea == curSeries.ChartArea && curSeries.ChartType == "Timeline")
                {
                    affected.Add(curSeries);
                }
            }

            return affected;
        }
        
        /// <summary>
        /// Maps the point's Y value through the X axis, because the end of a duration lies on the
        /// same scale as its start, and returns its pixel X.
        /// </summary>
        private float GetDataPointY1Abs(ChartGraphics graph, String ChartArea, DataPoint dp)
        {
                float yValue = (float)graph.GetPositionFromAxis(ChartArea, AxisName.X, dp.YValues[0]);
                return graph.GetAbsolutePoint(new PointF(yValue, 0)).X;
        }

        /// <summary>
        /// Converts the X value to an axis position and then to pixels; only the X coordinate of
        /// the result is used.
        /// </summary>
        private float GetDataPointXAbs(ChartGraphics graph, String ChartArea, DataPoint dp)
        {
                float xValue = (float)graph.GetPositionFromAxis(ChartArea, AxisName.X, dp.XValue);
                return graph.GetAbsolutePoint(new PointF(xValue, 0)).X;
        }

        /// <summary>
        /// Of the labels that intersect the given region, returns the one whose right edge lies
        /// furthest right, or an empty rectangle if none does. Callers compare that edge with a
        /// point's pixel X to decide whether a slot is free.
        /// </summary>
        private RectangleF GetMostRight(RectangleF chartArea)
        {
            RectangleF max = new RectangleF();
            double maxWidth = Double.MinValue;
            foreach (RectangleF rf in Labels)
            {
                if ((rf.X + rf.Width > maxWidth))
                {
                    //need to check if the label we're talking about even makes it into the chart area
                    if(rf.IntersectsWith(chartArea)) 
                    {
                        max = rf;
                        maxWidth = rf.X + rf.Width;
                    }
                }
            }
            return max;
        }

        #endregion
    }
}
