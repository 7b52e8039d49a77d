// Part of the stand-in for the chart control library: what a chart type gets beside the graphics (the chart, clickable regions, hit test results).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dundas.Charting.WinControl
{
	public partial class CommonElements
	{
		internal readonly Chart chart;

		internal CommonElements(Chart chart)
		{
			this.chart = chart;
			HotRegionsList = chart.hotRegions;
		}

		public HotRegionsList HotRegionsList { get; private set; }
	}

	// A clickable region in pixels, with what it stands for.
	internal class HotRegion
	{
		internal GraphicsPath Path;
		internal object Object;
		internal ChartElementType Type;
		internal string SeriesName;
	}

	public partial class HotRegionsList
	{
		internal readonly List<HotRegion> regions = new List<HotRegion>();

		internal void Add(GraphicsPath pixelPath, object obj, ChartElementType type, string seriesName)
		{
			regions.Add(new HotRegion { Path = pixelPath, Object = obj, Type = type, SeriesName = seriesName });
		}

		// rect is in percent of the chart picture.
		public void AddHotRegion(ChartGraphics graph, RectangleF rect, DataPoint point, string seriesName, int pointIndex)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(graph.GetAbsoluteRectangle(rect));
			Add(path, point, ChartElementType.DataPoint, seriesName);
		}

		internal void Clear() { regions.Clear(); }
	}

	public partial class HitTestResult
	{
		public HitTestResult() { ChartElementType = ChartElementType.Nothing; }
		public ChartArea ChartArea { get; internal set; }
		public Series Series { get; internal set; }
		public ChartElementType ChartElementType { get; internal set; }
		public object Object { get; internal set; }
	}
}
