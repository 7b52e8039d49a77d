/*
 * Maps a chart series' text custom attributes to typed properties grouped for a property grid.
 * Each getter reads the series indexer by a fixed key and converts the text with Convert,
 * Enum.Parse or GetColorFromString. Each setter formats the value back to text under the same key.
 * The enum, colour and arrow-size getters write a default back when the key reads as null, so
 * simply displaying the object can add attributes to the series. The other numeric and boolean
 * getters fall back to zero or false without writing anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using Dundas.Charting.WinControl;

namespace Dundas.Extensions
{
	/// <summary>
	/// This class provides category base.
	/// </summary>
	public class CustomAttributes
	{
		/// <summary>
		/// Set only by the two-argument constructor. PiePlusCustomAttributes declares its own
		/// fields with the same names, so its properties never read these.
		/// </summary>
		private Chart chartObj;
		private Series selectedSeries;
		/// <summary>
		/// Leaves both fields null. This is the constructor the derived class chains to implicitly.
		/// </summary>
		public CustomAttributes ()
		{
		}

		public CustomAttributes (Chart chartObj, Series selectedSeries)
		{
			this.chartObj = chartObj;
			this.selectedSeries = selectedSeries;
		}

	}

	/// <summary>
	/// This class wraps all the custom attributes for PiePlus.
	/// </summary>
	public class PiePlusCustomAttributes : CustomAttributes
	{
		/// <summary>
		/// Members are stored in the series by name under the "PiePlusDrawingStyle" key and parsed
		/// back by name, so renaming a member stops existing series text that uses the old name
		/// from parsing.
		/// </summary>
		public enum PiePieDrawingStyle
		{
			/// <summary>
			/// Default 3D drawing style.
			/// </summary>
			Default,
			/// <summary>
			/// Design style.
			/// </summary>
			SoftEdge,
			/// <summary>
			/// Design style.
			/// </summary>
			Concave,
			/// <summary>
			/// Design style.
			/// </summary>
			Convex,
			/// <summary>
			/// Design style.
			/// </summary>
			Shimmer,
			/// <summary>
			/// Design style.
			/// </summary>
			BevelWedge,
			/// <summary>
			/// Design style.
			/// </summary>
			LightSource,
			/// <summary>
			/// The Outline doesn't actually have any 3D effect. It can be used as a way to turn off other 3d styles.
			/// </summary>
			Outline,
			/// <summary>
			/// The InverseOutline doesn't actually have any 3D effect. It simply draws the outline inside the pie.
			/// </summary>
			InverseOutline,
			/// <summary>
			/// Design style.
			/// </summary>
			Crescent
		}

		/// <summary>
		/// Stored by name under "PieLineArrowType". None is the value the getter writes back when
		/// the key is unset.
		/// </summary>
		public enum PiePieLineArrowType
		{
			/// <summary>
			/// No line arrow type.
			/// </summary>
			None,
			/// <summary>
			/// The triangle line arrow type.
			/// </summary>
			Triangle,
			/// <summary>
			/// The sharp edge triangle line arrow type.
			/// </summary>
			SharpTriangle,
			/// <summary>
			/// The two offset lines line arrow type.
			/// </summary>
			Lines
		}
		

		/// <summary>
		/// Stored by name under "PieLabelStyle". Disabled is the value the getter writes back when
		/// the key is unset.
		/// </summary>
		public enum PiePieLabelStyle
		{
			/// <summary>
			/// No label style.
			/// </summary>
			Disabled,
			/// <summary>
			/// Data point labels drawing as INSIDE.
			/// </summary>
			Inside,
			/// <summary>
			/// Data point labels drawing as OUTSIDE.
			/// </summary>
			Outside,
			/// <summary>
			/// Data point labels drawing as ELLIPSE.
			/// </summary>
			Ellipse,
			/// <summary>
			/// Data point labels drawing as CORNER.
			/// </summary>
			Corner,
			/// <summary>
			/// Data point labels drawing as SIDE.
			/// </summary>
			Side
		}
		
		/// <summary>
		/// These hide the base-class fields. Every property below goes through selectedSeries here,
		/// so a null series makes each accessor throw.
		/// </summary>
		private Chart chartObj;
		private Series selectedSeries;

		/// <summary>
		/// Implicitly calls the parameterless base constructor, so the base fields stay null and
		/// only this class's copies hold the chart and series.
		/// </summary>
		public PiePlusCustomAttributes (Chart chartObj, Series selectedSeries)
		{
			this.chartObj = chartObj;
			this.selectedSeries = selectedSeries;
			Validate(selectedSeries);
		}

		/// <summary>
		/// Convert.ToSingle returns 0 for a null string, so an unset key reads as 0 and nothing is
		/// written. Text is formatted and parsed with the current culture: 1.5 becomes "1,5" under
		/// a comma-decimal culture and must be read back under the same culture.
		/// </summary>
		[Description ("Gets or sets the horizontal callout line size. This attribute is only applied if labels are drawn outside of data points."), TypeConverter (typeof (float)), Category ("Custom Attributes"), Bindable (true)]
		public float LabelsHorizontalLineSize {
			get {
				return Convert.ToSingle (selectedSeries ["LabelsHorizontalLineSize"], CultureInfo.CurrentCulture);
			}
			set {
				selectedSeries ["LabelsHorizontalLineSize"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}

		[Description ("Gets or sets the radial callout line size. This attribute is only applied if labels are drawn outside of data points."), TypeConverter (typeof (float)), Category ("Custom Attributes"), Bindable (true)]
		public float LabelsRadialLineSize {
			get {
				return Convert.ToSingle (selectedSeries ["LabelsRadialLineSize"], CultureInfo.CurrentCulture);
			}
			set {
				selectedSeries ["LabelsRadialLineSize"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}

		[Description ("Gets or sets the minimum pie size. When used with outside labelling, this property controls the minimum acceptable pie size, measured as a percentage of the chart area size. This will prevent the pie from becoming too small due to the labels dominating the chart area."), TypeConverter (typeof (float)), Category ("Custom Attributes"), Bindable (true)]
		public float MinimumRelativePieSize {
			get {
				return Convert.ToSingle (selectedSeries ["MinimumRelativePieSize"], CultureInfo.CurrentCulture);
			}
			set {
				selectedSeries ["MinimumRelativePieSize"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}

		[Description ("Gets or sets the drawing style of the Pie chart."), TypeConverter ("PiePlusDrawingStyle"), Category ("Custom Attributes"), Bindable (true)]
		public PiePieDrawingStyle PiePlusDrawingStyle {
			get {
				// A null value counts as unset. The getter calls its own setter to store
				// "Default", so after the first read the series holds the key, and Default is
				// returned without parsing.
				if (selectedSeries ["PiePlusDrawingStyle"] == null)
				{
					this.PiePlusDrawingStyle = PiePieDrawingStyle.Default;
					return PiePieDrawingStyle.Default;
				}
				else
				{
					// Enum.Parse here is case-sensitive and throws ArgumentException for text that
					// names no member, for example "default" in lower case.
					PiePieDrawingStyle enumValue = (PiePieDrawingStyle)Enum.Parse(typeof(PiePieDrawingStyle), selectedSeries ["PiePlusDrawingStyle"]);
					return enumValue;
				}

			}
			set {
				// Enum formatting yields the member name, for example Shimmer writes "Shimmer",
				// which is exactly what Enum.Parse above expects.
				selectedSeries ["PiePlusDrawingStyle"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}

		[Description ("Gets or sets pie label offset."), TypeConverter (typeof (string)), Category ("Custom Attributes"), Bindable (true)]
		public string PieLabelOffset {
			get {
				// Returned exactly as stored and null when unset. Unlike the enum getters, no
				// default is written and the format is not checked.
				return selectedSeries ["PieLabelOffset"];
			}
			set {
				selectedSeries ["PieLabelOffset"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}

		[Description ("Gets or sets the data point labels position."), TypeConverter ("PieLabelStyle"), Category ("Custom Attributes"), Bindable (true)]
		public PiePieLabelStyle PieLabelStyle {
			get {
				// Same unset handling as the drawing style: "Disabled" is stored through the
				// setter before it is returned.
				if (selectedSeries ["PieLabelStyle"] == null)
				{
					this.PieLabelStyle = PiePieLabelStyle.Disabled;
					return PiePieLabelStyle.Disabled;
				}
				else
				{
					PiePieLabelStyle enumValue = (PiePieLabelStyle)Enum.Parse(typeof(PiePieLabelStyle), selectedSeries ["PieLabelStyle"]);
					return enumValue;
				}
			}
			set {
				selectedSeries ["PieLabelStyle"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}

		[Description ("Gets or sets the arrow size of line for Pie and Doughnut charts"), TypeConverter (typeof (double)), Category ("Custom Attributes"), Bindable (true)]
		public double PieLineArrowSize {
			get {
				// When unset, 1.0 is stored through the setter, which writes the text "1" because
				// a whole double formats without a decimal part, and 1.0 is returned.
				if (selectedSeries ["PieLineArrowSize"] == null)
				{
					this.PieLineArrowSize = 1.0;
					return 1.0;
				}
				else
					return Convert.ToDouble (selectedSeries ["PieLineArrowSize"], CultureInfo.CurrentCulture);
			}
			set {
				selectedSeries ["PieLineArrowSize"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}

		[Description ("Gets of sets the arrow type of line for Pie and Doughnut charts."), TypeConverter ("PieLineArrowType"), Category ("Custom Attributes"), Bindable (true)]
		public PiePieLineArrowType PieLineArrowType {
			get {
				if (selectedSeries ["PieLineArrowType"] == null)
				{
					this.PieLineArrowType = PiePieLineArrowType.None;
					return PiePieLineArrowType.None;
				}
				else
				{
					PiePieLineArrowType enumValue = (PiePieLineArrowType)Enum.Parse(typeof(PiePieLineArrowType), selectedSeries ["PieLineArrowType"]);
					return enumValue;
				}
			}
			set {
				selectedSeries ["PieLineArrowType"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}

		[Description ("Gets or sets the color of the radial and horizontal label lines."), TypeConverter (typeof (Color)), Category ("Custom Attributes"), Bindable (true)]
		public Color PieLineColor {
			get {
				// When unset, Color.Empty is stored through the setter as "0, 0, 0, 0". Later
				// reads take the GetColorFromString path and return a colour built from four zero
				// components, not the Color.Empty value itself.
				if (selectedSeries ["PieLineColor"] == null)
				{
					this.PieLineColor = Color.Empty;
					return Color.Empty;
				}
				else
					return GetColorFromString(selectedSeries ["PieLineColor"]);
			}
			set {
				// Writes decimal components in A, R, G, B order joined by a comma and one space,
				// so Color.Red becomes "255, 255, 0, 0". GetColorFromString's pattern depends on
				// exactly this separator.
				selectedSeries ["PieLineColor"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
			}
		}

		[Description ("Determines the starting angle of the first pie slice, measured in degrees."), TypeConverter (typeof (int)), Category ("Custom Attributes"), Bindable (true)]
		public int PieStartAngle {
			get {
				// A null string gives 0. Text with a fractional part throws FormatException, and
				// text outside the int range throws OverflowException.
				return Convert.ToInt32 (selectedSeries ["PieStartAngle"], CultureInfo.CurrentCulture);
			}
			set {
				selectedSeries ["PieStartAngle"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}
 
		[Description ("Determines the angle of the effect for the Shimmer pie drawing style."), TypeConverter (typeof (float)), Category ("Custom Attributes"), Bindable (true)]
		public float ShimmerAngle {
			get {
				// Same float conversion as the label line sizes: 0 when unset, parsed with the
				// current culture.
				return Convert.ToSingle (selectedSeries ["ShimmerAngle"], CultureInfo.CurrentCulture);
			}
			set {
				selectedSeries ["ShimmerAngle"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}

		[Description ("Gets or sets the starting color of the gradient for the Shimmer pie drawing style"), TypeConverter (typeof (Color)), Category ("Custom Attributes"), Bindable (true)]
		public Color ShimmerStartColor {
			get {
				if (selectedSeries ["ShimmerStartColor"] == null)
				{
					// Same unset handling as PieLineColor: four zero components are stored and
					// Color.Empty is returned on this first read only.
					this.ShimmerStartColor = Color.Empty;
					return Color.Empty;
				}
				else
					return GetColorFromString(selectedSeries ["ShimmerStartColor"]);
			}
			set {
				selectedSeries ["ShimmerStartColor"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
			}
		}

		[Description ("Gets or sets the ending color of the gradient for the Shimmer pie drawing style"), TypeConverter (typeof (Color)), Category ("Custom Attributes"), Bindable (true)]
		public Color ShimmerEndColor {
			get {
				if (selectedSeries ["ShimmerEndColor"] == null)
				{
					this.ShimmerEndColor = Color.Empty;
					return Color.Empty;
				}
				else
					return GetColorFromString(selectedSeries ["ShimmerEndColor"]);
			}
			set {
				selectedSeries ["ShimmerEndColor"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
			}
		}

		[Description ("Determines the angle of the gradient for the Shimmer pie drawing style."), TypeConverter (typeof (float)), Category ("Custom Attributes"), Bindable (true)]
		public float ShimmerGradientAngle {
			get {
				// Same float conversion as ShimmerAngle: 0 when unset, culture-dependent text.
				return Convert.ToSingle (selectedSeries ["ShimmerGradientAngle"], CultureInfo.CurrentCulture);
			}
			set {
				selectedSeries ["ShimmerGradientAngle"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}

		[Description ("Determines whether label lines should use the pie slice color."), TypeConverter (typeof (bool)), Category ("Custom Attributes"), Bindable (true)]
		public bool UseSliceColor {
			get {
				// For a string, Convert.ToBoolean accepts only "True" or "False", ignoring case
				// and surrounding white space. Null gives false, and any other text throws
				// FormatException. The setter writes "True" or "False".
				return Convert.ToBoolean (selectedSeries ["UseSliceColor"], CultureInfo.CurrentCulture);
			}
			set {
				selectedSeries ["UseSliceColor"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}

		[Description ("Determines whether label lines should be splines."), TypeConverter (typeof (bool)), Category ("Custom Attributes"), Bindable (true)]
		public bool UseSplineLine {
			get {
				// Same boolean conversion as UseSliceColor: false when unset.
				return Convert.ToBoolean (selectedSeries ["UseSplineLine"], CultureInfo.CurrentCulture);
			}
			set {
				selectedSeries ["UseSplineLine"] = value.ToString (CultureInfo.CurrentCulture);
			}
		}


		private static void Validate (Series selectedSeries)
		{
		}

		/// <summary>
		/// Gets the ARGB colors specified in the comman separated string.
		/// </summary>
		private static Color GetColorFromString (string color)
		{
			int a, r, g, b;
			// Expects four digit runs, each followed by a comma and a single space except the
			// last. Groups 1 to 4 of the first match become alpha, red, green and blue, so "128,
			// 10, 20, 30" gives a half-transparent colour with R 10, G 20, B 30.
			Regex reg = new Regex (@"(\d*), (\d*), (\d*), (\d*)");
			MatchCollection match = reg.Matches (color);
			// With no match, match[0] throws ArgumentOutOfRangeException. Because \d* can match
			// nothing, an empty group reaches Convert.ToInt32 as "" and throws FormatException.
			a = Convert.ToInt32 (match [0].Groups [1].Value, CultureInfo.CurrentCulture);
			r = Convert.ToInt32 (match [0].Groups [2].Value, CultureInfo.CurrentCulture);
			g = Convert.ToInt32 (match [0].Groups [3].Value, CultureInfo.CurrentCulture);
			b = Convert.ToInt32 (match [0].Groups [4].Value, CultureInfo.CurrentCulture);
			// Color.FromArgb throws ArgumentException if any parsed component is above 255, for
			// example "300, 0, 0, 0".
			return Color.FromArgb (a, r, g, b);
		}
	}


}
