/*
 * Presents a Funnel chart series' custom attributes as typed property-grid values, converting each
 * one to and from the string the series stores. Construction fills absent attributes with defaults
 * for the label style, neck size, label placement and alignment, funnel style and callout line
 * colour. Minimum point height and point gap stay absent until they are set. Enums round-trip by
 * member name and floats by culture-formatted text. The callout colour round-trips as a
 * four-number "A, R, G, B" string that the getter splits with a regular expression.
 */
using System;
using Dundas.Charting.WinControl;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Text.RegularExpressions;

namespace RennoRio
{
	internal class FunnelCustomAttributes : CustomAttributes
	{
		Chart chartObj;
		Series selectedSeries;

		public FunnelCustomAttributes(Chart chartObj, Series selectedSeries)
		{
			this.chartObj = chartObj;
			this.selectedSeries = selectedSeries;
			// Called before any getter, since the enum getters and the colour getter cannot handle
			// a missing attribute.
			Validate(selectedSeries);
		}

		static void Validate(Series selectedSeries)
		{
			if (selectedSeries["FunnelLabelStyle"] == null)
				selectedSeries["FunnelLabelStyle"] = "OutsideInColumn";

			if (selectedSeries["FunnelNeckHeight"] == null)
				selectedSeries["FunnelNeckHeight"] = "5";

			if (selectedSeries["FunnelNeckWidth"] == null)
				selectedSeries["FunnelNeckWidth"] = "5";

			if (selectedSeries["FunnelOutsideLabelPlacement"] == null)
				selectedSeries["FunnelOutsideLabelPlacement"] = "Right";

			if (selectedSeries["FunnelInsideLabelAlignment"] == null)
				selectedSeries["FunnelInsideLabelAlignment"] = "Center";

			if (selectedSeries["FunnelStyle"] == null)
				selectedSeries["FunnelStyle"] = "YIsHeight";

			// The default "255, 255, 255, 255" parses to A=255, R=255, G=255, B=255, which is
			// fully opaque white.
			if (selectedSeries["CalloutLineColor"] == null)
				selectedSeries["CalloutLineColor"] = "255, 255, 255, 255";			
			
		}

		#region Properties

		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the color for a candle if a data point's Close value is less that it's Open"), TypeConverter(typeof(Color))]
		public System.Drawing.Color CalloutLineColor
		{
			get
			{
				// Each group captures a run of digits between ", " separators, and only the first
				// match is used; for "128, 10, 20, 30" the groups give A=128, R=10, G=20, B=30. A
				// string with no match makes mc[0] throw ArgumentOutOfRangeException, and a
				// component above 255 makes Color.FromArgb throw ArgumentException.
				Regex r = new Regex(@"(\d*), (\d*), (\d*), (\d*)");
				MatchCollection mc = r.Matches(selectedSeries["CalloutLineColor"]);

				int A = Convert.ToInt32(mc[0].Groups[1].Value);
				int R = Convert.ToInt32(mc[0].Groups[2].Value);
				int G = Convert.ToInt32(mc[0].Groups[3].Value);
				int B = Convert.ToInt32(mc[0].Groups[4].Value);

				return Color.FromArgb(A, R, G, B);

			}
			set
			{
				// Writes alpha first, in the order and with the separator the getter's pattern
				// expects, so Color.FromArgb(128, 10, 20, 30) is stored as "128, 10, 20, 30".
				selectedSeries["CalloutLineColor"] = value.A + ", " + value.R + ", " + value.G + ", " + value.B;
			}
		}

		[Category("Custom Attributes"), Bindable(true), Description("Determines how an empty point is treated when the chart is drawn"), TypeConverter("FunnelInsideLabelAlignment")]
		public FunnelInsideLabelAlignment InsideLabelAlignment
		{
			get
			{
				FunnelInsideLabelAlignment a = (FunnelInsideLabelAlignment)Enum.Parse(typeof(FunnelInsideLabelAlignment), selectedSeries["FunnelInsideLabelAlignment"]);
				return a;
			}
			set
			{
				selectedSeries["FunnelInsideLabelAlignment"] = value.ToString();
			}
		}	

		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the data point labels position"), TypeConverter("FunnelLabelStyle")]
		public FunnelFunnelLabelStyle FunnelLabelStyle
		{
			get
			{
				FunnelFunnelLabelStyle a = (FunnelFunnelLabelStyle)Enum.Parse(typeof(FunnelFunnelLabelStyle), selectedSeries["FunnelLabelStyle"]);
				return a;
			}
			set
			{
				selectedSeries["FunnelLabelStyle"] = value.ToString();
			}
		}
		
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the minimum height (in pixels) of data points"), TypeConverter(typeof(float))]
		public float FunnelMinPointHeight
		{
			get
			{
				// FunnelMinPointHeight has no default, so a missing key reaches Convert.ToSingle
				// as null and reads as 0.
				return  Convert.ToSingle(selectedSeries["FunnelMinPointHeight"]);
			}
			set
			{
				// float.ToString and Convert.ToSingle both use the current culture, so a value
				// written here reads back the same in that culture; e.g. 2.5 is stored as "2,5"
				// where the comma is the decimal separator.
				selectedSeries["FunnelMinPointHeight"] = value.ToString();
			}
		}
		
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the funnel neck height"), TypeConverter(typeof(float))]
		public float FunnelNeckHeight
		{
			get
			{
				return  Convert.ToSingle(selectedSeries["FunnelNeckHeight"]);
			}
			set
			{
				selectedSeries["FunnelNeckHeight"] = value.ToString();
			}
		}

		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the funnel neck width"), TypeConverter(typeof(float))]
		public float FunnelNeckWidth
		{
			get
			{
				return  Convert.ToSingle(selectedSeries["FunnelNeckWidth"]);
			}
			set
			{
				selectedSeries["FunnelNeckWidth"] = value.ToString();
			}
		}
		
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the outside labels position"), TypeConverter("FunnelFunnelOutsideLabelPlacement")]
		public FunnelFunnelOutsideLabelPlacement FunnelOutsideLabelPlacement
		{
			get
			{
				FunnelFunnelOutsideLabelPlacement a = (FunnelFunnelOutsideLabelPlacement)Enum.Parse(typeof(FunnelFunnelOutsideLabelPlacement), selectedSeries["FunnelOutsideLabelPlacement"]);
				return a;
			}
			set
			{
				selectedSeries["FunnelOutsideLabelPlacement"] = value.ToString();
			}
		}
		
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the gap between points"), TypeConverter(typeof(float))]
		public float FunnelPointGap
		{
			get
			{
				// Like the minimum point height, the gap is not defaulted and reads as 0 until it
				// is set.
				return  Convert.ToSingle(selectedSeries["FunnelPointGap"]);
			}
			set
			{
				selectedSeries["FunnelPointGap"] = value.ToString();
			}
		}
		
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the appearance of the funnel"), TypeConverter("FunnelFunnelStyle")]
		public FunnelFunnelStyle FunnelStyle
		{
			get
			{
				FunnelFunnelStyle a = (FunnelFunnelStyle)Enum.Parse(typeof(FunnelFunnelStyle), selectedSeries["FunnelStyle"]);
				return a;
			}
			set
			{
				selectedSeries["FunnelStyle"] = value.ToString();
			}
		}		
		#endregion

		#region Enums

		/// <summary>
		/// Center, the first member here, is the default that Validate writes; values are stored by
		/// name, so member order does not affect the series.
		/// </summary>
		public enum FunnelInsideLabelAlignment
		{
			Center,
			Top,
			Bottom
		}
		public enum FunnelFunnelLabelStyle
		{
			Inside,
			Outside,
			OutsideInColumn,
			Disabled
		}
		public enum FunnelFunnelOutsideLabelPlacement
		{
			Right,
			Left
		}
		public enum FunnelFunnelStyle
		{
			YIsHeight,
			YIsWidth
		}		

		#endregion

	}
}
