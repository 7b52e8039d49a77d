/*
 * Renders a scorecard chart type: in each chart area, Paint stacks one band per group of scorecard
 * series that share a GroupName, and inside a band each series forms a column whose cells are its
 * data points. DrawSeries fills each cell and passes it to a drawer for text, a marker, an image,
 * a spark graph, a progress bar or a bullet graph, chosen from CellType and the point's marker and
 * image settings. Series and point custom attributes hold the shared state.
 * ValidateCustomAttributes fills defaults before a series is drawn. DrawSeries stores each cell
 * rectangle in Coords for DrawSelection. EnableCollapsing stores the icon rectangle for
 * chart_MouseClick, which flips Collapsed and invalidates the chart so the next Paint resizes the
 * bands.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl.ChartTypes;
using Dundas.Charting.WinControl;
using Dundas.Charting.Utilities;
using Dundas.Charting.WinControl.Data;
using System.Linq;

namespace Dundas.Extensions
{
  /// <summary>
  /// Chart type that lays out scorecard series as a grid of cells instead of plotting against axes.
  /// All layout values and user settings travel as string custom attributes on series and points,
  /// so every setting must parse with Convert or match an exact string such as "True".
  /// </summary>
  public class Scorecard:IChartType {
    #region IChartType members 

    /// <summary>
    /// Every capability flag is off because cells are drawn directly in pixel rectangles: there are
    /// no axes, no stacking, no palette colouring and no legend entry per point.
    /// </summary>
    public bool ApplyPaletteColorsToPoints { get { return false; } }
    public bool CircularChartArea { get { return false; } }
    public bool DataPointsInLegend { get { return false; } }
    public bool ExtraYValuesConnectedToYAxis { get { return false; } }
    public bool HundredPercent { get { return false; } }
    public bool HundredPercentSupportNegative { get { return false; } }
    public bool RequireAxes { get { return false; } }
    public bool SecondYScale { get { return false; } }
    /// <summary>
    /// Two Y values per point: Y[0] is the displayed value, and progress bars and bullet graphs
    /// read Y[1] as the target. Spark cells plot every Y value the point holds.
    /// </summary>
    public int YValuesPerPoint { get { return 2; } }
    public bool SideBySideSeries { get { return false; } }
    public string Name { get { return "Scorecard"; } }
    public bool Stacked { get { return false; } }
    public bool StackSign { get { return false; } }
    public bool SupportLogarithmicAxes { get { return false; } }
    public bool SupportStackedGroups { get { return false; } }
    public bool SwitchValueAxes { get { return false; } }
    public bool ZeroCrossing { get { return false; } }

    /// <summary>
    /// Icon shown for the chart type, decoded from the embedded PNG text by Base64ToImage.
    /// </summary>
    public Image GetImage(ChartTypeRegistry registry) { 
      return Base64ToImage("iVBORw0KGgoAAAANSUhEUgAAABAAAAAMCAIAAADkharWAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAADpJREFUKFNj/P//PwMMMDIyInMhwuiCQBVwAJRG5kLYaIIoKojSAHcPsQzaO4n2NhDrV7g62juJVBsAdc+BlBvikQcAAAAASUVORK5CYII=");
    }

    public LegendImageStyle GetLegendImageStyle(Series series)
    {
      return LegendImageStyle.Rectangle;
    }

    /// <summary>
    /// Reports stored Y values unchanged, because no stacking or percentage transform applies to
    /// scorecard cells.
    /// </summary>
    public double GetYValue(CommonElements common, ChartArea area, Series series, DataPoint point, int pointIndex, int yValueIndex) {
      return point.YValues[yValueIndex];
    }

    public void AddSmartLabelMarkerPositions(CommonElements common, ChartArea area, Series series, ArrayList list) {
     
    }
		
    /// <summary>
    /// Lays out and draws every scorecard series in every chart area of the chart, not only
    /// seriesToDraw. Uncollapsed groups share the area height evenly after collapsed groups take
    /// their title height, and the series of a group share the width.
    /// </summary>
    public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw) {
      // The helper gives the owning Chart, which is needed for the full series list, the named
      // images, the pixel size and the mouse-click hookup.
      Chart chart = Dundas.Charting.Utilities.CustomChartTypeHelper.GetChart(common);
      foreach (ChartArea curArea in chart.ChartAreas) {
        RectangleF baseRect = graph.GetAbsoluteRectangle(curArea.Position.ToRectangleF());
        // Shrinks the pixel rectangle by the border width on every side, so the cells do not paint
        // over the area border.
        baseRect.Inflate(-1 * curArea.BorderWidth, -1 * curArea.BorderWidth);
        // Returns one list per GroupName in first-seen order. Every inner list holds at least one
        // series, so index [0] is safe below.
        List <List<Series>> groupedSeries = GetAffectedSeries(curArea.Name, chart.Series);
        float totalCollapsibleHeight = 0;
        float height;
        int totalCollapsed = 0;
        int totalUncollapsed = 0;
        // Counts whole groups only. IsGroupCollapsed also makes every series in a group agree, so
        // the counts match what the drawing loop sees later.
        for (var i = 0; i < groupedSeries.Count; i++) {
          if (IsGroupCollapsed(groupedSeries[i])) {
            totalCollapsed++;
          } else {
            totalUncollapsed++;
          }
        }
        // Only the first series of a group carries the title height that counts. A missing or
        // non-positive value becomes 15 pixels. A non-numeric string makes Convert.ToInt32 throw.
        for (var i = 0; i < groupedSeries.Count; i++) {
          if (((DataPointAttributes)groupedSeries[i][0])["TitleCellHeight"] == null || Convert.ToInt32(((DataPointAttributes)groupedSeries[i][0])["TitleCellHeight"]) <= 0) {
            ((DataPointAttributes)groupedSeries[i][0])["TitleCellHeight"] = "15";
          }
        }
        // Collapsed groups keep only their title row, so their title heights are taken from the
        // area height before the rest is shared out.
        if (totalCollapsed > 0) {
          for (var i = 0; i < groupedSeries.Count; i++) {
            if (IsGroupCollapsed(groupedSeries[i])) {
              totalCollapsibleHeight += Convert.ToInt32(((DataPointAttributes)groupedSeries[i][0])["TitleCellHeight"]);
            }
          }
        }

        // Example: an area 300 pixels high with three groups, one collapsed with a title height of
        // 15, gives (300 - 15) / 2 = 142.5 pixels to each open group. If every group is collapsed,
        // the float division by zero yields infinity, but no collapsed group reads this value.
        height = (baseRect.Height - totalCollapsibleHeight) / totalUncollapsed;

        float YOffset = 0, width;
        // YOffset moves down one band per group. XOffset restarts at the left edge for each group
        // and moves right one column per series.
        for (var index = 0; index < groupedSeries.Count; index++) {
          bool collapsed = IsGroupCollapsed(groupedSeries[index]);
          int totalRows = 0;
          float XOffset = 0;
          foreach (var curSeries in groupedSeries[index]) {
            // Defaults must be in place before any drawer reads padding, colours or CellType from
            // the series.
            ValidateCustomAttributes(curSeries);
            ((DataPointAttributes)curSeries)["TitleCellHeight"] = ((DataPointAttributes)groupedSeries[index][0])["TitleCellHeight"];
            // Rows in the column: one per point, plus one title row when any series in the group
            // has a label. Series with different point counts therefore get different row heights
            // in the same band.
            float totalAcross = curSeries.Points.Count;
            if (ContainsTitles(groupedSeries[index])) {
              totalAcross += 1;
            }
            // Series with a fixed CellWidth take their width first. The rest is split evenly among
            // the others. Example: 600 pixels and four series, one with CellWidth 120, leaves 480
            // / 3 = 160 for each of the other three. CalculatedWidth stores the result that each
            // series actually uses.
            double totalWidth = baseRect.Width;
            int totalSideBySide = 0;
            // Side by side space consideration
            foreach (var tmpSeries in groupedSeries[index]) {
              if (((DataPointAttributes)tmpSeries)["CellWidth"] != null && ((DataPointAttributes)tmpSeries)["CellWidth"] != "0") {
                double currentSize = Convert.ToInt32(((DataPointAttributes)tmpSeries)["CellWidth"]);
                totalWidth -= currentSize;
                ((DataPointAttributes)tmpSeries)["CalculatedWidth"] = currentSize.ToString();
                totalSideBySide++;
              }
            }
            // If every series has a CellWidth, the divisor is zero and the result is infinite. It
            // is never used, because such series take their CalculatedWidth instead.
            width = (float)totalWidth / (float)(groupedSeries[index].Count - totalSideBySide);
            float collapsedSize;
            // Row height: a collapsed group uses its title height for the single visible row.
            // Example with titles: band 142.5, title 15, 5 points gives (142.5 - 15) / 5 = 25.5
            // per cell. Without titles: 142.5 / 5 = 28.5.
            if (collapsed) {
              collapsedSize = Convert.ToInt32(((DataPointAttributes)groupedSeries[index][0])["TitleCellHeight"]);
            } else if (ContainsTitles(groupedSeries[index])) {
              collapsedSize = (float)(height - Convert.ToInt32(((DataPointAttributes)groupedSeries[index][0])["TitleCellHeight"])) / (totalAcross - 1);
            } else {
              collapsedSize = height/totalAcross;
            }
            // Fixed-width series read back the width stored in the pass above. The others record
            // the shared width so every series carries a CalculatedWidth.
            if (((DataPointAttributes)curSeries)["CellWidth"] != null && ((DataPointAttributes)curSeries)["CellWidth"] != "0") {
              width = Convert.ToSingle(((DataPointAttributes)curSeries)["CalculatedWidth"]);
            } else {
              ((DataPointAttributes)curSeries)["CalculatedWidth"] = width.ToString();
            }
            // collapsedSize is the row height passed on as each cell's height. The title flag is
            // per group, so series without their own label still leave the title row empty and
            // keep rows aligned.
            DrawSeries(graph, curArea, common, chart, baseRect, curSeries, curArea, collapsedSize, width, XOffset, YOffset, ContainsTitles(groupedSeries[index]), groupedSeries[index], collapsed);
            XOffset += width;
            totalRows++;
          }
          // The next group starts below this one. A collapsed group advances by its title height
          // only.
          if (collapsed) {
            YOffset += Convert.ToInt32(((DataPointAttributes)groupedSeries[index][0])["TitleCellHeight"]);
          } else {
            YOffset += height;
          }
          // Runs after the whole group is drawn, so the selection outlines use the Coords stored
          // in this pass and lie on top of the cell borders.
          DrawSelection(graph, groupedSeries[index]);
        }
      }
      // Cells leave the graphics with smoothing off or changed, so anti-aliasing and ClearType
      // text are set again for whatever the chart draws next.
      graph.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
      graph.SmoothingMode = SmoothingMode.AntiAlias;
      graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
    }

    #endregion

    #region private methods


    #region DrawBulletGraph(chart, area, common, graph, curSeries, index, cellRect)
    /// <summary>
    /// Draws a bullet graph: three coloured range bands across the cell, a thin bar for Y[0], a
    /// 3-pixel goal marker at Y[1] and, optionally, tick labels under it. The range colours, stops,
    /// maximum and label format come from the point's attributes.
    /// </summary>
    private void DrawBulletGraph(Chart chart, ChartArea area, CommonElements common, ChartGraphics graph, Series curSeries, int index, RectangleF cellRect) {
      float cellPadding = Convert.ToSingle(((DataPointAttributes)curSeries)["SpecialCellPadding"]);
      bool labelsVisible = Convert.ToBoolean(((DataPointAttributes)curSeries)["BulletGraphLabels"]);
      RectangleF useRect = cellRect;
      // Padding is taken half from each side. Example: the default 15 insets the drawing by 7.5
      // pixels on each edge, so a 100 by 40 cell becomes 85 by 25.
      if (cellPadding != 0) {
        useRect.X += cellPadding/2;
        useRect.Y += cellPadding/2;
        useRect.Height -= cellPadding;
        useRect.Width -= cellPadding;
      }
      SolidBrush range1;
      SolidBrush range2;
      SolidBrush range3;
      // GetColor expects an "a, r, g, b" string and falls back to opaque black when the attribute
      // is absent.
      range1 = new SolidBrush(GetColor(((DataPointAttributes)curSeries.Points[index])["BulletRangeColor1"]));
      range2 = new SolidBrush(GetColor(((DataPointAttributes)curSeries.Points[index])["BulletRangeColor2"]));
      range3 = new SolidBrush(GetColor(((DataPointAttributes)curSeries.Points[index])["BulletRangeColor3"]));
      float range1Stop = Convert.ToSingle(((DataPointAttributes)curSeries.Points[index])["BulletRangeStop1"]);
      float range2Stop = Convert.ToSingle(((DataPointAttributes)curSeries.Points[index])["BulletRangeStop2"]);
      float maxValue = Convert.ToSingle(((DataPointAttributes)curSeries.Points[index])["BulletGraphMax"]);
      float yvalue = (float)Convert.ToSingle(curSeries.Points[index].YValues[0]);
      // A missing or zero BulletGraphMax (Convert gives 0 for null) is derived from the largest Y
      // value, target included. Example: Y = {60, 75} gives round(75 * 1.4) = 105, then 105 + (10
      // - 5) = 110. A value that is already a multiple of 10 still gains a full 10.
      if (maxValue <= 0) {
        maxValue = (float) (Math.Round((float)(curSeries.Points[index].YValues.Max() * 1.4), 0));
        maxValue += (10 - (maxValue % 10));
      }
      // Room for the labels: the bar area loses half a label height at the bottom and half a label
      // width across, and shifts right by a quarter width. The end labels, centred on the bar's
      // edges, then stay inside the cell.
      RectangleF bulletLabelsRect = useRect;
      SizeF measured = graph.MeasureString(string.Format("{0:" + ((DataPointAttributes)curSeries.Points[index])["BulletLabelFormat"] + "}", maxValue), ((DataPointAttributes)curSeries.Points[index]).Font);
      bulletLabelsRect.Height -= measured.Height / 2;
      bulletLabelsRect.Width -= measured.Width / 2;
      bulletLabelsRect.X += measured.Width / 2 / 2;
      // Without labels the bars use the whole padded rectangle.
      if (!labelsVisible) {
        bulletLabelsRect = useRect;
      }
      graph.SmoothingMode = SmoothingMode.None;
      // Stops are percentages of the bar width, and the third range takes whatever is left.
      // Example: the defaults 33 and 33 on a 90-pixel bar give ranges of 29.7, 29.7 and 30.6
      // pixels.
      RectangleF range1Rect = bulletLabelsRect;
      range1Rect.Width *= (range1Stop / 100);
      RectangleF range2Rect = bulletLabelsRect;
      range2Rect.X += range1Rect.Width;
      range2Rect.Width *= (range2Stop / 100);
      RectangleF range3Rect = bulletLabelsRect;
      range3Rect.X = range3Rect.X + range1Rect.Width + range2Rect.Width;
      range3Rect.Width = bulletLabelsRect.Width - (range1Rect.Width + range2Rect.Width);
      graph.FillRectangle(range1, range1Rect);
      graph.FillRectangle(range2, range2Rect);
      graph.FillRectangle(range3, range3Rect);

      // The value bar is a quarter of the bar height, centred vertically. Its width is the share
      // of Y[0] in the maximum. Example: 75 of 110 on 90 pixels gives 61.4 pixels.
      RectangleF yValueRect = bulletLabelsRect;
      yValueRect.Height *= .25f;
      yValueRect.Y += (bulletLabelsRect.Height / 2) - (yValueRect.Height / 2);
      yValueRect.Width = yValueRect.Width * (yvalue / maxValue);
      
      // The goal marker is 3 pixels wide and three quarters of the bar height, placed at Y[1] /
      // max of the width from the left.
      RectangleF goalValueRect = new RectangleF();
      goalValueRect.X = (float)(bulletLabelsRect.X + (bulletLabelsRect.Width * curSeries.Points[index].YValues[1] / maxValue));
      goalValueRect.Height = bulletLabelsRect.Height * .75f;
      goalValueRect.Y = bulletLabelsRect.Y + ((bulletLabelsRect.Height - goalValueRect.Height) / 2);
      goalValueRect.Width = 3;

      // Clipping keeps a value or goal above the maximum from drawing past the padded cell.
      graph.SetClip(useRect);
      graph.FillRectangle(new SolidBrush(GetColor(((DataPointAttributes)curSeries.Points[index])["SpecialCellColor"])), goalValueRect);
      graph.FillRectangle(new SolidBrush(GetColor(((DataPointAttributes)curSeries.Points[index])["SpecialCellColor"])), yValueRect);
      graph.ResetClip();
      // Picks the number of label intervals as the first of 7, 6, 5, 4, 3, 2 that divides the
      // maximum, else 1. Example: 110 divides by 5, so the labels are 0, 22, 44, 66, 88 and 110. A
      // derived maximum of 70 gives 7 intervals of 10.
      int labelCount = 1;
      if (maxValue%7 == 0) {
        labelCount = 7;
      } else if (maxValue%6 == 0) {
        labelCount = 6;
      } else if (maxValue%5 == 0) {
        labelCount = 5;
      }
      else if (maxValue%4 == 0) {
        labelCount = 4;
      } else if (maxValue%3 == 0) {
        labelCount = 3;
      }
      else if (maxValue%2 == 0) {
        labelCount = 2;
      } 

      if (labelsVisible) {
        // Draws labelCount + 1 tick labels. DrawLabels only renders a point's label, so the point
        // is borrowed: its Y values are cleared, its Label is set to the formatted tick and its
        // LabelStyle to Center, and then it is put back.
        for (int i = 0; i <= labelCount; i++) {
          double[] tempyvals = curSeries.Points[index].YValues;
          DataPoint storagePoint = curSeries.Points[index].Clone();
          curSeries.Points[index].YValues = new double[2];
          curSeries.Points[index].Label = string.Format("{0:" + ((DataPointAttributes)curSeries.Points[index])["BulletLabelFormat"] + "}", (float)i / labelCount * maxValue);
          ((DataPointAttributes)curSeries.Points[index])["LabelStyle"] = "Center";
          PointF pos = new PointF();
          pos.X = bulletLabelsRect.X + bulletLabelsRect.Width * ((float)i / labelCount);
          pos.Y = bulletLabelsRect.Y + bulletLabelsRect.Height + measured.Height / 2;
          // DrawLabels takes positions as percentages of the chart size, so the pixel position is
          // divided by the chart width and height and multiplied by 100.
          pos.X = pos.X / chart.Width * 100;
          pos.Y = pos.Y / chart.Height * 100;
          CustomChartTypeHelper.DrawLabels(chart, area, graph, common, pos, 0, curSeries.Points[index], curSeries, index, 0, 0);
          // The clone taken before the changes replaces the point in the collection, and the saved
          // Y array is reattached, so later drawing sees the original label and values.
          curSeries.Points[index] = storagePoint;
          curSeries.Points[index].YValues = tempyvals;
        }
      }
      range1.Dispose();
      range2.Dispose();
      range3.Dispose();
    }
    #endregion

    #region DrawMinus(graph, rect1) 
    /// <summary>
    /// Draws the embedded "expanded" icon into the 8 by 8 rectangle that EnableCollapsing gives it,
    /// with a dark gray frame.
    /// </summary>
    private void DrawMinus(ChartGraphics graph, RectangleF rect1) {
      string imageString = "iVBORw0KGgoAAAANSUhEUgAAAAoAAAAKCAIAAAACUFjqAAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAAHtJREFUeNpiPH7x/votOxmwgUAfd4ay1hn/UcGff/9//Pn/5ed/oBQTmo6//xn+/GP485fh918QlwmX3O9/IBEWiMSKrUfQjLG3tUFIn774FU3a2homDTSzqTwdbiaQAbQCKAiVRtgHloDLwaTh+sDq/iJZwYg/WAACDAD40mWhxLfPDAAAAABJRU5ErkJggg==";
      graph.DrawImage(Base64ToImage(imageString), rect1);
      graph.DrawRectangle(Pens.DarkGray, rect1.X, rect1.Y, rect1.Width, rect1.Height);
    }
    #endregion

    #region DrawProgressBar(graph, curSeries, index, cellRect) 
    /// <summary>
    /// Draws a progress bar: a gray gradient track across the padded cell, overlaid from the left
    /// by a coloured gradient in proportion to Y[0] / Y[1]. The five ProgressBarColor attributes
    /// are read from the point.
    /// </summary>
    private void DrawProgressBar(ChartGraphics graph, Series curSeries, int index, RectangleF cellRect) {
      float cellPadding = Convert.ToSingle(((DataPointAttributes)curSeries)["SpecialCellPadding"]);
      RectangleF useRect = cellRect;
      if (cellPadding != 0) {
        useRect.X += cellPadding/2;
        useRect.Y += cellPadding/2;
        useRect.Height -= cellPadding;
        useRect.Width -= cellPadding;
      }

      // The bar uses 80 percent of the padded height, with 10 percent left above it.
      RectangleF progressBarRect = useRect;
      progressBarRect.Y += (0.199998f * useRect.Height) / 2;
      progressBarRect.Height *= 0.800002f;
      // The bar is split into four stacked gradient bands whose heights and tops are fixed
      // fractions of the bar height. Together they give it a glossy look.
      RectangleF innerRect1 = progressBarRect;
      innerRect1.Height *= .244632f;
      RectangleF innerRect2 = progressBarRect;
      innerRect2.Height *= .217232f;
      RectangleF innerRect3 = progressBarRect;
      innerRect3.Height *= .15f;
      RectangleF innerRect4 = progressBarRect;
      innerRect4.Height *= .478814f;
      innerRect2.Y += .244632f * progressBarRect.Height;
      innerRect3.Y += .461864f * progressBarRect.Height;
      innerRect4.Y += .611186f * progressBarRect.Height;
      // Each of the upper three bands gains a pixel, so it overlaps the next and no gap shows
      // where fractional edges round apart.
      innerRect1.Height += 1;
      innerRect2.Height += 1;
      innerRect3.Height += 1;

      // The track gradients run from top to bottom (90 degrees) in fixed grays, while the fill
      // gradients below use the point's colours.
      LinearGradientBrush outerRect1Color = new LinearGradientBrush(innerRect1, Color.FromArgb(255, 245, 245, 245), Color.FromArgb(255, 223, 223, 223), 90);
      LinearGradientBrush outerRect2Color = new LinearGradientBrush(innerRect2, Color.FromArgb(255, 223, 223, 223), Color.FromArgb(255, 202, 202, 202), 90);
      LinearGradientBrush outerRect3Color = new LinearGradientBrush(innerRect3, Color.FromArgb(255, 202, 202, 202), Color.FromArgb(255, 187, 190, 190), 90);
      LinearGradientBrush outerRect4Color = new LinearGradientBrush(innerRect4, Color.FromArgb(255, 187, 190, 190), Color.FromArgb(255, 211, 211, 211), 90);

      LinearGradientBrush innerRect1Color = new LinearGradientBrush(innerRect1, GetColor(((DataPointAttributes)curSeries.Points[index])["ProgressBarColor1"]), GetColor(((DataPointAttributes)curSeries.Points[index])["ProgressBarColor2"]), 90);
      LinearGradientBrush innerRect2Color = new LinearGradientBrush(innerRect2, GetColor(((DataPointAttributes)curSeries.Points[index])["ProgressBarColor2"]), GetColor(((DataPointAttributes)curSeries.Points[index])["ProgressBarColor3"]), 90);
      LinearGradientBrush innerRect3Color = new LinearGradientBrush(innerRect3, GetColor(((DataPointAttributes)curSeries.Points[index])["ProgressBarColor3"]), GetColor(((DataPointAttributes)curSeries.Points[index])["ProgressBarColor4"]), 90);
      LinearGradientBrush innerRect4Color = new LinearGradientBrush(innerRect4, GetColor(((DataPointAttributes)curSeries.Points[index])["ProgressBarColor4"]), GetColor(((DataPointAttributes)curSeries.Points[index])["ProgressBarColor5"]), 90);
      
      
      // Clipping to the bar keeps the bands, the lowest of which reaches past the bar's bottom
      // edge, inside the frame.
      graph.SetClip(progressBarRect);
      graph.FillRectangle(outerRect1Color, innerRect1);
      graph.FillRectangle(outerRect2Color, innerRect2);
      graph.FillRectangle(outerRect3Color, innerRect3);
      graph.FillRectangle(outerRect4Color, innerRect4);
      // Example: Y = {30, 40} fills 0.75 of the width. The fill is capped at full width. A zero
      // target with a positive value gives an infinite quotient, which the cap turns into a full
      // bar.
      float progress = (float) (curSeries.Points[index].YValues[0]/curSeries.Points[index].YValues[1]);
      if (progress > 1) {
        progress = 1;
      }
      innerRect1.Width *= progress;
      innerRect2.Width *= progress;
      innerRect3.Width *= progress;
      innerRect4.Width *= progress;
      graph.FillRectangle(innerRect1Color, innerRect1);
      graph.FillRectangle(innerRect2Color, innerRect2);
      graph.FillRectangle(innerRect3Color, innerRect3);
      graph.FillRectangle(innerRect4Color, innerRect4);
      graph.ResetClip();
      // The frame is drawn after the clip is reset, so its full 1-pixel outline shows.
      graph.DrawRectangle(new Pen(GetColor(((DataPointAttributes)curSeries)["SpecialCellColor"]), 1), progressBarRect.X, progressBarRect.Y, progressBarRect.Width, progressBarRect.Height);
      innerRect1Color.Dispose();
      innerRect2Color.Dispose();
      innerRect3Color.Dispose();
      innerRect4Color.Dispose();
      outerRect1Color.Dispose();
      outerRect2Color.Dispose();
      outerRect3Color.Dispose();
      outerRect4Color.Dispose();
    }
    #endregion

    #region DrawPlus(graph, rect1) 
    /// <summary>
    /// Draws the embedded "collapsed" icon in the same 8 by 8 frame as DrawMinus.
    /// </summary>
    private void DrawPlus(ChartGraphics graph, RectangleF rect1) {
      string imageString = "iVBORw0KGgoAAAANSUhEUgAAAAoAAAAKCAIAAAACUFjqAAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAAJBJREFUeNpiPH7x/votOxmwgUAfd4ay1hn/UcGff/9//Pn/5ed/oBQTsvIVW4+Ut83884/hz1+G339BIkyYZkLkfv8DsVng+uDSTT0zDfW17W1tENLnL15FNgDItbaGSf/9z9BUng40c/PuI0CJgpx0oPVAQajdyG6BcCFyUN1wtwDts7aygcsBASP+YAEIMACZ2WKOqU7joQAAAABJRU5ErkJggg==";
      graph.DrawImage(Base64ToImage(imageString), rect1);
      graph.DrawRectangle(Pens.DarkGray, rect1.X, rect1.Y, rect1.Width, rect1.Height);
    }
    #endregion

    #region DrawSeries(graph, chart, curSeries, curArea, Height, Width, XOffset, YOffset, Titles, seriesToDraw, siblingSeries, collapsed) 
    /// <summary>
    /// Draws one series as a column of cells, one row per point, under an optional title row. Each
    /// point's label, font, Y values and LabelStyle are changed only while its cell is drawn and
    /// are restored before the next point. Each cell's rectangle is also recorded for selection
    /// outlines and click hit-testing.
    /// </summary>
    private void DrawSeries(ChartGraphics graph, ChartArea area, CommonElements common, Chart chart, RectangleF chartAreaRect, Series curSeries, ChartArea curArea, float height, float width, float XOffset, float YOffset, bool titles, List<Series> siblingSeries, bool collapsed) {
      int maxyvals = 0;
      // With titles, the title row carries the collapse icon. A collapsed group stops here,
      // leaving only the title visible.
      if (titles) {
        DrawTitle(graph, chartAreaRect, curSeries, curArea, chart, common, height, width, XOffset, YOffset);
        if (((DataPointAttributes)curSeries)["GroupCollapsible"] == "True") {
          EnableCollapsing(graph, chartAreaRect, curSeries, chart, YOffset);
        }
        if (collapsed) {
          return;
        }
      }
      // Without titles, the icon is drawn once the first row is done. A collapsed group then
      // returns early, so only its first point's row stays visible, sized to the title height by
      // Paint.
      for (var k = 0; k < curSeries.Points.Count; k++) {
        if (k == 1) {
          if (((DataPointAttributes)curSeries)["GroupCollapsible"] == "True" && !titles) {
            EnableCollapsing(graph, chartAreaRect, curSeries, chart, YOffset);
          }
          if (collapsed) {
            return;
          }
        }
        RectangleF rect1;
        rect1 = new RectangleF();
        rect1.Height = height;
        rect1.Width = width;
        rect1.X = chartAreaRect.X + XOffset;
        // Rows start below the title row when there is one. Example: cell height 25.5, title 15,
        // area top 10 and YOffset 142.5 put row 2 at 10 + 142.5 + 15 + 51 = 218.5.
        rect1.Y = titles ? (height * k) + chartAreaRect.Y + ( Convert.ToInt32(((DataPointAttributes)curSeries)["TitleCellHeight"])) : (height * k) + chartAreaRect.Y;
        rect1.Y += YOffset;
        // Each cell is filled from the point's own colour and gradient settings, not the series'.
        Brush curBrush = GetBrush(rect1, curSeries.Points[k].Color, curSeries.Points[k].BackGradientEndColor, curSeries.Points[k].BackGradientType); // Get the brush of the series
        Pen borderPen = new Pen(curSeries.Points[k].BorderColor, curSeries.Points[k].BorderWidth);
        // NotSet maps to a Custom dash style. Any other value is converted by name between the
        // chart's dash enum and the GDI+ one.
        if( curSeries.Points[k].BorderStyle == ChartDashStyle.NotSet )
          borderPen.DashStyle = DashStyle.Custom;
        else
          borderPen.DashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), curSeries.Points[k].BorderStyle.ToString());
        // Saved so the point's label, font, Y values and both LabelStyle attributes can be
        // restored after the cell is drawn.
        string pointLabel = curSeries.Points[k].Label;
        if (curSeries.Points[k].YValues.Length > maxyvals) {
          maxyvals = curSeries.Points[k].YValues.Length;
        }
        Font originalFont = curSeries.Points[k].Font;
        double[] originalYValues = curSeries.Points[k].YValues;
        string ChartLabelStyle = ((DataPointAttributes)curSeries)["LabelStyle"];
        string PointLabelStyle = ((DataPointAttributes)curSeries.Points[k])["LabelStyle"];
        // Label background and border are cleared so the text lies plainly on the cell fill
        // instead of in a boxed label.
        curSeries.Points[k].LabelBackColor = Color.Empty;
        curSeries.Points[k].LabelBorderStyle = ChartDashStyle.NotSet;
        curSeries.Points[k].LabelBorderColor = Color.Empty;
        // FormatLabel may also leave a default "N0" format on the point permanently.
        curSeries.Points[k].Label = FormatLabel(curSeries, k);
        // Fills are drawn without anti-aliasing so the edges of adjoining cells meet without
        // blended seams.
        graph.SmoothingMode = SmoothingMode.None;
        graph.FillRectangle(curBrush, rect1);
        graph.SmoothingMode = SmoothingMode.AntiAlias;
        // The first two branches test the point's CellType attribute and the rest test the
        // series'. A Basic point with no marker and no back image shows its formatted text. A
        // marker takes precedence over a back image.
        if (curSeries.Points[k].MarkerStyle == MarkerStyle.None && ((DataPointAttributes)curSeries.Points[k])["CellType"] == "Basic" && curSeries.Points[k].BackImage == "") {
          PointF pos = PositionLabels(graph, curSeries, k, rect1);
          ((DataPointAttributes)curSeries)["LabelStyle"] = "Center";
          ((DataPointAttributes)curSeries.Points[k])["LabelStyle"] = "Center";
          // The label position is already the cell centre, so LabelStyle is forced to Center and
          // the label is drawn with one Y value.
          curSeries.YValuesPerPoint = 1;
          graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
          graph.SmoothingMode = SmoothingMode.AntiAlias;
          if (((DataPointAttributes)curSeries)["LabelsAutoFit"] == "True") {
            // With auto-fit, the font shrinks until the text fits inside the cell.
            curSeries.Points[k].Font = GetAutoFont(graph, curSeries, k, rect1);
          }
          CustomChartTypeHelper.DrawLabels(chart, curArea, graph, common, pos, ((DataPointAttributes)curSeries).MarkerSize, curSeries.Points[k], curSeries, k, 0, 0);
        } else if (curSeries.Points[k].MarkerStyle != MarkerStyle.None && ((DataPointAttributes)curSeries.Points[k])["CellType"] == "Basic") { 
          // The marker helper works in relative coordinates, so the cell centre is converted from
          // pixels.
          PointF center = graph.GetRelativePoint(new PointF(rect1.X + (rect1.Width / 2), rect1.Y + (rect1.Height / 2)));
          CustomChartTypeHelper.DrawPointMarkerRel(graph, curSeries, curSeries.Points[k], center);
        } else if (curSeries.Points[k].BackImage != "" && ((DataPointAttributes)curSeries)["CellType"] == "Basic") {
          // Back images apply only when the series CellType is Basic. The spark, progress and
          // bullet types follow in order, and an unknown type leaves only the fill and border.
          DrawImage(graph, chart, curSeries, k, rect1);

        } else if (((DataPointAttributes)curSeries)["CellType"] == "SparkArea") {
          DrawSparkarea(graph, curSeries, k, rect1);

        } else if (((DataPointAttributes)curSeries)["CellType"] == "SparkLine") {
          DrawSparkline(graph, curSeries, k, rect1);

        } else if (((DataPointAttributes)curSeries)["CellType"] == "SparkColumn") {
          DrawSparkColumn(graph, curSeries, k, rect1);

        } else if (((DataPointAttributes)curSeries)["CellType"] == "ProgressBar") {
          DrawProgressBar(graph, curSeries, k, rect1);

        } else if (((DataPointAttributes)curSeries)["CellType"] == "BulletGraph") {
          DrawBulletGraph(chart, area, common, graph, curSeries, k, rect1);
        }
        // The border is drawn after the content, so charts and images never cover the cell
        // outline.
        graph.SmoothingMode = SmoothingMode.None;
        graph.DrawRectangle(borderPen, rect1.X, rect1.Y, rect1.Width, rect1.Height);
        // Restoring here keeps point data unchanged between paints and for any other code that
        // reads the chart.
        curSeries.Points[k].Font = originalFont;
        curSeries.Points[k].YValues = originalYValues;
        ((DataPointAttributes)curSeries)["LabelStyle"] = ChartLabelStyle;
        ((DataPointAttributes)curSeries.Points[k])["LabelStyle"] = PointLabelStyle;
        curSeries.Points[k].Label = pointLabel;
        ((DataPointAttributes)curSeries.Points[k])["Coords"] = rect1.X + "|" + rect1.Y + "|" + rect1.Width + "|" + rect1.Height;
        // Add hot region for click event
        float[] x_y_positions_array;
        // Hot-region coordinates are passed as X, Y, bottom and right.
        AllocateArrayOfFloats(graph, rect1, out x_y_positions_array);
        // A rectangular hot region per cell lets chart hit-testing and click events report this
        // point of this series.
        GraphicsPath hotRegion = new GraphicsPath();
        hotRegion.AddRectangle(rect1);
        Dundas.Charting.Utilities.CustomChartTypeHelper.AddHotRegion(common.HotRegionsList, graph, hotRegion, false, x_y_positions_array, curSeries.Points[k], curSeries.Name, k);
        hotRegion.Dispose();
        curBrush.Dispose();
        borderPen.Dispose();
      }
    }
    #endregion

    #region DrawImage(graph, chart, curSeries, index, cellRect) 
    /// <summary>
    /// Draws the point's BackImage in the padded cell. The image is taken from a file when the
    /// value names an existing path, and otherwise from the chart's named images, where the last
    /// match wins.
    /// </summary>
    private void DrawImage(ChartGraphics graph, Chart chart, Series curSeries, int index, RectangleF cellRect) {
      float cellPadding = Convert.ToSingle(((DataPointAttributes)curSeries)["SpecialCellPadding"]);
      RectangleF useRect = cellRect;
      if (cellPadding != 0) {
        useRect.X += cellPadding/2;
        useRect.Y += cellPadding/2;
        useRect.Height -= cellPadding;
        useRect.Width -= cellPadding;
      }
      Bitmap imgBmp = null;
      // The file path is tried first, so a named image whose name also matches an existing file
      // path is never used.
      if (File.Exists(((DataPointAttributes)curSeries.Points[index]).BackImage)) {
        imgBmp = new Bitmap(((DataPointAttributes)curSeries.Points[index]).BackImage, true);
      } else {
        foreach (NamedImage img in chart.Images) {
          if (img.Name == ((DataPointAttributes)curSeries.Points[index]).BackImage) {
            imgBmp = (Bitmap)img.Image;
          }
        }
      }
      // An image that is found nowhere draws nothing, and the cell keeps its fill.
      if (imgBmp != null) {
        graph.SetClip(useRect);
        // Scaled stretches the image to the cell. Center draws it at natural size centred on the
        // cell, rounded to whole pixels. Any other mode draws it at natural size from the
        // top-left. The clip trims anything larger than the cell in every mode.
        if (curSeries.Points[index].BackImageMode == ChartImageWrapMode.Scaled) {
          graph.DrawImage(imgBmp, useRect);
        } else {
          if (curSeries.Points[index].BackImageAlign == ChartImageAlign.Center) {
            RectangleF temp = useRect;
            temp.X += (useRect.Width/2);
            temp.X = temp.X - (imgBmp.Width/2f);
            temp.Y += useRect.Height/2;
            temp.Y = temp.Y - (imgBmp.Height/2f);
            graph.Graphics.DrawImageUnscaled(imgBmp, (int)temp.X, (int)temp.Y);
          } else {
            useRect.Height = imgBmp.Height;
            useRect.Width = imgBmp.Width;
            graph.DrawImage(imgBmp, useRect);
          }
        }
        graph.ResetClip();
      }
    }
    #endregion

    #region DrawSelection(graph) 
    /// <summary>
    /// Outlines selected points with a 2-pixel black rectangle read from their Coords attribute. It
    /// relies on DrawSeries having stored that "x|y|w|h" string earlier in the same paint.
    /// </summary>
    private void DrawSelection(ChartGraphics graph, List<Series> siblingSeries) {
      foreach (var curSeries in siblingSeries) 
        foreach (var curPoint in curSeries.Points)
          if (((DataPointAttributes)curPoint)["Selected"] == "True") {
            String[] coords = ((DataPointAttributes)curPoint)["Coords"].Split('|');
            graph.DrawRectangle(new Pen(Color.Black, 2), Convert.ToSingle(coords[0]), Convert.ToSingle(coords[1]), Convert.ToSingle(coords[2]), Convert.ToSingle(coords[3]));
          }
    }
    #endregion

    #region DrawSparkarea(graph, curSeries, index, cellRect) 
    /// <summary>
    /// Draws a filled area of the point's Y values across the padded cell, with an optional normal
    /// band and markers. The largest value touches the top and the smallest the bottom.
    /// </summary>
    private void DrawSparkarea(ChartGraphics graph, Series curSeries, int index, RectangleF cellRect) {
      float cellPadding = Convert.ToSingle(((DataPointAttributes)curSeries)["SpecialCellPadding"]);
      RectangleF useRect = cellRect;
      if (cellPadding != 0) {
        useRect.X += cellPadding/2;
        useRect.Y += cellPadding/2;
        useRect.Height -= cellPadding;
        useRect.Width -= cellPadding;
      }
      // After the loop minY holds the smallest Y value and maxY the largest.
      double minY = Double.MaxValue;
      double maxY = Double.MinValue;
      foreach (double y in curSeries.Points[index].YValues) {
        if (minY > y) {
          minY = y;
        }
        if (maxY < y) {
          maxY = y;
        }

      }
      GraphicsPath linePoints;
      linePoints = new GraphicsPath();
      // Each value maps to height * (largest - y) / (largest - smallest), and its x position steps
      // evenly from the left edge to the right. Example: Y = {2, 5, 8} in a 60 by 30 area gives
      // points (0, 30), (30, 15) and (60, 0). Fewer than two values add no segments.
      for (int i = 0; i < curSeries.Points[index].YValues.Length - 1; i++) {
        double oldy = curSeries.Points[index].YValues[i];
        double newy = curSeries.Points[index].YValues[i + 1];
        oldy = maxY - oldy;
        newy = maxY - newy;
        float height = useRect.Height;
        float totalwidth = useRect.Width;
        float newpoint = (float)(height * (oldy / (maxY - (minY))));
        float secnewpoint = (float)(height * (newy / (maxY - (minY))));
        float useheight = totalwidth * ((float)i / (curSeries.Points[index].YValues.Length - 1));
        float secuseheight = totalwidth * ((float)(i + 1) / (curSeries.Points[index].YValues.Length - 1));
        // When all values are equal, the range is zero, 0/0 gives NaN, and the line is pinned to
        // the top edge instead.
        if (double.IsNaN(newpoint)) {
          newpoint = 0;
        }
        if (double.IsNaN(secnewpoint)) {
          secnewpoint = 0;
        }
        // The outline starts and ends at the bottom corners, so the filled path closes along the
        // bottom edge under the curve.
        if (i == 0) {
          linePoints.AddLine(new PointF(useRect.X, useRect.Y + useRect.Height),
            new PointF(useheight + useRect.X, newpoint + useRect.Y));

        }
        linePoints.AddLine(new PointF(useheight + useRect.X, newpoint + useRect.Y), new PointF(secuseheight + useRect.X, secnewpoint + useRect.Y));

        if (i == curSeries.Points[index].YValues.Length - 2) {
          linePoints.AddLine(new PointF(secuseheight + useRect.X, secnewpoint + useRect.Y),
            new PointF(useRect.X + useRect.Width, useRect.Y + useRect.Height));

        }
      }
      SolidBrush fillColor = new SolidBrush(GetColor(((DataPointAttributes)curSeries)["SpecialCellColor"]));
      graph.SetClip(useRect);
      graph.SmoothingMode = SmoothingMode.AntiAlias;
      graph.FillPath(fillColor, linePoints);
      // The band is drawn only when NormalBandWidth is non-zero and NormalBandStart exists. It is
      // scaled against the largest value alone, from zero, unlike the curve. Example: largest 8,
      // start 4, width 2, height 30 gives a band top 15 pixels down and 7.5 pixels tall.
      if (((DataPointAttributes)curSeries.Points[index])["NormalBandWidth"] != null && ((DataPointAttributes)curSeries.Points[index])["NormalBandWidth"] != "0" && ((DataPointAttributes)curSeries.Points[index])["NormalBandStart"] != null) {
        float bandStart = Convert.ToSingle(((DataPointAttributes)curSeries.Points[index])["NormalBandStart"]);
        float bandWidth = Convert.ToSingle(((DataPointAttributes)curSeries.Points[index])["NormalBandWidth"]);
        bandStart = (float)maxY - bandStart;
        float height = useRect.Height;
        float newBandStart = (float)(height * (bandStart / maxY));
        float newBandWidth = (float)(height * (bandWidth / maxY));
        graph.SmoothingMode = SmoothingMode.None;
        graph.FillRectangle(new SolidBrush(GetColor(((DataPointAttributes)curSeries)["NormalBandColor"])), new RectangleF(useRect.X, useRect.Y + newBandStart, useRect.Width, newBandWidth));
      }
      graph.ResetClip();
      // The clip is reset first, so markers on the edges are not cut. Markers go on every
      // MarkerStep-th point of the path, using the series' marker settings.
      for (int i = 0; i < linePoints.PathPoints.Length; i++) {
        if (i % curSeries.MarkerStep == 0) {
          CustomChartTypeHelper.DrawMarkerAbs(graph, linePoints.PathPoints[i], ((DataPointAttributes)curSeries).MarkerStyle, ((DataPointAttributes)curSeries).MarkerSize,
         ((DataPointAttributes)curSeries).MarkerColor, ((DataPointAttributes)curSeries).MarkerBorderColor, ((DataPointAttributes)curSeries).MarkerBorderWidth,
         ((DataPointAttributes)curSeries).MarkerImage, ((DataPointAttributes)curSeries).MarkerImageTranspColor, curSeries.ShadowOffset, curSeries.ShadowColor, RectangleF.Empty, true);
        }
      }
      fillColor.Dispose();
      linePoints.Dispose();
    }
    #endregion

    #region DrawSparkColumn(graph, curSeries, index, cellRect) 
    /// <summary>
    /// Draws one column per Y value of the point, all scaled against the largest Y value of any
    /// point in the series. Columns in the same column of cells are therefore comparable.
    /// </summary>
    private void DrawSparkColumn(ChartGraphics graph, Series curSeries, int index, RectangleF cellRect) {
      float cellPadding = Convert.ToSingle(((DataPointAttributes)curSeries)["SpecialCellPadding"]);
      RectangleF useRect = cellRect;
      if (cellPadding != 0) {
        useRect.X += cellPadding/2;
        useRect.Y += cellPadding/2;
        useRect.Height -= cellPadding;
        useRect.Width -= cellPadding;
      }
      double minY = Double.MaxValue;
      double maxY = Double.MinValue;
      foreach (double y in curSeries.Points[index].YValues) {
        if (minY > y) {
          minY = y;
        }
        if (maxY < y) {
          maxY = y;
        }
      }
      // This pass raises maxY to the series-wide largest value. The per-point minimum (minY) is
      // not used here.
      foreach (DataPoint point in curSeries.Points) 
        foreach (double y in point.YValues) {
          if (maxY < y) {
            maxY = y;
          }
        }
      List<PointF> pointList;
      pointList = new List<PointF>();

      // The column top is height * (largest - y) / largest, and the slots divide the width evenly.
      // Example: largest 10, y 4, height 20 puts the top 12 pixels down. Four values across 80
      // pixels give slots 20 pixels wide.
      for (int i = 0; i < curSeries.Points[index].YValues.Length; i++) {
        double oldy = curSeries.Points[index].YValues[i];
        oldy = maxY - oldy;
        float height = useRect.Height;
        float totalwidth = useRect.Width;
        float newpoint = (float)(height * oldy / maxY);
        float useheight = totalwidth * ((float)i / curSeries.Points[index].YValues.Length);
        if (double.IsNaN(newpoint)) {
          newpoint = 0;
        }
        pointList.Add(new PointF(useheight, newpoint));
      }
      Pen penCol = new Pen(new SolidBrush(GetColor(((DataPointAttributes)curSeries)["SpecialCellColor"])));
      penCol.Width = Convert.ToInt32(((DataPointAttributes)curSeries)["SpecialCellLineWidth"]);
      if (((DataPointAttributes)curSeries)["SpecialCellLineType"] == "NotSet") {
        penCol.DashStyle = DashStyle.Custom;
      } else {
        penCol.DashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), ((DataPointAttributes)curSeries)["SpecialCellLineType"]);
      }
      graph.SetClip(useRect);
      graph.SmoothingMode = SmoothingMode.None;
      // SparkColumnPointWidth is the share of each slot the column fills. The default 0.8 in a
      // 20-pixel slot gives a 16-pixel column with 2 pixels of space on each side.
      float columnSize = 0.8f;
      if (((DataPointAttributes)curSeries)["SparkColumnPointWidth"] != null) {
        columnSize = Convert.ToSingle(((DataPointAttributes)curSeries)["SparkColumnPointWidth"]);
      }
      // Each column extends the full cell height below its top, and the clip cuts it off at the
      // bottom of the padded cell.
      foreach (PointF curpoint in pointList) {
        RectangleF lineRect;
        lineRect = new RectangleF();
        lineRect.X = curpoint.X + useRect.X;
        lineRect.Y = curpoint.Y + useRect.Y;
        lineRect.Height = useRect.Height;
        lineRect.Width = (useRect.Width / pointList.Count) * columnSize;
        lineRect.X += (float)(useRect.Width / pointList.Count * (1 - columnSize)/2);
        if (lineRect.Height < 1) {
          lineRect.Height = 1;
        }
        graph.FillRectangle(new SolidBrush(GetColor(((DataPointAttributes)curSeries)["SpecialCellColor"])), lineRect);
      }
      if (((DataPointAttributes)curSeries.Points[index])["NormalBandWidth"] != null && ((DataPointAttributes)curSeries.Points[index])["NormalBandWidth"] != "0" && ((DataPointAttributes)curSeries.Points[index])["NormalBandStart"] != null) {
        float bandStart = Convert.ToSingle(((DataPointAttributes)curSeries.Points[index])["NormalBandStart"]);
        float bandWidth = Convert.ToSingle(((DataPointAttributes)curSeries.Points[index])["NormalBandWidth"]);
        bandStart = (float)maxY - bandStart;
        float height = useRect.Height;
        float newBandStart = (float)(height * (bandStart / maxY));
        float newBandWidth = (float)(height * (bandWidth / maxY));
        graph.SmoothingMode = SmoothingMode.None;
        graph.FillRectangle(new SolidBrush(GetColor(((DataPointAttributes)curSeries)["NormalBandColor"])), new RectangleF(useRect.X, useRect.Y + newBandStart, useRect.Width, newBandWidth));
      }
      // Markers sit at the horizontal centre of each column's top, on every MarkerStep-th value.
      for (int i = 0; i < pointList.Count; i ++) {
        if (i % curSeries.MarkerStep == 0) {
          PointF curPoint = new PointF();
          curPoint.X = useRect.X + pointList[i].X;
          curPoint.X += (useRect.Width / pointList.Count) * columnSize / 2;
          curPoint.X += (float)(useRect.Width / pointList.Count * (1 - columnSize) / 2);
          curPoint.Y = useRect.Y + pointList[i].Y;
          CustomChartTypeHelper.DrawMarkerAbs(graph, curPoint, ((DataPointAttributes)curSeries).MarkerStyle, ((DataPointAttributes)curSeries).MarkerSize,
         ((DataPointAttributes)curSeries).MarkerColor, ((DataPointAttributes)curSeries).MarkerBorderColor, ((DataPointAttributes)curSeries).MarkerBorderWidth,
         ((DataPointAttributes)curSeries).MarkerImage, ((DataPointAttributes)curSeries).MarkerImageTranspColor, curSeries.ShadowOffset, curSeries.ShadowColor, RectangleF.Empty, true);
        }
      }
      graph.ResetClip();
      penCol.Dispose();
    }
    #endregion

    #region DrawSparkline(graph, curSeries, index, cellRect) 
    /// <summary>
    /// Draws a line through the point's Y values across the padded cell. It uses the same scaling
    /// as DrawSparkarea, with the largest value at the top and the smallest at the bottom, and adds
    /// an optional normal band and markers.
    /// </summary>
    private void DrawSparkline(ChartGraphics graph, Series curSeries, int index, RectangleF cellRect) {
      float cellPadding = Convert.ToSingle(((DataPointAttributes)curSeries)["SpecialCellPadding"]);
      RectangleF useRect = cellRect;
      if (cellPadding != 0) {
        useRect.X += cellPadding/2;
        useRect.Y += cellPadding/2;
        useRect.Height -= cellPadding;
        useRect.Width -= cellPadding;
      }
      double minY = Double.MaxValue;
      double maxY = Double.MinValue;
      foreach (double y in curSeries.Points[index].YValues) {
        if (minY > y) {
          minY = y;
        }
        if (maxY < y) {
          maxY = y;
        }

      }
      GraphicsPath linePoints;
      linePoints = new GraphicsPath();
      // Builds connected segments from value i to i + 1. Example: Y = {2, 5, 8} in 60 by 30 gives
      // (0, 30), (30, 15), (60, 0).
      for (int i = 0; i < curSeries.Points[index].YValues.Length - 1; i++) {
        double oldy = curSeries.Points[index].YValues[i];
        double newy = curSeries.Points[index].YValues[i + 1];
        oldy = maxY - oldy;
        newy = maxY - newy;
        float height = useRect.Height;
        float totalwidth = useRect.Width;
        float newpoint = (float)(height * (oldy / (maxY - (minY))));
        float secnewpoint = (float)(height * (newy / (maxY - (minY))));
        float useheight = totalwidth * ((float)i / (curSeries.Points[index].YValues.Length - 1));
        float secuseheight = totalwidth * ((float)(i + 1) / (curSeries.Points[index].YValues.Length - 1));
        if (double.IsNaN(newpoint)) {
          newpoint = 0;
        }
        if (double.IsNaN(secnewpoint)) {
          secnewpoint = 0;
        }
        linePoints.AddLine(new PointF(useheight + useRect.X, newpoint + useRect.Y), new PointF(secuseheight + useRect.X, secnewpoint + useRect.Y));
      }
      // Line width and dash come from the series attributes. "NotSet" maps to a Custom dash, and
      // any other string must name a DashStyle member.
      Pen penCol = new Pen(new SolidBrush(GetColor(((DataPointAttributes)curSeries)["SpecialCellColor"])));
      penCol.Width = Convert.ToInt32(((DataPointAttributes)curSeries)["SpecialCellLineWidth"]);
      if (((DataPointAttributes)curSeries)["SpecialCellLineType"] == "NotSet") {
        penCol.DashStyle = DashStyle.Custom;
      } else {
        penCol.DashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), ((DataPointAttributes)curSeries)["SpecialCellLineType"]);
      }
      graph.SetClip(useRect);

      if (((DataPointAttributes)curSeries.Points[index])["NormalBandWidth"] != null && ((DataPointAttributes)curSeries.Points[index])["NormalBandWidth"] != "0" && ((DataPointAttributes)curSeries.Points[index])["NormalBandStart"] != null) {
        float bandStart = Convert.ToSingle(((DataPointAttributes)curSeries.Points[index])["NormalBandStart"]);
        float bandWidth = Convert.ToSingle(((DataPointAttributes)curSeries.Points[index])["NormalBandWidth"]);
        bandStart = (float)maxY - bandStart;
        float height = useRect.Height;
        float newBandStart = (float)(height * (bandStart / maxY));
        float newBandWidth = (float)(height * (bandWidth / maxY));
        graph.SmoothingMode = SmoothingMode.None;
        graph.FillRectangle(new SolidBrush(GetColor(((DataPointAttributes)curSeries)["NormalBandColor"])), new RectangleF(useRect.X, useRect.Y + newBandStart, useRect.Width, newBandWidth));
      }
      graph.SmoothingMode = SmoothingMode.AntiAlias;
      // The band is drawn before the line, so the line stays visible over it. Segments are drawn
      // one by one between consecutive path points with anti-aliasing.
      for (int i = 0; i < linePoints.PathPoints.Length - 1; i++) {
        graph.DrawLine(penCol, linePoints.PathPoints[i], linePoints.PathPoints[i + 1]);
      }
      graph.ResetClip();
      for (int i = 0; i < linePoints.PathPoints.Length; i++) {
        if (i % curSeries.MarkerStep == 0) {
          CustomChartTypeHelper.DrawMarkerAbs(graph, linePoints.PathPoints[i], ((DataPointAttributes)curSeries).MarkerStyle, ((DataPointAttributes)curSeries).MarkerSize,
         ((DataPointAttributes)curSeries).MarkerColor, ((DataPointAttributes)curSeries).MarkerBorderColor, ((DataPointAttributes)curSeries).MarkerBorderWidth,
         ((DataPointAttributes)curSeries).MarkerImage, ((DataPointAttributes)curSeries).MarkerImageTranspColor, curSeries.ShadowOffset, curSeries.ShadowColor, RectangleF.Empty, true);
        }
      }
      penCol.Dispose();
      linePoints.Dispose();
    }
    #endregion

    #region DrawTitle(graph, chartAreaRect, curSeries, curArea, chart, common, height) 
    /// <summary>
    /// Draws the series label in a title row at the top of the column, sized by TitleCellHeight.
    /// Series with an empty label draw nothing there. The label is drawn through the first point,
    /// whose label settings are saved and restored around the call.
    /// </summary>
    private void DrawTitle(ChartGraphics graph, RectangleF chartAreaRect, Series curSeries, ChartArea curArea, Chart chart, CommonElements common, float height, float width, float XOffset, float YOffset) {
      if (curSeries.Label != "") {
        RectangleF titleCellRect = new RectangleF();
        titleCellRect.Height = Convert.ToInt32(((DataPointAttributes)curSeries)["TitleCellHeight"]);
        titleCellRect.Width = width;
        titleCellRect.X = chartAreaRect.X + XOffset;
        titleCellRect.Y = chartAreaRect.Y + YOffset;
        // Label border and background colours override the series colours only when they are set.
        Color borderColor = curSeries.LabelBorderColor == Color.Empty ? curSeries.BorderColor : curSeries.LabelBorderColor;
        Color backColor = curSeries.LabelBackColor == Color.Empty ? curSeries.Color : curSeries.LabelBackColor;
        Brush curBrush = GetBrush(titleCellRect, backColor, curSeries.BackGradientEndColor, curSeries.BackGradientType); // Get the brush of the series
        Pen borderPen = new Pen(borderColor, (float)curSeries.LabelBorderWidth);
        // NotSet gives a Custom dash. A label style equal to the series border style leaves the
        // pen at its default solid dash.
        if (curSeries.LabelBorderStyle == ChartDashStyle.NotSet)
          borderPen.DashStyle = DashStyle.Custom;
        else if (curSeries.BorderStyle != curSeries.LabelBorderStyle)
          borderPen.DashStyle = (DashStyle)System.Enum.Parse(typeof(DashStyle), curSeries.LabelBorderStyle.ToString());
        graph.SmoothingMode = SmoothingMode.None;
        graph.FillRectangle(curBrush, titleCellRect);
        graph.DrawRectangle(borderPen, titleCellRect.X, titleCellRect.Y, titleCellRect.Width, titleCellRect.Height);
        graph.SmoothingMode = SmoothingMode.AntiAlias;
        // DrawLabels renders a point's label, so Points[0] is given the series label, font and
        // TitleLabelStyle for the call. This requires the series to have at least one point.
        string PointLabelStyle = ((DataPointAttributes)curSeries)["LabelStyle"];
        string holdStyle = ((DataPointAttributes)curSeries.Points[0])["LabelStyle"];
        Color holdColor = curSeries.Points[0].LabelBackColor;
        ChartDashStyle holdStyle1 = curSeries.Points[0].LabelBorderStyle;
        Color holdColor1 = curSeries.Points[0].LabelBorderColor;
        string storedName = curSeries.Points[0].Label;
        Font storedFont = curSeries.Points[0].Font;
        curSeries.Points[0].LabelBackColor = Color.Empty;
        curSeries.Points[0].LabelBorderStyle = ChartDashStyle.NotSet;
        curSeries.Points[0].LabelBorderColor = Color.Empty;
        curSeries.Points[0].Label = curSeries.Label;
        curSeries.Points[0].Font = curSeries.Font;
        ((DataPointAttributes)curSeries)["LabelStyle"] = ((DataPointAttributes)curSeries)["TitleLabelStyle"];
        ((DataPointAttributes)curSeries.Points[0])["LabelStyle"] = ((DataPointAttributes)curSeries)["TitleLabelStyle"];
        // Auto-fit is checked against the title row, not a data cell.
        if (Convert.ToBoolean(((DataPointAttributes)curSeries)["LabelsAutoFit"])) {
          curSeries.Points[0].Font = GetAutoFont(graph, curSeries, 0, titleCellRect);
        }
        // The position already reflects TitleLabelStyle, so LabelStyle is then forced to Center,
        // and DrawLabels centres the text on that point.
        PointF pos = PositionLabels(graph, curSeries, 0, titleCellRect);
        ((DataPointAttributes)curSeries)["LabelStyle"] = "Center";
        ((DataPointAttributes)curSeries.Points[0])["LabelStyle"] = "Center";
        curSeries.YValuesPerPoint = curSeries.Points[0].YValues.Length;
        CustomChartTypeHelper.DrawLabels(chart, curArea, graph, common, pos, ((DataPointAttributes)curSeries).MarkerSize, curSeries.Points[0], curSeries, 0, 0, 0);
        ((DataPointAttributes)curSeries)["LabelStyle"] = PointLabelStyle;
        ((DataPointAttributes)curSeries.Points[0])["LabelStyle"] = holdStyle;
        // Every value changed for the title is restored, so the data cell drawn next for point 0
        // starts from its own settings.
        curSeries.Points[0].LabelBackColor = holdColor;
        curSeries.Points[0].LabelBorderStyle = holdStyle1;
        curSeries.Points[0].LabelBorderColor = holdColor1;
        curSeries.Points[0].Label = storedName;
        curSeries.Points[0].Font = storedFont;
        borderPen.Dispose();
        curBrush.Dispose();
      }
    }
    #endregion

    #region chart_MouseClick(sender, e)
    /// <summary>
    /// Toggles Collapsed on every series whose stored icon rectangle strictly contains the click,
    /// then repaints. All series of a group place their icon at the same spot, so one click flips
    /// each collapsible series in the group. IsGroupCollapsed collapses the group only when all of
    /// them end up "True".
    /// </summary>
    private void chart_MouseClick(object sender, MouseEventArgs e) {
      Chart theChart = (Chart)sender;
      foreach (Series curseries in theChart.Series )
        if (((DataPointAttributes)curseries)["collapseSymbolCoords"] != null) {
          string[] theVals = ((DataPointAttributes)curseries)["collapseSymbolCoords"].Split('|');
          if (e.X > Convert.ToSingle(theVals[0]) && e.X < Convert.ToSingle(theVals[0]) + Convert.ToSingle(theVals[2]) && e.Y > Convert.ToSingle(theVals[1]) && e.Y < Convert.ToSingle(theVals[1]) + Convert.ToSingle(theVals[3])) {
            // A missing value counts as expanded, so the first click collapses.
            if (((DataPointAttributes)curseries)["Collapsed"] == null || ((DataPointAttributes)curseries)["Collapsed"] == "False") {
              ((DataPointAttributes)curseries)["Collapsed"] = "True";
            } else {
              ((DataPointAttributes)curseries)["Collapsed"] = "False";
            }
            // Invalidate triggers a new Paint, where the band heights are computed again from the
            // new states.
            theChart.Invalidate();
          }

        }


    }
    #endregion

    #region AllocateArrayOfFloats(graph, rect, coord)
    /// <summary>
    /// Fills the four values passed to AddHotRegion as left, top, bottom and right edges, in that
    /// order.
    /// </summary>
    private void AllocateArrayOfFloats(ChartGraphics graph, RectangleF rect, out float[] coord) {
      coord = new float[4];
      coord[0] = rect.X;
      coord[1] = rect.Y;
      coord[2] = rect.Y + rect.Height;
      coord[3] = rect.X + rect.Width;
    }
    #endregion

    #region Base64ToImage(base64String) 
    /// <summary>
    /// Decodes base64 PNG text into an Image. The stream is left open because Image.FromStream
    /// needs its source stream for as long as the image is used.
    /// </summary>
    public Image Base64ToImage(string base64String) 
    {
      var imageBytes = Convert.FromBase64String(base64String);
      var ms = new MemoryStream(imageBytes, 0, imageBytes.Length);
      ms.Write(imageBytes, 0, imageBytes.Length);
      Image image = System.Drawing.Image.FromStream(ms, true);
      return image;

    }
    #endregion

    #region ContainsCollapsing(affectedSeries)
    private bool ContainsCollapsing(List<Series> affectedSeries) {
      bool containsCollapsing = false;
      foreach (var series in affectedSeries) {
        if (((DataPointAttributes)series)["GroupCollapsable"] == "True") {
          containsCollapsing = true;
        }
      }
      return containsCollapsing;
    }
    #endregion

    #region ContainsTitles(affectedSeries) 
    /// <summary>
    /// True when any series in the group has a non-empty label. That one flag gives the whole group
    /// a title row.
    /// </summary>
    private bool ContainsTitles(List<Series> affectedSeries) {
      bool containsTitles = false;
      foreach (var series in affectedSeries) {
        if (series.Label != "") {
          containsTitles = true;
        }

      }
      return containsTitles;
    }
    #endregion

    #region EnableCollapsing(graph, curSeries, chart) 
    /// <summary>
    /// Draws the collapse icon at the band's top-left, shifted right by CollapseIconOffset. It
    /// stores the icon rectangle as "x|y|w|h" in collapseSymbolCoords for chart_MouseClick to
    /// hit-test.
    /// </summary>
    private void EnableCollapsing(ChartGraphics graph, RectangleF chartAreaRect, Series curSeries, Chart chart, float YOffset) {
      float ActualX = chartAreaRect.X;
      float ActualY = YOffset + chartAreaRect.Y;
      RectangleF collapseRect;
      collapseRect = new RectangleF();
      collapseRect.Width = 8;
      collapseRect.Height = 8;
      collapseRect.X = ActualX + Convert.ToInt32(((DataPointAttributes)curSeries)["CollapseIconOffset"]);
      collapseRect.Y = ActualY;
      // Expanded groups show the minus icon and collapsed groups show the plus icon.
      if (((DataPointAttributes)curSeries)["Collapsed"] == null || ((DataPointAttributes)curSeries)["Collapsed"] == "False") {
        DrawMinus(graph, collapseRect);
      } else {
        DrawPlus(graph, collapseRect);
      }
      ((DataPointAttributes)curSeries)["collapseSymbolCoords"] = collapseRect.X + "|" + collapseRect.Y + "|" + collapseRect.Width + "|" + collapseRect.Height;
      // Removing before adding keeps exactly one subscription of this instance's handler, however
      // many times the chart is repainted.
      chart.MouseClick -= new System.Windows.Forms.MouseEventHandler(chart_MouseClick);
      chart.MouseClick += new System.Windows.Forms.MouseEventHandler(chart_MouseClick);
    }
    #endregion

    #region FormatLabel(curSeries, k) 
    /// <summary>
    /// Chooses a cell's text: a non-empty AxisLabel is shown as is. Otherwise Y[0] is formatted
    /// with the point's LabelFormat, or the series' if the point has none. When neither has a
    /// format, the point is given "N0" permanently, so 1234.5 shows as "1,235" in an en-US culture.
    /// </summary>
    private string FormatLabel(Series curSeries, int index) {
      if (curSeries.Points[index].AxisLabel == "") {
        if ( (curSeries.LabelFormat == "") && (curSeries.Points[index].LabelFormat == "") )
          curSeries.Points[index].LabelFormat = "N0";
        if (curSeries.Points[index].LabelFormat != "") {
          curSeries.Points[index].Label = string.Format("{0:" + curSeries.Points[index].LabelFormat + "}", curSeries.Points[index].YValues[0]);
        } else if (curSeries.LabelFormat != "") {
          curSeries.Points[index].Label = string.Format("{0:" + curSeries.LabelFormat + "}", curSeries.Points[index].YValues[0]);
        }
      } else {
        curSeries.Points[index].Label = curSeries.Points[index].AxisLabel;
      }
      return curSeries.Points[index].Label;
    }
    #endregion

    #region GetAffectedSeries(chartarea, series) 
    /// <summary>
    /// Collects the scorecard series in one chart area into lists by GroupName, in order of first
    /// appearance. Series without a GroupName are given "A" permanently. Example: series with
    /// groups B, A, B produce [[B1, B2], [A1]].
    /// </summary>
    private List<List<Series>> GetAffectedSeries(String chartarea, SeriesCollection series) {
      List<string> groupNames = new List<string>();
      List<List<Series>> groupedSeries = new List<List<Series>>();
      foreach (Series curSeries in series) {
        if (curSeries.ChartArea == chartarea && curSeries.ChartType == "Scorecard") {
          if (((DataPointAttributes)curSeries)["GroupName"] == null) {
            ((DataPointAttributes)curSeries)["GroupName"] = "A";
          }
          if (!groupNames.Contains(((DataPointAttributes)curSeries)["GroupName"])) {
            groupNames.Add(((DataPointAttributes)curSeries)["GroupName"]);
            groupedSeries.Add(new List<Series>());
          }
          groupedSeries[groupNames.IndexOf(((DataPointAttributes)curSeries)["GroupName"])].Add(curSeries);
        }
      }
      return groupedSeries;
    }
    #endregion

    #region GetBoundingRect(path) 
    private RectangleF GetBoundingRect(GraphicsPath path) {
      float Xmin = float.MaxValue,
          Ymin = float.MaxValue,
          Xmax = float.MinValue,
          Ymax = float.MinValue;

      foreach (var point in path.PathPoints) {
        if (point.X < Xmin)
          Xmin = point.X;
        if (point.X > Xmax)
          Xmax = point.X;
        if (point.Y < Ymin)
          Ymin = point.Y;
        if (point.Y > Ymax)
          Ymax = point.Y;
      }

      return new RectangleF(Xmin, Ymin, Xmax - Xmin, Ymax - Ymin);
    }
    #endregion

    #region GetBrush(rectangle, firstColor, secondColor, type) 
    /// <summary>
    /// Builds the fill brush for a cell or title from two colours and a gradient type. The caller
    /// owns the returned brush and disposes it.
    /// </summary>
    private Brush GetBrush(RectangleF rectangle, Color firstColor, Color secondColor, GradientType type) {
      Brush curBrush = null; // Initialize the color
      float angle = 0f;
      // Set the gradient orientation
      if (type == GradientType.None)
      {
        return new SolidBrush(firstColor);
      }
      // Linear gradients use 0 degrees for left-to-right and 90 for top-to-bottom.
      if (type == GradientType.LeftRight || type == GradientType.VerticalCenter) {
        angle = 0;
      } else if (type == GradientType.TopBottom || type == GradientType.HorizontalCenter) {
        angle = 90;
      } else if (type == GradientType.DiagonalLeft) {
        // Diagonal angles follow the cell's proportions: atan(width / height) in degrees. Example:
        // a square cell gives 45 for DiagonalLeft and 135 for DiagonalRight.
        angle = (float)(Math.Atan((double)(rectangle.Width / rectangle.Height)) * 180 / Math.PI);
      } else if (type == GradientType.DiagonalRight) {
        angle = (float)(180 - (Math.Atan((double)(rectangle.Width / rectangle.Height)) * 180 / Math.PI));
      } 

      RectangleF useRect; 
      if (type == GradientType.TopBottom || type == GradientType.LeftRight || type == GradientType.DiagonalLeft || type == GradientType.DiagonalRight || type == GradientType.HorizontalCenter || type == GradientType.VerticalCenter) {
        useRect = new RectangleF(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
        // The centre types build the gradient over half the cell and tile it with TileFlipX, so
        // the second half repeats the gradient mirrored.
        if (type == GradientType.HorizontalCenter) {
          useRect.Height = useRect.Height/2;
          curBrush = new LinearGradientBrush(useRect, firstColor, secondColor, angle);
          ((LinearGradientBrush)curBrush).WrapMode = WrapMode.TileFlipX;

        } else if (type == GradientType.VerticalCenter) {
          useRect.Width = useRect.Width/2;
          curBrush = new LinearGradientBrush(useRect, firstColor, secondColor, angle);
          ((LinearGradientBrush)curBrush).WrapMode = WrapMode.TileFlipX;

        } else {
          curBrush = new LinearGradientBrush(rectangle, firstColor, secondColor, angle);
        }
      } else {
        // Any other type gets a path gradient, with the first colour at the centre and the second
        // at the rectangle's edge.
        GraphicsPath path = new GraphicsPath();
        path.AddRectangle(rectangle);
        curBrush = new PathGradientBrush(path);
        ((PathGradientBrush)curBrush).CenterColor = firstColor;
        ((PathGradientBrush)curBrush).SurroundColors = new Color[] { secondColor };
        if (path != null)
          path.Dispose();
      }
      return curBrush;
    }
    #endregion

    #region GetColor(colorString) 
    /// <summary>
    /// Parses an "a, r, g, b" string, with a comma and a space between numbers, into a Color. Null
    /// gives opaque black. A string without that pattern leaves no match, and indexing matches[0]
    /// throws.
    /// </summary>
    private Color GetColor(string colorString) {
      if (colorString == null)
        colorString = "255, 0, 0, 0";
      int a, r, g, b;
      System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(\d*), (\d*), (\d*), (\d*)");
      System.Text.RegularExpressions.MatchCollection matches = regex.Matches(colorString);
      a = Convert.ToInt32(matches[0].Groups[1].Value);
      r = Convert.ToInt32(matches[0].Groups[2].Value);
      g = Convert.ToInt32(matches[0].Groups[3].Value);
      b = Convert.ToInt32(matches[0].Groups[4].Value);
      return Color.FromArgb(a, r, g, b);
    }
    #endregion

    #region GetCoords(rect) 
    private PointF[] GetCoords(RectangleF rect) {
      PointF TopLeft = new PointF(rect.X, rect.Y);
      PointF TopRight = new PointF(rect.X + rect.Width - 1, rect.Y);
      PointF BottomLeft = new PointF(rect.X, rect.Y + rect.Height - 1);
      PointF[] points = new PointF[] { TopLeft, TopRight, BottomLeft };
      return points;
    }
    #endregion

    #region GetAutoFont(graph, curSeries, index, cellRect) 
    /// <summary>
    /// Shrinks the font in 0.2-point steps until the measured label is strictly smaller than the
    /// cell in both directions, stopping at 3 points. Only the font family carries over, so bold or
    /// italic styling is lost. Example: a 9-point label that first fits at 7.4 returns a 7.4-point
    /// font.
    /// </summary>
    private Font GetAutoFont(ChartGraphics graph, Series curSeries, int index, RectangleF cellRect) {
      string labelText = curSeries.Points[index].Label;
      SizeF labelSize = graph.MeasureString(labelText, curSeries.Points[index].Font);
      float checkSize = curSeries.Points[index].Font.Size;
      // A label that already fits still gets a new regular font at its current size from the final
      // return.
      while (!(labelSize.Height < cellRect.Height && labelSize.Width < cellRect.Width)) {
        if (checkSize <= 3) {
          // The 3-point floor ends the loop for text that cannot fit, such as in zero-height
          // cells.
          return new Font(curSeries.Points[index].Font.FontFamily, checkSize);
        }
        checkSize -= (float).2;
        labelSize = graph.MeasureString(labelText, new Font(curSeries.Points[index].Font.FontFamily, checkSize));

        if (labelSize.Height < cellRect.Height && labelSize.Width < cellRect.Width) {
          return new Font(curSeries.Points[index].Font.FontFamily, checkSize);
        }
      }
      return new Font(curSeries.Points[index].Font.FontFamily, checkSize);
    }
    #endregion

    #region IsGroupCollapsed(affectedSeries) 
    /// <summary>
    /// A group counts as collapsed only when every series has Collapsed set to "True"; an empty
    /// group counts as expanded. Every series is then set to the result, so a partly collapsed
    /// group is fully expanded again.
    /// </summary>
    private bool IsGroupCollapsed(List<Series> affectedSeries) {
      bool allCollapsed = false;
      foreach (var series in affectedSeries) {
        if (((DataPointAttributes)series)["Collapsed"] != ("True")) {
          break;
        }
        allCollapsed = true;
      }
      // Writing the result back keeps all later calls in the same paint consistent with this one.
      foreach (var series in affectedSeries) {
        ((DataPointAttributes)series)["Collapsed"] = allCollapsed ? "True" : "False";
      }
      return allCollapsed;
    }
    #endregion

    #region PositionLabels(graph, curSeries, index, cellRect) 
    /// <summary>
    /// Returns the label centre in relative coordinates for the point's LabelStyle. Edge styles
    /// inset the centre by half the measured label size, so the text touches the cell edge.
    /// Example: "Left" in a cell at x 100 with a 40-pixel label gives centre x 120.
    /// </summary>
    private PointF PositionLabels(ChartGraphics graph, Series curSeries, int index, RectangleF cellRect) {
      PointF labelCoords = new PointF();
      SizeF labelSize = graph.MeasureString(curSeries.Points[index].Label, curSeries.Points[index].Font);
      // An unrecognised style, including "Auto", matches no case and returns the zero point.
      switch (((DataPointAttributes)curSeries.Points[index])["LabelStyle"]) {
        case "Center":
          labelCoords = graph.GetRelativePoint(new PointF(cellRect.X + (cellRect.Width / 2), cellRect.Y + (cellRect.Height / 2)));
          break;
        case "Left":
          labelCoords = graph.GetRelativePoint(new PointF(cellRect.X + (labelSize.Width / 2), cellRect.Y + (cellRect.Height / 2)));
          break;
        case "Right":
          labelCoords = graph.GetRelativePoint(new PointF(cellRect.X + cellRect.Width - (labelSize.Width / 2), cellRect.Y + (cellRect.Height / 2)));
          break;
        case "Bottom":
          labelCoords = graph.GetRelativePoint(new PointF(cellRect.X + (cellRect.Width / 2), cellRect.Y + cellRect.Height - (labelSize.Height / 2)));
          break;
        case "BottomLeft":
          labelCoords = graph.GetRelativePoint(new PointF(cellRect.X + (labelSize.Width / 2), cellRect.Y + cellRect.Height - (labelSize.Height / 2)));
          break;
        case "BottomRight":
          labelCoords = graph.GetRelativePoint(new PointF(cellRect.X + cellRect.Width - (labelSize.Width / 2), cellRect.Y + cellRect.Height - (labelSize.Height / 2)));
          break;
        case "TopLeft":
          labelCoords = graph.GetRelativePoint(new PointF(cellRect.X + (labelSize.Width / 2), cellRect.Y + (labelSize.Height / 2)));
          break;
        case "TopRight":
          labelCoords = graph.GetRelativePoint(new PointF(cellRect.X + cellRect.Width - (labelSize.Width / 2), cellRect.Y + (labelSize.Height / 2)));
          break;
        case "Top":
          labelCoords = graph.GetRelativePoint(new PointF(cellRect.X + (cellRect.Width / 2), cellRect.Y + (labelSize.Height / 2)));
          break;
      }
      return labelCoords;
    }
    #endregion

    #region ToAbsoluteRect(size, relative) 
    private RectangleF ToAbsoluteRect(Size size, RectangleF relative) {
      return new RectangleF {
        X = size.Width * (relative.X / 100),
        Y = size.Height * (relative.Y / 100),
        Width = size.Width * (relative.Width / 100),
        Height = size.Height * (relative.Height / 100)
      };
    }
    #endregion

    #region ValidateCustomAttributes(curSeries)
    /// <summary>
    /// Fills in default string attributes for any that are missing on the series, so later Convert
    /// calls and string comparisons find values. Colours use the "a, r, g, b" form that GetColor
    /// parses, and bullet stops are percentages.
    /// </summary>
    private void ValidateCustomAttributes(Series curSeries) {
      if (((DataPointAttributes)curSeries)["LabelStyle"] == null || ((DataPointAttributes)curSeries)["LabelStyle"] == "Auto")
        ((DataPointAttributes)curSeries)["LabelStyle"] = "Center";
      if (((DataPointAttributes)curSeries)["LabelsAutoFit"] == null)
        ((DataPointAttributes)curSeries)["LabelsAutoFit"] = "True";
      if (((DataPointAttributes)curSeries)["CellType"] == null)
        ((DataPointAttributes)curSeries)["CellType"] = "Basic";
      if (((DataPointAttributes)curSeries)["SpecialCellLineType"] == null)
        ((DataPointAttributes)curSeries)["SpecialCellLineType"] = "Solid";
      if (((DataPointAttributes)curSeries)["BulletRangeColor1"] == null)
        ((DataPointAttributes)curSeries)["BulletRangeColor1"] = "255, 136, 168, 160";
      if (((DataPointAttributes)curSeries)["BulletRangeColor2"] == null)
        ((DataPointAttributes)curSeries)["BulletRangeColor2"] = "225, 224, 236, 232";
      if (((DataPointAttributes)curSeries)["BulletRangeColor3"] == null)
        ((DataPointAttributes)curSeries)["BulletRangeColor3"] = "255, 200, 216, 208";
      if (((DataPointAttributes)curSeries)["BulletRangeStop1"] == null)
        ((DataPointAttributes)curSeries)["BulletRangeStop1"] = "33";
      if (((DataPointAttributes)curSeries)["BulletRangeStop2"] == null)
        ((DataPointAttributes)curSeries)["BulletRangeStop2"] = "33";
      if (((DataPointAttributes)curSeries)["BulletGraphLabels"] == null)
        ((DataPointAttributes)curSeries)["BulletGraphLabels"] = "True";
      if (((DataPointAttributes)curSeries)["Selection"] == null)
        ((DataPointAttributes)curSeries)["Selection"] = "False";
      if (((DataPointAttributes)curSeries)["Selection"] == null)
        ((DataPointAttributes)curSeries)["Selection"] = "False";
      if (((DataPointAttributes)curSeries)["ProgressBarColor1"] == null)
        ((DataPointAttributes)curSeries)["ProgressBarColor1"] = "255, 218, 247, 219";
      if (((DataPointAttributes)curSeries)["ProgressBarColor2"] == null)
        ((DataPointAttributes)curSeries)["ProgressBarColor2"] = "255, 174, 247, 186";
      if (((DataPointAttributes)curSeries)["ProgressBarColor3"] == null)
        ((DataPointAttributes)curSeries)["ProgressBarColor3"] = "255, 130, 248, 154";
      if (((DataPointAttributes)curSeries)["ProgressBarColor4"] == null)
        ((DataPointAttributes)curSeries)["ProgressBarColor4"] = "255, 34, 175, 63";
      if (((DataPointAttributes)curSeries)["ProgressBarColor5"] == null)
        ((DataPointAttributes)curSeries)["ProgressBarColor5"] = "255, 27, 207, 57";
      if (((DataPointAttributes)curSeries)["GroupCollapsible"] == null)
        ((DataPointAttributes)curSeries)["GroupCollapsible"] = "False";
      if (((DataPointAttributes)curSeries)["TitleLabelStyle"] == null)
        ((DataPointAttributes)curSeries)["TitleLabelStyle"] = "Center";
      if (((DataPointAttributes)curSeries)["CollapseIconOffset"] == null)
        ((DataPointAttributes)curSeries)["CollapseIconOffset"] = "0";
      // The default padding of 15 insets spark, progress, bullet and image content by 7.5 pixels
      // on each side of the cell.
      if (((DataPointAttributes)curSeries)["SpecialCellPadding"] == null)
        ((DataPointAttributes)curSeries)["SpecialCellPadding"] = "15"; 
    }

    #endregion
    #endregion
  }
}
