/*
 * Wraps one chart series so that a property grid can edit its spline area custom attributes:
 * empty-point handling, label position, tooltip behaviour and curve tension. The constructor keeps
 * the series and runs Validate, which writes a default for each of the four attributes that is
 * missing. The three enum properties parse the stored string by member name with Enum.Parse and
 * write the name back. LineTension converts between the stored string and a float. Each setter
 * writes to the series immediately.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Dundas.Charting.WinControl;



namespace RennoRio
{
	/// <summary>
	/// Custom Attribute Control for Spline Area Chart
	/// </summary>
	internal class SplineAreaCustomAttributes:CustomAttributes
	{
		private Dundas.Charting.WinControl.Chart  chartObj=null;
		private Dundas.Charting.WinControl.Series selectedSeries=null;
		public SplineAreaCustomAttributes(Dundas.Charting.WinControl.Chart chartObj,Dundas.Charting.WinControl.Series selectedSeries)
		{
			this.chartObj=chartObj;
			this.selectedSeries= selectedSeries;
			// Must come before any getter is used, because Enum.Parse throws on the null that an
			// unset attribute returns.
			Validate(selectedSeries);
		}
		/// <summary>
		/// Gives all four properties parseable text: "Average", "Auto" and "Auto" name enum
		/// members, and "0.5" converts to a float. An attribute that already has a value is left
		/// alone.
		/// </summary>
		private static void  Validate(Dundas.Charting.WinControl.Series selectedSeries)
		{
			//Default Value Assignment-Emty Point Value
			if(selectedSeries["EmptyPointValue"]==null)
			{
				selectedSeries["EmptyPointValue"]="Average";
			}
			
			//Default Value Assignment-Data Labels
			if(selectedSeries["LabelStyle"]==null)
			{
				selectedSeries["LabelStyle"]="Auto";
			}	

			//Default Value Assignment- Tooltip Offset
			if(selectedSeries["TooltipOffSet"]==null)
			{
				selectedSeries["TooltipOffSet"]="Auto";
			}
			

			//Default Value Assignment- Line Tension
			if(selectedSeries["LineTension"] == null)
			{
				selectedSeries["LineTension"]="0.5";
			}		


		}


		/// <summary>
		/// Gets/Sets the emty point value
		/// </summary>
		[TypeConverter("ColumnEmptyPointValue"),Category("Custom Attributes"),Bindable(true),Description("Determines how an empty point is treated when the chart is drawn")]
		public SplineAreaEmptyPointValue EmptyPointValue
		{
			get
			{
				 // Text other than "Average" or "Zero" throws ArgumentException here, including
				 // text written to the series by other code.
				 SplineAreaEmptyPointValue cEmptyPointValue = (SplineAreaEmptyPointValue)Enum.Parse(typeof(SplineAreaEmptyPointValue),selectedSeries["EmptyPointValue"]);
				  return cEmptyPointValue;
			}
			set
			{
				selectedSeries["EmptyPointValue"]=value.ToString();
			}
		}	
		
		/// <summary>
		/// Gets/Sets the position of the label
		/// </summary>
		[TypeConverter("ColumnLabelStyle"),Category("Custom Attributes"),Bindable(true),Description("Gets or sets the data point labels position")]
		public SplineAreaLabelStyle  LabelStyle
		{
			get
			{
				SplineAreaLabelStyle cLabelStyle = (SplineAreaLabelStyle)Enum.Parse(typeof(SplineAreaLabelStyle),selectedSeries["LabelStyle"]);
				return cLabelStyle;
			}
			set
			{
				selectedSeries["LabelStyle"]=value.ToString();
			}
		}
		/// <summary>
		/// Gets/Sets the tooltip offsets of the chart
		/// </summary>
		[TypeConverter("SplineAreaTooltipOffSet"),Category("Custom Attributes"),Bindable(true),Description("Gets or sets the tooltip behavior")]
		public SplineAreaTooltipOffSet TooltipOffSet
		{
			get
			{
				// Saved as the member name, so True is stored as the word "True" and parsed back
				// from it.
				SplineAreaTooltipOffSet TooltipOffSet = (SplineAreaTooltipOffSet)Enum.Parse(typeof(SplineAreaTooltipOffSet),selectedSeries["TooltipOffSet"]);
				return TooltipOffSet;
			}
			set
			{
				selectedSeries["TooltipOffSet"]=value.ToString();
			}	
		}
		
		/// <summary>
		/// Gets/Sets the line tension
		/// </summary>
		[TypeConverter(typeof(float )),Category("Custom Attributes"),Bindable(true),Description("Gets or sets the tension for the drawn curve.  A curve with zero tension is a line chart.")]
		public float LineTension
		{
			get
			{
				// Returns 0.5 for a series that had no tension before Validate ran. The attribute
				// description states that a tension of zero draws straight lines.
				return  Convert.ToSingle(selectedSeries["LineTension"], CultureInfo.InvariantCulture);
			}
			set
			{
				// The float is written as its ToString text, for example 0.25 becomes "0.25", and
				// the getter converts it back with Convert.ToSingle.
				selectedSeries["LineTension"]= value.ToString(CultureInfo.InvariantCulture);
			}
		}
		
		/// <summary>
		/// Enumerates that define the empty point value
		/// </summary>
		public enum SplineAreaEmptyPointValue
		{
			/// <summary>
			/// The explicit numbers only fix the enum's values; the series stores the names.
			/// </summary>
			Average      	  =0,
			Zero			  =1
		}
		
			
		/// <summary>
		/// Enumerates that define the label positions
		/// </summary>	
		public enum SplineAreaLabelStyle
		{
			Auto                 =   0,
  			Top                  =	1,
 			Bottom              =	2,
  			Right               =	3,
 			Left                =	4,
  			TopLeft             =	5,
  			TopRight            =	6,
 			BottomLeft          =	7,
 			BottomRight         =	8,
			Center				=	9
		}
		
		/// <summary>
		/// Enumerates that define the tooltip behaviour
		/// </summary>
		public enum SplineAreaTooltipOffSet
		{
			/// <summary>
			/// The series stores the words "Auto", "True" or "False", not a bool.
			/// </summary>
			Auto										= 0,
            True                                        = 1,
			False                                       = 2
		}
		
	}
}
