// Part of the stand-in for the chart control library: series, data points and the attributes they share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.WinControl
{
	// Appearance values and the string attribute bag; a point's unset value reads as its series' value.
	public partial class DataPointAttributes
	{
		static readonly Font defaultFont = new Font(FontFamily.GenericSansSerif, 8f);
		internal readonly Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
		internal bool autoColor;

		internal virtual DataPointAttributes Parent { get { return null; } }
		internal virtual void Changed(bool data) { }

		internal T Get<T>(T def, [CallerMemberName] string name = null)
		{
			object v;
			if (values.TryGetValue(name, out v)) return (T)v;
			DataPointAttributes p = Parent;
			return p != null ? p.Get(def, name) : def;
		}

		internal void Set(object value, [CallerMemberName] string name = null)
		{
			values[name] = value;
			Changed(false);
		}

		internal void SetAutoColor(Color c) { values["Color"] = c; autoColor = true; Changed(false); }
		internal void ClearAutoColor() { values.Remove("Color"); autoColor = false; Changed(false); }

		public string this[string name]
		{
			get
			{
				string v;
				if (attributes.TryGetValue(name, out v)) return v;
				DataPointAttributes p = Parent;
				return p != null ? p[name] : null;
			}
			set
			{
				if (value == null) attributes.Remove(name);
				else attributes[name] = value;
				Changed(false);
			}
		}

		public string GetAttribute(string name) { return this[name]; }
		public void SetAttribute(string name, string value) { this[name] = value; }
		public bool IsAttributeSet(string name) { return attributes.ContainsKey(name); }
		public void DeleteAttribute(string name) { attributes.Remove(name); Changed(false); }

		// The bag as text, "Key=Value, Key2=Value2"; a piece without '=' belongs to the value before it (colours such as "0, 0, 0, 0").
		public string CustomAttributes
		{
			get { return string.Join(", ", attributes.Select(a => a.Key + "=" + a.Value)); }
			set
			{
				attributes.Clear();
				string key = null;
				foreach (string piece in (value ?? "").Split(','))
				{
					int eq = piece.IndexOf('=');
					if (eq >= 0) { key = piece.Substring(0, eq).Trim(); attributes[key] = piece.Substring(eq + 1).Trim(); }
					else if (key != null) attributes[key] += "," + piece;
				}
				Changed(false);
			}
		}

		// Empty sets no colour of its own: the palette (for a point, its series) gives one.
		[Category("Appearance")] public Color Color { get { return Get(Color.Empty); } set { autoColor = false; Set(value); if (value.IsEmpty) values.Remove("Color"); } }
		[Category("Appearance")] public Color BorderColor { get { return Get(Color.Empty); } set { Set(value); } }
		[Category("Appearance")] public int BorderWidth { get { return Get(1); } set { Set(value); } }
		[Category("Appearance")] public ChartDashStyle BorderStyle { get { return Get(ChartDashStyle.Solid); } set { Set(value); } }
		[Category("Appearance")] public Color BackGradientEndColor { get { return Get(Color.Empty); } set { Set(value); } }
		[Category("Appearance")] public GradientType BackGradientType { get { return Get(GradientType.None); } set { Set(value); } }
		[Category("Appearance")] public ChartHatchStyle BackHatchStyle { get { return Get(ChartHatchStyle.None); } set { Set(value); } }
		[Category("Appearance")] public string BackImage { get { return Get(""); } set { Set(value); } }
		[Category("Appearance")] public ChartImageAlign BackImageAlign { get { return Get(ChartImageAlign.TopLeft); } set { Set(value); } }
		[Category("Appearance")] public ChartImageWrapMode BackImageMode { get { return Get(ChartImageWrapMode.Tile); } set { Set(value); } }
		[Category("Label Appearance")] public Font Font { get { return Get(defaultFont); } set { Set(value); } }
		[Category("Label Appearance")] public Color FontColor { get { return Get(Color.Black); } set { Set(value); } }
		[Category("Label Appearance")] public int FontAngle { get { return Get(0); } set { Set(value); } }
		public string Label { get { return Get(""); } set { Set(value); } }
		public string LabelFormat { get { return Get(""); } set { Set(value); } }
		[Category("Label Appearance")] public Color LabelBackColor { get { return Get(Color.Empty); } set { Set(value); } }
		[Category("Label Appearance")] public Color LabelBorderColor { get { return Get(Color.Empty); } set { Set(value); } }
		[Category("Label Appearance")] public ChartDashStyle LabelBorderStyle { get { return Get(ChartDashStyle.Solid); } set { Set(value); } }
		[Category("Label Appearance")] public float LabelBorderWidth { get { return Get(1f); } set { Set(value); } }
		public bool ShowLabelAsValue { get { return Get(false); } set { Set(value); } }
		public string ToolTip { get { return Get(""); } set { Set(value); } }
		public string AxisLabel { get { return Get(""); } set { Set(value); } }
		[Category("Marker")] public MarkerStyle MarkerStyle { get { return Get(MarkerStyle.None); } set { Set(value); } }
		[Category("Marker")] public int MarkerSize { get { return Get(5); } set { Set(value); } }
		[Category("Marker")] public Color MarkerColor { get { return Get(Color.Empty); } set { Set(value); } }
		[Category("Marker")] public Color MarkerBorderColor { get { return Get(Color.Empty); } set { Set(value); } }
		[Category("Marker")] public int MarkerBorderWidth { get { return Get(1); } set { Set(value); } }
		[Category("Marker")] public string MarkerImage { get { return Get(""); } set { Set(value); } }
		[Category("Marker")] public Color MarkerImageTranspColor { get { return Get(Color.Empty); } set { Set(value); } }
		[Category("Appearance")] public Color ShadowColor { get { return Get(Color.FromArgb(128, 0, 0, 0)); } set { Set(value); } }
		[Category("Appearance")] public int ShadowOffset { get { return Get(0); } set { Set(value); } }
	}

	public partial class Series : DataPointAttributes, IChartElement, IDisposable
	{
		internal Chart chart;
		string name = "", chartArea = "Default", chartType = "Column";
		bool enabled = true;
		AxisType xAxisType, yAxisType;
		string xSubAxisName = "", ySubAxisName = "";
		bool xValueIndexed;
		int yValuesPerPoint = 1;

		public Series()
		{
			Points = new DataPointCollection(this);
			EmptyPointStyle = new DataPoint();
			EmptyPointStyle.series = this;
			Legend = "Default";
			MarkerStep = 1;
			PaletteCustomColors = new Color[0];
		}

		public Series(string name) : this() { this.name = name; }
		public Series(string name, int yValues) : this(name) { yValuesPerPoint = yValues; }

		public string Name { get { return name; } set { name = value; Changed(false); } }
		public string ChartArea { get { return chartArea; } set { chartArea = value; Changed(true); } }
		public string ChartType { get { return chartType; } set { chartType = value; Changed(true); } }
		public SeriesChartType Type { get { return ChartTypeRegistry.ToType(chartType); } set { ChartType = ChartTypeRegistry.ToName(value); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Changed(true); } }
		public string Legend { get; set; }
		public DataPointCollection Points { get; private set; }
		public DataPoint EmptyPointStyle { get; private set; }
		public ChartValueTypes XValueType { get; set; }
		public ChartValueTypes YValueType { get; set; }
		public AxisType XAxisType { get { return xAxisType; } set { xAxisType = value; Changed(true); } }
		public AxisType YAxisType { get { return yAxisType; } set { yAxisType = value; Changed(true); } }
		public string XSubAxisName { get { return xSubAxisName; } set { xSubAxisName = value ?? ""; Changed(true); } }
		public string YSubAxisName { get { return ySubAxisName; } set { ySubAxisName = value ?? ""; Changed(true); } }
		public bool XValueIndexed { get { return xValueIndexed; } set { xValueIndexed = value; Changed(true); } }
		public int YValuesPerPoint { get { return yValuesPerPoint; } set { yValuesPerPoint = value; Changed(true); } }
		[Category("Marker")] public int MarkerStep { get; set; }
		[Category("Appearance")] public Color[] PaletteCustomColors { get; set; }

		public void Sort(PointsSortOrder order) { Points.Sort(order, "Y"); }
		public void Dispose() { }

		// Width in chart-relative units of `width` times one `interval` on the axis.
		internal double GetPointWidth(ChartGraphics graph, Axis axis, double interval, float width)
		{
			double start = axis.Minimum;
			return Math.Abs(axis.ValueToPosition(start + interval) - axis.ValueToPosition(start)) * width;
		}

		internal override void Changed(bool data) { Chart.Touch(chart, data); }
		void IChartElement.SetOwner(object owner) { chart = owner as Chart; }
	}

	public partial class DataPoint : DataPointAttributes, IChartElement
	{
		internal Series series;
		double xValue;
		double[] yValues;
		bool empty;

		public DataPoint() { yValues = new double[1]; }
		/// <summary>
		/// The series only gives the number of Y values; unlike the library, this constructor does
		/// not keep it as the point's owner, so the point has no parent until SetOwner is called.
		/// </summary>
		public DataPoint(Series series) { yValues = new double[Math.Max(1, series.YValuesPerPoint)]; }
		public DataPoint(double xValue, double yValue) { this.xValue = xValue; yValues = new[] { yValue }; }

		public double XValue { get { return xValue; } set { xValue = value; Changed(true); } }
		public double[] YValues { get { return yValues; } set { yValues = value; Changed(true); } }
		public bool Empty { get { return empty; } set { empty = value; Changed(true); } }

		public DataPoint Clone()
		{
			DataPoint p = new DataPoint(xValue, 0);
			p.yValues = (double[])yValues.Clone();
			p.empty = empty;
			foreach (KeyValuePair<string, string> a in attributes) p.attributes[a.Key] = a.Value;
			foreach (KeyValuePair<string, object> v in values) p.values[v.Key] = v.Value;
			p.autoColor = autoColor;
			return p;
		}

		internal override DataPointAttributes Parent { get { return series; } }
		internal override void Changed(bool data) { Chart.Touch(series, data); }
		string IChartElement.Name { get { return null; } set { } }
		void IChartElement.SetOwner(object owner) { series = owner as Series; }
	}

	public partial class DataPointCollection : ChartCollection<DataPoint>
	{
		internal DataPointCollection(Series series) : base(series) { }

		Series Series { get { return (Series)owner; } }

		public int AddXY(double xValue, double yValue) { return Add(new DataPoint(xValue, yValue)); }

		public int AddY(double yValue) { return AddXY(0.0, yValue); }

		public void DataBindY(IEnumerable yValue, string yFields)
		{
			Clear();
			string[] ys = yFields.Split(',');
			// Each record goes through FieldValue, which reads a named field only from an
			// IDataRecord. With yFields empty, the split gives one empty name and the record
			// itself is taken as the Y value, so a plain list of numbers still binds. The library
			// also takes other sources, such as DataView rows.
			foreach (object record in yValue) AddRecord(record, null, ys, false);
		}

		// The editor binds X and Y from one data reader (xValue is yValue), read once.
		public void DataBindXY(IEnumerable xValue, string xField, IEnumerable yValue, string yFields)
		{
			Clear();
			string[] ys = yFields.Split(',');
			// Only xValue is enumerated, and yValue is never read, whereas the library can take X
			// and Y from two different sources.
			foreach (object record in xValue) AddRecord(record, xField, ys, true);
		}

		internal void AddRecord(object record, string xField, string[] yFields, bool withX)
		{
			DataPoint p = new DataPoint();
			if (withX) SetX(p, FieldValue(record, xField));
			p.YValues = Array.ConvertAll(yFields, f => FieldValue(record, f.Trim())).Select(v => ToDouble(v)).ToArray();
			if (p.YValues.Any(double.IsNaN)) { p.Empty = true; p.YValues = p.YValues.Select(v => double.IsNaN(v) ? 0 : v).ToArray(); }
			if (p.YValues.Length > Series.YValuesPerPoint) Series.YValuesPerPoint = p.YValues.Length;
			Add(p);
		}

		// X values that are dates are kept as OLE automation dates; text becomes the axis label of an indexed point.
		void SetX(DataPoint p, object x)
		{
			if (x is DateTime)
			{
				p.XValue = ((DateTime)x).ToOADate();
				if (Series.XValueType == ChartValueTypes.Auto) Series.XValueType = ChartValueTypes.DateTime;
			}
			else if (x is string)
			{
				double d;
				if (double.TryParse((string)x, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) p.XValue = d;
				else
				{
					p.AxisLabel = (string)x;
					if (Series.XValueType == ChartValueTypes.Auto) Series.XValueType = ChartValueTypes.String;
				}
			}
			else if (x != null && !(x is DBNull)) p.XValue = Convert.ToDouble(x, CultureInfo.CurrentCulture);
		}

		static double ToDouble(object v)
		{
			if (v == null || v is DBNull) return double.NaN;
			if (v is DateTime) return ((DateTime)v).ToOADate();
			return Convert.ToDouble(v, CultureInfo.CurrentCulture);
		}

		// The records are those of a data reader.
		internal static object FieldValue(object record, string field)
		{
			// A record that is not an IDataRecord fails the cast here whenever a field name is
			// given.
			return string.IsNullOrEmpty(field) ? record : ((IDataRecord)record)[field];
		}

		// valueName: "X", "Y" (= "Y1"), "Y2"…, or "AxisLabel".
		static Func<DataPoint, double> Selector(string valueName)
		{
			string n = (valueName ?? "Y").Trim().ToUpperInvariant();
			if (n == "X") return p => p.XValue;
			int i = n.Length > 1 ? int.Parse(n.Substring(1), CultureInfo.InvariantCulture) - 1 : 0;
			return p => i < p.YValues.Length ? p.YValues[i] : double.NaN;
		}

		public DataPoint FindMaxValue() { return FindMaxValue("Y"); }
		public DataPoint FindMinValue() { return FindMinValue("Y"); }

		public DataPoint FindMaxValue(string valueName)
		{
			Func<DataPoint, double> f = Selector(valueName);
			DataPoint best = null;
			foreach (DataPoint p in items) if (best == null || f(p) > f(best)) best = p;
			return best;
		}

		public DataPoint FindMinValue(string valueName)
		{
			Func<DataPoint, double> f = Selector(valueName);
			DataPoint best = null;
			foreach (DataPoint p in items) if (best == null || f(p) < f(best)) best = p;
			return best;
		}

		internal void Sort(PointsSortOrder order, string sortBy)
		{
			List<DataPoint> sorted;
			if (string.Equals(sortBy, "AxisLabel", StringComparison.OrdinalIgnoreCase))
				sorted = order == PointsSortOrder.Ascending ? items.OrderBy(p => p.AxisLabel).ToList() : items.OrderByDescending(p => p.AxisLabel).ToList();
			else
			{
				Func<DataPoint, double> f = Selector(sortBy);
				sorted = order == PointsSortOrder.Ascending ? items.OrderBy(f).ToList() : items.OrderByDescending(f).ToList();
			}
			Reorder(sorted);
		}

		internal void Sort(IComparer comparer)
		{
			Reorder(items.OrderBy(p => p, Comparer<DataPoint>.Create((a, b) => comparer.Compare(a, b))).ToList());
		}

		void Reorder(List<DataPoint> sorted)
		{
			items.Clear();
			items.AddRange(sorted);
			Changed();
		}
	}
}
