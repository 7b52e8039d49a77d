/*
 * Wraps one chart series so that a property grid can edit its area chart custom attributes:
 * empty-point handling, label position and tooltip behaviour. The constructor keeps the series and
 * runs Validate, which fills missing attributes with defaults. Every property is an enum. Its
 * getter parses the string stored under the attribute name with Enum.Parse, and its setter writes
 * the member name back to the series. Values therefore round-trip through the series by name only.
 */
using System;
using System.ComponentModel;
using Dundas.Charting.WinControl;



namespace RennoRio
{
	/// <summary>
	/// Custom Attribute Control for an Area Chart
	/// </summary>
	internal class AreaCustomAttributes:CustomAttributes
	{ 
		private Dundas.Charting.WinControl.Chart  chartObj=null;
		private Dundas.Charting.WinControl.Series selectedSeries=null;
		public AreaCustomAttributes(Dundas.Charting.WinControl.Chart chartObj,Dundas.Charting.WinControl.Series selectedSeries)
		{
			this.chartObj=chartObj;
			this.selectedSeries= selectedSeries;
			// Without this call, a getter on a series that lacks the attribute would pass null to
			// Enum.Parse and throw.
			Validate(selectedSeries);
		}
		/// <summary>
		/// Each default ("Average", "Auto", "Auto") is a member name of the matching enum below, so
		/// every getter can parse it. Values that are already set are not replaced.
		/// </summary>
		private static void Validate(Dundas.Charting.WinControl.Series selectedSeries)
		{
			//Default value assignment- Empty Point Value
            if(selectedSeries["EmptyPointValue"]==null)
			{
				selectedSeries["EmptyPointValue"]="Average";
			}

			//Default value assignment- Label Style
			if(selectedSeries["LabelStyle"]==null)
			{
			selectedSeries["LabelStyle"]="Auto";
			}
			
			//Default value assignment-Tooltip_OffSet
			if(selectedSeries["TooltipOffSet"]==null)
			{
			selectedSeries["TooltipOffSet"]="Auto";
			}


		}



		/// <summary>
		/// Gets/Sets the empty point value for the chart
		/// </summary>
		[TypeConverter("ColumnEmptyPointValue"),Category("Custom Attributes"),Bindable(true),Description("Determines how an empty point is treated when the chart is drawn")]
		public AreaEmptyPointValue EmptyPointValue
		{
			get
			{
				 // Only the text "Average" or "Zero" parses; any other stored text throws
				 // ArgumentException when the grid reads the property.
				 AreaEmptyPointValue EmptyPointValue = (AreaEmptyPointValue)Enum.Parse(typeof(AreaEmptyPointValue),selectedSeries["EmptyPointValue"]);
				  return EmptyPointValue;
			}
			set
			{ 
				selectedSeries["EmptyPointValue"]=value.ToString();
			}
		}
		/// <summary>
		/// Gets/Sets the data point label position
		/// </summary>
		[TypeConverter("ColumnLabelStyle"),Category("Custom Attributes"),Bindable(true),Description("Gets or sets the data point labels position")]
		public AreaLabelStyle  LabelStyle
		{
			get
			{
				// Positions are stored by name, for example TopLeft is saved as "TopLeft", not as
				// 5.
				AreaLabelStyle labelStyle = (AreaLabelStyle)Enum.Parse(typeof(AreaLabelStyle),selectedSeries["LabelStyle"]);
				return labelStyle;
			}
			set
			{ 
				selectedSeries["LabelStyle"]=value.ToString();
			}
		}
		
		/// <summary>
		/// Gets/Sets the tooltip offset for the area chart
		/// </summary>
		[TypeConverter("AreaTooltipOffSet"),Category("Custom Attributes"),Bindable(true),Description("Gets or sets the tooltip behavior")]
		public AreaTooltipOffSet TooltipOffSet
		{
			get
			{
				AreaTooltipOffSet cTooltipOffSet = (AreaTooltipOffSet)Enum.Parse(typeof(AreaTooltipOffSet),selectedSeries["TooltipOffSet"]);
				return cTooltipOffSet;
			}
			set
			{ 
				selectedSeries["TooltipOffSet"]=value.ToString();
			}
		}

		/// <summary>
		/// Defines the enum that determines the empty point value
		/// </summary>
		public enum AreaEmptyPointValue
		{
			/// <summary>
			/// These members have no explicit numbers, so Average is 0 and Zero is 1.
			/// </summary>
			Average,
			Zero
			
		}
			
		/// <summary>
		/// Defines the enum that determines the label position
		/// </summary>	
		public enum AreaLabelStyle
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
		/// Defines the enum that determines the tooltip behaviour
		/// </summary>
		public enum AreaTooltipOffSet
		{
			/// <summary>
			/// These are enum members, not a bool, so the series stores the words "Auto", "True" or
			/// "False".
			/// </summary>
			Auto										= 0,
            True                                        = 1,
			False                                       = 2
		}

		
	}
}
