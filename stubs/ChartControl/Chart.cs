// Part of the stand-in for the chart control library: the chart control, its element collections, palette and data binding.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.WinControl
{
	public partial class Chart : Control, ISupportInitialize
	{
		public delegate void AnnotationPositionChangedEventHandler(object sender, EventArgs e);
		public delegate void AnnotationSelectionChangedEventHandler(object sender, EventArgs e);
		public delegate void AnnotationTextChangedEventHandler(object sender, EventArgs e);
		public delegate void CommandFiringEventHandler(object sender, CommandFiringArgs e);

		public event AnnotationPositionChangedEventHandler AnnotationPositionChanged;
		public event AnnotationSelectionChangedEventHandler AnnotationSelectionChanged;
		public event AnnotationTextChangedEventHandler AnnotationTextChanged;
		public event CommandFiringEventHandler CommandFiring;

		static readonly Color[] defaultColors = {
			Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146),
			Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221),
			Color.FromArgb(202, 107, 75), Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129) };

		internal int version;
		internal bool painting;
		readonly ChartTypeRegistry registry = new ChartTypeRegistry();

		public Chart()
		{
			Series = new SeriesCollection(this);
			ChartAreas = new ChartAreaCollection(this);
			Legends = new LegendCollection(this);
			Titles = new TitleCollection(this);
			Annotations = new AnnotationCollection(this);
			Images = new NamedImagesCollection(this);
			UI = new CommandUI();
			DataManipulator = new DataManipulator(this);
			Serializer = new Serializer(this);
			PaletteCustomColors = new Color[0];
			BackColor = Color.White;
			BackImage = "";
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public SeriesCollection Series { get; private set; }
		public ChartAreaCollection ChartAreas { get; private set; }
		public LegendCollection Legends { get; private set; }
		public TitleCollection Titles { get; private set; }
		public AnnotationCollection Annotations { get; private set; }
		public NamedImagesCollection Images { get; private set; }
		public CommandUI UI { get; private set; }
		public DataManipulator DataManipulator { get; private set; }
		public Serializer Serializer { get; private set; }
		[Category("Appearance")] public ChartColorPalette Palette { get; set; }
		[Category("Appearance")] public Color[] PaletteCustomColors { get; set; }
		[Category("Appearance")] public string BackImage { get; set; }
		public bool AlwaysRecreateHotregions { get; set; }
		public bool SuppressExceptions { get; set; }

		public new object GetService(Type serviceType)
		{
			if (serviceType == typeof(ChartTypeRegistry)) return registry;
			return base.GetService(serviceType);
		}

		internal ChartTypeRegistry Registry { get { return registry; } }

		public void BeginInit() { }
		public void EndInit() { Touch(this, true); }

		internal Color[] PaletteColors
		{
			get
			{
				if (PaletteCustomColors != null && PaletteCustomColors.Length > 0) return PaletteCustomColors;
				if (Palette != ChartColorPalette.SemiTransparent) return defaultColors;
				return Array.ConvertAll(defaultColors, c => Color.FromArgb(150, c));
			}
		}

		// Gives a palette colour to every series (or, for chart types that colour points, every point) whose colour is unset; points of series-coloured types drop palette colours given before.
		public void ApplyPaletteColors()
		{
			Color[] colors = PaletteColors;
			int k = 0;
			foreach (Series s in Series)
			{
				IChartType type = registry.Find(s.ChartType);
				if (type != null && type.ApplyPaletteColorsToPoints)
				{
					for (int i = 0; i < s.Points.Count; i++)
						if (!s.Points[i].values.ContainsKey("Color") || s.Points[i].autoColor) s.Points[i].SetAutoColor(colors[i % colors.Length]);
				}
				else
				{
					foreach (DataPoint p in s.Points) if (p.autoColor) p.ClearAutoColor();
					if (!s.values.ContainsKey("Color") || s.autoColor) s.SetAutoColor(colors[k % colors.Length]);
				}
				k++;
			}
		}

		// Drops the colours the palette gave and the worked-out axis scales.
		public void ResetAutoValues()
		{
			foreach (Series s in Series)
			{
				if (s.autoColor) s.ClearAutoColor();
				foreach (DataPoint p in s.Points) if (p.autoColor) p.ClearAutoColor();
			}
			Touch(this, true);
		}

		// One series per distinct value of seriesGroupByField; X from xField, Y values from the comma list yFields.
		public void DataBindCrossTab(IEnumerable dataSource, string seriesGroupByField, string xField, string yFields, string otherFields)
		{
			string[] ys = yFields.Split(',');
			foreach (object record in dataSource)
			{
				string group = Convert.ToString(DataPointCollection.FieldValue(record, seriesGroupByField));
				Series s = Series.FindByName(group) ?? Series.Add(group);
				s.Points.AddRecord(record, xField, ys, true);
			}
		}

		internal void OnAnnotationPositionChanged(Annotation a) { if (AnnotationPositionChanged != null) AnnotationPositionChanged(a, EventArgs.Empty); }
		internal void OnAnnotationSelectionChanged(Annotation a) { if (AnnotationSelectionChanged != null) AnnotationSelectionChanged(a, EventArgs.Empty); }
		internal void OnAnnotationTextChanged(Annotation a) { if (AnnotationTextChanged != null) AnnotationTextChanged(a, EventArgs.Empty); }

		internal static Chart Of(object o)
		{
			if (o is Chart) return (Chart)o;
			if (o is Series) return ((Series)o).chart;
			if (o is ChartArea) return ((ChartArea)o).chart;
			if (o is Axis) return Of(((Axis)o).area);
			if (o is Legend) return ((Legend)o).chart;
			if (o is Title) return ((Title)o).chart;
			return null;
		}

		// Marks the chart for repainting; data changes also drop the worked-out axis scales.
		internal static void Touch(object o, bool data)
		{
			Chart c = Of(o);
			if (c == null) return;
			if (data) c.version++;
			if (!c.painting) c.Invalidate();
		}
	}

	public partial class DataManipulator
	{
		readonly Chart chart;
		internal DataManipulator(Chart chart) { this.chart = chart; }

		public void Sort(PointsSortOrder order, string sortBy, string seriesName)
		{
			foreach (string name in seriesName.Split(','))
				chart.Series[name.Trim()].Points.Sort(order, sortBy);
		}

		public void Sort(PointsSortOrder order, string sortBy, Series series) { series.Points.Sort(order, sortBy); }
		public void Sort(IComparer comparer, Series series) { series.Points.Sort(comparer); }
	}
}
