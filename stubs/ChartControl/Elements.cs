// Part of the stand-in for the chart control library: legends, titles, images, annotations and UI commands.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
	public partial class Legend : IChartElement
	{
		internal Chart chart;
		string name = "", dockToChartArea, title;
		Font font;
		bool enabled, autoFitText, dockInside;

		public Legend()
		{
			Enabled = true;
			AutoFitText = true;
			Font = new Font(FontFamily.GenericSansSerif, 8f);
			Position = new ElementPosition();
			// Without an owning chart the legend sits at a fixed rectangle (80, 3, 17 by 8
			// percent); with one, the chart's AutoLegendPosition places it, instead of the legend
			// being sized from its measured items as in the library.
			Position.autoLayout = () => chart != null ? chart.AutoLegendPosition(this) : new RectangleF(80, 3, 17, 8);
			Position.owner = this;
			CustomItems = new LegendItemsCollection(this);
			DockToChartArea = "NotSet";
			BackImage = "";
			Title = "";
		}

		public Legend(string name) : this() { this.name = name; }

		public string Name { get { return name; } set { name = value; } }
		// A change of what the Legends panel edits repaints the chart.
		[Category("Appearance")] public bool Enabled { get { return enabled; } set { enabled = value; Chart.Touch(this, false); } }
		[Category("Appearance")] public bool AutoFitText { get { return autoFitText; } set { autoFitText = value; Chart.Touch(this, false); } }
		[Category("Appearance")] public Font Font { get { return font; } set { font = value; Chart.Touch(this, false); } }
		[Category("Appearance")] public ElementPosition Position { get; private set; }
		[Category("Docking")] public string DockToChartArea { get { return dockToChartArea; } set { dockToChartArea = value; Chart.Touch(this, false); } }
		[Category("Docking")] public bool DockInsideChartArea { get { return dockInside; } set { dockInside = value; Chart.Touch(this, false); } }
		[Category("Appearance")] public string BackImage { get; set; }
		[Category("Appearance")] public string Title { get { return title; } set { title = value; Chart.Touch(this, false); } }
		[Category("Appearance")] public LegendItemsCollection CustomItems { get; private set; }
		void IChartElement.SetOwner(object owner) { chart = owner as Chart; }
	}

	public partial class LegendItem : IChartElement
	{
		public LegendItem() { Name = ""; Image = ""; }
		public string Name { get; set; }
		public Color Color { get; set; }
		public Color BackGradientEndColor { get; set; }
		public GradientType BackGradientType { get; set; }
		public LegendImageStyle Style { get; set; }
		public string Image { get; set; }
		public object Tag { get; set; }
		/// <summary>
		/// The owner is ignored, so an item keeps no link to its legend in this stub.
		/// </summary>
		void IChartElement.SetOwner(object owner) { }
	}

	public partial class Title : IChartElement
	{
		internal Chart chart;
		string text, dockToChartArea;
		Font font;
		bool dockInside;

		public Title() : this("") { }

		public Title(string text)
		{
			Text = text;
			Name = "";
			Font = new Font(FontFamily.GenericSansSerif, 8f);
			Position = new ElementPosition();
			// Titles are stacked at fixed 6-percent steps by their index (the third title gets Y 1
			// + 2 × 6 = 13), not sized from their measured text as in the library.
			Position.autoLayout = () => new RectangleF(3, 1 + (chart != null ? chart.Titles.IndexOf(this) : 0) * 6, 94, 5);
			Position.owner = this;
			DockToChartArea = "NotSet";
			BackImage = "";
		}

		public string Name { get; set; }
		// A change of what the Titles panel edits repaints the chart.
		[Category("Appearance")] public string Text { get { return text; } set { text = value; Chart.Touch(this, false); } }
		[Category("Appearance")] public Font Font { get { return font; } set { font = value; Chart.Touch(this, false); } }
		[Category("Appearance")] public ElementPosition Position { get; private set; }
		[Category("Docking")] public string DockToChartArea { get { return dockToChartArea; } set { dockToChartArea = value; Chart.Touch(this, false); } }
		[Category("Docking")] public bool DockInsideChartArea { get { return dockInside; } set { dockInside = value; Chart.Touch(this, false); } }
		[Category("Appearance")] public string BackImage { get; set; }
		void IChartElement.SetOwner(object owner) { chart = owner as Chart; }
	}

	public partial class NamedImage : IChartElement
	{
		public NamedImage() { Name = ""; }
		public NamedImage(string name, Image image) { Name = name; Image = image; }
		public string Name { get; set; }
		public Image Image { get; set; }
		void IChartElement.SetOwner(object owner) { }
	}

	// X, Y, Width and Height are in percent of the chart picture.
	public partial class Annotation : IChartElement
	{
		internal Chart chart;

		public Annotation()
		{
			Name = "";
			ClipToChartArea = "NotSet";
			TextFont = new Font(FontFamily.GenericSansSerif, 8f);
			AnchorX = double.NaN;
			AnchorY = double.NaN;
			AllowSelecting = true;
			AllowMoving = true;
			AllowTextEditing = true;
		}

		public string Name { get; set; }
		public float X { get; set; }
		public float Y { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
		public bool Selected { get; set; }
		public bool AllowMoving { get; set; }
		public bool AllowSelecting { get; set; }
		public bool AllowTextEditing { get; set; }
		public object Tag { get; set; }
		public Font TextFont { get; set; }
		public string ClipToChartArea { get; set; }
		public DataPoint AnchorDataPoint { get; set; }
		public double AnchorX { get; set; }
		public double AnchorY { get; set; }
		void IChartElement.SetOwner(object owner) { chart = owner as Chart; }
	}

	public partial class RectangleAnnotation : Annotation
	{
		public RectangleAnnotation() { Text = ""; BackColor = Color.Empty; LineStyle = ChartDashStyle.Solid; }
		public string Text { get; set; }
		public Color BackColor { get; set; }
		public ChartDashStyle LineStyle { get; set; }
	}

	public partial class ImageAnnotation : Annotation
	{
		public ImageAnnotation() { Image = ""; }
		public string Image { get; set; }
	}

	public partial class Command
	{
		public Command() { SubCommands = new CommandCollection(); Text = ""; Description = ""; Image = ""; }
		public int CommandID { get; set; }
		public ChartCommandType CommandType { get; set; }
		public string Text { get; set; }
		public string Description { get; set; }
		public string Image { get; set; }
		public CommandCollection SubCommands { get; private set; }
	}

	public partial class CommandCollection
	{
		readonly List<Command> commands = new List<Command>();

		public void Add(Command command) { commands.Add(command); }
		public void Remove(Command command) { commands.Remove(command); }

		// Searches sub-commands too.
		public Command FindCommand(int commandID) { return Find(c => c.CommandID == commandID); }
		public Command FindCommand(ChartCommandType commandType) { return Find(c => c.CommandType == commandType); }

		Command Find(Predicate<Command> match)
		{
			foreach (Command c in commands)
			{
				if (match(c)) return c;
				Command sub = c.SubCommands.Find(match);
				if (sub != null) return sub;
			}
			return null;
		}
	}

	// The commands are kept; the stand-in has no command bar that runs them, so CommandFiring is never raised.
	public partial class CommandUI
	{
		internal CommandUI() { Commands = new CommandCollection(); }
		public CommandCollection Commands { get; private set; }
	}

	public partial class CommandFiringArgs : EventArgs
	{
		/// <summary>
		/// Nothing in this stub sets Command, so it always reads null; in the library the arguments
		/// carry the command that fired.
		/// </summary>
		public Command Command { get; private set; }
	}
}
