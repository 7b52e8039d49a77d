/*
 * Exposes a Polar chart series' custom attributes as typed, categorised properties for a property
 * grid. Construction fills any absent attribute with a default. The getters then parse those
 * strings into nested enums, and the setters write the member names back. The only shared state is
 * the series' attribute collection, so edits made here are visible to anything else reading the
 * same series.
 */
using System;
using Dundas.Charting.WinControl;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace RennoRio
{
	internal class PolarCustomAttributes : CustomAttributes
	{
		Chart       chartObj;
		Series      selectedSeries;    

		public PolarCustomAttributes(Chart chartObj, Series selectedSeries)
		{
			this.chartObj = chartObj;
			this.selectedSeries = selectedSeries;
			// Defaults must be in place before the grid first reads a property, since each getter
			// parses the stored string without a null check.
			Validate(selectedSeries);
		}

		/// <summary>
		/// The polar drawing default is "Line", not "Area" as in the radar and rose wrappers;
		/// PolarPolarDrawingStyle has no Area member, so "Area" would fail to parse.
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

			if (selectedSeries["PolarDrawingStyle"] == null)
				selectedSeries["PolarDrawingStyle"] = "Line";

			
		}

		#region Properties
		[Category("Custom Attributes"), Bindable(true), Description("Determines how an empty point is treated when the chart is drawn"), TypeConverter("PolarEmptyPointValue")]
		public PolarEmptyPointValue EmptyPointValue

		{
			get
			{
				PolarEmptyPointValue empty = (PolarEmptyPointValue)Enum.Parse(typeof(PolarEmptyPointValue), selectedSeries["EmptyPointValue"]);
				return empty;
			}
			set
			{
				selectedSeries["EmptyPointValue"] =     value.ToString();
			}
		}
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the data point labels position"), TypeConverter("PolarLabelStyle")]
		public PolarLabelStyle LabelStyle
		{
			get
			{
				PolarLabelStyle lab = (PolarLabelStyle)Enum.Parse(typeof(PolarLabelStyle), selectedSeries["LabelStyle"]);
				return lab;
			}
			set
			{
				selectedSeries["LabelStyle"] = value.ToString();
			}
		}
		
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the shape of chart's chart area"), TypeConverter("PolarAreaDrawingStyle")]
		public PolarAreaDrawingStyle AreaDrawingStyle
		{
			get
			{
				PolarAreaDrawingStyle drawingStyle = (PolarAreaDrawingStyle)Enum.Parse(typeof(PolarAreaDrawingStyle), selectedSeries["AreaDrawingStyle"]);
				return drawingStyle;
			}
			set
			{
				selectedSeries["AreaDrawingStyle"] = value.ToString();
			}
		}

		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the chart's drawing style"), TypeConverter("PolarDrawingStyle")]
		public PolarPolarDrawingStyle PolarDrawingStyle
		{
			get
			{
				// A stored "Area", or any other string that is not a member name, makes Enum.Parse
				// throw ArgumentException when the grid reads this property.
				PolarPolarDrawingStyle drawingStyle = (PolarPolarDrawingStyle)Enum.Parse(typeof(PolarPolarDrawingStyle), selectedSeries["PolarDrawingStyle"]);
				return drawingStyle;
			}
			set
			{
				selectedSeries["PolarDrawingStyle"] = value.ToString();
			}
		}
		
		[Category("Custom Attributes"), Bindable(true), Description("Gets or sets the shape of chart's label style"), TypeConverter("PolarCircularLabelsStyle")]
		public PolarCircularLabelsStyle CircularLabelsStyle
		{
			get
			{
				PolarCircularLabelsStyle cir = (PolarCircularLabelsStyle)Enum.Parse(typeof(PolarCircularLabelsStyle), selectedSeries["CircularLabelsStyle"]);
				return cir;
			}
			set
			{
				// Writes the member name, for example Radial becomes "Radial", which the getter
				// parses back to the same value.
				selectedSeries["CircularLabelsStyle"] =      value.ToString();
			}
		}		

		#endregion

		#region Enums
		public enum PolarEmptyPointValue
		{
			Average,
			Zero
		}
		public enum PolarLabelStyle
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
		/// <summary>
		/// Only Polygon and Circle are offered; Circle is the default that Validate writes.
		/// </summary>
		public enum PolarAreaDrawingStyle
		{
			Polygon,
			Circle
		}
		/// <summary>
		/// Values round-trip by name, so these member names must match the strings the series
		/// stores.
		/// </summary>
		public enum PolarPolarDrawingStyle
		{
			Line,
			Marker
		}
		
		public enum PolarCircularLabelsStyle
		{
			Auto,
			Circular,
			Horizontal,
			Radial
		}
		#endregion

	}
}
