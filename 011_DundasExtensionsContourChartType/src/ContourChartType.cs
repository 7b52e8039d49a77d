/*
 * Draws series of the Contour custom chart type. Each series' points become pixel positions joined
 * by a cardinal spline, which can be closed back to its first point, and each spline segment
 * between neighbouring points is outlined and can be filled as a wedge reaching to a centre point.
 * RegisterCustomChartType must run first: it registers the type under its name, adds a select-type
 * command and hooks a handler that switches every series to this type. Paint then collects the
 * enabled Contour series of one chart area, clips to the plotting rectangle, and for each series
 * draws segment borders, fills, hot regions, markers and labels. Per-series settings come from the
 * custom attributes LineTension, ContourLineClosed, ContourCentrePoint and EmptyPointValue;
 * EmptyPointValue can also be set per point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using System.Reflection;
using System.Resources;
using System.Collections;
// Our reference
using Dundas.Extensions.ContourChartType;
using Dundas.Charting.Utilities;

namespace Dundas.Extensions.ContourChartType
{ 
	/// <summary>
	/// Implements contour custom chart type. 
	/// </summary>
	public class ContourChartType : ICustomChartType, IChartType
	{
		/// <summary>
		/// Constants used to parse attribute string
		/// </summary>
		private static readonly string strEqual = "=";
		/// <summary>
		/// Together these build and parse the ContourCentrePoint value in the form
		/// X=&lt;x&gt;,Y=&lt;y&gt;; keys are compared after upper-casing, so x=1,y=2 is read too.
		/// </summary>
		private static readonly string strSeparator = ",";
		private static readonly string strXcoordinate = "X";
		private static readonly string strYcoordinate = "Y";
		/// <summary>
		/// Accepted values of the EmptyPointValue attribute, read from the data point first and
		/// then from the series; any other value makes Paint throw ArgumentOutOfRangeException.
		/// </summary>
		private const string strEmptyPointValue = "EmptyPointValue";
		private const string strAverage = "Average";
		private const string strZero = "Zero";

		/// <summary>
		/// command for calling our chart type
		/// </summary>
		private static readonly int commandSelectContourID = 320;

		/// <summary>
		/// Custom chart type name
		/// </summary>
		public readonly static string CustomChartTypeName = "Contour";

		/// <summary>
		/// OnCommandFiring event callback. Changes the chart type of all series
		/// to the contour chart type.
		/// </summary>
		/// <param name="sender">The event sender</param>
		/// <param name="e">The event data</param>
		static private void selectChartContour_CommandFiring(object sender, CommandFiringArgs e)
		{
			// Process Contour command 
			if (e.Command.CommandID == commandSelectContourID)
			{
				// change chart type
				Chart chart = (Chart)sender;
				// Every series in the chart is switched, whatever chart area it belongs to.
				foreach (Series series in chart.Series)
				{
					// Series chart type changed
					series.ChartType = CustomChartTypeName;
				}
			}
		}
		#region Drawing helper methods

		/// <summary>
		/// Draws the border line.
		/// </summary>
		/// <param name="graph">Chart Graphics object reference.</param>
		/// <param name="borderColor">Border color.</param>
		/// <param name="borderWidth">Border width.</param>
		/// <param name="borderStyle">Border style.</param>
		/// <param name="points">Border line points.</param>
		private void PaintBorderLine(ChartGraphics graph, Color borderColor, int borderWidth, ChartDashStyle borderStyle, PointF[] points)
		{
			// The pen is disposed when drawing ends; borderWidth is used unscaled as its width.
			using (Pen borderLinePen = new Pen(borderColor, (float)borderWidth))
			{
				// Set border size, style and color
				if (borderStyle == ChartDashStyle.NotSet)
				{
					borderLinePen.DashStyle = DashStyle.Solid;
				}
				else
				{
					// Converts by enum member name, so this works only for ChartDashStyle names
					// that also exist in DashStyle; a name with no match makes Enum.Parse throw
					// ArgumentException.
					borderLinePen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), borderStyle.ToString());
				}

				// Draw bounding rectangle or border path
				graph.DrawLines(borderLinePen, points);
			}
		}

		/// <summary>
		/// Fills the point with specified color.
		/// </summary>
		/// <param name="graph">Chart Graphics object reference.</param>
		/// <param name="hatchStyle">Specifies hatch style.</param>
		/// <param name="gradientType">Specifies gradient type.</param>
		/// <param name="color">Color to paint the point.</param>
		/// <param name="backGradientEndColor">Gradient background color.</param>
		/// <param name="points">Points to paint.</param>
		private void FillDataPointArea(
			ChartGraphics graph,
			ChartHatchStyle hatchStyle,
			GradientType gradientType,
			Color color,
			Color backGradientEndColor,
			PointF[] points)
		{
			// Disable anti-aliasing
			SmoothingMode old = graph.SmoothingMode;
			// Anti-aliasing is turned off for the fill, and the caller's mode is put back before
			// every return below; border lines drawn by PaintBorderLine keep the caller's mode.
			graph.SmoothingMode = SmoothingMode.None;

			// Check if hatching is required
			if (hatchStyle != ChartHatchStyle.None)
			{
				// Draw hatch
				using (Brush brush = graph.GetHatchBrush(hatchStyle, color, backGradientEndColor))
				{
					// A hatch wins over any gradient: when both are set, only the hatch is drawn,
					// in color over backGradientEndColor.
					graph.FillPolygon(brush, points);
				}

				graph.SmoothingMode = old;

				return;
			}

			// Check if gradient is required
			if (gradientType != GradientType.None)
			{
				// Calculate bounds of the path
				using (GraphicsPath path = new GraphicsPath())
				{
					// The path is built only to get the bounding box of the points, so the
					// gradient spans exactly the filled polygon's extent.
					path.AddLines(points);

					// Get background gradient brush
					using (Brush brush = graph.GetGradientBrush(path.GetBounds(), color, backGradientEndColor, gradientType))
					{
						// Draw points
						graph.FillPolygon(brush, points);
					}
				}
			}
			else
			{
				// Get points area brush
				using (SolidBrush brush = new SolidBrush(color))
				{
					// Draw points
					graph.FillPolygon(brush, points);
				}
			}

			graph.SmoothingMode = old;
		}

		#endregion // Drawing helper methods

		/// <summary>
		/// Determines the value of the "LineTension" custom attribute.
		/// In case of this attribute does not exist, the 0.8f value is returned
		/// </summary>
		/// <param name="series">Series custom parameter comes from.</param>
		private float GetLineTension(Series series)
		{
			// Defaults to 0.8 when the series has no LineTension attribute; the double is narrowed
			// to float because GraphicsPath.AddCurve takes a float tension.
			float lineTension = (float)GetCustomAttribute(series, "LineTension", 0.8);

			// Allowed range is 0 to 2 inclusive; for example 2.5 throws, which stops Paint before
			// any later series are drawn.
			if (lineTension < 0 || lineTension > 2)
			{
				throw (new ArgumentOutOfRangeException("LineTension custom attrValue has wrong value:" + lineTension.ToString() + ". It should be in range from 0 to 2"));
			}

			return lineTension;
		}

		/// <summary>
		/// Converts each path point from absolute pixels to the chart's relative coordinates and
		/// stores them interleaved as hot-region coordinates; for example, a path of 3 points gives
		/// 6 floats ordered x0, y0, x1, y1, x2, y2.
		/// </summary>
		private void AllocateArrayOfFloats(ChartGraphics graph, GraphicsPath path, out float[] coord)
		{
			PointF point = PointF.Empty;
			coord = new float[path.PointCount * 2];
			// PathPoints is read once into a local array because each read of that property builds
			// a new array.
			PointF[] points = path.PathPoints;
			for (int index = 0; index < path.PointCount; index++)
			{
				point = graph.GetRelativePoint(points[index]);
				coord[2 * index] = point.X;
				coord[2 * index + 1] = point.Y;
			}
		}

		/// <summary>
		/// Gets rectangle of the plotting area for the chart control.
		/// </summary>
		/// <param name="chart">Chart control reference</param>
		/// <param name="graph">Graphics object reference</param>
		private RectangleF GetPlottingAreaRectangle(
			Chart chart,
			ChartGraphics graph,
			ChartArea chartArea)
		{
			// Each flag becomes true if any series in this chart area has a chart type that sets
			// the matching IChartType flag; one such series is enough.
			bool	swapXYAxes				= false;
			bool	pointsInPixelAxisRange	= false;

			// Get chart type registry
			ChartTypeRegistry chartTypes = (ChartTypeRegistry)chart.GetService(typeof(ChartTypeRegistry));

			// Loop through all series
			foreach (Series series in chart.Series)
			{
				// Series are matched to the area by comparing the looked-up ChartArea object with
				// the one passed in.
				if (chart.ChartAreas[series.ChartArea] == chartArea)
				{
					// A series whose type the registry does not return is skipped and does not
					// affect the flags.
					IChartType chartType = chartTypes.GetChartType(series.Type);
					if (chartType != null)
					{
						// Check if axes should be switch
						if (chartType.SwitchValueAxes)
						{
							swapXYAxes = true;
						}

						if (chartType.RequireAxes)
						{
							pointsInPixelAxisRange = true;
						}
					}
				}
			}

			// Plotting area rectangle in absolute coordinates
			RectangleF rectFullBounds = new RectangleF();

			// Use the chart area position when no chart type requires axes
			if (!pointsInPixelAxisRange)
			{
				// With no axes in use, the area's Position, held in relative chart coordinates, is
				// converted to absolute pixels and used whole.
				rectFullBounds = chartArea.Position.ToRectangleF();
				rectFullBounds = graph.GetAbsoluteRectangle(rectFullBounds);
			}
			else
			{
				// When axes are swapped, the Y axis runs horizontally and the X axis vertically,
				// so the two axes trade roles below.
				if (swapXYAxes)
				{
					// Plotting area is not zoomed
					if (!chartArea.AxisY.View.IsZoomed)
					{
						// Find X area position and size in absolute chart coordinates
						rectFullBounds.X = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Minimum);
						// Width is the pixel distance between the axis minimum and maximum; for
						// example, a minimum at pixel 50 and a maximum at pixel 450 give X = 50
						// and Width = 400.
						rectFullBounds.Width = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Maximum) - rectFullBounds.X;
					}
					// Plotting area is zoomed
					else
					{
						// Find X area position and size in the scrollbar range
						rectFullBounds.X = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMinimum()) + 1;
						// When zoomed, the view range is used and the rectangle is shrunk by one
						// pixel on each side: view ends at pixels 50 and 450 give X = 51 and Width
						// = 450 - 51 - 2 = 397.
						rectFullBounds.Width = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMaximum()) - rectFullBounds.X - 2;
					}


					// Plotting area is not zoomed
					if (!chartArea.AxisX.View.IsZoomed)
					{
						// Find Y area position and size in absolute chart coordinates
						rectFullBounds.Y = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Maximum);
						// Pixel Y grows downward, so the top edge comes from the axis maximum and
						// the height is measured down to the minimum.
						rectFullBounds.Height = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Minimum) - rectFullBounds.Y;
					}
					// Plotting area is zoomed
					else
					{
						// Find Y area position and size in the scrollbar range
						rectFullBounds.Y = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMaximum()) + 1;
						rectFullBounds.Height = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMinimum()) - rectFullBounds.Y - 2;
					}
				}
				else
				{
					// Plotting area is not zoomed
					if (!chartArea.AxisX.View.IsZoomed)
					{
						// Find X area position and size in absolute chart coordinates
						rectFullBounds.X = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Minimum);
						rectFullBounds.Width = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.Maximum) - rectFullBounds.X;
					}
					// Plotting area is zoomed
					else
					{
						// Find X area position and size in the scrollbar range
						rectFullBounds.X = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMinimum()) + 1;
						rectFullBounds.Width = (float)chartArea.AxisX.ValueToPixelPosition(chartArea.AxisX.View.GetViewMaximum()) - rectFullBounds.X - 2;
					}


					// Plotting area is not zoomed
					if (!chartArea.AxisY.View.IsZoomed)
					{
						// Find Y area position and size in absolute chart coordinates
						rectFullBounds.Y = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Maximum);
						rectFullBounds.Height = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.Minimum) - rectFullBounds.Y;
					}
					// Plotting area is zoomed
					else
					{
						// Find Y area position and size in the scrollbar range
						rectFullBounds.Y = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMaximum()) + 1;
						rectFullBounds.Height = (float)chartArea.AxisY.ValueToPixelPosition(chartArea.AxisY.View.GetViewMinimum()) - rectFullBounds.Y - 2;
					}
				}
			}
			// Paint passes this rectangle to SetClip, so nothing this chart type draws appears
			// outside it.
			return rectFullBounds;
		}

		/// <summary>
		/// Gets the value of the specified "numeric" custom attribute.
		/// In case of this attribute does not exist, the default value returned
		/// </summary>
		/// <param name="series">Series custom parameter comes from.</param>
		/// <param name="customAttribute">Custom attribute name.</param>
		/// <param name="defaultValue">Custom attribute default value.</param>
		private double GetCustomAttribute(Series series, string customAttribute, double defaultValue)
		{
			if (series.IsAttributeSet(customAttribute))
			{
				return Convert.ToDouble(series.GetAttribute(customAttribute));
			}

			return defaultValue;
		}

		/// <summary>
		/// Gets the value of the specified string custom attribute.
		/// In case of this attribute does not exist, the default value returned
		/// </summary>
		/// <param name="series">Series custom parameter comes from.</param>
		/// <param name="customAttribute">Custom attribute name.</param>
		/// <param name="defaultValue">Custom attribute default value.</param>
		private string GetCustomAttribute(Series series, string customAttribute, string defaultValue)
		{
			if (series.IsAttributeSet(customAttribute))
			{
				// Returned as stored, without trimming or case changes; Paint compares the result
				// to Average and Zero exactly.
				return series.GetAttribute(customAttribute);
			}

			return defaultValue;
		}

		/// <summary>
		/// Gets the value of the specified custom attribute.
		/// In case of this attribute does not exist, the default value returned
		/// </summary>
		/// <param name="dataPoint">DataPoint custom parameter comes from.</param>
		/// <param name="customAttribute">Custom attribute name.</param>
		/// <param name="defaultValue">Custom attribute default value.</param>
		private string GetCustomAttribute(DataPoint dataPoint, string customAttribute, string defaultValue)
		{
			// Point-level lookup. Paint nests it over the series-level overload, so a point's own
			// EmptyPointValue overrides the series value, which in turn overrides the Average
			// default.
			if (dataPoint.IsAttributeSet(customAttribute))
			{
				return dataPoint.GetAttribute(customAttribute);
			}

			return defaultValue;
		}

		/// <summary>
		/// Sets the "ContourCentrePoint" property.
		/// </summary>
		/// <param name="series">Series object to set the ContourCentrePoint.</param>
		/// <param name="x">x coordinate</param>
		/// <param name="y">y coordinate</param>
		public static void SetContourCentrePointCustomAttribute(Series series, double x, double y)
		{
			if (series == null)
			{
				throw new ArgumentNullException("series parameter is null");
			}

			// For example, x = 2.5 and y = -1 are stored as X=2.5,Y=-1; the numbers are formatted
			// with the invariant culture.
			string attrValue = strXcoordinate + strEqual + x.ToString(System.Globalization.CultureInfo.InvariantCulture) + strSeparator + strYcoordinate + strEqual + y.ToString(System.Globalization.CultureInfo.InvariantCulture);
			
			// Save in series attributes
			series[ContourCustomAttributes.ContourCentrePoint.ToString()] = attrValue;		
		}

		/// <summary>
		/// Gets the "ContourCentrePoint" property.
		/// </summary>
		/// <param name="series">Series object to get the ContourCentrePoint from.</param>
		/// <param name="x">x coordinate</param>
		/// <param name="y">y coordinate</param>
		public static void GetContourCentrePointCustomAttribute(Series series, out double x, out double y)
		{
			if (series == null)
			{
				throw new ArgumentNullException("series parameter is null");
			}

			// Both outputs start as NaN, and a coordinate stays NaN when the attribute is missing
			// or has no usable entry for it.
			x = double.NaN;
			y = double.NaN;

			if (series.IsAttributeSet(ContourCustomAttributes.ContourCentrePoint.ToString()))
			{
				string centrePoint = series[ContourCustomAttributes.ContourCentrePoint.ToString()];

				// Splitting on the comma and then on the equals sign turns X=2,Y=3 into the pairs
				// (X, 2) and (Y, 3); empty pieces from doubled separators are dropped.
				string[] strCentrePoint = centrePoint.Split(new string[] { strSeparator }, StringSplitOptions.RemoveEmptyEntries);
				foreach (string attrItem in strCentrePoint)
				{
					string[] strXY = attrItem.Split(new string[] { strEqual }, StringSplitOptions.RemoveEmptyEntries);
					// An entry with nothing after the equals sign, such as X=, gives one piece and
					// is ignored; if a key appears twice, the later entry wins.
					if (strXY.Length > 1)
					{
						if (strXY[0].ToUpper().Trim() == strXcoordinate)
						{
							x = Convert.ToDouble(strXY[1], System.Globalization.CultureInfo.InvariantCulture);
						}

						if (strXY[0].ToUpper().Trim() == strYcoordinate)
						{
							y = Convert.ToDouble(strXY[1], System.Globalization.CultureInfo.InvariantCulture);
						}
					}
				}
			}	
		}
				
		#region ICustomChartType members

		/// <summary>
		/// Registers a custom chart type and optionally specifies the name of the base chart type.
		/// </summary>
		/// <param name="chartControl">Chart control object reference</param>
		public void RegisterCustomChartType(Chart chartControl)
		{
			// A null control is rejected before the registry lookup; the registry then maps Name
			// to the ContourChartType class.
			if (chartControl == null)
			{
				throw new ArgumentNullException("chartControl parameter is null");
			}

			// Get chart types collection
			ChartTypeRegistry chartTypeRegistry =
				(ChartTypeRegistry)chartControl.GetService(typeof(ChartTypeRegistry));

			// Register new chart type
			chartTypeRegistry.Register(this.Name, typeof(ContourChartType));

			// Check if command already added
			if (chartControl.UI.Commands.FindCommand(commandSelectContourID) == null)
			{
				// Create Contour command
				Command commandSelectContour = new Command();
				// The command is created only when no command with this ID exists yet, so repeated
				// registration adds no duplicates to the command list or submenu.
				commandSelectContour.CommandID = commandSelectContourID;
				commandSelectContour.CommandType = ChartCommandType.SelectType;
				// Image holds the same resource name that GetImage loads, and Text is SelectChart
				// followed by Name.
				commandSelectContour.Image = "Contour";
				commandSelectContour.Text = "SelectChart" + this.Name;
				commandSelectContour.Description = "Select Contour Chart type";
				chartControl.UI.Commands.Add(commandSelectContour);

				// Add command to SelectChartSubmenu
				Command commandSelectChartType = chartControl.UI.Commands.FindCommand(ChartCommandType.SelectChartTypeCommand);
				// The submenu entry is added only if the chart has a SelectChartTypeCommand;
				// without it the command still exists in the top-level list. The CommandFiring
				// subscription that follows sits outside the duplicate check and is removed
				// before being added, so it is attached only once.
				if (commandSelectChartType != null)
				{
					commandSelectChartType.SubCommands.Add(commandSelectContour);
				}
			}

			// Attach to CommandFiring event to handle process our custom command
			chartControl.CommandFiring -= new Chart.CommandFiringEventHandler(selectChartContour_CommandFiring);
			chartControl.CommandFiring += new Chart.CommandFiringEventHandler(selectChartContour_CommandFiring);
		}

		/// <summary>
		/// Un-registers a select chart type.
		/// </summary>
		/// <param name="chart">Chart control object reference</param>
		public void UnRegisterSelectChartCommand(Chart chart)
		{
			// Remove command from commands list
			Command command = chart.UI.Commands.FindCommand(commandSelectContourID);
			// Removes the command from both places RegisterCustomChartType may have put it: the
			// top-level list and the select-type submenu.
			if (command != null)
				chart.UI.Commands.Remove(command);
			chart.CommandFiring -= new Chart.CommandFiringEventHandler(selectChartContour_CommandFiring);

			// Remove command from SelectChartSubmenu
			Command chartTypeCommand = chart.UI.Commands.FindCommand(ChartCommandType.SelectChartTypeCommand);
			if (chartTypeCommand != null)
			{
				// The submenu holds its own reference to the command, so the command must be found
				// and removed there separately.
				command = chartTypeCommand.SubCommands.FindCommand(commandSelectContourID);
				if (command != null)
				{
					chartTypeCommand.SubCommands.Remove(command);
				}
			}
		}

		/// <summary>
		/// Specifies data point values stacking.
		/// </summary>
		public virtual bool Stacked
		{
			get 
			{
				return false;
			}
		}

		/// <summary>
		/// Specifies whether chart type supports stacked groups or not.
		/// </summary>
		public virtual bool SupportStackedGroups
		{
			get 
			{
				return false;
			}
		}

		/// <summary>
		/// Specifies whether chart type supports values with different signs or not.
		/// For example radar and polar chart types supports only values with same sign.
		/// </summary>
		/// <value>The stack sign.</value>
		public bool StackSign
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Specifies whether chart type uses second Y scale or not.
		/// </summary>
		public virtual bool SecondYScale
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Specifies whether chart type draws in standard or circular chart area.
		/// Radar or polar types should return True.
		/// </summary>
		public bool CircularChartArea
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Specifies whether chart type supports logarithmic axes or not.
		/// </summary>
		public virtual bool SupportLogarithmicAxes
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Specifies whether chart type switches X and Y axis when chart is plotted.
		/// For example Bar chart switches primary and secondary axes.
		/// </summary>
		public virtual bool SwitchValueAxes
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Specifies whether chart type draws series in the same data point side by side.
		/// Chart draws data point labels and series legends and sets automatically
		/// depthwise planes coordinates "Area3DSeriesPlaneCoordinates".
		/// </summary>
		public virtual bool SideBySideSeries
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Specifies that chart type draws data point labels in the legend area. 
		/// </summary>
		public virtual bool DataPointsInLegend
		{
			get 
			{
				return false;
			}
		}

		/// <summary>
		/// Specifies whether chart type support zero crossing when axes switched.
		/// For example Bar chart should return True and Marker or Point chart Fasle. 
		/// By default chart type should return False.
		/// </summary>
		public virtual bool ZeroCrossing
		{
			get 
			{
				return false;
			}
		}

		/// <summary>
		/// Specifies whether chart type supports palettes.
		/// Some chart types uses palettes to draw data points.
		/// For example Point chart type always use same color for all data points.
		/// </summary>
		public virtual bool ApplyPaletteColorsToPoints
		{
			get 
			{
				return false;
			}
		}

		/// <summary>
		/// Specifies whether extra Y values should be connected to the Y scale.
		/// If this property is set to 'true' chart draws extra Y values connected to Y scale.
		/// If this property is set to 'false' chart connets extra Y point to X scale.
		/// </summary>
		public virtual bool ExtraYValuesConnectedToYAxis
		{
			get 
			{
				return false;
			}
		}	

		/// <summary>
		/// Specifies whether chart type should be treated as Pie/Funnel chart type.
		/// Data points can be either in percentage or not. Those are not:
		/// Pie, Funnel, PyramidPercent, FunnelPercent, StackedArea100, StackedBar100, 
		/// StackedBar3D100, StackedColumn100 and StackedColumn3D100 chart types.
		/// </summary>
		public virtual bool HundredPercent
		{
			get 
			{
				return false;
			}
		}	
	
		/// <summary>
		/// Specifies whether HundredPercent chart types supports negative values.
		/// Chart types StackedArea100, StackedBar100, StackedBar3D100, 
		/// StackedColumn100 and StackedColumn3D100 support negative values.
		/// </summary>
		public virtual bool HundredPercentSupportNegative
		{
			get 
			{
				return false;
			}		
		}
	
		/// <summary>
		/// Specifies whether X axis is required or not.
		/// </summary>
		public bool RequireAxes
		{
			// This is the only flag here that returns true; GetPlottingAreaRectangle reads
			// RequireAxes from each series' chart type to choose axis-based bounds over the chart
			// area position.
			get 
			{
				return true;
			}
		}
		
		/// <summary>
		/// Gets legend image drawing style used for chart legends.
		/// </summary>
		/// <param name="series">Series object.</param>
		/// <returns>Symbol drawing style.</returns>		
		public virtual LegendImageStyle GetLegendImageStyle(Series series)
		{
			// Legend entries for this type are drawn as a line sample.
			return LegendImageStyle.Line;
		}

		/// <summary>
		/// Returns a specific Y data value depending on the chart type.
		/// Some chart types has to return different values to be able to draw extra Y values correctly.
		/// For example Candle or RangeArea chart types returns High/Low values.
		/// </summary>
		/// <param name="common">Chart common elements.</param>
		/// <param name="area">Chart area where series and point belong.</param>
		/// <param name="series">Data point series.</param>
		/// <param name="point">Data point drawn.</param>
		/// <param name="pointIndex">Index of the data point or empty point.</param>
		/// <param name="yValueIndex">Y value index. 0 by default, more than 1 for extra Y values.</param>
		public virtual double GetYValue(
			CommonElements common,
			ChartArea area,
			Series series,
			DataPoint point,
			int pointIndex,
			int yValueIndex)
		{
			// Returns the stored value unchanged even for empty points, unlike Paint, which
			// substitutes an average or zero when drawing the curve.
			return point.YValues[yValueIndex];
		}

		/// <summary>
		/// Adds marker positions for eack registered chart type.
		/// It allows chart types to correctly detect intersections
		/// and place labels in the perfect position.
		/// NOTE: Remember to save series actual drawing area in the 
		/// Series.positionRel, and to draw series, use stored 
		/// series.positionRel instead of re-creating it.
		/// </summary>
		/// <param name="common">Chart common elements.</param>
		/// <param name="area">Chart area where series and point belong.</param>
		/// <param name="series">Data point series.</param>
		/// <param name="list">>Array list of new points</param>
		public void AddSmartLabelMarkerPositions(
			CommonElements common,
			ChartArea area,
			Series series,
			ArrayList list)
		{
		}

		/// <summary>
		/// Determines how many YValues are getting drawn for each data point.
		/// </summary>
		public virtual int YValuesPerPoint
		{
			get 
			{
				// Each point uses one Y value; Paint reads only YValues[0].
				return 1;
			}
		}

		/// <summary>
		/// Chart type name.
		/// </summary>
		public string Name
		{
			get
			{
				return CustomChartTypeName;
			}
		}

		/// <summary>
		/// Image to be shown in the user interface.
		/// By returning the Image from the GetImage will make the 
		/// chart type automatically available user interface:
		/// Form Designer Property window - ChartType field
		/// Select Chart dialog
		/// Default properties editor window
		/// Commands pane and menus
		/// </summary>
		/// <param name="registry">Chart types registry.</param>
		/// <returns>Image to be shown in the user interface.</returns>
		public Image GetImage(ChartTypeRegistry registry)
		{
			// Looks up the resource named Contour in the resource set named after this class's
			// full type name inside the executing assembly; GetObject returns null when that set
			// has no such entry.
			ResourceManager resManager = new ResourceManager(typeof(ContourChartType).FullName, Assembly.GetExecutingAssembly());
			System.Drawing.Image contour = ((System.Drawing.Image)(resManager.GetObject(Name)));
			return contour;
		}

		#endregion // ICustomChartType members

		/////////////////////////////////////////////////////////////////////////////
		#region Paint methods

		/// <summary>
		/// Paint event allows painting custom chart type.
		/// </summary>
		/// <param name="graph">Chart Graphics object reference.</param>
		/// <param name="common">CommonElements reference.</param>
		/// <param name="chartArea">Chart area this series is drawn in.</param>
		/// <param name="seriesToDraw">Data series to paint.</param>
		public void Paint(
			ChartGraphics graph,
			CommonElements common,
			ChartArea chartArea,
			Series seriesToDraw
			)
		{
			// The chart control is needed to enumerate all series and chart areas, so a missing
			// control stops drawing with an exception.
			Chart chart = CustomChartTypeHelper.GetChart(common);
			if (chart == null)
			{
				throw (new ArgumentNullException("Chart control reference is null"));
			}

			List<Series> seriesList = new List<Series>();
			foreach (Series series in chart.Series)
			{
				// Keeps only enabled series in this chart area whose ChartType string equals Name,
				// ignoring case, so one call draws all Contour series of the area together.
				if (chart.ChartAreas[series.ChartArea].Equals(chart.ChartAreas[chartArea.Name]) &&
					series.Enabled)
				{
					// it is Contour series
					if (string.Compare(series.ChartType, Name, true, System.Globalization.CultureInfo.CurrentCulture) == 0)
					{
						seriesList.Add(series);
					}
				}
			}

			// With no Contour series here, the method returns before the clip is set, so there is
			// nothing to reset.
			if (seriesList.Count == 0)
			{
				return;
			}

			// Plotting area rectangle in absolute coordinates
			RectangleF rectFullBounds = GetPlottingAreaRectangle(chart, graph, chartArea);
			// Everything drawn below is clipped to the plotting rectangle until ResetClip at the
			// end of this method.
			graph.SetClip(rectFullBounds);

			// Loop through all series
			foreach (Series series in seriesList)
			{
				// A spline segment needs at least two points, so series with zero or one point are
				// skipped.
				if (series.Points.Count <= 1)
					{ continue; }

				float tension = GetLineTension(series);
				// ContourLineClosed defaults to true; its text goes to Convert.ToBoolean, so only
				// True or False in any case is accepted, and other text throws FormatException.
				bool closed = Convert.ToBoolean(GetCustomAttribute(series, ContourCustomAttributes.ContourLineClosed.ToString(), true.ToString()));
				// Pixel positions come from the axes the series is bound to, primary or secondary,
				// narrowed to a sub-axis when XSubAxisName is set; the same holds for Y below.
				Axis xAxisScale = (series.XAxisType == AxisType.Primary) ? chartArea.AxisX : chartArea.AxisX2;
				if (series.XSubAxisName != string.Empty)
				{
					xAxisScale = xAxisScale.SubAxes[series.XSubAxisName];
				}

				Axis yAxisScale = (series.YAxisType == AxisType.Primary) ? chartArea.AxisY : chartArea.AxisY2;
				if (series.YSubAxisName != string.Empty)
				{
					yAxisScale = yAxisScale.SubAxes[series.YSubAxisName];
				}

				// hideBorder stays true only while every point, or the series' EmptyPointStyle for
				// empty points, matches the series' fill color, gradient end color, gradient type
				// and hatch. A single difference makes it false for the whole series; wedges are
				// filled per point only when it is false, and the whole outline only when true.
				bool hideBorder = true;
				List<PointF> dataPointsPoints = new List<PointF>();
				foreach (DataPoint dataPoint in series.Points)
				{
					// Calculate point position
					double absCenterX = xAxisScale.ValueToPixelPosition(dataPoint.XValue);
					// Point positions are absolute pixel coordinates, later used as the spline's
					// control points.
					double absCenterY = yAxisScale.ValueToPixelPosition(dataPoint.YValues[0]);

					// Empty point
					if (dataPoint.Empty)
					{
						// Empty points keep their X position but get a substitute Y: Average uses
						// the neighbours' Y values and Zero uses 0.
						string emptyPointValue = GetCustomAttribute(dataPoint, strEmptyPointValue, GetCustomAttribute(series, strEmptyPointValue, strAverage));
						if (emptyPointValue == strAverage)
						{
							int pointIndex = series.Points.IndexOf(dataPoint);
							// A missing neighbour at either end counts as 0; for example,
							// neighbours with Y 4 and 8 give 6, while a first point whose next
							// neighbour is 8 gives 4. Neighbours' stored values are used even when
							// those neighbours are empty themselves.
							double prevPointYValue = (pointIndex == 0) ? 0 : series.Points[pointIndex - 1].YValues[0];
							double nextPointYValue = (pointIndex == series.Points.Count - 1) ? 0 : series.Points[pointIndex + 1].YValues[0];
							absCenterY = yAxisScale.ValueToPixelPosition((prevPointYValue + nextPointYValue) / 2d);
						}
						else if (emptyPointValue == strZero)
						{
							absCenterY = yAxisScale.ValueToPixelPosition(0);
						}
						else
						{
							throw (new ArgumentOutOfRangeException("EmptyPointValue custom attrValue has wrong value:" + emptyPointValue));
						}

						// For empty points the comparison uses EmptyPointStyle, since that is the
						// style their segment's border is drawn with.
						hideBorder = hideBorder && (series.EmptyPointStyle.Color == series.Color);
						hideBorder = hideBorder && (series.EmptyPointStyle.BackGradientEndColor == series.BackGradientEndColor);
						hideBorder = hideBorder && (series.EmptyPointStyle.BackGradientType == series.BackGradientType);
						hideBorder = hideBorder && (series.EmptyPointStyle.BackHatchStyle == series.BackHatchStyle);
					}
					else
					{
						hideBorder = hideBorder && (dataPoint.Color == series.Color);
						hideBorder = hideBorder && (dataPoint.BackGradientEndColor == series.BackGradientEndColor);
						hideBorder = hideBorder && (dataPoint.BackGradientType == series.BackGradientType);
						hideBorder = hideBorder && (dataPoint.BackHatchStyle == series.BackHatchStyle);
					}
					dataPointsPoints.Add(new PointF((float)absCenterX, (float)absCenterY));
				}

				if (closed)
				{
					// Closing repeats the first position at the end, so the segment loop gets one
					// extra segment from the last point back to the first.
					dataPointsPoints.Add(dataPointsPoints[0]);
				}

				float centerX;
				float centerY;
				// An explicit ContourCentrePoint, given in axis values, is converted to pixels on
				// the series' axes; otherwise the centre is the middle of the points' X range and
				// Y range.
				if (series.IsAttributeSet(ContourCustomAttributes.ContourCentrePoint.ToString()))
				{
					double centrePointX;
					double centrePointY;
					GetContourCentrePointCustomAttribute(series, out centrePointX, out centrePointY);
					centerX = (float)xAxisScale.ValueToPixelPosition(centrePointX);
					centerY = (float)yAxisScale.ValueToPixelPosition(centrePointY);
				}
				else
				{
					// Find max and point on X and Y axis
					double maxValue = series.Points.FindMaxValue("X").XValue;
					double minValue = series.Points.FindMinValue("X").XValue;
					// For example, X values ranging from 2 to 10 give a centre X of 2 + (10 - 2) /
					// 2 = 6 before conversion to pixels.
					centerX = (float)xAxisScale.ValueToPixelPosition(minValue + (maxValue - minValue) / 2);
					// Find Y max and point on X and Y axis
					maxValue = series.Points.FindMaxValue("Y").YValues[0];
					minValue = series.Points.FindMinValue("Y").YValues[0];
					centerY = (float)yAxisScale.ValueToPixelPosition(minValue + (maxValue - minValue) / 2);
				}

				using (GraphicsPath path = new GraphicsPath())
				{
					List<PointF> pathSummaryPoints = new List<PointF>();
					// Segment index i joins position i to position i + 1. A closed series of n
					// points has n + 1 positions and gets n segments; an open series gets n - 1.
					for (int index = 0; index < series.Points.Count - (closed ? 0 : 1); index++)
					{
						// Draw all curves
						DataPoint dataPoint = series.Points[index];

						path.Reset();
						// With offset index and one segment, AddCurve draws only the piece between
						// positions index and index + 1 of a cardinal spline through all
						// positions, so neighbouring positions shape its bends and consecutive
						// pieces join smoothly.
						path.AddCurve(dataPointsPoints.ToArray(), index, 1, tension);
						// Flattening turns the curve into straight-line points, which DrawLines
						// and FillPolygon below then use.
						path.Flatten();
						List<PointF> pathPoints = new List<PointF>(path.PathPoints);
						// Each segment's flattened points are appended in order, building the
						// outline of the whole series for the series fill after the loop.
						pathSummaryPoints.AddRange(pathPoints);
						if (dataPoint.Empty)
						{
							// Border color falls back to the fill color when no border color is
							// set; empty points use EmptyPointStyle and others use their own
							// style.
							PaintBorderLine(
								graph,
								(series.EmptyPointStyle.BorderColor == Color.Empty) ? series.EmptyPointStyle.Color : series.EmptyPointStyle.BorderColor,
								series.EmptyPointStyle.BorderWidth,
								series.EmptyPointStyle.BorderStyle,
								pathPoints.ToArray());

						}
						else
						{
							PaintBorderLine(
								graph,
								(dataPoint.BorderColor == Color.Empty) ? dataPoint.Color : dataPoint.BorderColor,
								dataPoint.BorderWidth,
								dataPoint.BorderStyle,
								pathPoints.ToArray());
						}

						// Adding a line from the centre to the segment's first point also makes
						// GDI+ join the segment's last point to the centre, so the path becomes a
						// wedge: curve, then centre, then back to the start.
						path.AddLine(new PointF(centerX, centerY), path.PathPoints[0]);
						// The wedge is filled with the point's own color, gradient and hatch.
						if (!hideBorder)
						{
							FillDataPointArea(
								graph,
								dataPoint.BackHatchStyle,
								dataPoint.BackGradientType,
								dataPoint.Color,
								dataPoint.BackGradientEndColor,
								path.PathPoints);
						}

						// A hot region is added only for points with a tooltip; it covers the
						// wedge path, so the tooltip area reaches from the curve to the centre.
						if (dataPoint.ToolTip != string.Empty)
						{
							// Allocate array of floats for hotregion coordinates
							float[] coord;
							this.AllocateArrayOfFloats(graph, path, out coord);

							CustomChartTypeHelper.AddHotRegion(
								common.HotRegionsList,
								graph,
								path,
								false,
								coord,
								dataPoint, 
								series.Name,
								index);
						}
					}

					// The series-style fill of the whole outline comes after the segment loop, so
					// it is drawn on top of whatever the wedges and borders already painted inside
					// the outline.
					if (hideBorder)
					{
						// Paint the polygon
						FillDataPointArea(
							graph,
							series.BackHatchStyle,
							series.BackGradientType,
							series.Color,
							series.BackGradientEndColor,
							pathSummaryPoints.ToArray());
					}

					// Markers and labels are drawn last, so they sit above the fills and borders.
					foreach (DataPoint dataPoint in series.Points)
					{
						// Draw marker at point center 
						PointF	markerCenter = PointF.Empty;
						// Markers use the stored Y value even for empty points, not the substitute
						// used for the curve.
						markerCenter.X = (float)xAxisScale.ValueToPixelPosition(dataPoint.XValue);
						markerCenter.Y = (float)yAxisScale.ValueToPixelPosition(dataPoint.YValues[0]);

					
						// Get relative data point center
						PointF	relativeMarkerCenter = graph.GetRelativePoint(markerCenter);
                        
						// Draw Point Marker
						CustomChartTypeHelper.DrawPointMarkerRel( graph,  series, dataPoint, relativeMarkerCenter );

						// Draw Data Point Labels
						CustomChartTypeHelper.DrawLabels(chart, chartArea, graph, common, relativeMarkerCenter,
							dataPoint.MarkerSize, dataPoint, series, series.Points.IndexOf(dataPoint), 0, 0);

					}

				}
			}

			// Clears the clip set earlier, so drawing after this method is not restricted to the
			// plotting rectangle.
			graph.ResetClip();
		}

		#endregion // Paint methods
	}
}
