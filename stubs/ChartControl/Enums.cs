// Part of the stand-in for the chart control library: enumerations.
namespace Dundas.Charting.WinControl
{
	public enum AxisName { X, Y, X2, Y2 }
	public enum AxisType { Primary, Secondary }
	/// <summary>
	/// Several enums here list fewer members than the library's: MarkerStyle lacks the star styles,
	/// ChartImageAlign the edge and corner alignments, and ChartColorPalette the named palettes.
	/// </summary>
	public enum ChartColorPalette { None, SemiTransparent }
	public enum ChartCommandType { Custom, FormatSelectChartType, SelectChartGroup, SelectChartTypeCommand, SelectType, SpecialCommand }
	// Names equal System.Drawing.Drawing2D.DashStyle names, plus NotSet.
	public enum ChartDashStyle { NotSet = -1, Solid = 0, Dash = 1, Dot = 2, DashDot = 3, DashDotDot = 4 }
	public enum ChartElementType { Nothing, ChartArea, PlottingArea, DataPoint, AxisLabels, Title, Legend, LegendItem, Annotation, AnnotationGraphics }
	public enum ChartHatchStyle { None, BackwardDiagonal, Cross, DiagonalCross, ForwardDiagonal, Horizontal, Vertical }
	public enum ChartImageAlign { TopLeft, Center }
	public enum ChartImageFormat { Bmp, Emf, EmfDual, Gif, Jpeg, Png, Svg, Tiff }
	public enum ChartImageWrapMode { Tile, Scaled, Unscaled }
	public enum ChartValueTypes { Auto, Double, String, DateTime, Date }
	public enum DateTimeIntervalType { Auto, Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds }
	public enum GradientType { None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter }
	public enum IntervalType { Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds }
	public enum LegendImageStyle { Rectangle, Line, Marker }
	public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross }
	public enum PointsSortOrder { Ascending, Descending }
	public enum SerializationContent { All, Appearance }
	public enum SeriesChartType
	{
		Point, FastPoint, Bubble, Line, Spline, StepLine, FastLine, Bar, StackedBar, StackedBar100, Column, StackedColumn,
		StackedColumn100, Area, SplineArea, StackedArea, StackedArea100, Pie, Doughnut, Stock, CandleStick, Range,
		SplineRange, Gantt, RangeColumn, Radar, Rose, StackedRose, Polar, ErrorBar, BoxPlot, Renko, ThreeLineBreak, Kagi,
		PointAndFigure, Funnel, Pyramid
	}
}
