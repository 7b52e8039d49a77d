/*
 * Wraps one chart series so a property grid can edit its stock settings as typed values, reading
 * and writing the series' text attributes by key. The constructor stores the series and fills in
 * defaults for the label value, the open/close style, the point width and the open/close display.
 * The enum getters need these defaults because they parse the stored text directly. Every setter
 * writes its converted text straight back to the series, so the series holds all the state.
 */
namespace RennoRio
{
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using Dundas.Charting.WinControl;
	
	#region StockCustomAttributes
	/// <summary>
	/// Class for the Stock chart custom attributes. 
	/// </summary>
	internal class StockCustomAttributes : CustomAttributes 
	{
		#region Custom Attributes Private Data Members

		private Chart	chartObj		= null;
		/// <summary>
		/// Holds all state: each property reads and writes this series' attribute text, and nothing
		/// is cached in the adapter.
		/// </summary>
		private Series	selectedSeries	= null;
		#endregion

		#region Custom Attributes Constructor

		/// <summary>
		/// The constructor initializes the core chart object and the Stock series.
		/// </summary>
		public StockCustomAttributes(Chart chartObj, Series selectedSeries)
		{
			this.chartObj = chartObj;
			this.selectedSeries = selectedSeries;
			// Validate runs before any getter can be called, so the enum getters always have text
			// to parse. It adds the default keys to the series itself.
			Validate(selectedSeries);
		}
		// validate and insert default values
		private static void Validate(Series selectedSeries)
		{
			// Only missing keys are filled, and existing text is kept as it is. The three pixel
			// width keys get no default here.
			if(selectedSeries["LabelValueType"] == null) 
			{
				selectedSeries["LabelValueType"] = "Close";
			}
			if(selectedSeries["OpenCloseStyle"] == null) 
			{
				selectedSeries["OpenCloseStyle"] = "Line";
			}
			if(selectedSeries["PointWidth"] == null) 
			{
				// The PointWidth getter reads this default back as the float 0.8.
				selectedSeries["PointWidth"] = "0.8";
			}
			if(selectedSeries["ShowOpenClose"] == null) 
			{
				selectedSeries["ShowOpenClose"] = "Both";
			}
		}
		#endregion

		#region Custom Attributes
		
		///<summary>
		///Sets or gets the Y type that is used as the series label for a Stock chart
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the Y value that is used as a data label"),
		TypeConverter("ColumnEmptyPointValue")
		]
		public StockLabelValueType LabelValueType
		{
			get {
				// Enum.Parse is case sensitive here, so the text must be exactly High, Low, Open
				// or Close. The default "Close" and the setter's ToString output both meet this
				// rule.
				StockLabelValueType value = (StockLabelValueType) Enum.Parse(typeof(StockLabelValueType), selectedSeries["LabelValueType"], false);
				return value;
			}
			set {
				selectedSeries["LabelValueType"] = value.ToString();
			}
		}

		///<summary>
		///Gets or sets the maximum pixel point width attribute in a Stock series
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the maximum width (in pixels) of data points"),
		TypeConverter(typeof(int))
		]
		public int MaxPixelPointWidth 
		{
			get {
				// MaxPixelPointWidth, MinPixelPointWidth and PixelPointWidth have no defaults.
				// Convert.ToInt32 turns a null string into 0, so an unset width shows as 0 and is
				// only written once the user sets it.
				return Convert.ToInt32(selectedSeries["MaxPixelPointWidth"]);
			}
			set {
				selectedSeries["MaxPixelPointWidth"] = value.ToString();
			}
		}

		///<summary>
		///Gets or sets the minimum pixel point width attribute in a Stock series
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the minimum width (in pixels) of data points"),
		TypeConverter(typeof(int))
		]
		public int MinPixelPointWidth 
		{
			get {
				return Convert.ToInt32(selectedSeries["MinPixelPointWidth"]);
			}
			set {
				selectedSeries["MinPixelPointWidth"] = value.ToString();
			}
		}
		
		///<summary>
		///Sets or gets the open close style for the open and close values of a Stock chart
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the marker style for Open and Close values"),
		TypeConverter("StockOpenCloseStyle")
		]
		public StockOpenCloseStyle OpenCloseStyle
		{
			get {
				// The default "Line" parses to the first StockOpenCloseStyle member.
				StockOpenCloseStyle value = (StockOpenCloseStyle) Enum.Parse(typeof(StockOpenCloseStyle), selectedSeries["OpenCloseStyle"], false);
				return value;
			}
			set {
				selectedSeries["OpenCloseStyle"] = value.ToString();
			}
		}

		///<summary>
		///Gets or sets the pixel point width of a Stock chart
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the width (in pixels) of data points"),
		TypeConverter(typeof(int))
		]
		public int PixelPointWidth 
		{
			get {
				return Convert.ToInt32(selectedSeries["PixelPointWidth"]);
			}
			set {
				selectedSeries["PixelPointWidth"] = value.ToString();
			}
		}
		
		///<summary>
		///Gets or sets the relative width each stock bar takes up in it's bin
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the relative width of data points"),
		TypeConverter(typeof(float))
		]
		public float PointWidth 
		{
			get {
				// Convert.ToSingle and the setter's ToString both use the invariant culture, so a
				// value written here reads back unchanged.
				return Convert.ToSingle(selectedSeries["PointWidth"], CultureInfo.InvariantCulture);
			}
			set {
				selectedSeries["PointWidth"] = value.ToString(CultureInfo.InvariantCulture);
			}
		}
		
		///<summary>
		///Gets or sets whether the Open or the Close of a Stock series is shown
		///</summary>
		[
		Bindable(true), 
		Category("Custom Attributes"), 
		Description("Gets or sets the Y value that is used as a data label"),
		TypeConverter("StockShowOpenClose")
		]
		public StockShowOpenClose ShowOpenClose
		{
			get {
				// The default "Both" parses to the first StockShowOpenClose member.
				StockShowOpenClose value = (StockShowOpenClose) Enum.Parse(typeof(StockShowOpenClose), selectedSeries["ShowOpenClose"], false);
				return value;
			}
			set {
				selectedSeries["ShowOpenClose"] = value.ToString();
			}
		}
		#endregion

		#region Attribute Enumerations
		///<summary>
		/// Enumeration representing the 4 label value types
		/// </summary>
		public enum StockLabelValueType
		{
			///<summary>
			/// High Value
			/// </summary>
			High, 
			///<summary>
			/// Low Value
			/// </summary>
			Low, 
			///<summary>
			/// Open Value
			/// </summary>
			Open, 
			///<summary>
			/// Close Value
			/// </summary>
			Close
		}

		///<summary>
		/// Enumeration representing the 3 open close styles
		/// </summary>
		public enum StockOpenCloseStyle
		{
			///<summary>
			/// Open and close values are represented as a line
			/// </summary>
			Line, 
			///<summary>
			/// Open and close values are represented as triangles
			/// </summary>
			Triangle, 
			///<summary>
			/// Open and close values are represented as candlesticks
			/// </summary>
			CandleStick 
		}

		///<summary>
		/// Enumeration representing the 3 styles
		/// </summary>
		public enum StockShowOpenClose
		{
			///<summary>
			/// Open and close values are drawn
			/// </summary>
			Both, 
			///<summary>
			/// Show Open values only
			/// </summary>
			Open, 
			///<summary>
			/// Show close values only
			/// </summary>
			Close 
		}
		#endregion
	}
	#endregion
}
