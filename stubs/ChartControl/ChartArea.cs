// Part of the stand-in for the chart control library: chart areas, positions and axes with their worked-out scales.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.WinControl
{
	// A rectangle in percent (0-100) of its container; while Auto, the container lays it out.
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ElementPosition
	{
		float x, y, width, height;
		bool auto;
		internal Func<RectangleF> autoLayout;
		internal object owner;

		public ElementPosition() { Auto = true; }
		public ElementPosition(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		// Turned off, it keeps the place the layout gave.
		public bool Auto { get { return auto; } set { Fix(); auto = value; } }
		public float X { get { return ToRectangleF().X; } set { Fix(); x = value; } }
		public float Y { get { return ToRectangleF().Y; } set { Fix(); y = value; } }
		public float Width { get { return ToRectangleF().Width; } set { Fix(); width = value; } }
		public float Height { get { return ToRectangleF().Height; } set { Fix(); height = value; } }

		public RectangleF ToRectangleF()
		{
			if (Auto && autoLayout != null) return autoLayout();
			return new RectangleF(x, y, width, height);
		}

		public override string ToString()
		{
			return Auto ? "Auto" : string.Format(CultureInfo.CurrentCulture, "{0}, {1}, {2}, {3}", x, y, width, height);
		}

		// Setting one coordinate of an auto position keeps the others where the layout had them; any change repaints the owner's chart.
		void Fix()
		{
			Chart.Touch(owner, false);
			if (!Auto) return;
			RectangleF r = ToRectangleF();
			x = r.X; y = r.Y; width = r.Width; height = r.Height;
			auto = false;
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ChartArea3DStyle
	{
		public bool Enable3D { get; set; }
		public int XAngle { get; set; }
		public int YAngle { get; set; }
	}

	public partial class ChartArea3D
	{
		readonly ChartArea3DStyle area3DStyle = new ChartArea3DStyle();
		[Category("3D")] public ChartArea3DStyle Area3DStyle { get { return area3DStyle; } }
	}

	public partial class ChartArea : ChartArea3D, IChartElement
	{
		internal Chart chart;
		string name = "";
		ElementPosition innerPlotPosition;
		bool switched;
		int switchedVersion = -1;

		public ChartArea()
		{
			AxisX = new Axis(this, AxisName.X);
			AxisY = new Axis(this, AxisName.Y);
			AxisX2 = new Axis(this, AxisName.X2);
			AxisY2 = new Axis(this, AxisName.Y2);
			Position = new ElementPosition();
			Position.autoLayout = () => chart != null ? chart.AutoAreaPosition(this) : new RectangleF(0, 0, 100, 100);
			Position.owner = this;
			InnerPlotPosition = new ElementPosition();
			BorderWidth = 1;
			BorderStyle = ChartDashStyle.NotSet;
			BackImage = "";
			AlignWithChartArea = "";
		}

		public string Name { get { return name; } set { name = value; Chart.Touch(this, true); } }
		public Axis AxisX { get; private set; }
		public Axis AxisY { get; private set; }
		public Axis AxisX2 { get; private set; }
		public Axis AxisY2 { get; private set; }
		public Axis[] Axes { get { return new[] { AxisX, AxisY, AxisX2, AxisY2 }; } }
		[Category("Appearance")] public ElementPosition Position { get; private set; }
		[Category("Appearance")] public ElementPosition InnerPlotPosition
		{
			get { return innerPlotPosition; }
			set { innerPlotPosition = value; value.autoLayout = () => new RectangleF(10, 5, 85, 83); value.owner = this; }
		}
		[Category("Appearance")] public Color BorderColor { get; set; }
		[Category("Appearance")] public ChartDashStyle BorderStyle { get; set; }
		[Category("Appearance")] public int BorderWidth { get; set; }
		[Category("Appearance")] public string BackImage { get; set; }
		[Category("Appearance")] public ChartImageWrapMode BackImageMode { get; set; }
		public string AlignWithChartArea { get; set; }

		public void ReCalc()
		{
			foreach (Axis a in Axes) a.calcVersion = -1;
			switchedVersion = -1;
		}

		internal Axis GetAxis(AxisName axis)
		{
			switch (axis)
			{
				case AxisName.X: return AxisX;
				case AxisName.Y: return AxisY;
				case AxisName.X2: return AxisX2;
				default: return AxisY2;
			}
		}

		// The plotting rectangle in percent of the whole chart.
		internal RectangleF PlotRectangle
		{
			get
			{
				RectangleF a = Position.ToRectangleF(), i = InnerPlotPosition.ToRectangleF();
				return new RectangleF(a.X + a.Width * i.X / 100, a.Y + a.Height * i.Y / 100, a.Width * i.Width / 100, a.Height * i.Height / 100);
			}
		}

		internal bool Holds(Series s) { return s.Enabled && s.ChartArea == name; }

		// True when a series here is of a type that draws X vertically (bars).
		internal bool SwitchValueAxes
		{
			get
			{
				int v = chart != null ? chart.version : -2;
				if (v != switchedVersion || v < 0)
				{
					switched = false;
					if (chart != null)
						foreach (Series s in chart.Series)
						{
							IChartType t = Holds(s) ? chart.Registry.Find(s.ChartType) : null;
							if (t != null && t.SwitchValueAxes) switched = true;
						}
					switchedVersion = v;
				}
				return switched;
			}
		}

		void IChartElement.SetOwner(object owner) { chart = owner as Chart; ReCalc(); }
	}

	public partial class Chart
	{
		// Auto chart areas share the chart top to bottom, left of the auto legends.
		internal RectangleF AutoAreaPosition(ChartArea area)
		{
			int n = 0, k = 0;
			foreach (ChartArea a in ChartAreas)
			{
				if (!a.Position.Auto) continue;
				if (a == area) k = n;
				n++;
			}
			float h = 94f / Math.Max(1, n), right = 97;
			foreach (Legend l in Legends) if (l.Enabled && l.Position.Auto) right = Math.Min(right, l.Position.X - 1);
			return new RectangleF(3, 3 + k * h, right - 3, h - 1);
		}
	}

	public partial class AxisScale
	{
		internal double minimum = double.NaN, maximum = double.NaN, interval = double.NaN;
		internal double autoMinimum, autoMaximum = 100, autoInterval = 20;
		internal int calcVersion = -1;

		[Category("Scale")] public double Minimum { get { Calc(); return double.IsNaN(minimum) ? autoMinimum : minimum; } set { minimum = value; calcVersion = -1; Touched(); } }
		[Category("Scale")] public double Maximum { get { Calc(); return double.IsNaN(maximum) ? autoMaximum : maximum; } set { maximum = value; calcVersion = -1; Touched(); } }
		[Category("Interval")] public double Interval { get { Calc(); return double.IsNaN(interval) || interval <= 0 ? autoInterval : interval; } set { interval = value; calcVersion = -1; Touched(); } }
		[Category("Scale")] public bool Reverse { get; set; }

		internal virtual void Calc() { }
		internal virtual void Touched() { }

		internal static double NiceInterval(double range)
		{
			if (range <= 0 || double.IsNaN(range) || double.IsInfinity(range)) return 1;
			double e = Math.Pow(10, Math.Floor(Math.Log10(range / 5)));
			double f = range / 5 / e;
			return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * e;
		}
	}

	public partial class Axis : AxisScale
	{
		internal ChartArea area;
		internal AxisName axisName;
		internal string subAxisName = "";

		internal Axis(ChartArea area, AxisName axisName)
		{
			this.area = area;
			this.axisName = axisName;
			StartFromZero = true;
			Margin = true;
			LabelsAutoFit = true;
			LabelStyle = new LabelStyle(this);
			MajorGrid = new Grid();
			MinorGrid = new Grid();
			MajorTickMark = new TickMark();
			MinorTickMark = new TickMark();
			StripLines = new StripLinesCollection(this);
			CustomLabels = new CustomLabelsCollection(this);
			SubAxes = new SubAxisCollection(this);
			View = new AxisScaleView(this);
			TitleFont = new Font(FontFamily.GenericSansSerif, 8f);
		}

		[Category("Scale")] public bool StartFromZero { get; set; }
		[Category("Scale")] public bool Margin { get; set; }
		[Category("Interval")] public double IntervalOffset { get; set; }
		[Category("Interval")] public DateTimeIntervalType IntervalType { get; set; }
		[Category("Interval")] public DateTimeIntervalType IntervalOffsetType { get; set; }
		[Category("Labels")] public bool LabelsAutoFit { get; set; }
		[Category("Labels")] public LabelStyle LabelStyle { get; private set; }
		[Category("Grid&TickMarks")] public Grid MajorGrid { get; private set; }
		[Category("Grid&TickMarks")] public Grid MinorGrid { get; private set; }
		[Category("Grid&TickMarks")] public TickMark MajorTickMark { get; private set; }
		[Category("Grid&TickMarks")] public TickMark MinorTickMark { get; private set; }
		[Category("Appearance")] public StripLinesCollection StripLines { get; private set; }
		[Category("Labels")] public CustomLabelsCollection CustomLabels { get; private set; }
		[Category("Sub-Axes")] public SubAxisCollection SubAxes { get; private set; }
		public AxisScaleView View { get; private set; }
		[Category("Title")] public Font TitleFont { get; set; }

		internal bool IsX { get { return axisName == AxisName.X || axisName == AxisName.X2; } }
		internal bool Horizontal { get { return IsX != (area != null && area.SwitchValueAxes); } }

		internal override void Touched() { Chart.Touch(area, false); }

		// Works out the scale from the series plotted on this axis (their area, axis type and sub-axis name).
		internal override void Calc()
		{
			Chart chart = area != null ? area.chart : null;
			int v = chart != null ? chart.version : -2;
			if (v == calcVersion && v >= 0) return;
			calcVersion = v;
			AxisType wanted = Secondary ? AxisType.Secondary : AxisType.Primary;
			double min = double.MaxValue, max = double.MinValue;
			int count = 0;
			bool indexed = true, hundred = false;
			double[] pos = new double[0], neg = new double[0];
			if (chart != null)
				foreach (Series s in chart.Series)
				{
					if (!area.Holds(s) || (IsX ? s.XAxisType : s.YAxisType) != wanted || (IsX ? s.XSubAxisName : s.YSubAxisName) != subAxisName) continue;
					IChartType type = chart.Registry.Find(s.ChartType);
					bool stacked = type != null && type.Stacked;
					hundred |= stacked && type.HundredPercent;
					if (stacked && pos.Length < s.Points.Count) { Array.Resize(ref pos, s.Points.Count); Array.Resize(ref neg, s.Points.Count); }
					count = Math.Max(count, s.Points.Count);
					if (!s.XValueIndexed)
						foreach (DataPoint p in s.Points) if (p.XValue != 0) indexed = false;
					for (int i = 0; i < s.Points.Count; i++)
					{
						DataPoint p = s.Points[i];
						if (IsX) { min = Math.Min(min, p.XValue); max = Math.Max(max, p.XValue); }
						else if (p.Empty) continue;
						else if (stacked) { double y = p.YValues[0]; if (y >= 0) pos[i] += y; else neg[i] += y; }
						else foreach (double y in p.YValues) { min = Math.Min(min, y); max = Math.Max(max, y); }
					}
				}
			for (int i = 0; i < pos.Length; i++) { min = Math.Min(min, neg[i]); max = Math.Max(max, pos[i]); }
			if (IsX && indexed && count > 0) { min = 1; max = count; }
			if (hundred && !IsX) { min = min < 0 ? -100 : 0; max = 100; }
			if (min > max) { min = 0; max = 100; }
			if (!IsX && StartFromZero) { min = Math.Min(min, 0); max = Math.Max(max, 0); }
			double lo = double.IsNaN(minimum) ? min : minimum, hi = double.IsNaN(maximum) ? max : maximum;
			if (hi <= lo) hi = lo + 1;
			double step = double.IsNaN(interval) || interval <= 0 ? NiceInterval(hi - lo) : interval;
			if (IsX && indexed && double.IsNaN(interval)) step = Math.Max(1, Math.Round(step));
			if (double.IsNaN(minimum))
			{
				lo = Math.Floor(lo / step) * step;
				if (IsX && Margin && lo == min) lo -= step;
			}
			if (double.IsNaN(maximum))
			{
				hi = Math.Ceiling(hi / step) * step;
				if (IsX && Margin && hi == max) hi += step;
			}
			autoMinimum = lo;
			autoMaximum = hi;
			autoInterval = step;
		}

		// Position in percent of the chart picture.
		internal double ValueToPosition(double value)
		{
			double min = View.GetViewMinimum(), max = View.GetViewMaximum();
			double f = max == min ? 0 : (value - min) / (max - min);
			if (Reverse) f = 1 - f;
			RectangleF r = area.PlotRectangle;
			return Horizontal ? r.X + f * r.Width : r.Bottom - f * r.Height;
		}

		public double ValueToPixelPosition(double value)
		{
			Chart chart = area.chart;
			double p = ValueToPosition(value);
			return chart == null ? p : p * (Horizontal ? chart.Width : chart.Height) / 100.0;
		}
	}

	public partial class SubAxis : Axis, IChartElement
	{
		public SubAxis() : base(null, AxisName.X) { }
		public string Name { get { return subAxisName; } set { subAxisName = value ?? ""; } }

		void IChartElement.SetOwner(object owner)
		{
			Axis parent = owner as Axis;
			area = parent != null ? parent.area : null;
			if (parent != null) axisName = parent.axisName;
			calcVersion = -1;
		}
	}

	// Nothing zooms an axis here: the view is the whole scale.
	public partial class AxisScaleView
	{
		readonly Axis axis;

		internal AxisScaleView(Axis axis) { this.axis = axis; }

		/// <summary>
		/// The library reports true while the axis view is zoomed in to part of the scale; this
		/// stub always gives false.
		/// </summary>
		public bool IsZoomed { get { return false; } }
		public double GetViewMinimum() { return axis.Minimum; }
		public double GetViewMaximum() { return axis.Maximum; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class LabelStyle
	{
		readonly Axis axis;
		internal double interval = double.NaN;

		internal LabelStyle(Axis axis)
		{
			this.axis = axis;
			Font = new Font(FontFamily.GenericSansSerif, 8f);
			FontColor = Color.Black;
			Format = "";
		}

		public Font Font { get; set; }
		public Color FontColor { get; set; }
		public string Format { get; set; }
		public double Interval { get { return double.IsNaN(interval) || interval <= 0 ? axis.Interval : interval; } set { interval = value; } }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class Grid
	{
		public Grid() { LineColor = Color.Black; }
		public double Interval { get; set; }
		public double IntervalOffset { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public DateTimeIntervalType IntervalOffsetType { get; set; }
		public Color LineColor { get; set; }
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class TickMark
	{
		public double Interval { get; set; }
		public double IntervalOffset { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public DateTimeIntervalType IntervalOffsetType { get; set; }
	}

	public partial class CustomLabel : IChartElement
	{
		public CustomLabel() { Text = ""; ToolTip = ""; Image = ""; TextColor = Color.Black; }
		public double From { get; set; }
		public double To { get; set; }
		public string Text { get; set; }
		public Color TextColor { get; set; }
		public int RowIndex { get; set; }
		public string Name { get; set; }
		public string ToolTip { get; set; }
		public string Image { get; set; }
		void IChartElement.SetOwner(object owner) { }
	}

	public partial class StripLine
	{
		public StripLine() { BackImage = ""; }
		public string BackImage { get; set; }
	}
}
