/*
 * Draws one enabled series per chart area as a square grid of filled cells, and registers that
 * drawing as a named chart type with a menu command that selects it. PrepareData replaces each
 * point's X and Y with its grid column and row. It first saves the real values and the point's
 * position as string attributes, then rebuilds the series' legend items from its color ranges.
 * Paint draws each cell in a color taken from those ranges, writes the saved values back, and
 * returns the points to their saved order. Sort can reorder points by value or in a spiral out
 * from the center, padding the grid with placeholder points that Paint skips and removes. Color
 * ranges live as one string attribute on the series: AddColorRange appends to it and
 * GetColorRanges parses it back.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;

using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions.WaferChartType
{
    /// <summary>WaferChartType implementation class.</summary>
    public class WaferChartType : ICustomChartType
    {
        #region Properties

        /// <summary>
        /// Chart type is stacked.
        /// </summary>
        public virtual bool Stacked
        {
            get { return false; }
        }

        /// <summary>
        /// Flag identifing that control support stacked groups for 
        /// this chart type. This will allow using the StackedGroupName 
        /// property and group names could be changed from the UI.
        /// </summary>
        public virtual bool SupportStackedGroups
        {
            get { return false; }
        }

        /// <summary>
        /// Reverse stacked elements when it is drawn.
        /// </summary>
        public bool StackSign
        {
            get { return false; }
        }

        /// <summary>
        /// Support multiple value scales.
        /// </summary>
        public virtual bool SecondYScale
        {
            get { return false; }
        }

        /// <summary>
        /// Is the chart drawn in the chart area (using radial axes instead of value axes).
        /// </summary>
        public bool CircularChartArea
        {
            get {  return false; }
        }

        /// <summary>
        /// Chart types supports logarithmic axes.
        /// </summary>
        public virtual bool SupportLogarithmicAxes
        {
            get { return false; }
        }

        /// <summary>
        /// Raw data are using switched values.
        /// </summary>
        public virtual bool SwitchValueAxes
        {
            get { return false; }
        }

        /// <summary>
        /// Support side by side serieses drawing if serieses are lined.
        /// </summary>
        public virtual bool SideBySideSeries
        {
            get { return false; }
        }

        /// <summary>
        /// One legend item per each data point instead
        /// of one legend item per series.
        /// </summary>
        public virtual bool DataPointsInLegend
        {
            get { return false; }
        }

        /// <summary>
        /// Types of charts shifted to fit either in the top of 
        /// middle of the plot area
        /// </summary>
        public virtual bool ZeroCrossing
        {
            get { return false; }
        }

        /// <summary>
        /// Chart type uses palete colors to fill point colors
        /// </summary>
        public virtual bool ApplyPaletteColorsToPoints
        {
            get { return false; }
        }

        /// <summary>
        /// Extra YValues are connected to Y axis scale
        /// </summary>
        public virtual bool ExtraYValuesConnectedToYAxis
        {
            get { return false; }
        }

        /// <summary>
        /// Drawn in 0-100 value range when stacked
        /// </summary>
        public virtual bool HundredPercent
        {
            get { return false; }
        }

        /// <summary>
        /// Supports automatic axes reversing when the Data has negative values
        /// </summary>
        public virtual bool HundredPercentSupportNegative
        {
            get { return false; }
        }

        /// <summary>
        /// Chart type uses axes.
        /// </summary>
        public bool RequireAxes
        {
            // Axes are required because PrepareData sets both axes to span the grid and Paint
            // converts cell coordinates to pixels through AxisX and AxisY.
            get {  return true; }
        }

        /// <summary>
        /// Gets the legend image style.
        /// </summary>
        /// <param name="series">Series to return image style for.</param>
        /// <returns>Legend image style.</returns>
        public virtual LegendImageStyle GetLegendImageStyle(Series series)
        {
            // This new Chart is only a fallback that the reflection below replaces. If no chart is
            // found, PrepareData runs on an empty chart with no areas and changes nothing.
            Chart chart = new Chart();
            try
            {
                Type type = typeof(Series);
                // The method receives only the series, so the owning chart is read from the
                // non-public instance field named "chart".
                System.Reflection.FieldInfo fieldInfo = type.GetField("chart", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                chart = (Chart)fieldInfo.GetValue(series);
            }
            catch
            {
                // If that field is absent, GetField returns null and GetValue throws, which lands
                // here. The first non-public field that holds a Chart is used instead.
                Type type = typeof(Series);
                System.Reflection.FieldInfo[] fieldInfos = type.GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                foreach (System.Reflection.FieldInfo fieldInfo in fieldInfos)
                {
                    if (fieldInfo.GetValue(series) is Chart)
                    {
                        chart = (Chart)fieldInfo.GetValue(series);
                        break;
                    }
                }   
            }

            // This is the call that prepares data outside the menu command. Each call recomputes
            // grid positions, axis ranges and this series' custom legend items.
            PrepareData(chart);

            // The series' own legend entry uses a line image, while the color-range entries added
            // by PrepareData use rectangles.
            return LegendImageStyle.Line;
        }

        /// <summary>
        /// Returns Y value of the point (in coordinate system of the series)
        /// </summary>
        /// <param name="common">Reference to common elements.</param>
        /// <param name="area">Chart area.</param>
        /// <param name="series">Series.</param>
        /// <param name="point">Reference to the point.</param>
        /// <param name="pointIndex">Data point index.</param>
        /// <param name="yValueIndex">Y value index.</param>
        /// <returns>Y value of the point (in coordinate system of the series)</returns>      
        public virtual double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex)
        {
            // Between PrepareData and Paint, YValues[0] holds the grid row rather than the
            // original value, so this returns whichever is stored at the time.
            return point.YValues[yValueIndex];
        }

        /// <summary>
        /// Adds the smart label marker positions.
        /// </summary>
        /// <param name="common">Reference to common elements.</param>
        /// <param name="area">Chart area.</param>
        /// <param name="list">List of SmartLabels.</param>
        /// <param name="series">Series.</param>
        public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list)
        {
        }

        /// <summary>
        /// Number of Y values per point.
        /// </summary>
        public virtual int YValuesPerPoint
        {
            // Only YValues[0] is ever read or rewritten by this chart type.
            get { return 1; }
        }

        /// <summary>
        /// Chart type name.
        /// </summary>
        public string Name
        {
            get { return CustomChartTypeName; }
        }
        #endregion

        #region Private variables, properties and methods
        /// <summary>
        /// The same ID is used when adding the menu command and when recognizing it in the
        /// CommandFiring handler.
        /// </summary>
        private static readonly int commandSelectWaferID = 400;
        /// <summary>
        /// Marks points whose original X and Y are already saved. A second PrepareData call then
        /// leaves the saved values alone instead of overwriting them with grid coordinates.
        /// </summary>
        private static readonly string strWaferPreparedDataPoint = "WaferChartTypePreparedDataPoint";
        private static readonly string strOriginalXValue = "WaferChartTypeOriginalXValue";
        private static readonly string strOriginalYValue = "WaferChartTypeOriginalYValue";
        /// <summary>
        /// This is the point's position before any sorting. Paint uses it to restore the order and
        /// as the point index of the hot region.
        /// </summary>
        private static readonly string strOriginalIndex = "WaferChartTypeOriginalIndex";
        /// <summary>
        /// Flags the padding points Sort adds to fill empty grid cells. Paint skips them when
        /// drawing and then removes them.
        /// </summary>
        private static readonly string strTempDataPoint = "WaferChartTypeTempDataPoint";
        /// <summary>
        /// This series attribute holds the text of every range added by AddColorRange,
        /// concatenated.
        /// </summary>
        private static readonly string strColorRangesCustomAttribute = "WaferColorRanges";
        /// <summary>
        /// AddColorRange appends this after each range's text, and GetColorRanges splits on it.
        /// </summary>
        private static readonly string strRangeSeparator = "|";

        /// <summary>Chart type name (unique string)</summary> 
        public static readonly string CustomChartTypeName
            = "Wafer"; 

        /// <summary>
        /// This handler acts only on the wafer command ID. It switches every series in the chart to
        /// this type, then prepares the data so grid positions and axes match the new type.
        /// </summary>
        private static void selectChartWafer_CommandFiring(object sender, CommandFiringArgs e)
        {
            if (e.Command.CommandID == commandSelectWaferID)
            {
                Chart chart = sender as Chart;
                foreach (Series series in chart.Series)
                {
                    series.ChartType = CustomChartTypeName;
                }
                PrepareData(chart);
            }
        }

        /// <summary>
        /// Prepare Chart data (for detail information look at the help)
        /// </summary>
        /// <param name="chart">Reference to the Chart control</param>
        private static void PrepareData(Chart chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException("chart reference is null");
            }

            // Each chart area is handled on its own. GetWaferSeries throws if an area mixes types
            // or holds two wafer series, and returns null if it holds none.
            foreach (ChartArea chartArea in chart.ChartAreas)
            {
                Series series = GetWaferSeries(chart, chartArea);
                if (series != null)
                {
                    // For example, 10 points give rank 4, so the grid is 4 by 4 with 6 cells left
                    // unused.
                    int waferRank = GetWaferSeriesRank(series);

                    for (int i = 0; i < series.Points.Count; i++)
                    {
                        // Originals are saved only on the first preparation after Paint has
                        // cleared the flag, so the grid values written below never replace them.
                        if (!series.Points[i].IsAttributeSet(strWaferPreparedDataPoint))
                        {
                            series.Points[i][strOriginalXValue] = series.Points[i].XValue.ToString();
                            series.Points[i][strOriginalYValue] = series.Points[i].YValues[0].ToString();
                            // An index already set by Sort records the position before sorting and
                            // must be kept. Only points without one get their current position.
                            if (!series.Points[i].IsAttributeSet(strOriginalIndex))
                            {
                                series.Points[i][strOriginalIndex] = i.ToString();
                            }
                            series.Points[i].SetAttribute(strWaferPreparedDataPoint, "True");
                        }

                        // Points fill the grid row by row: column is i modulo rank, row is i
                        // divided by rank. For example, with rank 4, i = 6 gives X = 2 and Y = 1.
                        series.Points[i].XValue = i % waferRank;
                        series.Points[i].YValues[0] = Math.Floor((double) (i / waferRank));
                    }

                    // Legend work is skipped when the series names a legend that is not in the
                    // chart's collection.
                    if (chart.Legends.GetIndex(series.Legend) > -1)
                    {
                        // This removes the custom items this series added on an earlier call,
                        // matched by Tag equal to the series name, so they are not duplicated. The
                        // index advances only when nothing was removed.
                        for (int i = 0; i < chart.Legends[series.Legend].CustomItems.Count; )
                        {
                            if (Convert.ToString(chart.Legends[series.Legend].CustomItems[i].Tag) == series.Name)
                            {
                                chart.Legends[series.Legend].CustomItems.RemoveAt(i);
                            }
                            else
                            {
                                i++;
                            }
                        }
                        List<ColorRange> colorRanges = GetColorRanges(series);
                        if (colorRanges.Count > 0)
                        {
                            foreach (ColorRange colorRange in colorRanges)
                            {
                                // emptyCells becomes true when at least one point's original value
                                // falls inside the range, inclusive at both ends. Only such ranges
                                // get a legend item.
                                bool emptyCells = false;
                                foreach (DataPoint point in series.Points)
                                {
                                    // The value comes from the saved attribute because YValues[0]
                                    // now holds the grid row.
                                    double value = Convert.ToDouble(point[strOriginalYValue]);
                                    if (value >= colorRange.value1 && value <= colorRange.value2)
                                    {
                                        emptyCells = true;
                                        break;
                                    }
                                }

                                if (colorRange.showInLegend && emptyCells)
                                {
                                    LegendItem legendItem = new LegendItem();
                                    // The item is labeled with both bounds; a range from 0 to 10
                                    // shows as "0 - 10".
                                    legendItem.Name = colorRange.value1 + " - " + colorRange.value2;
                                    // The series name in Tag lets the next PrepareData call find
                                    // and remove this item.
                                    legendItem.Tag = series.Name;
                                    legendItem.Style = LegendImageStyle.Rectangle;
                                    
                                    // Gradient effect.
                                    if (colorRange.color2.ToArgb() == Color.Empty.ToArgb())
                                    {
                                        // An end color whose ARGB equals Color.Empty's means no
                                        // end color, so the item is a solid color1.
                                        legendItem.Color = colorRange.color1;
                                    }
                                    else if (colorRange.color1.R == colorRange.color2.R && colorRange.color1.G == colorRange.color2.G && colorRange.color1.B == colorRange.color2.B)
                                    {
                                        // When both colors share R, G and B, the item shows a
                                        // left-to-right gradient between them. This matches the
                                        // alpha fade Paint applies to cells in that range.
                                        legendItem.Color = colorRange.color1;
                                        legendItem.BackGradientEndColor = colorRange.color2;
                                        legendItem.BackGradientType = GradientType.LeftRight;
                                    }
                                    else
                                    {
                                        // Colors with different RGB give a solid color1 item.
                                        legendItem.Color = colorRange.color1;
                                    }
                                    chart.Legends[series.Legend].CustomItems.Add(legendItem);
                                }
                            }
                        }
                    }

                    // Each axis unit is one cell, and both axes run from 0 to rank; rank 4 gives 0
                    // to 4. Y is reversed so row 0 is at the top, and margins are off so the grid
                    // fills the plot area.
                    chartArea.AxisX.Interval = 1;
                    chartArea.AxisX.StartFromZero = true;
                    chartArea.AxisX.Margin = false;
                    chartArea.AxisX.Minimum = 0;
                    chartArea.AxisX.Maximum = waferRank;
                    chartArea.AxisY.Reverse = true;
                    chartArea.AxisY.Interval = 1;
                    chartArea.AxisY.Minimum = 0;
                    chartArea.AxisY.Maximum = waferRank;
                    chartArea.AxisY.Margin = false;
                }
            }
        }

        /// <summary>
        /// Gets the wafer series.
        /// </summary>
        /// <param name="chart">The chart.</param>
        /// <param name="chartArea">The chart area.</param>
        private static Series GetWaferSeries(Chart chart, ChartArea chartArea)
        {
            // Disabled series and series in other areas are ignored. Any other enabled series in
            // this area causes an exception, whether it is a second wafer series or a different
            // type.
            Series waferSeries = null;
            foreach (Series series in chart.Series)
            {
                if (series.ChartArea == chartArea.Name && series.Enabled)
                {
                    // The type name is compared case-insensitively with the invariant culture.
                    if (0 == String.Compare(series.ChartType, CustomChartTypeName, true, System.Globalization.CultureInfo.InvariantCulture))
                    {
                        if (waferSeries == null)
                        {
                            waferSeries = series;
                        }
                        else
                        {
                            throw new WaferChartTypeException("Only one Wafer series allowed in one Chart Area");
                        }
                    }
                    else
                    {
                        throw new WaferChartTypeException("Wafer series cannot be combined with another chart types in one Chart Area");
                    }
                }
            }
            return waferSeries;
        }

        /// <summary>
        /// Gets the wafer size.
        /// </summary>
        /// <param name="series">The series.</param>
        private static int GetWaferSeriesRank(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }

            // The loop finds the smallest rank whose square holds every point. For example, 9
            // points give 3, 10 points give 4, and 0 or 1 point gives 1.
            int rank = 1;
            while (rank * rank < series.Points.Count)
            {
                rank++;
            }
            return rank;
        }

        /// <summary>
        /// Finds the next free cell of the spiral.
        /// </summary>
        private static bool FindNextCell(ref int[,] array, int rank, ref Direction direction, ref int posX, ref int posY)
        {
            // The method recurses until it reaches a cell still marked -1 and leaves posX and posY
            // there. Each step moves one cell in the current direction and turns whenever the cell
            // on the turning side is free. The walk therefore hugs the filled cells and winds
            // outward, with Y growing downward as on the reversed axis.
            if (array[posX, posY] == -1)
            {
                return true;
            }
            // Going up, it continues while the cell to the right is filled. Otherwise it turns
            // right and steps right.
            if (direction == Direction.Up)
            {
                if (posY == 0)
                {
                    direction = Direction.Right;
                }
                if (array[posX + 1, posY] != -1)
                {
                    posY--;
                }
                else
                {
                    direction = Direction.Right;
                    posX++;
                }
                return FindNextCell(ref array, rank, ref direction, ref posX, ref posY);
            }
            else if (direction == Direction.Right)
            {
                // Going right, it continues while the cell below is filled. Otherwise it turns
                // down and steps down.
                if (posX == rank - 1)
                {
                    direction = Direction.Down;
                }
                if (array[posX, posY + 1] != -1)
                {
                    posX++;
                }
                else
                {
                    direction = Direction.Down;
                    posY++;
                }
                return FindNextCell(ref array, rank, ref direction, ref posX, ref posY);
            }
            else if (direction == Direction.Down)
            {
                // Going down, it continues while the cell to the left is filled. Otherwise it
                // turns left and steps left.
                if (posY == rank - 1)
                {
                    direction = Direction.Left;
                }
                if (array[posX - 1, posY] != -1)
                {
                    posY++;
                }
                else
                {
                    direction = Direction.Left;
                    posX--;
                }
                return FindNextCell(ref array, rank, ref direction, ref posX, ref posY);
            }
            else if (direction == Direction.Left)
            {
                // At the left edge it turns up without moving and checks the same cell again.
                if (posX == 0)
                {
                    direction = Direction.Up;
                    return FindNextCell(ref array, rank, ref direction, ref posX, ref posY);
                }
                // Going left, it continues while the cell above is filled. Otherwise it turns up
                // and steps up.
                if (array[posX, posY - 1] != -1)
                {
                    posX--;
                    return FindNextCell(ref array, rank, ref direction, ref posX, ref posY);
                }
                else
                {
                    direction = Direction.Up;
                    posY--;
                    return FindNextCell(ref array, rank, ref direction, ref posX, ref posY);
                }
            }

            return false;
        }
        #endregion

        #region ICustomChartType members
        /// <summary>
        /// Register custom chart type in Chart control. 
        /// You can call this method after series.ChartType is set to unknown type exception
        /// </summary>
        /// <param name="chartControl">Reference to Chart control.</param>
        public void RegisterCustomChartType(Chart chartControl)
        {
            if (chartControl == null)
            {
                throw new ArgumentNullException("chartControl parameter is null");
            }

            // Registers the chart type name "Wafer" against this class in the control's registry.
            ChartTypeRegistry registry = (ChartTypeRegistry)chartControl.GetService(typeof(ChartTypeRegistry));
            registry.Register(Name, this.GetType());

            // The command and menu item are added only once per control, even when registration
            // runs more than once.
            if (chartControl.UI.Commands.FindCommand(commandSelectWaferID) == null)
            {
                //
                // Register Menu Items and Commands
                //
                Command waferSeriesCommand = new Command();
                waferSeriesCommand.CommandID = commandSelectWaferID;
                waferSeriesCommand.CommandType = ChartCommandType.SpecialCommand;
                waferSeriesCommand.Image = "Wafer";
                // With Name "Wafer", the command text is "SelectChartWafer".
                waferSeriesCommand.Text = "SelectChart" + this.Name;
                waferSeriesCommand.Description = "Select Wafer Chart type";
                chartControl.UI.Commands.Add(waferSeriesCommand);

                // The wafer command becomes a sub-item of the built-in chart type selection
                // command when the control has one.
                Command selectChartCommand = chartControl.UI.Commands.FindCommand(ChartCommandType.FormatSelectChartType);
                if (selectChartCommand != null)
                {
                    selectChartCommand.SubCommands.Add(waferSeriesCommand);
                }
            }

            // Register custom commands
            chartControl.CommandFiring += new Chart.CommandFiringEventHandler(selectChartWafer_CommandFiring);
        }

        /// <summary>
        /// Sort wafer series points
        /// </summary>
        /// <param name="waferSeries">Reference to Wafer series.</param>
        /// <param name="sortOrderType">Spiral or standard sorting.</param>
        public static void Sort(Series waferSeries, SortOrderType sortOrderType)
        {
            if (waferSeries == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            // Unlike GetWaferSeries, this comparison is case-sensitive.
            if (waferSeries.ChartType != CustomChartTypeName)
            {
                throw new WaferChartTypeException("series is not " + CustomChartTypeName + " type");
            }

            // Original positions are recorded before reordering so Paint can put points back.
            // Indices saved by an earlier Sort are kept.
            for (int i = 0; i < waferSeries.Points.Count; i++)
            {
                if (!waferSeries.Points[i].IsAttributeSet(strOriginalIndex))
                {
                    waferSeries.Points[i][strOriginalIndex] = i.ToString();
                }
            }

            switch (sortOrderType)
            {
                case SortOrderType.Ascending:
                    // The plain orders use the chart's own sort by Y value. Points stay in the
                    // series, and no placeholders are added.
                    waferSeries.Sort(PointsSortOrder.Ascending);
                    break;
                case SortOrderType.Descending:
                    waferSeries.Sort(PointsSortOrder.Descending);
                    break;
                case SortOrderType.SpiralDescending:
                case SortOrderType.SpiralAscending:
                    // The spiral orders work on a sorted copy of clones. The copy's first point
                    // goes to the center cell and each following point takes the next spiral cell.
                    Series series = new Series();
                    foreach (DataPoint point in waferSeries.Points)
                    {
                        series.Points.Add(point.Clone());
                    }

                    // SpiralAscending sorts the copy descending, so the largest value lands at the
                    // center. SpiralDescending places the smallest value there.
                    if (sortOrderType == SortOrderType.SpiralAscending)
                    {
                        series.Sort(PointsSortOrder.Descending);
                    }
                    else
                    {
                        series.Sort(PointsSortOrder.Ascending);
                    }

                    int waferRank = GetWaferSeriesRank(waferSeries);
                    // The spiral walk needs a ring around its start: 3 or 4 points take a 3 by 3 grid.
                    if (waferRank == 2) waferRank = 3;
                    // The grid is indexed [x, y]. A value of -1 marks a free cell; any other value
                    // is an index into the sorted copy.
                    int[,] arraySpiral = new int[waferRank, waferRank];
                    for (int i = 0; i < waferRank; i++)
                    {
                        for (int j = 0; j < waferRank; j++)
                        {
                            arraySpiral[i, j] = -1;
                        }
                    }

                    // An odd rank starts at the true center moving right; for example, rank 3
                    // starts at (1,1). An even rank starts at (rank/2 - 1, rank/2) moving left;
                    // for example, rank 4 starts at (1,2).
                    int x = waferRank / 2;  //center point
                    int y = waferRank / 2;
                    Direction dir = Direction.Right;
                    if (waferRank % 2 == 0)
                    {
                        dir = Direction.Left;
                        x = waferRank / 2 - 1;
                    }

                    foreach (DataPoint point in series.Points)
                    {
                        if (FindNextCell(ref arraySpiral, waferRank, ref dir, ref x, ref y))
                        {
                            // The cell stores the point's index in the sorted copy. The clone is
                            // fetched from the copy by that index when the series is rebuilt.
                            arraySpiral[x, y] = series.Points.IndexOf(point);
                        }
                    }

                    // The series is rebuilt row by row: i is the row (y) and j the column (x).
                    // This gives the row-major order PrepareData expects when it assigns X = index
                    // modulo rank.
                    waferSeries.Points.Clear();
                    for (int i = 0; i < waferRank; i++)
                    {
                        for (int j = 0; j < waferRank; j++)
                        {
                            if (arraySpiral[j, i] == -1)
                            {
                                // Every free cell gets a flagged placeholder. For example, 10
                                // points in a 4 by 4 grid add 6 placeholders, so the series holds
                                // 16 points until Paint removes them.
                                DataPoint dataPoint = new DataPoint(waferSeries);
                                dataPoint.SetAttribute(strTempDataPoint, "true");
                                waferSeries.Points.Add(dataPoint);
                            }
                            else
                            {
                                waferSeries.Points.Add(series.Points[arraySpiral[j, i]].Clone());
                            }
                        }
                    }

                    // The temporary copy is discarded once its clones are back in the wafer
                    // series.
                    series.Dispose();
                    break;
            }
        }

        /// <summary>
        /// Add wafer color range
        /// </summary>
        /// <param name="series">Reference to Wafer series.</param>
        /// <param name="value1">Wafer color range start value.</param>
        /// <param name="value2">Wafer color range end value.</param>
        /// <param name="color1">Start color.</param>
        /// <param name="color2">End color.</param>
        /// <param name="showInLegend">Show in legend variable</param>
        public static void AddColorRange(Series series, double value1, double value2, Color color1, Color color2, bool showInLegend)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }

            // The new range's text and a separator are appended to whatever the attribute already
            // holds. Duplicates and overlapping ranges are kept, and the bounds are stored as
            // given.
            string waferColorRanges = string.Empty;
            if (series.IsAttributeSet(strColorRangesCustomAttribute))
            {
                waferColorRanges = series.GetAttribute(strColorRangesCustomAttribute);
            }

            string colorRangeValue = new ColorRange(value1, value2, color1, color2, showInLegend).ToString();
            series.SetAttribute(strColorRangesCustomAttribute, waferColorRanges + colorRangeValue + strRangeSeparator);
        }

        /// <summary>
        /// Clear wafer color ranges.
        /// </summary>
        /// <param name="series">Reference to Wafer series.</param>
        public static void ClearColorRanges(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }
            if (series.IsAttributeSet(strColorRangesCustomAttribute))
            {
                // Once the attribute is removed, GetColorRanges returns an empty list and cells
                // keep their own colors.
                series.DeleteAttribute(strColorRangesCustomAttribute);
            }
        }

        internal static List<ColorRange> GetColorRanges(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException("series parameter is null");
            }

            // A series without the attribute yields an empty list.
            List<ColorRange> colorRanges = new List<ColorRange>();
            if (series.IsAttributeSet(strColorRangesCustomAttribute))
            {
                // Empty pieces are dropped, and each remaining piece is parsed with the ColorRange
                // string constructor.
                string[] colorRangesString = series.GetAttribute(strColorRangesCustomAttribute).Split(new string[]{strRangeSeparator}, StringSplitOptions.RemoveEmptyEntries);
                foreach (string colorRangeString in colorRangesString)
                {
                    colorRanges.Add(new ColorRange(colorRangeString));
                }
            }
            return colorRanges;
        }

        /// <summary>
        /// Returns image for the associated custom chart type. 
        /// Image can be taken from the embedded resource, file etc. 
        /// Register associated custom chart types has to be passed 
        /// as a reference to the controls ServiceContainer.
        /// </summary>
        /// <param name="registry"> Image is associated with the chart type,
        /// therefore you return image for the custom chart type where 
        /// function is called. Parameter registry is passed as a reference 
        /// to all registered custom chart types. </param>
        /// <returns>Image to display in UI for the associated custom chart type.</returns>
        public Image GetImage(ChartTypeRegistry registry)
        {
            // The image is looked up under the chart type name in a resource set named after this
            // class's full name in this assembly.
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(typeof(WaferChartType).FullName, System.Reflection.Assembly.GetExecutingAssembly());
            Image image = (Image)manager.GetObject(Name);
            return image;
        }

        /// <summary>
        /// Paints the custom chart.
        /// </summary>
        /// <param name="graph">The graph.</param>
        /// <param name="common">Chart common elements.</param>
        /// <param name="area">Chart area on which we are painting.</param>
        /// <param name="seriesToDraw">Series to draw.</param>
        public void Paint(ChartGraphics graph, CommonElements common,
            ChartArea area, Series seriesToDraw)
        {
            // The helper returns the control that owns the common elements. The same area checks
            // as in PrepareData then apply, so a mixed area throws here too.
            Chart chart = Dundas.Charting.Utilities.CustomChartTypeHelper.GetChart(common);
            if (chart == null)
            {
                throw new ArgumentNullException("Chart control reference is null");
            }

            Series waferSeries = GetWaferSeries(chart, area);
            // Nothing is drawn for an area without a wafer series or with an empty one.
            if (waferSeries == null || waferSeries.Points.Count == 0)
            {
                return;
            }

            List<ColorRange> colorRangesList = GetColorRanges(waferSeries);

            // Cell size is the pixel distance of one axis unit. Height is measured from Y 1 to Y 2
            // and is positive because PrepareData reversed the Y axis, which puts larger values
            // lower on screen.
            float width = (float)(area.AxisX.ValueToPixelPosition(1) - area.AxisX.ValueToPixelPosition(0));
            float height = (float)(area.AxisY.ValueToPixelPosition(2) - area.AxisY.ValueToPixelPosition(1));

            foreach (DataPoint point in waferSeries.Points)
            {
                // Placeholder cells are left blank and are removed after the loop.
                if (point.IsAttributeSet(strTempDataPoint))
                {
                    continue;
                }

                RectangleF rectangle = RectangleF.Empty;
                // The cell's top-left corner comes from the grid column and row that PrepareData
                // wrote into XValue and YValues[0].
                rectangle.X = (float) area.AxisX.ValueToPixelPosition(point.XValue);
                rectangle.Y = (float) area.AxisY.ValueToPixelPosition(point.YValues[0]);
                rectangle.Width = width;
                rectangle.Height = height;
                double originalYValue = Convert.ToDouble(point[strOriginalYValue]);
                Color color = point.Color;
                // Color ranges apply only to points whose color matches the series color, so a
                // point given its own color keeps it.
                if (color == waferSeries.Color)
                {
                    if (colorRangesList.Count > 0)
                    {
                        foreach (ColorRange colorRange in colorRangesList)
                        {
                            // Every matching range overwrites the color, so when ranges overlap
                            // the last one in the list wins. Both bounds are inclusive.
                            if (originalYValue >= colorRange.value1 && originalYValue <= colorRange.value2)
                            {
                                if (colorRange.color2.ToArgb() == Color.Empty.ToArgb())
                                {
                                    color = colorRange.color1;
                                }
                                else if (colorRange.color1.R == colorRange.color2.R && colorRange.color1.G == colorRange.color2.G && colorRange.color1.B == colorRange.color2.B)
                                {
                                    // Alpha is interpolated linearly across the range. For
                                    // example, with range 0 to 10 and alpha going from 255 to 55,
                                    // a value of 5 gives 50 percent and alpha 255 - 100 = 155. A range
                                    // of one value gives 0 percent, its start alpha.
                                    double procent = colorRange.value2 == colorRange.value1 ? 0 : (originalYValue - colorRange.value1) / (colorRange.value2 - colorRange.value1) * 100;
                                    int A = colorRange.color1.A + (int)(procent * (colorRange.color2.A - colorRange.color1.A) / 100);
                                    color = Color.FromArgb(A, colorRange.color1.R, colorRange.color1.G, colorRange.color1.B);
                                }
                            }
                        }
                    }
                }

                Brush backBrush;
                // A hatch style takes priority over a gradient, and a solid brush is the fallback.
                // All three use the computed cell color.
                if (point.BackHatchStyle != ChartHatchStyle.None)
                {
                    backBrush = graph.GetHatchBrush(point.BackHatchStyle, color, point.BackGradientEndColor);
                }
                else
                {
                    if (point.BackGradientType != GradientType.None)
                    {
                        backBrush = graph.GetGradientBrush(rectangle, color, point.BackGradientEndColor, point.BackGradientType);
                    }
                    else
                    {
                        backBrush = new SolidBrush(color);
                    }
                }

                // Smoothing is turned off only for this cell's fill and border and is restored
                // afterwards, so other drawing on the same graphics keeps its mode.
                System.Drawing.Drawing2D.SmoothingMode prevMode = graph.SmoothingMode;
                graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                graph.FillRectangle(backBrush, rectangle);
                backBrush.Dispose();

                using (Pen borderPen = new Pen(point.BorderColor, (float)point.BorderWidth))
                {
                    if (point.BorderStyle == ChartDashStyle.NotSet)
                    {
                        borderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    }
                    else
                    {
                        // The chart dash style is converted to the GDI+ style by member name;
                        // Enum.Parse throws for a name that DashStyle lacks.
                        borderPen.DashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), point.BorderStyle.ToString());
                    }
                    graph.DrawRectangle(borderPen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
                }
                graph.SmoothingMode = prevMode;

                // The real X and Y are written back and their attributes removed, so the series
                // holds its original values after painting. The prepared flag stays until the
                // order is restored below.
                point.XValue = Convert.ToDouble(point[strOriginalXValue]);
                point.DeleteAttribute(strOriginalXValue);
                point.YValues[0] = Convert.ToDouble(point[strOriginalYValue]);
                point.DeleteAttribute(strOriginalYValue);

                // The hot region uses relative coordinates and the saved original index, so hit
                // testing reports the point's position before sorting.
                rectangle = graph.GetRelativeRectangle(rectangle);
                common.HotRegionsList.AddHotRegion(graph, rectangle, point, waferSeries.Name, Convert.ToInt32(point[strOriginalIndex]));
            }

            //Delete empty cells
            for (int i = 0; i < waferSeries.Points.Count; )
            {
                // The index advances only when the current point is kept, so consecutive
                // placeholders are all removed.
                if (waferSeries.Points[i].IsAttributeSet(strTempDataPoint))
                {
                    waferSeries.Points.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }

            // Restore original point order
            Series resultSeries = new Series();
            // One dummy point per remaining point gives a slot for every saved index. With
            // placeholders gone, the saved indices run from 0 to count minus 1.
            foreach (DataPoint point in waferSeries.Points)
            {
                resultSeries.Points.AddY(0);
            }

            foreach (DataPoint point in waferSeries.Points)
            {
                if (point.IsAttributeSet(strOriginalIndex))
                {
                    // Each point's clone goes into the slot given by its saved index; a point
                    // saved as 3 lands in slot 3. The index attribute is then dropped so a later
                    // Sort records fresh positions.
                    int index = Convert.ToInt32(point[strOriginalIndex]);
                    resultSeries.Points[index] = point.Clone();
                    resultSeries.Points[index].DeleteAttribute(strOriginalIndex);
                }
            }
            // The original points are cleared from the series and replaced by the reordered
            // clones, moved one at a time from the front.
            waferSeries.Points.Clear();

            while (resultSeries.Points.Count > 0)
            {
                DataPoint pointToAdd = resultSeries.Points[0];
                resultSeries.Points.RemoveAt(0);
                waferSeries.Points.Add(pointToAdd);
                if (pointToAdd.IsAttributeSet(strWaferPreparedDataPoint))
                {
                    // The prepared flag is cleared so the next PrepareData call saves the values
                    // and positions the points have now.
                    pointToAdd.DeleteAttribute(strWaferPreparedDataPoint);
                }
            }
            // The temporary series is discarded once all its points have moved into the wafer
            // series.
            resultSeries.Dispose();
        }
        #endregion
    }
}
