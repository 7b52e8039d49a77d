// Part of the stand-in for the chart control library: the chart type interface and the chart's registry of types.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;

namespace Dundas.Charting.WinControl.ChartTypes
{
	public interface IChartType
	{
		string Name { get; }
		bool Stacked { get; }
		bool RequireAxes { get; }
		bool CircularChartArea { get; }
		bool SwitchValueAxes { get; }
		bool DataPointsInLegend { get; }
		bool ApplyPaletteColorsToPoints { get; }
		bool HundredPercent { get; }
		Image GetImage(ChartTypeRegistry registry);
		LegendImageStyle GetLegendImageStyle(Series series);
		void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw);
	}

	// Built-in names are the SeriesChartType names, except that the 100% types are called "100%Stacked…".
	public partial class ChartTypeRegistry
	{
		readonly Dictionary<string, Type> registered = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, IChartType> instances = new Dictionary<string, IChartType>(StringComparer.OrdinalIgnoreCase);

		public void Register(string name, Type chartType)
		{
			registered[name] = chartType;
			instances.Remove(name);
		}

		public IChartType GetChartType(string name)
		{
			IChartType t = Find(name);
			if (t == null) throw new ArgumentException("Chart type '" + name + "' is not registered.");
			return t;
		}

		public IChartType GetChartType(SeriesChartType type)
		{
			return Enum.IsDefined(typeof(SeriesChartType), type) ? GetChartType(ToName(type)) : null;
		}

		// One instance per registered type; null for an unknown name.
		internal IChartType Find(string name)
		{
			if (name == null) return null;
			IChartType t;
			if (instances.TryGetValue(name, out t)) return t;
			Type type;
			if (registered.TryGetValue(name, out type)) t = (IChartType)Activator.CreateInstance(type);
			else if (Enum.IsDefined(typeof(SeriesChartType), ToType(name))) t = new BuiltInChartType(ToName(ToType(name)));
			else return null;
			instances[name] = t;
			return t;
		}

		internal StringCollection GetRegisteredChartTypes()
		{
			StringCollection names = new StringCollection();
			foreach (SeriesChartType t in Enum.GetValues(typeof(SeriesChartType))) names.Add(ToName(t));
			foreach (string name in registered.Keys) if (!names.Contains(name)) names.Add(name);
			return names;
		}

		internal static string ToName(SeriesChartType type)
		{
			string name = type.ToString();
			return name.EndsWith("100") ? "100%" + name.Substring(0, name.Length - 3) : name;
		}

		// A name that is no built-in type (an add-in's) gives a value outside the enumeration.
		internal static SeriesChartType ToType(string name)
		{
			if (name == null) return (SeriesChartType)(-1);
			if (name.StartsWith("100%")) name = name.Substring(4) + "100";
			foreach (SeriesChartType t in Enum.GetValues(typeof(SeriesChartType)))
				if (string.Equals(t.ToString(), name, StringComparison.OrdinalIgnoreCase)) return t;
			return (SeriesChartType)(-1);
		}
	}

	// The traits of a built-in chart type; its drawing lives with the chart's drawing code.
	internal partial class BuiltInChartType : IChartType
	{
		readonly string name;
		readonly SeriesChartType type;

		internal BuiltInChartType(string name)
		{
			this.name = name;
			type = ChartTypeRegistry.ToType(name);
		}

		bool Is(params SeriesChartType[] types) { return Array.IndexOf(types, type) >= 0; }
		bool PointColored { get { return Is(SeriesChartType.Pie, SeriesChartType.Doughnut, SeriesChartType.Funnel, SeriesChartType.Pyramid); } }

		public string Name { get { return name; } }
		public bool Stacked { get { return name.StartsWith("Stacked") || name.StartsWith("100%"); } }
		public bool RequireAxes { get { return !PointColored; } }
		public bool CircularChartArea { get { return Is(SeriesChartType.Radar, SeriesChartType.Polar, SeriesChartType.Rose, SeriesChartType.StackedRose); } }
		public bool SwitchValueAxes { get { return Is(SeriesChartType.Bar, SeriesChartType.StackedBar, SeriesChartType.StackedBar100, SeriesChartType.Gantt); } }
		public bool SideBySideSeries { get { return Is(SeriesChartType.Column, SeriesChartType.Bar, SeriesChartType.RangeColumn, SeriesChartType.Gantt, SeriesChartType.BoxPlot); } }
		public bool DataPointsInLegend { get { return PointColored; } }
		public bool ApplyPaletteColorsToPoints { get { return PointColored; } }
		public bool HundredPercent { get { return name.StartsWith("100%"); } }

		public Image GetImage(ChartTypeRegistry registry) { return null; }

		public LegendImageStyle GetLegendImageStyle(Series series)
		{
			if (Is(SeriesChartType.Line, SeriesChartType.Spline, SeriesChartType.StepLine, SeriesChartType.FastLine, SeriesChartType.Kagi)) return LegendImageStyle.Line;
			if (Is(SeriesChartType.Point, SeriesChartType.FastPoint, SeriesChartType.Bubble)) return LegendImageStyle.Marker;
			return LegendImageStyle.Rectangle;
		}

		public void Paint(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw) { PaintSeries(graph, common, area, seriesToDraw); }

		partial void PaintSeries(ChartGraphics graph, CommonElements common, ChartArea area, Series seriesToDraw);
	}
}
