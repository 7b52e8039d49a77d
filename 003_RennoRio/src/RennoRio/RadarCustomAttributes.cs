/*
 * Wraps a Radar chart series so a property grid can edit its custom attributes as typed values.
 * The constructor stores the series and at once fills any missing attribute with a default, so
 * every enum getter later finds a string to parse. Each property reads the series' string
 * attribute and parses it into a nested enum. Each setter writes the enum member's name back, so
 * values round-trip by name.
 */
using System;
using Dundas.Charting.WinControl;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace RennoRio
{
	internal class RadarCustomAttributes : CustomAttributes
	{
		Chart chartObj;
		Series selectedSeries;

		/// <summary>
		/// Validate must run here, before the grid reads any property, because each getter passes
		/// the stored string straight to Enum.Parse, which throws ArgumentNullException on null.
		/// </summary>
		public RadarCustomAttributes(Chart chartObj, Series selectedSeries)
		{
			this.chartObj = chartObj;
			this.selectedSeries = selectedSeries;

			Validate(selectedSeries);
		}

		/// <summary>
		/// Sets only keys that are null, so values already on the series are kept. Each default
		/// string is the exact name of a member of the matching enum below, which the
		/// case-sensitive Enum.Parse in the getters requires.
		/// </summary>
		static void Validate(Series selectedSeries)
		{
			if (selectedSeries["EmptyPointValue"] == null)
				selectedSeries["EmptyPointValue"] = "Average";

			if (selectedSeries["LabelStyle"] == null)
				selectedSeries["LabelStyle"] = "Auto";

			if (selectedSeries["AreaDrawingStyle"] == null)
				selectedSeries["AreaDrawingStyle"] = "Circle";
			
			if (selectedSeries["CircularLabelsStyle"] == null)
				selectedSeries["CircularLabelsStyle"] = "Auto";
		
			if (selectedSeries["RadarDrawingStyle"] == null)
				selectedSeries["RadarDrawingStyle"] = "Area";
		
		}

		#region Properties
		[Category("Custom Attributes"), Bindable(true), Description("Determines how an empty point is treated when the chart is drawn"), TypeConverter("RadarEmptyPointValue")]
		public RadarEmptyPointValue EmptyPointValue

		{
			get
			{
				// Enum.Parse is case-sensitive here and throws ArgumentException for any string
				// that is not a member name, such as a value written to the series by other code;
				// for example "average" would fail.
				RadarEmptyPointValue empty = (RadarEmptyPointValue)Enum.Parse(typeof(RadarEmptyPointValue), selectedSeries["EmptyPointValue"]);
				return empty;
			}
			set
			{
				selectedSeries["EmptyPointValue"] =     value.ToString();
			}
		}
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the data point labels position"), TypeConverter("RadarLabelStyle")]
		public RadarLabelStyle LabelStyle
		{
			get
			{
				RadarLabelStyle lab = (RadarLabelStyle)Enum.Parse(typeof(RadarLabelStyle), selectedSeries["LabelStyle"]);
				return lab;
			}
			set
			{
				selectedSeries["LabelStyle"] = value.ToString();
			}
		}
		
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the shape of chart's chart area"), TypeConverter("RadarAreaDrawingStyle")]
		public RadarAreaDrawingStyle AreaDrawingStyle
		{
			get
			{
				RadarAreaDrawingStyle drawingStyle = (RadarAreaDrawingStyle)Enum.Parse(typeof(RadarAreaDrawingStyle), selectedSeries["AreaDrawingStyle"]);
				return drawingStyle;
			}
			set
			{
				selectedSeries["AreaDrawingStyle"] = value.ToString();
			}
		}

		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the chart's drawing style"), TypeConverter("RadarDrawingStyle")]
		public RadarRadarDrawingStyle RadarDrawingStyle
		{
			get
			{
				RadarRadarDrawingStyle drawingStyle = (RadarRadarDrawingStyle)Enum.Parse(typeof(RadarRadarDrawingStyle), selectedSeries["RadarDrawingStyle"]);
				return drawingStyle;
			}
			set
			{
				selectedSeries["RadarDrawingStyle"] = value.ToString();
			}
		}
		
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the shape of chart's label style"), TypeConverter("RadarCircularLabelsStyle")]
		public RadarCircularLabelsStyle CircularLabelsStyle
		{
			get
			{
				RadarCircularLabelsStyle cir = (RadarCircularLabelsStyle)Enum.Parse(typeof(RadarCircularLabelsStyle), selectedSeries["CircularLabelsStyle"]);
				return cir;
			}
			set
			{
				selectedSeries["CircularLabelsStyle"] =      value.ToString();
			}
		}
		#endregion

		#region Enums
		/// <summary>
		/// Values are stored by member name, not number, so renaming a member changes what is
		/// written to the series while reordering members does not.
		/// </summary>
		public enum RadarEmptyPointValue
		{
			Average,
			Zero
		}
		public enum RadarLabelStyle
		{
			Auto,
			Top,
			Bottom,
			Right,
			Left,
			TopLeft,
			TopRight,
			BottomLeft,
			BottomRight,
			Center
		}
		public enum RadarAreaDrawingStyle
		{
			Polygon,
			Circle
		}
		public enum RadarRadarDrawingStyle
		{
			Area,
			Line,
			Marker
		}
		public enum RadarCircularLabelsStyle
		{
			Auto,
			Circular,
			Horizontal,
			Radial
		}
		#endregion
	}
}
