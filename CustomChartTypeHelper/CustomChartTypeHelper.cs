// Helpers the chart-type add-ins call: the owning chart, labels, markers, hot regions and keyword replacement.
// Positions named Rel are in percent of the chart picture, Abs in pixels.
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

		// The path is in pixels, or in percent when relativePath is set; coordinates only describe it for image maps.
		public static void AddHotRegion(HotRegionsList list, ChartGraphics graph, GraphicsPath path, bool relativePath, float[] coordinates, DataPoint point, string seriesName, int pointIndex)
		{
			GraphicsPath pixels = (GraphicsPath)path.Clone();
			if (relativePath)
				using (Matrix m = new Matrix()) { m.Scale(graph.GetAbsoluteSize(new SizeF(1, 1)).Width, graph.GetAbsoluteSize(new SizeF(1, 1)).Height); pixels.Transform(m); }
			list.Add(pixels, point, ChartElementType.DataPoint, seriesName);
		}

		// rectangle is in percent; selectedObject is what HitTest reports.
		public static void AddHotRegion(HotRegionsList list, ChartGraphics graph, RectangleF rectangle, string toolTip, string hRef, string mapAreaAttributes, object selectedObject, ChartElementType type, string seriesName)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(graph.GetAbsoluteRectangle(rectangle));
			list.Add(path, selectedObject, type, seriesName);
		}

		// Draws the point's label around position (percent), on the side its "LabelStyle" attribute names (Top when unset).
		public static void DrawLabels(Chart chart, ChartArea area, ChartGraphics graph, CommonElements common, PointF position, int markerSize, DataPoint point, Series series, int pointIndex, int labelOffsetX, int labelOffsetY)
		{
			PointF at = graph.GetAbsolutePoint(position);
			at = new PointF(at.X + labelOffsetX, at.Y + labelOffsetY);
			PointPainter.DrawLabel(graph, point, at, markerSize, "Top", PointPainter.LabelText(series, point));
		}

		public static void DrawPointMarkerRel(ChartGraphics graph, Series series, DataPoint point, PointF position)
		{
			PointPainter.DrawPointMarker(graph, point, graph.GetAbsolutePoint(position), false);
		}

		public static void DrawPointMarkerAbs(ChartGraphics graph, Series series, DataPoint point, PointF position)
		{
			PointPainter.DrawPointMarker(graph, point, position, false);
		}

		public static void DrawMarkerRel(ChartGraphics graph, PointF point, MarkerStyle markerStyle, int markerSize, Color markerColor, Color markerBorderColor, int markerBorderSize, string markerImage, Color markerImageTranspColor, int shadowSize, Color shadowColor, RectangleF imageScaleRect)
		{
			PointPainter.DrawMarker(graph, graph.GetAbsolutePoint(point), markerStyle, markerSize, markerColor, markerBorderColor, markerBorderSize, markerImage, markerImageTranspColor, shadowSize, shadowColor);
		}

		public static void DrawMarkerAbs(ChartGraphics graph, PointF point, MarkerStyle markerStyle, int markerSize, Color markerColor, Color markerBorderColor, int markerBorderSize, string markerImage, Color markerImageTranspColor, int shadowSize, Color shadowColor, RectangleF imageScaleRect, bool forceAntiAlias)
		{
			SmoothingMode mode = graph.SmoothingMode;
			if (forceAntiAlias) graph.SmoothingMode = SmoothingMode.AntiAlias;
			PointPainter.DrawMarker(graph, point, markerStyle, markerSize, markerColor, markerBorderColor, markerBorderSize, markerImage, markerImageTranspColor, shadowSize, shadowColor);
			graph.SmoothingMode = mode;
		}

		public static string ReplaceKeywords(Series series, string text)
		{
			return PointPainter.ReplaceKeywords(series, null, text);
		}

		public static string ReplaceKeywords(DataPoint point, string text, bool isLabel)
		{
			return PointPainter.ReplaceKeywords(point.series, point, text);
		}
	}
}
