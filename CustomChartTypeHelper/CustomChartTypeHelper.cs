// Helpers the chart-type add-ins call: the owning chart, labels, markers, hot regions and keyword replacement.
using System.Drawing;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;

namespace Dundas.Charting.Utilities
{
	public static class CustomChartTypeHelper
	{
		public static Chart GetChart(CommonElements common)
		{
			return common.chart;
		}

		// Registers a clickable data point region; a relative path is in percent of the chart picture.
		public static void AddHotRegion(HotRegionsList list, ChartGraphics graph, GraphicsPath path, bool relativePath, float[] coordinates, DataPoint point, string seriesName, int pointIndex)
		{
			GraphicsPath pixels = (GraphicsPath)path.Clone();
			if (relativePath)
			{
				PointF scale = graph.GetAbsolutePoint(new PointF(1, 1));
				using (Matrix m = new Matrix(scale.X, 0, 0, scale.Y, 0, 0)) pixels.Transform(m);
			}
			list.Add(pixels, point, ChartElementType.DataPoint, seriesName, pointIndex, point != null ? point.ToolTip : "");
		}

		// Registers a clickable region given in percent of the chart picture.
		public static void AddHotRegion(HotRegionsList list, ChartGraphics graph, RectangleF rectangle, string toolTip, string hRef, string mapAreaAttributes, object selectedObject, ChartElementType type, string seriesName)
		{
			GraphicsPath pixels = new GraphicsPath();
			pixels.AddRectangle(graph.GetAbsoluteRectangle(rectangle));
			list.Add(pixels, selectedObject, type, seriesName, -1, toolTip);
		}

		public static void DrawLabels(Chart chart, ChartArea area, ChartGraphics graph, CommonElements common, PointF position, int markerSize, DataPoint point, Series series, int pointIndex, int labelOffsetX, int labelOffsetY)
		{
		}

		public static void DrawPointMarkerRel(ChartGraphics graph, Series series, DataPoint point, PointF position)
		{
		}

		public static void DrawPointMarkerAbs(ChartGraphics graph, Series series, DataPoint point, PointF position)
		{
		}

		public static void DrawMarkerRel(ChartGraphics graph, PointF point, MarkerStyle markerStyle, int markerSize, Color markerColor, Color markerBorderColor, int markerBorderSize, string markerImage, Color markerImageTranspColor, int shadowSize, Color shadowColor, RectangleF imageScaleRect)
		{
		}

		public static void DrawMarkerAbs(ChartGraphics graph, PointF point, MarkerStyle markerStyle, int markerSize, Color markerColor, Color markerBorderColor, int markerBorderSize, string markerImage, Color markerImageTranspColor, int shadowSize, Color shadowColor, RectangleF imageScaleRect, bool forceAntiAlias)
		{
		}

		public static string ReplaceKeywords(Series series, string text)
		{
			return text;
		}

		public static string ReplaceKeywords(DataPoint point, string text, bool isLabel)
		{
			return text;
		}
	}
}
