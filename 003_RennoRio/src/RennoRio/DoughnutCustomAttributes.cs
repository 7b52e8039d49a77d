/*
 * Wraps one chart series so a property grid can show and edit its doughnut settings as typed
 * values, while the series keeps every setting as text under a string key. The constructor stores
 * the series and then fills in any missing keys with default text, so the color and enum getters,
 * which parse the stored text directly, find something to parse. Each getter reads the text for
 * its key and converts it to a color, enum or number. Each setter converts the value back to text
 * and writes it straight into the series, so nothing is cached here. Colors are kept as "A, R, G,
 * B" text and enums as their member names.
 */
namespace RennoRio
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using Dundas.Charting.WinControl;
	using System.Text.RegularExpressions;
	
	#region DoughnutCustomAttributes
	/// <summary>
	/// Class for the Doughnut chart custom attributes. 
	/// </summary>
	internal class DoughnutCustomAttributes : CustomAttributes 
	{
		#region Custom Attributes Private Data Members

		private Chart	chartObj		= null;
		/// <summary>
		/// The series that every property reads from and writes to. All state lives in its
		/// attribute text, so two adapters on the same series see each other's changes at once.
		/// </summary>
		private Series	selectedSeries	= null;
		#endregion

		#region Custom Attributes Constructor

		/// <summary>
		/// The constructor initializes the core chart object and the Doughnut series.
		/// </summary>
		public DoughnutCustomAttributes(Chart chartObj, Series selectedSeries)
		{
			this.chartObj = chartObj;
			this.selectedSeries = selectedSeries;
			// Validate must run after the series is stored and before the grid reads any property,
			// because the color and enum getters parse the stored text directly. It writes into
			// the series itself, so creating the adapter adds the default keys to the series even
			// if nothing is then edited.
			Validate(selectedSeries);
		}
		// validate and insert default values
		private static void Validate(Series selectedSeries)
		{
			// Only keys whose value is null get a default; a key that already has text keeps it
			// unchanged. CollectedLabel, CollectedThreshold, CollectedToolTip and
			// DoughnutStartAngle get no default here.
			if(selectedSeries["CollectedColor"] == null)
			{
				selectedSeries["CollectedColor"] = "255, 255, 255, 255";
			}
			if(selectedSeries["DoughnutLabelStyle"] == null)
			{
				selectedSeries["DoughnutLabelStyle"] = "Inside";
			}
			if(selectedSeries["CollectedLegendText"] == null)
			{
				selectedSeries["CollectedLegendText"] = "Other";
			}
			if(selectedSeries["CollectedSliceExploded"] == null)
			{
				selectedSeries["CollectedSliceExploded"] = "False";
			}
			if(selectedSeries["CollectedThresholdUsePercent"] == null) 
			{
				selectedSeries["CollectedThresholdUsePercent"] = "True";
			}
			if(selectedSeries["LabelsHorizontalLineSize"] == null) 
			{
				selectedSeries["LabelsHorizontalLineSize"] = "1";
			}
			if(selectedSeries["LabelsRadialLineSize"] == null) 
			{
				selectedSeries["LabelsRadialLineSize"] = "1";
			}
			if(selectedSeries["MinimumRelativeDoughnutSize"] == null) 
			{
				// The default of 30 lies inside the 10 to 70 range that the
				// MinimumRelativeDoughnutSize setter accepts.
				selectedSeries["MinimumRelativeDoughnutSize"] = "30";
			}
			if(selectedSeries["PieDrawingStyle"] == null) 
			{
				// The drawing style is stored under the PieDrawingStyle key, which is the key the
				// DoughnutDrawingStyle property reads and writes.
				selectedSeries["PieDrawingStyle"] = "Default";
			}
			if(selectedSeries["DoughnutLineArrowSize"] == null) 
			{
				selectedSeries["DoughnutLineArrowSize"] = "1";
			}
			if(selectedSeries["DoughnutLineArrowType"] == null) 
			{
				selectedSeries["DoughnutLineArrowType"] = "None";
			}
			if(selectedSeries["DoughnutLineColor"] == null) 
			{
				selectedSeries["DoughnutLineColor"] = "255, 255, 255, 255";
			}
			if(selectedSeries["DoughnutRadius"] == null) 
			{
				selectedSeries["DoughnutRadius"] = "60";
			}
		}
		#endregion

		#region Custom Attributes

		///<summary>
		///Gets or sets the color of the Other slice in the Doughnut
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the collected slice color"),
		TypeConverter(typeof(Color))
		]
		public Color CollectedColor
		{
			get {
 
				// The pattern expects four decimal numbers separated by a comma and one space,
				// which is the exact form the setter writes. With the default "255, 255, 255, 255"
				// the groups give alpha 255, red 255, green 255 and blue 255, that is, opaque
				// white.
				Regex regex = new Regex(@"(\d*), (\d*), (\d*), (\d*)");
				MatchCollection matched = regex.Matches(selectedSeries["CollectedColor"]); 
			
				// Group 1 is alpha, not red, because the text keeps the ARGB order that
				// Color.FromArgb takes. Only the first match is used.
				int alpha = Convert.ToInt32(matched[0].Groups[1].Value); 
				int red = Convert.ToInt32(matched[0].Groups[2].Value);
				int green = Convert.ToInt32(matched[0].Groups[3].Value); 
				int blue = Convert.ToInt32(matched[0].Groups[4].Value);
			
				return Color.FromArgb(alpha, red, green, blue);
			}
			set {
				// Writes the channels in A, R, G, B order joined by ", ", so the getter's pattern
				// reads them back. For example, Color.FromArgb(128, 10, 20, 30) is stored as "128,
				// 10, 20, 30". A named color keeps only its channel values.
				selectedSeries["CollectedColor"] = (value.A).ToString() + ", " 
					+ (value.R).ToString() + ", " + (value.G).ToString() + ", " 
					+ (value.B).ToString();
			}
		}
		
		///<summary>
		///Gets or sets the label Other slice in the Doughnut
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the collected slice label"),
		TypeConverter(typeof(string))
		]
		public string CollectedLabel
		{
			get {
				// Returns the raw text with no conversion. Validate gives this key no default, so
				// the value is null until something sets it.
				return selectedSeries["CollectedLabel"];
			}
			set {
				selectedSeries["CollectedLabel"] = value.ToString();
			}
		}
		
		///<summary>
		///Gets or sets the label that is shown in the legend for the Other slice in the Doughnut
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the collected slice legend text"),
		TypeConverter(typeof(string))
		]
		public string CollectedLegendText
		{
			get {
				return selectedSeries["CollectedLegendText"];
			}
			set {
				selectedSeries["CollectedLegendText"] = value.ToString();
			}
		}
		
		///<summary>
		///Gets or sets whether the others slice in the Doughnut is exploded or not, true or false
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the flag that indicated if the collected slice is exploded"),
		TypeConverter("BoolTrueFalse")
		]
		public BoolTrueFalse CollectedSliceExploded
		{
			get {
				// Enum.Parse is case sensitive here, so the stored text must spell a BoolTrueFalse
				// member exactly. The defaults "True" and "False" and the setter's ToString output
				// both meet this rule.
				BoolTrueFalse value = (BoolTrueFalse) Enum.Parse(typeof(BoolTrueFalse), selectedSeries["CollectedSliceExploded"], false);
				return value;
			}
			set {
				selectedSeries["CollectedSliceExploded"] = value.ToString();
			}
		}

		///<summary>
		///Gets or sets the threshold value that indicates if a slice is collected or not.
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the collected slice threshold value either as data point Y value or as percentage"),
		TypeConverter(typeof(double))
		]
		public double CollectedThreshold
		{
			get {
				return Convert.ToDouble(selectedSeries["CollectedThreshold"]);
			}
			set {
				selectedSeries["CollectedThreshold"] = value.ToString();
			}
		}

		///<summary>
		///Gets or sets whether the Collected slice threshold value is calculated as percent of summed up Y values.
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the flag that indicated if collected slice threshold value is set in percent"),
		TypeConverter("BoolTrueFalse")
		]
		public BoolTrueFalse CollectedThresholdUsePercent
		{
			get {
				BoolTrueFalse value = (BoolTrueFalse) Enum.Parse(typeof(BoolTrueFalse), selectedSeries["CollectedThresholdUsePercent"], false);
				return value;
			}
			set {
				selectedSeries["CollectedThresholdUsePercent"] = value.ToString();
			}
		}
		
		///<summary>
		///Gets or sets the label that is shown as the Other slice's tooltip in the Doughnut
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the collected slice legend text"),
		TypeConverter(typeof(string))
		]
		public string CollectedToolTip
		{
			get {
				return selectedSeries["CollectedToolTip"];
			}
			set {
				selectedSeries["CollectedToolTip"] = value.ToString();
			}
		}
		
		///<summary>
		///Gets or sets the radius of the doughnut
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the horizontal callout line size.  This attribute is only applied if labels are drawn outside of the datapoints"),
		TypeConverter(typeof(float))
		]
		public float DoughnutRadius 
		{
			get {
				// Parses the stored text as a float; Validate's default makes this 60 on a new
				// series.
				return Convert.ToSingle(selectedSeries["DoughnutRadius"]);
			}
			set {
				selectedSeries["DoughnutRadius"] = value.ToString();
			}
		}

		///<summary>
		///Gets or sets the horizonal callout line size of a doughnut chart
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the horizontal callout line size.  This attribute is only applied if labels are drawn outside of the datapoints"),
		TypeConverter(typeof(float))
		]
		public float LabelsHorizonalLineSize 
		{
			get {
				return Convert.ToSingle(selectedSeries["LabelsHorizontalLineSize"]);
			}
			set {
				selectedSeries["LabelsHorizontalLineSize"] = value.ToString();
			}
		}
		
		///<summary>
		///Gets or sets the radial callout line size of the doughnut chart
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the radialcallout line size."),
		TypeConverter(typeof(float))
		]
		public float LabelsRadialLineSize 
		{
			get {
				return Convert.ToSingle(selectedSeries["LabelsRadialLineSize"]);
			}
			set {
				selectedSeries["LabelsRadialLineSize"] = value.ToString();
			}
		}

		///<summary>
		///Gets or sets the Doughnut size in a Dougnut chart
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the minimum Doughnut size."),
		TypeConverter(typeof(float))
		]
		public float MinimumRelativeDoughnutSize 
		{
			get {
				return Convert.ToSingle(selectedSeries["MinimumRelativeDoughnutSize"]);

			}
			set {
				// Values outside 10 to 70 are dropped without error and the old text stays. For
				// example, typing 80 leaves the property at its previous value, while 50 is stored
				// as "50".
				if (value >= 10 && value <= 70) 
				{
					selectedSeries["MinimumRelativeDoughnutSize"] = value.ToString();
				}
			}
		}
        
		///<summary>
		///Determines the drawing style of the Doughnut and Doughnut charts.
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"),
		Description("Gets or sets the drawing style of the Doughnut and Doughnut charts"),
		TypeConverter("DoughnutDoughnutDrawingStyle")
		]
		public DoughnutDoughnutDrawingStyle DoughnutDrawingStyle
		{
			get {
				// Reads the PieDrawingStyle key, not a DoughnutDrawingStyle key, and parses it
				// into the nested DoughnutDoughnutDrawingStyle enum. The default "Default" maps to
				// its first member.
				DoughnutDoughnutDrawingStyle value = (DoughnutDoughnutDrawingStyle) Enum.Parse(typeof(DoughnutDoughnutDrawingStyle), selectedSeries["PieDrawingStyle"], false);
				return value;
			}
			set {
				selectedSeries["PieDrawingStyle"] = value.ToString();
			}
		}
		
		///<summary>
		///Determines the position of the label of a slice in a Doughnut chart.
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the data point labels position"),
		TypeConverter("DoughnutLabelStyle")
		]
		public DoughnutLabelStyleEnum DoughnutLabelStyle
		{
			get {
				// The default "Inside" from Validate matches the first member of
				// DoughnutLabelStyleEnum; parsing is case sensitive.
				DoughnutLabelStyleEnum value = (DoughnutLabelStyleEnum) Enum.Parse(typeof(DoughnutLabelStyleEnum), selectedSeries["DoughnutLabelStyle"], false);
				return value;
			}
			set {
				selectedSeries["DoughnutLabelStyle"] = value.ToString();
			}
		}
		
		///<summary>
		///Gets or sets the arrow size of the labels of a Doughnut or Doughnut chart
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the arriw size of the line for Doughnut and Doughnut charts"),
		TypeConverter(typeof(double))
		]
		public double DoughnutLineArrowSize
		{
			get {
				return Convert.ToDouble(selectedSeries["DoughnutLineArrowSize"]);
			}
			set {
				selectedSeries["DoughnutLineArrowSize"] = value.ToString();
			}
		}
		
		///<summary>
		///Gets or sets the arrow type of the labels of a Doughnut or Doughnut chart.
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the arrow type of line for Doughnut and Doughnut charts"),
		TypeConverter("DoughnutDoughnutLineArrowType")
		]
		public DoughnutDoughnutLineArrowType DoughnutLineArrowType
		{
			get {
				// The default "None" parses to the first member of DoughnutDoughnutLineArrowType.
				DoughnutDoughnutLineArrowType value = (DoughnutDoughnutLineArrowType) Enum.Parse(typeof(DoughnutDoughnutLineArrowType), selectedSeries["DoughnutLineArrowType"], false);
				return value;
			}
			set {
				selectedSeries["DoughnutLineArrowType"] = value.ToString();
			}
		}
		
		///<summary>
		///Gets or sets the color of the labels callout lines of a Doughnut or Dougnut chart
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the color of the radial and horizontal label lines"),
		TypeConverter(typeof(Color))
		]
		public Color DoughnutLineColor
		{
			get {
				// Parsed the same way as CollectedColor, with alpha first; the default also gives
				// opaque white.
				Regex regex = new Regex(@"(\d*), (\d*), (\d*), (\d*)");
				MatchCollection matched = regex.Matches(selectedSeries["DoughnutLineColor"]); 
			
				int alpha = Convert.ToInt32(matched[0].Groups[1].Value); 
				int red = Convert.ToInt32(matched[0].Groups[2].Value);
				int green = Convert.ToInt32(matched[0].Groups[3].Value); 
				int blue = Convert.ToInt32(matched[0].Groups[4].Value);
			
				return Color.FromArgb(alpha, red, green, blue);
			}
			set {
				// Uses the same "A, R, G, B" text form as CollectedColor, so the getter above can
				// read it back.
				selectedSeries["DoughnutLineColor"] = (value.A).ToString() + ", " 
					+ (value.R).ToString() + ", " + (value.G).ToString() + ", " 
					+ (value.B).ToString();
			}
		}
		
		///<summary>
		///Gets or sets the start angle of the Doughnut/Doughnut chart
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Determines the starting angle of the first Doughnut slice, measured in degrees"),
		TypeConverter(typeof(int))
		]
		public int DoughnutStartAngle
		{
			get {
				// This key has no default. Convert.ToInt32 turns a null string into 0, so an unset
				// start angle shows as 0 in the grid, and nothing is written back until it is set.
				return Convert.ToInt32(selectedSeries["DoughnutStartAngle"]);
			}
			set {
				selectedSeries["DoughnutStartAngle"] = value.ToString();
			}
		}
        #endregion

        #region Attribute Enumerations

		///<summary>
		/// Enumeration representing a true or false flag
		/// </summary>
		public enum BoolTrueFalse
		{
			///<summary>
			/// Flag is set
			/// </summary>
			True,
			///<summary>
			/// Flag is not set
			/// </summary>
			False
		}
		///<summary>
		/// Enumeration representing the 4 styles
		/// </summary>
		public enum DoughnutLabelStyleEnum
		{
			///<summary>
			/// Label within the slice
			/// </summary>
			Inside,
			///<summary>
			/// Label on the outside of the slice
			/// </summary>
			Outside,
			///<summary>
			/// No Label for the slice
			/// </summary>
			Disabled,
			///<summary>
			/// Label within an Ellipse
			/// </summary>
			Ellipse
		}
		///<summary>
		///Enumeration representing the 3 styles
		///</summary>
		public enum DoughnutDoughnutDrawingStyle
		{
			///<summary>
			/// Default style
			/// </summary>
			Default,
			///<summary>
			/// Soft edged effect
			/// </summary>
			SoftEdge,
			///<summary>
			/// Gives the Doughnut slices an concaved effect
			/// </summary>
			Concave
		}
		///<summary>
		///Enumeration representing the 4 styles
		///</summary>
		public enum DoughnutDoughnutLineArrowType
		{
			///<summary>
			/// No arrow
			/// </summary>
			None,
			///<summary>
			/// Arrow style is a triangle
			/// </summary>
			Triangle,
			///<summary>
			/// Arrow style is a sharp triangle
			/// </summary>
			SharpTriangle,
			///<summary>
			/// Lines shaped arrow
			/// </summary>
			Lines
		}


		#endregion

	}
	#endregion
}
