/*
 * Gives a Rose chart series a property-grid surface: missing attributes get defaults at
 * construction, and each property converts between the series' string attribute and a typed value.
 * Enum properties parse the stored member name and write back value.ToString(), so a value set
 * through the grid reads back unchanged. The sector angle is the one numeric property and the only
 * one with no default, so it relies on Convert's handling of absent text.
 */
using System;
using Dundas.Charting.WinControl;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace RennoRio
{
	internal class RoseCustomAttributes : CustomAttributes
	{
		Chart chartObj;
		Series selectedSeries;

		public RoseCustomAttributes(Chart chartObj, Series selectedSeries)
		{
			this.chartObj = chartObj;
			this.selectedSeries = selectedSeries;
			// Runs before any getter so that the five enum attributes are present to parse.
			Validate(selectedSeries);
		}

		/// <summary>
		/// Fills only null keys; the drawing style key here is RoseDrawingStyle, not
		/// RadarDrawingStyle, and its default "Area" must stay a member of RoseRoseDrawingStyle.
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

			if (selectedSeries["RoseDrawingStyle"] == null)
				selectedSeries["RoseDrawingStyle"] = "Area";

			
		}

		#region Properties
		[Category("Custom Attributes"), Bindable(true), Description("Determines how an empty point is treated when the chart is drawn"), TypeConverter("RoseEmptyPointValue")]
		public RoseEmptyPointValue EmptyPointValue

		{
			get
			{
				RoseEmptyPointValue empty = (RoseEmptyPointValue)Enum.Parse(typeof(RoseEmptyPointValue), selectedSeries["EmptyPointValue"]);
				return empty;
			}
			set
			{
				selectedSeries["EmptyPointValue"] =     value.ToString();
			}
		}
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the data point labels position"), TypeConverter("RoseLabelStyle")]
		public RoseLabelStyle LabelStyle
		{
			get
			{
				RoseLabelStyle lab = (RoseLabelStyle)Enum.Parse(typeof(RoseLabelStyle), selectedSeries["LabelStyle"]);
				return lab;
			}
			set
			{
				selectedSeries["LabelStyle"] = value.ToString();
			}
		}
		
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the shape of chart's chart area"), TypeConverter("RoseAreaDrawingStyle")]
		public RoseAreaDrawingStyle AreaDrawingStyle
		{
			get
			{
				RoseAreaDrawingStyle drawingStyle = (RoseAreaDrawingStyle)Enum.Parse(typeof(RoseAreaDrawingStyle), selectedSeries["AreaDrawingStyle"]);
				return drawingStyle;
			}
			set
			{
				selectedSeries["AreaDrawingStyle"] = value.ToString();
			}
		}

		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the chart's drawing style"), TypeConverter("RoseDrawingStyle")]
		public RoseRoseDrawingStyle RoseDrawingStyle
		{
			get
			{
				// Only Area and Line parse; a stored "Marker", which the radar wrapper accepts,
				// makes Enum.Parse throw ArgumentException here.
				RoseRoseDrawingStyle drawingStyle = (RoseRoseDrawingStyle)Enum.Parse(typeof(RoseRoseDrawingStyle), selectedSeries["RoseDrawingStyle"]);
				return drawingStyle;
			}
			set
			{
				selectedSeries["RoseDrawingStyle"] = value.ToString();
			}
		}
		
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the shape of chart's label style"), TypeConverter("RoseCircularLabelsStyle")]
		public RoseCircularLabelsStyle CircularLabelsStyle
		{
			get
			{
				RoseCircularLabelsStyle cir = (RoseCircularLabelsStyle)Enum.Parse(typeof(RoseCircularLabelsStyle), selectedSeries["CircularLabelsStyle"]);
				return cir;
			}
			set
			{
				selectedSeries["CircularLabelsStyle"] =      value.ToString();
			}
		}

		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the angle value for rose sector"), TypeConverter(typeof(System.Int32))]
		public int RoseSectorAngle
		{
			get
			{
				// RoseSectorAngle is not defaulted by Validate, so an absent key reaches
				// Convert.ToInt32 as null and reads as 0; text that is not an integer, such as
				// "12.5", throws FormatException.
				return Convert.ToInt32(selectedSeries["RoseSectorAngle"]);
			}
			set
			{
				// Stored as decimal text, e.g. 30 becomes "30", which the getter parses back to
				// 30.
				selectedSeries["RoseSectorAngle"] = value.ToString();
			}
		}

		#endregion

		#region Enums
		public enum RoseEmptyPointValue
		{
			Average,
			Zero
		}
		public enum RoseLabelStyle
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
		public enum RoseAreaDrawingStyle
		{
			Polygon,
			Circle
		}
		/// <summary>
		/// Has no Marker member, unlike the radar drawing style, so the grid offers only Area and
		/// Line.
		/// </summary>
		public enum RoseRoseDrawingStyle
		{
			Area,
			Line
		}
		
		public enum RoseCircularLabelsStyle
		{
			Auto,
			Circular,
			Horizontal,
			Radial
		}
		#endregion
	}
}
