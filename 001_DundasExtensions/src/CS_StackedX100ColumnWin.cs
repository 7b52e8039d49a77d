/*
 * Draws a stacked column chart in which each column's width is its point's share of the summed X
 * values and each series adds one more layer on top. Paint walks every chart area and collects the
 * series of this type in collection order. The first series lays out the columns from Y = 0 and
 * records each column's rectangle in a shared list of DpElement. Each later series reads that list
 * and stacks its cells above the stored tops, using the same column positions. Each cell also gets
 * an optional X-axis custom label, a marker, a positioned data label and a clickable hot region;
 * the custom-attribute classes expose the series settings these steps read as typed properties.
 */
using System;
using System.Collections.Generic;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.WinControl;
using Dundas.Charting.Utilities;

namespace Dundas.Extensions
{
    /// <summary>
    /// Base for the property wrappers, holding the chart and the series whose attributes are
    /// edited.
    /// </summary>
    public class CustomAttributes
    {
        private Dundas.Charting.WinControl.Chart chartObj;
        private Series selectedSeries;

        public CustomAttributes()
        {
        }

        public CustomAttributes(Dundas.Charting.WinControl.Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
        }
    }

    /// <summary>
    /// Reads and writes go straight to the series' string attribute bag, so nothing is cached here
    /// and the renderer always sees the current text.
    /// </summary>
    public class StackedX100ColumnCustomAttributes : CustomAttributes
    {
        private Dundas.Charting.WinControl.Chart chartObj;
        private Series selectedSeries;

        public StackedX100ColumnCustomAttributes(Dundas.Charting.WinControl.Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
            Validate(selectedSeries);
        }

        private static void Validate(Series selectedSeries)
        {
        }

        /// <summary>
        /// The member names are the same strings that PositionLabels matches, so a value stored
        /// through LabelStyle is read back by that switch.
        /// </summary>
        public enum LabelAlignment
        {
            Bottom,
            BottomLeft,
            BottomRight,
            Center,
            Left,
            Right,
            Top,
            TopLeft,
            TopRight
        }

        /// <summary>
        /// The attributes let a property grid show this under "Custom Attributes".
        /// </summary>
        [System.ComponentModel.Category("Custom Attributes")]
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Description("Inserts custom labels for each datapoint on the x-axis")]
        public bool CustomLabeling
        {
            get
            {
                // An unset attribute reads as false; any stored text other than a boolean string
                // makes Convert.ToBoolean throw.
                if (selectedSeries["CustomLabeling"] == null)
                    return false;
                else
                    return Convert.ToBoolean(selectedSeries["CustomLabeling"]);
            }
            set
            {
                // bool.ToString gives "True" or "False", the exact strings Draw compares against.
                selectedSeries["CustomLabeling"] = value.ToString();
            }
        }

        [System.ComponentModel.Description("Sets the position of the element in a cell")]
        [System.ComponentModel.Category("Custom Attributes")]
        [System.ComponentModel.Bindable(true)]
        public StackedX100ColumnCustomAttributes.LabelAlignment LabelStyle
        {
            get
            {
                // Unset and "Auto" both report Center, matching PositionLabels, which places
                // "Auto" labels the same way as "Center".
                if (selectedSeries["LabelStyle"] == null || selectedSeries["LabelStyle"] == "Auto")
                {
                    return StackedX100ColumnCustomAttributes.LabelAlignment.Center;
                }

                // Enum.Parse is case-sensitive here, so stored text that names no member throws
                // ArgumentException.
                LabelAlignment align = (StackedX100ColumnCustomAttributes.LabelAlignment)Enum.Parse(typeof(StackedX100ColumnCustomAttributes.LabelAlignment), selectedSeries["LabelStyle"]);

                return align;
            }
            set
            {
                selectedSeries["LabelStyle"] = value.ToString();
                // PositionLabels reads the style per point, so the value is copied to every point;
                // only points present when the setter runs are updated.
                foreach (DataPoint point in selectedSeries.Points)
                {
                    point["LabelStyle"] = value.ToString();
                }
            }
        }
    }

    /// <summary>
    /// The IChartType plug-in itself: the flags describe the series to the chart, and Paint does
    /// all drawing.
    /// </summary>
    public class StackedX100Column : Dundas.Charting.WinControl.ChartTypes.IChartType
    {

        List<System.Drawing.RectangleF> rectangles = new List<System.Drawing.RectangleF>();
        /// <summary>
        /// Per-column state shared between series: xValue sets the width, yValue is the running
        /// stacked total, lastRect is the latest cell in relative coordinates.
        /// </summary>
        public struct DpElement { public double yValue; public double xValue; public System.Drawing.RectangleF lastRect; }

        /// <summary>
        /// The flags below declare one Y value per point, stacked data and required axes, with no
        /// palette colouring per point, logarithmic axes, stacked groups, side-by-side placement or
        /// axis swap.
        /// </summary>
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
            get { return true; }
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

        public string Name
        {
            get { return "StackedX100Column"; }
        }

        /// <summary>
        /// A new Image is built from the embedded base64 string on each call.
        /// </summary>
        public System.Drawing.Image GetImage(ChartTypeRegistry registry)
        {
            string base64ImageString = "iVBORw0KGgoAAAANSUhEUgAAABMAAAAQCAIAAAB7ptM1AAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAFVJREFUOE9j/P//PwN5AKiTPMBAnjaQS/HpZIDJwhlIqpF0YkgfOHAAohLOQLYGoRNTmpY6yYgU7CGE1VeYvsUStgOhE5gasUcyqjiN0hDelDkQdgIAi0EPvGttNbUAAAAASUVORK5CYII=";
            return Base64ToImage(base64ImageString);
        }

        public LegendImageStyle GetLegendImageStyle(Series series)
        {
            return LegendImageStyle.Rectangle;
        }

        /// <summary>
        /// Returns the raw stored Y value; no stacking or percentage is applied here.
        /// </summary>
        public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
        {
            return point.YValues[yValueIndex];
        }

        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, System.Collections.ArrayList list)
        {
        }

        /// <summary>
        /// Every area and every series of this type is drawn from this one call, whatever
        /// seriesToDraw is.
        /// </summary>
        public void Paint(Dundas.Charting.WinControl.ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw)
        {
            // No smoothing keeps rectangle edges sharp, while text still gets anti-aliased
            // grid-fit rendering.
            graph.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            graph.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            Chart chart = CustomChartTypeHelper.GetChart(common);

            foreach (ChartArea ca in chart.ChartAreas)
            {
                // The area's position converted to pixels; Draw takes it as a parameter.
                System.Drawing.RectangleF chartAreaRect = graph.GetAbsoluteRectangle(ca.Position.ToRectangleF());
                ((ChartRenderingEngine)graph).SetClip(getVisibleRect(graph, ca));
                // Series order matters: the first matching series becomes the base layer that sets
                // column widths.
                List<Series> relevantSeries = GetAffectedSeries(ca.Name, chart.Series);
                if (relevantSeries.Count != 0)
                {
                    // A fresh list per area, so stacking never carries over from one area to
                    // another.
                    List<DpElement> bars = new List<DpElement>();
                    foreach (Series curSeries in relevantSeries)
                    {
                        Draw(graph, common, chart, curSeries, chartAreaRect, ref bars);
                    }
                    ((ChartRenderingEngine)graph).ResetClip();
                }
            }
        }

        /// <summary>
        /// Builds the plot region spanned by the current view minimum and maximum of both axes, in
        /// pixels, so zoomed-out parts of columns are clipped.
        /// </summary>
        System.Drawing.RectangleF getVisibleRect(Dundas.Charting.WinControl.ChartGraphics graph, ChartArea curArea)
        {
            float left, top, right, bottom;
            left = (float)graph.GetPositionFromAxis(curArea.Name, AxisName.X, curArea.AxisX.View.GetViewMinimum());
            // The Y maximum gives the top edge because larger Y values sit higher on screen.
            top = (float)graph.GetPositionFromAxis(curArea.Name, AxisName.Y, curArea.AxisY.View.GetViewMaximum());
            right = (float)graph.GetPositionFromAxis(curArea.Name, AxisName.X, curArea.AxisX.View.GetViewMaximum());
            bottom = (float)graph.GetPositionFromAxis(curArea.Name, AxisName.Y, curArea.AxisY.View.GetViewMinimum());

            return graph.GetAbsoluteRectangle(new System.Drawing.RectangleF(left, top, right - left, bottom - top));
        }

        /// <summary>
        /// True when every X value is 0, and also for a series with no points; Draw then gives all
        /// columns equal width.
        /// </summary>
        private bool isZero(Series ser)
        {
            foreach (DataPoint point in ser.Points)
            {
                if (point.XValue != 0)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// With an empty bars list this series is the base layer and lays out the columns;
        /// otherwise it stacks on the rectangles earlier series left in bars. Later series are
        /// indexed by the first series' point count, so each must have at least that many points.
        /// </summary>
        private void Draw(Dundas.Charting.WinControl.ChartGraphics graph, CommonElements common, Chart chart, Series curSeries, System.Drawing.RectangleF chartAreaRect, ref List<DpElement> bars)
        {
            if (bars.Count == 0)
            {
                // Custom labels replace the axis's own labels, so those are hidden by making their
                // font transparent after saving the old colour. A later paint finds it transparent
                // already and keeps the colour saved before.
                if (curSeries["CustomLabeling"] == "True")
                {
                    System.Drawing.Color oldColor = chart.ChartAreas[curSeries.ChartArea].AxisX.LabelStyle.FontColor;
                    // Stored as "A, R, G, B", the format GetColorFromString parses back.
                    if (oldColor.ToArgb() != System.Drawing.Color.Transparent.ToArgb())
                        curSeries["OldColor"] = oldColor.A.ToString() + ", " + oldColor.R.ToString() + ", " + oldColor.G.ToString() + ", " + oldColor.B.ToString();
                    chart.ChartAreas[curSeries.ChartArea].AxisX.LabelStyle.FontColor = System.Drawing.Color.Transparent;
                }
                else if ((curSeries["CustomLabeling"] == "False" && curSeries["OldColor"] != null))
                {
                    // Restores the saved axis label colour once custom labeling is switched off.
                    chart.ChartAreas[curSeries.ChartArea].AxisX.LabelStyle.FontColor = (System.Drawing.Color)GetColorFromString(curSeries["OldColor"]);
                }

                // The labels this type added on an earlier paint are taken out, so one set stands for the columns as drawn.
                CustomLabelsCollection labels = chart.ChartAreas[curSeries.ChartArea].AxisX.CustomLabels;
                for (int j = labels.Count - 1; j >= 0; j--)
                    if (labels[j].Name != null && labels[j].Name.StartsWith(Name))
                        labels.RemoveAt(j);

                double temp1 = chart.ChartAreas[curSeries.ChartArea].AxisX.Minimum;
                double temp2 = chart.ChartAreas[curSeries.ChartArea].AxisX.Maximum;

                // The X span in axis units; custom label bounds are scaled by it.
                float range = (float)(temp2 - temp1);
                float xPositionLeft = (float)graph.GetPositionFromAxis(curSeries.ChartArea, AxisName.X, chart.ChartAreas[curSeries.ChartArea].AxisX.Minimum);
                float xPositionRight = (float)graph.GetPositionFromAxis(curSeries.ChartArea, AxisName.X, chart.ChartAreas[curSeries.ChartArea].AxisX.Maximum);
                //HELPERS FOR COUMPUTING LABEL INTERALS                                                                              
                System.Drawing.SizeF s1 = graph.GetAbsoluteSize(new System.Drawing.SizeF(xPositionRight - xPositionLeft, 0));
                // Pixel width and left edge of the X span, used to turn a column's pixel edges
                // into fractions of the span.
                System.Drawing.PointF p1 = graph.GetAbsolutePoint(new System.Drawing.PointF(xPositionLeft, 0));

                // Columns of the base layer rise from Y = 0, not from the axis minimum.
                float yPositionBottom = (float)graph.GetPositionFromAxis(curSeries.ChartArea, AxisName.Y, 0);
                foreach (DataPoint point in curSeries.Points)
                {
                    DpElement element = new DpElement();
                    element.yValue = point.YValues[0];
                    element.xValue = point.XValue;
                    bars.Add(element);
                }

                double totSum = 0;

                // All-zero X values fall back to equal shares: the sum becomes the point count and
                // each column uses 1 as its weight.
                if (isZero(curSeries))
                    totSum = curSeries.Points.Count;
                else
                    foreach (DataPoint point in curSeries.Points)
                    {
                        totSum += point.XValue;
                    }
                // Columns are laid edge to edge: the first starts at the X minimum and each next
                // one starts at the right edge of the previous.
                for (int i = 0; i < bars.Count; i++)
                {
                    System.Drawing.RectangleF rect1 = new System.Drawing.RectangleF();
                    if (i == 0)
                    {
                        rect1.X = (float)graph.GetPositionFromAxis(curSeries.ChartArea, AxisName.X, chart.ChartAreas[curSeries.ChartArea].AxisX.Minimum);
                    }
                    else
                    {
                        rect1.X = bars[i - 1].lastRect.X + bars[i - 1].lastRect.Width;
                    }

                    rect1.Y = (float)graph.GetPositionFromAxis(curSeries.ChartArea, AxisName.Y, bars[i].yValue);
                    float total = (float)graph.GetPositionFromAxis(curSeries.ChartArea, AxisName.X, chart.ChartAreas[curSeries.ChartArea].AxisX.Maximum) -
                        (float)graph.GetPositionFromAxis(curSeries.ChartArea, AxisName.X, chart.ChartAreas[curSeries.ChartArea].AxisX.Minimum);
                    // Width is the span times this point's share. Example: X values 1 and 3 give a
                    // sum of 4; with the span from 10 to 90 (total 80) widths are 20 and 60, the
                    // second starting at 30.
                    rect1.Width = (float)(total * (((isZero(curSeries) ? 1 : bars[i].xValue) / totSum)));
                    // Height runs from the value's top down to the Y = 0 line.
                    rect1.Height = yPositionBottom - rect1.Y;
                    // DpElement is a struct, so bars[i] returns a copy; a new element is written
                    // back whole so the next column and later series see this rectangle.
                    DpElement stashRect = new DpElement();
                    stashRect.xValue = bars[i].xValue;
                    stashRect.yValue = bars[i].yValue;
                    stashRect.lastRect = rect1;
                    bars[i] = stashRect;
                    // lastRect keeps relative coordinates; only the drawn copy becomes pixels.
                    rect1 = graph.GetAbsoluteRectangle(rect1);
                    // Each brush and pen is made per cell and disposed at the end of the loop.
                    System.Drawing.Brush brush = GetBrush(rect1, curSeries.Points[i].Color, curSeries.Points[i].BackGradientEndColor, curSeries.Points[i].BackGradientType);
                    System.Drawing.Pen p = new System.Drawing.Pen(curSeries.Points[i].BorderColor, (float)curSeries.Points[i].BorderWidth);
                    // ChartDashStyle names are parsed as DashStyle names, so the two enums must
                    // share member names; NotSet maps to Custom.
                    if (curSeries.Points[i].BorderStyle == ChartDashStyle.NotSet)
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    else
                        p.DashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), curSeries.Points[i].BorderStyle.ToString());
                    ((ChartRenderingEngine)graph).FillRectangle(brush, rect1.X, rect1.Y, rect1.Width, rect1.Height);
                    ((ChartRenderingEngine)graph).DrawRectangle(p, rect1.X, rect1.Y, rect1.Width, rect1.Height);
                    //CUSTOM ABELS
                    if (curSeries["CustomLabeling"] == "True")
                    {
                        // Column edges as fractions of the X span. Example: with the span at 100
                        // px starting at 50 px, a column at 75 px that is 25 px wide gives 0.25 to
                        // 0.5.
                        float lleft = ((rect1.X - p1.X) / s1.Width);
                        float lright = ((rect1.X - p1.X + rect1.Width) / s1.Width);

                        System.Drawing.SizeF s2;
                        // An empty axis label falls back to the point index.
                        s2 = ((ChartRenderingEngine)graph).MeasureString(curSeries.Points[i].AxisLabel == "" ? i.ToString() : curSeries.Points[i].AxisLabel, curSeries.Points[i].Font);
                        {
                            // A label is added only when its text is narrower than the column.
                            if (s2.Width < rect1.Width)
                            {
                                CustomLabel label = new CustomLabel();
                                // Bounds in axis units from the X minimum: with a minimum of -1, a
                                // range of 8 and fractions 0.25 to 0.5 the label spans 1 to 3.
                                label.From = temp1 + range * lleft;
                                label.To = temp1 + range * lright;
                                label.Text = curSeries.Points[i].AxisLabel == "" ? i.ToString() : curSeries.Points[i].AxisLabel;
                                label.TextColor = System.Drawing.Color.Black;
                                label.RowIndex = 0;
                                // Names run as the chart type name plus the index, such as
                                // "StackedX100Column0".
                                label.Name = Name + i;
                                chart.ChartAreas[curSeries.ChartArea].AxisX.CustomLabels.Add(label);
                            }
                        }
                    }
                    AddHotRegions(graph, common, curSeries, i, rect1);
                    DrawMarkersLabels(graph, curSeries, i, rect1, chart, common);
                    brush.Dispose();
                    p.Dispose();
                }
            }
            else
            {
                // Stacking layer: each cell keeps the column's X and width and sits on the
                // previous top.
                for (int i = 0; i < bars.Count; i++)
                {
                    System.Drawing.RectangleF rect1 = bars[i].lastRect;
                    // The new top is at the running total plus this value. Example: a base of 5
                    // and a value of 3 put the top at 8, and the cell spans 5 to 8.
                    rect1.Y = (float)graph.GetPositionFromAxis(curSeries.ChartArea, AxisName.Y, (bars[i].yValue + curSeries.Points[i].YValues[0]));
                    // Height is the distance from the new top down to the previous top.
                    rect1.Height = bars[i].lastRect.Y - rect1.Y;
                    DpElement stashRect = new DpElement();
                    stashRect.xValue = bars[i].xValue;
                    // The running total is stored so the next series stacks above this one.
                    stashRect.yValue = bars[i].yValue + curSeries.Points[i].YValues[0];
                    stashRect.lastRect = rect1;
                    bars[i] = stashRect;
                    rect1 = graph.GetAbsoluteRectangle(rect1);
                    System.Drawing.Brush brush = GetBrush(rect1, curSeries.Points[i].Color, curSeries.Points[i].BackGradientEndColor, curSeries.Points[i].BackGradientType);
                    System.Drawing.Pen p = new System.Drawing.Pen(curSeries.Points[i].BorderColor, (float)curSeries.Points[i].BorderWidth);
                    if (curSeries.Points[i].BorderStyle == ChartDashStyle.NotSet)
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    else
                        p.DashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), curSeries.Points[i].BorderStyle.ToString());
                    ((ChartRenderingEngine)graph).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    ((ChartRenderingEngine)graph).FillRectangle(brush, rect1.X, rect1.Y, rect1.Width, rect1.Height);
                    ((ChartRenderingEngine)graph).DrawRectangle(p, rect1.X, rect1.Y, rect1.Width, rect1.Height);
                    DrawMarkersLabels(graph, curSeries, i, rect1, chart, common);
                    AddHotRegions(graph, common, curSeries, i, rect1);
                    brush.Dispose();
                    p.Dispose();
                }
            }
        }


        /// <summary>
        /// Draws the point's marker at the top-centre of the cell, then its label where the point's
        /// LabelStyle asks, but only if the text fits inside the cell.
        /// </summary>
        private void DrawMarkersLabels(Dundas.Charting.WinControl.ChartGraphics graph, Series curSeries, int index, System.Drawing.RectangleF rect, Chart chart, CommonElements common)
        {
            System.Drawing.PointF point = graph.GetRelativePoint(new System.Drawing.PointF(rect.X + rect.Width / 2, rect.Y));
            CustomChartTypeHelper.DrawPointMarkerRel(graph, curSeries, curSeries.Points[index], point);

            string temp = curSeries.Points[index]["LabelStyle"];
            // Keywords in the label are replaced before measuring, so the size matches the text
            // drawn.
            System.Drawing.SizeF textSize = ((ChartRenderingEngine)graph).MeasureString(CustomChartTypeHelper.ReplaceKeywords(curSeries.Points[index], curSeries.Points[index].Label, true), curSeries.Points[index].Font);
            point = PositionLabels(graph, curSeries, index, rect, textSize);

            // The label helper is given the chosen point and told the style is "Center" so it
            // draws the text centred on that point; the saved style is restored afterwards.
            curSeries.Points[index]["LabelStyle"] = "Center";
            if (textSize.Height < rect.Height && textSize.Width < rect.Width)
            {
                CustomChartTypeHelper.DrawLabels(chart, chart.ChartAreas[curSeries.ChartArea], graph, common, point, 0, curSeries.Points[index], curSeries, index, 0, 0);
            }
            curSeries.Points[index]["LabelStyle"] = temp;
        }

        /// <summary>
        /// Returns, in relative coordinates, the centre point the label will be drawn around inside
        /// the pixel cell. A style matching no case, null included, leaves the point at the origin.
        /// </summary>
        private System.Drawing.PointF PositionLabels(Dundas.Charting.WinControl.ChartGraphics graph, Series curSeries, int index, System.Drawing.RectangleF cellRect, System.Drawing.SizeF size)
        {
            System.Drawing.PointF point = new System.Drawing.PointF();
            switch (curSeries.Points[index]["LabelStyle"])
            {
                case "Auto":
                    point = graph.GetRelativePoint(new System.Drawing.PointF(cellRect.X + cellRect.Width / 2, cellRect.Y + cellRect.Height / 2));
                    break;
                case "Center":
                    point = graph.GetRelativePoint(new System.Drawing.PointF(cellRect.X + cellRect.Width / 2, cellRect.Y + cellRect.Height / 2));
                    break;
                case "Left":
                    // Offsetting by half the text width puts the text's left edge on the cell's
                    // left edge. Example: a cell at x = 100 and text 30 wide give a centre x of
                    // 115.
                    point = graph.GetRelativePoint(new System.Drawing.PointF(cellRect.X + size.Width / 2, cellRect.Y + cellRect.Height / 2));
                    break;
                case "Right":
                    point = graph.GetRelativePoint(new System.Drawing.PointF(cellRect.X + cellRect.Width - size.Width / 2, cellRect.Y + cellRect.Height / 2));
                    break;
                case "Bottom":
                    // Half the text height up from the bottom puts the text's lower edge on the
                    // cell's bottom edge.
                    point = graph.GetRelativePoint(new System.Drawing.PointF(cellRect.X + cellRect.Width / 2, cellRect.Y + cellRect.Height - size.Height / 2));
                    break;
                case "BottomLeft":
                    point = graph.GetRelativePoint(new System.Drawing.PointF(cellRect.X + size.Width / 2, cellRect.Y + cellRect.Height - size.Height / 2));
                    break;
                case "BottomRight":
                    point = graph.GetRelativePoint(new System.Drawing.PointF(cellRect.X + cellRect.Width - size.Width / 2, cellRect.Y + cellRect.Height - size.Height / 2));
                    break;
                case "TopLeft":
                    point = graph.GetRelativePoint(new System.Drawing.PointF(cellRect.X + size.Width / 2, cellRect.Y + size.Height / 2));
                    break;
                case "TopRight":
                    point = graph.GetRelativePoint(new System.Drawing.PointF(cellRect.X + cellRect.Width - size.Width / 2, cellRect.Y + size.Height / 2));
                    break;
                case "Top":
                    point = graph.GetRelativePoint(new System.Drawing.PointF(cellRect.X + cellRect.Width / 2, cellRect.Y + size.Height / 2));
                    break;
            }
            return point;
        }

        /// <summary>
        /// Registers the cell's rectangle as a clickable region tied to this point and series.
        /// </summary>
        private void AddHotRegions(Dundas.Charting.WinControl.ChartGraphics graph, CommonElements common, Series curSeries, int index, System.Drawing.RectangleF rect)
        {
            float[] coords;
            AllocateArrayOfFloats(graph, rect, out coords);
            System.Drawing.Drawing2D.GraphicsPath newCell = new System.Drawing.Drawing2D.GraphicsPath();
            newCell.AddRectangle(rect);
            CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, newCell, false, coords, curSeries.Points[index], curSeries.Name, index);
        }

        private void AllocateArrayOfFloats(Dundas.Charting.WinControl.ChartGraphics graph, System.Drawing.RectangleF rect, out float[] coord)
        {
            // Order is left, top, bottom, right, as AddHotRegion receives it.
            coord = new float[4];
            coord[0] = rect.X;
            coord[1] = rect.Y;
            coord[2] = rect.Y + rect.Height;
            coord[3] = rect.X + rect.Width;
        }

        /// <summary>
        /// Decodes the base64 text and loads the image from a memory stream over the decoded bytes.
        /// </summary>
        public System.Drawing.Image Base64ToImage(string base64ImageString)
        {
            byte[] ImageBytes = Convert.FromBase64String(base64ImageString);
            System.IO.Stream IconStream = new System.IO.MemoryStream(ImageBytes, 0, ImageBytes.Length);
            IconStream.Write(ImageBytes, 0, ImageBytes.Length);
            // The stream is not closed, since a GDI+ image needs its source stream for as long as
            // the image is used.
            System.Drawing.Image img = System.Drawing.Image.FromStream(IconStream, true);
            return img;
        }

        /// <summary>
        /// Parses the "A, R, G, B" text written by Draw. Example: "255, 64, 128, 32" gives alpha
        /// 255, red 64, green 128, blue 32.
        /// </summary>
        private System.Drawing.Color GetColorFromString(string colString)
        {
            try
            {
                System.Drawing.Color color;
                // Only the first match is read, and each group may match no digits.
                System.Text.RegularExpressions.Regex colors = new System.Text.RegularExpressions.Regex(@"(\d*), (\d*), (\d*), (\d*)");
                System.Text.RegularExpressions.MatchCollection colMC = colors.Matches(colString);
                int alpha = Convert.ToInt32(colMC[0].Groups[1].Value);
                int red = Convert.ToInt32(colMC[0].Groups[2].Value);
                int green = Convert.ToInt32(colMC[0].Groups[3].Value);
                int blue = Convert.ToInt32(colMC[0].Groups[4].Value);

                color = System.Drawing.Color.FromArgb(alpha, red, green, blue);
                return color;
            }
            catch (Exception)
            {
                // Any failure, whether no match, an empty group or a part outside 0 to 255, yields
                // black.
                return System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Builds a fill brush for a pixel rectangle from the point's gradient type; the caller
        /// owns and disposes the brush.
        /// </summary>
        private System.Drawing.Brush GetBrush(System.Drawing.RectangleF rectangle
                                            , System.Drawing.Color firstColor
                                            , System.Drawing.Color secondColor
                                            , GradientType type)
        {
            System.Drawing.Brush brush = null;
            float angle = 0f;

            // No gradient means a plain fill in the first colour.
            if (type == GradientType.None)
            {
                return new System.Drawing.SolidBrush(firstColor);
            }
            if (type == GradientType.LeftRight || type == GradientType.VerticalCenter)
            {
                angle = 0f;
            }
            else if (type == GradientType.TopBottom || type == GradientType.HorizontalCenter)
            {
                angle = 90f;
            }
            else if (type == GradientType.DiagonalLeft)
            {
                // The angle of the rectangle's diagonal in degrees. Example: a 40 by 40 cell gives
                // atan(1) = 45.
                angle = (float)(Math.Atan(rectangle.Width / rectangle.Height) * 180 / Math.PI);
            }
            else if (type == GradientType.DiagonalRight)
            {
                // The mirror of DiagonalLeft: a 40 by 40 cell gives 180 - 45 = 135.
                angle = (float)(180 - Math.Atan(rectangle.Width / rectangle.Height) * 180 / Math.PI);
            }
            if (type == GradientType.TopBottom || type == GradientType.LeftRight || type == GradientType.DiagonalLeft || type == GradientType.DiagonalRight || type == GradientType.HorizontalCenter || type == GradientType.VerticalCenter)
            {
                System.Drawing.RectangleF rect = new System.Drawing.RectangleF(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                // The centre types build the gradient over half the rectangle and set a wrap mode
                // for the rest of the area.
                if (type == GradientType.HorizontalCenter)
                {
                    rect.Height = rect.Height / 2;
                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, firstColor, secondColor, angle);
                    ((System.Drawing.Drawing2D.LinearGradientBrush)brush).WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                }
                else if (type == GradientType.VerticalCenter)
                {
                    rect.Width = rect.Width / 2;
                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, firstColor, secondColor, angle);
                    ((System.Drawing.Drawing2D.LinearGradientBrush)brush).WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                }
                else
                    brush = new System.Drawing.Drawing2D.LinearGradientBrush(rectangle, firstColor, secondColor, angle);


                return brush;
            }
            else
            {
                // Any other gradient type becomes a path gradient from the first colour at the
                // centre to the second at the edges.
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddRectangle(rectangle);
                brush = new System.Drawing.Drawing2D.PathGradientBrush(path);
                ((System.Drawing.Drawing2D.PathGradientBrush)brush).CenterColor = firstColor;
                System.Drawing.Color[] colors = { secondColor };
                ((System.Drawing.Drawing2D.PathGradientBrush)brush).SurroundColors = colors;

                if (path != null)
                {
                    path.Dispose();
                }
            }

            return brush;
        }

        /// <summary>
        /// Collects, in collection order, the series placed in the given area whose chart type
        /// string equals this type's Name; Paint relies on that order for stacking.
        /// </summary>
        public List<Series> GetAffectedSeries(string chartarea, Dundas.Charting.WinControl.SeriesCollection series)
        {
            List<Dundas.Charting.WinControl.Series> s = new List<Dundas.Charting.WinControl.Series>();

            foreach (Dundas.Charting.WinControl.Series ser in series)
            {
                if (chartarea == ser.ChartArea && ser.ChartType == Name)
                {
                    s.Add(ser);
                }
            }

            return s;
        }
    }
}
