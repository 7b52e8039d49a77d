/*
 * Gives a property grid typed, editable access to the pie and doughnut settings that a series
 * keeps as text values under named keys. The constructor keeps the series and fills in any missing
 * keys through Validate, so later reads of those keys find text to parse. Each getter reads its
 * key and turns the text into a typed value: colours are parsed from "A, R, G, B" text, flags and
 * styles from enum member names, and sizes from numbers. Each setter writes the value back as text
 * in the same form, so an edit changes the series at once. Nothing is cached here, so the series
 * is the only state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Dundas.Charting.WinControl;

namespace RennoRio
{
	/// <summary>
	/// Pie custom attributes
	/// </summary>
	internal class PieCustomAttributes : CustomAttributes
	{
		#region Enumerations

		/// <summary>
		/// Drawing style of the Pie and Doughnut charts enumerator
		/// </summary>
		public enum PiePieDrawingStyle
		{
			/// <summary>
			/// Default
			/// </summary>
			Default,
			/// <summary>
			/// Soft Edge
			/// </summary>
			SoftEdge,
			/// <summary>
			/// Concave
			/// </summary>
			Concave
		};

		/// <summary>
		/// The arrow pie line type enumerator
		/// </summary>
		public enum PiePieLineArrowType
		{
			/// <summary>
			/// No arrows
			/// </summary>
			None,
			/// <summary>
			/// Triangular arrows
			/// </summary>
			Triangle,
			/// <summary>
			/// Sharp triangular arrows
			/// </summary>
			SharpTriangle,
			/// <summary>
			/// Line arrows
			/// </summary>
			Lines
		};

		/// <summary>
		/// Data point labels position enumerator
		/// </summary>
		public enum PieLabelStyleEnum
		{
			/// <summary>
			/// Labels inside
			/// </summary>
			Inside,
			/// <summary>
			/// Labels outside
			/// </summary>
			Outside,
			/// <summary>
			/// Labels disabled
			/// </summary>
			Disabled,		
			/// <summary>
			/// Ellipse
			/// </summary>
			Ellipse
		};

		/// <summary>
		/// True/False enumerator
		/// </summary>
		public enum BoolTrueFalse
		{
			/// <summary>
			/// True
			/// </summary>
			True,
			/// <summary>
			/// False
			/// </summary>
			False
		}
		#endregion

		#region Private Members

		private Dundas.Charting.WinControl.Chart chartObj;
		/// <summary>
		/// Every property reads and writes this series directly through its indexer, so changes
		/// made by the grid land on the caller's series object.
		/// </summary>
		private Series selectedSeries;
		#endregion

		#region Constructor

		/// <summary>
		/// Public constructor for the Pie custom atrributes
		/// </summary>
		/// <param name="chartObj">Chart object</param>
		/// <param name="selectedSeries">Selected series</param>
		public PieCustomAttributes(Dundas.Charting.WinControl.Chart chartObj, Series selectedSeries)
		{
			this.chartObj = chartObj;
			this.selectedSeries = selectedSeries;
			// Validate runs after the fields are set and writes into the passed series itself, so
			// creating this editor can add default entries to the chart's series. Keys that
			// already hold a value are left untouched.
			Validate(selectedSeries);
		
		}
		
		///<summary>
		///Sets the attributes that are missing to their default values
		///</summary>
		private static void Validate(Series selectedSeries)
		{
			// Each default is written only when the key holds no value, and each one uses the text
			// form its getter parses: colours as "A, R, G, B", flags and styles as enum member
			// names, and sizes as plain numbers. CollectedLabel, CollectedThreshold,
			// CollectedToolTip and PieStartAngle get no default here.
			if(selectedSeries["CollectedColor"] == null)
				selectedSeries["CollectedColor"] = "255, 255, 255, 255";
			if(selectedSeries["PieLabelStyle"] == null)
				selectedSeries["PieLabelStyle"] = "Inside";
			if(selectedSeries["CollectedLegendText"] == null)
				selectedSeries["CollectedLegendText"] = "Other";
			if(selectedSeries["CollectedSliceExploded"] == null)
				selectedSeries["CollectedSliceExploded"] = "False";
			if(selectedSeries["CollectedThresholdUsePercent"] == null)
				selectedSeries["CollectedThresholdUsePercent"] = "True";
			if(selectedSeries["LabelsHorizontalLineSize"] == null)
				selectedSeries["LabelsHorizontalLineSize"] = "1";
			if(selectedSeries["LabelsRadialLineSize"] == null)
				selectedSeries["LabelsRadialLineSize"] = "1";
			// The default of 30 lies inside the 10 to 70 range that the MinimumRelativePieSize
			// setter accepts.
			if(selectedSeries["MinimumRelativePieSize"] == null)
				selectedSeries["MinimumRelativePieSize"] = "30";
			if(selectedSeries["PieDrawingStyle"] == null)
				selectedSeries["PieDrawingStyle"] = "Default";
			if(selectedSeries["PieLineArrowSize"] == null)
				selectedSeries["PieLineArrowSize"] = "1";
			if(selectedSeries["PieLineArrowType"] == null)
				selectedSeries["PieLineArrowType"] = "None";
			if(selectedSeries["PieLineColor"] == null)
				selectedSeries["PieLineColor"] = "255, 255, 255, 255";
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the collected slice color.
		/// </summary>
		/// <value>The color of the collected.</value>
		[
		
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(Color)),
		Description("Gets or sets the collected slice color"),
		]
		public Color CollectedColor
		{
			get 
			{
				// The pattern needs exactly a comma and one space between the four numbers, as the
				// setter writes them. For example, the default "255, 255, 255, 255" gives groups 1
				// to 4 as alpha 255, red 255, green 255 and blue 255, which is opaque white.
				System.Text.RegularExpressions.Regex regExp = new System.Text.RegularExpressions.Regex("(\\d*), (\\d*), (\\d*), (\\d*)");
				System.Text.RegularExpressions.MatchCollection matches = regExp.Matches(selectedSeries["CollectedColor"]);
				int alpha = System.Convert.ToInt32(matches[0].Groups[1].Value);
				int red = System.Convert.ToInt32(matches[0].Groups[2].Value);
				int green = System.Convert.ToInt32(matches[0].Groups[3].Value);
				int blue = System.Convert.ToInt32(matches[0].Groups[4].Value);
				return Color.FromArgb(alpha, red, green, blue);
			}
			set 
			{
				// The setter writes alpha first and uses the same ", " separator, so the getter's
				// pattern reads the value back. For example, opaque red is stored as "255, 255, 0,
				// 0".
				selectedSeries["CollectedColor"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
			}
		}

		/// <summary>
		/// Gets or sets the collected slice label.
		/// </summary>
		/// <value>The collected label.</value>
		[
		Description("Gets or sets the collected slice label"),
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(string))
		]
		public string CollectedLabel
		{
			get 
			{
				// No default is set for this key, so the getter can return null when the series
				// has never held a collected label.
				return selectedSeries["CollectedLabel"];
			}
			set 
			{
				selectedSeries["CollectedLabel"] = value.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the collected slice legend text.
		/// </summary>
		/// <value>The collected legend text.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		Description("Gets or sets the collected slice legend text"),
		TypeConverter(typeof(string))
		]
		public string CollectedLegendText
		{
			get 
			{
				return selectedSeries["CollectedLegendText"];
			}
			set 
			{
				selectedSeries["CollectedLegendText"] = value.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the collected slice exploded flag.
		/// </summary>
		/// <value>The collected slice exploded.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter("BoolTrueFalse"),
		Description("Gets or sets the flag that indicated if the collected slice is exploded")
		]
		public BoolTrueFalse CollectedSliceExploded
		{
			get 
			{
				// Enum.Parse is called without ignoreCase, so the stored text must match a member
				// name exactly, such as "False". The setter keeps this by writing
				// value.ToString(), which is the member name.
				BoolTrueFalse result = (BoolTrueFalse)Enum.Parse(typeof(BoolTrueFalse), selectedSeries["CollectedSliceExploded"]);
				return result;
			}
			set 
			{
				selectedSeries["CollectedSliceExploded"] = value.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the collected slice threshold.
		/// </summary>
		/// <value>The collected threshold.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(double)),
		Description("Gets or sets the collected slice threshold value either as data point Y value or as percentage")
		]
		public double CollectedThreshold
		{
			get 
			{
				return System.Convert.ToDouble(selectedSeries["CollectedThreshold"]);
			}
			set 
			{
				selectedSeries["CollectedThreshold"] = value.ToString(); 
			}
		}

		/// <summary>
		/// Gets or sets the collected slice threshold use percent flag.
		/// </summary>
		/// <value>The collected threshold use percent.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter("BoolTrueFalse"),
		Description("Gets or sets the flag that indicated if collected slice threshold value is set in percent")
		]
		public BoolTrueFalse CollectedThresholdUsePercent
		{
			get 
			{
				// The default "True" from Validate parses to BoolTrueFalse.True here.
				BoolTrueFalse result = (BoolTrueFalse)Enum.Parse(typeof(BoolTrueFalse), selectedSeries["CollectedThresholdUsePercent"]);
				return result;
			}
			set 
			{
				selectedSeries["CollectedThresholdUsePercent"] = value.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the collected slice tool tip.
		/// </summary>
		/// <value>The collected tool tip.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(string)),
		Description("Gets or sets the collected slice legend text")
		]
		public string CollectedToolTip
		{
			get 
			{
				// This key has no default either, so the getter can return null.
				return selectedSeries["CollectedToolTip"];
			}
			set 
			{
				selectedSeries["CollectedToolTip"] = value.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the horizontal callout line size.
		/// </summary>
		/// <value>The labels horizonal line size.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(float)),
		Description("Gets or sets the horizontal callout line size.  This attribute is only applied if labels are drawn outside of the datapoints")
		]
		public float LabelsHorizonalLineSize
		{
			get 
			{
				// The stored key is "LabelsHorizontalLineSize", which is spelled differently from
				// the property name. The key must stay as Validate writes it, or the default and
				// the edited value would sit under different keys.
				return System.Convert.ToSingle(selectedSeries["LabelsHorizontalLineSize"]);
			}
			set 
			{
				selectedSeries["LabelsHorizontalLineSize"] = value.ToString(); 
			}
		}

		/// <summary>
		/// Gets or sets the radial callout line size.
		/// </summary>
		/// <value>The size of the labels radial line.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(float)),
		Description("Gets or sets the radialcallout line size.")
		]
		public float LabelsRadialLineSize
		{
			get 
			{
				// This reads the text "1" that Validate stores when the key is missing, giving
				// 1.0f.
				return System.Convert.ToSingle(selectedSeries["LabelsRadialLineSize"]);
			}
			set 
			{
				selectedSeries["LabelsRadialLineSize"] = value.ToString(); 
			}
		}

		/// <summary>
		/// Gets or sets the minimum pie size.
		/// </summary>
		/// <value>The minimum pie size.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(float)),
		Description("Gets or sets the minimum pie size.")
		]
		public float MinimumRelativePieSize
		{
			get 
			{
				// The getter does no range check, so a value stored outside 10 to 70 by other
				// means is still returned as it is.
				return System.Convert.ToSingle(selectedSeries["MinimumRelativePieSize"]);
			}
			set 
			{
				// A value outside 10 to 70 is dropped without an error and the old text stays. For
				// example, setting 80 leaves "30" in place, and the grid then shows 30 again on
				// its next read.
				if (value >= 10.0F && value <= 70.0F)
					selectedSeries["MinimumRelativePieSize"] = value.ToString(); 
			}
		}

		/// <summary>
		/// Gets or sets the pie drawing style.
		/// </summary>
		/// <value>The pie drawing style.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter("PiePieDrawingStyle"),
		Description("Gets or sets the drawing style of the Pie and Doughnut charts")
		]
		public PiePieDrawingStyle PieDrawingStyle
		{
			get 
			{
				// The stored text must be one of "Default", "SoftEdge" or "Concave", the names
				// that the setter's ToString produces.
				PiePieDrawingStyle result = (PiePieDrawingStyle)Enum.Parse(typeof(PiePieDrawingStyle), selectedSeries["PieDrawingStyle"]);
				return result;
			}
			set 
			{
				selectedSeries["PieDrawingStyle"] = value.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the pie label style.
		/// </summary>
		/// <value>The pie label style.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter("PieLabelStyle"),
		Description("Gets or sets the data point labels position")
		]
		public PieLabelStyleEnum PieLabelStyle
		{
			get 
			{
				// The series key is "PieLabelStyle", while the enum type is PieLabelStyleEnum.
				// Validate's default "Inside" parses to PieLabelStyleEnum.Inside.
				PieLabelStyleEnum result = (PieLabelStyleEnum)Enum.Parse(typeof(PieLabelStyleEnum), selectedSeries["PieLabelStyle"]);
				return result;
			}
			set 
			{
				selectedSeries["PieLabelStyle"] = value.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the size of the pie line arrow.
		/// </summary>
		/// <value>The size of the pie line arrow.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(double)),
		Description("Gets or sets the arriw size of the line for Pie and Doughnut charts")
		]
		public double PieLineArrowSize
		{
			get 
			{
				// The default "1" reads as 1.0. The value goes back as text through
				// double.ToString in the current culture.
				return System.Convert.ToDouble(selectedSeries["PieLineArrowSize"]);
			}
			set 
			{
				selectedSeries["PieLineArrowSize"] = value.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the type of the pie line arrow.
		/// </summary>
		/// <value>The type of the pie line arrow.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter("PiePieLineArrowType"),
		Description("Gets or sets the arrow type of line for Pie and Doughnut charts")
		]
		public PiePieLineArrowType PieLineArrowType
		{
			get 
			{
				// The default "None" parses to PiePieLineArrowType.None. Other stored names must
				// match the enum members exactly.
				PiePieLineArrowType result = (PiePieLineArrowType)Enum.Parse(typeof(PiePieLineArrowType), selectedSeries["PieLineArrowType"]);
				return result;
			}
			set 
			{
				selectedSeries["PieLineArrowType"] = value.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the color of the pie line.
		/// </summary>
		/// <value>The color of the pie line.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(Color)),
		Description("Gets or sets the color of the radial and horizontal label lines")
		]
		public Color PieLineColor
		{
			get 
			{
				// This parses the same way as CollectedColor. The default "255, 255, 255, 255"
				// gives opaque white label lines.
				System.Text.RegularExpressions.Regex regExp = new System.Text.RegularExpressions.Regex("(\\d*), (\\d*), (\\d*), (\\d*)");
				System.Text.RegularExpressions.MatchCollection matches = regExp.Matches(selectedSeries["PieLineColor"]);
				int alpha = System.Convert.ToInt32(matches[0].Groups[1].Value);
				int red = System.Convert.ToInt32(matches[0].Groups[2].Value);
				int green = System.Convert.ToInt32(matches[0].Groups[3].Value);
				int blue = System.Convert.ToInt32(matches[0].Groups[4].Value);
				return Color.FromArgb(alpha, red, green, blue);
			}
			set 
			{
				// The colour is written as "A, R, G, B", the same form the getter's pattern needs
				// to read it back.
				selectedSeries["PieLineColor"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
			}
		}

		/// <summary>
		/// Gets or sets the pie start angle.
		/// </summary>
		/// <value>The pie start angle.</value>
		[
		Category("Custom Attributes"),
		Bindable(true),
		TypeConverter(typeof(int)),
		Description("Determines the starting angle of the first pie slice, measured in degrees")
		]
		public int PieStartAngle
		{
			get 
			{
				// PieStartAngle has no default. Convert.ToInt32 gives 0 for a null string, so an
				// unset angle reads as 0. Text that is not a whole number, such as "45.5", throws
				// a FormatException.
				return System.Convert.ToInt32(selectedSeries["PieStartAngle"]);
			}
			set 
			{
				// Only whole degrees are stored, because the property is an int.
				selectedSeries["PieStartAngle"] = value.ToString();
			}
		}
		#endregion

	}
}
