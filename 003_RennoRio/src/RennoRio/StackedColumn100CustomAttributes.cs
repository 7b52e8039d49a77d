/*
 * Wraps one chart series so that a property grid can edit its stacked 100% column custom
 * attributes, which the series keeps as named strings. The constructor keeps the series and runs
 * Validate, which writes defaults for missing attributes so that the getters have text to parse.
 * Each getter converts the stored string to the property's type. Each setter writes
 * value.ToString() straight back to the series, so an edit takes effect on the series at once and
 * nothing is cached here.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Dundas.Charting.WinControl;



namespace RennoRio
{
	/// <summary>
	/// Custom Attribute control for StackedColumn100 charts
	/// </summary>
	internal class StackedColumn100CustomAttributes:CustomAttributes
	{
		private Dundas.Charting.WinControl.Chart  chartObj=null;
		private Dundas.Charting.WinControl.Series selectedSeries=null;
		public StackedColumn100CustomAttributes(Dundas.Charting.WinControl.Chart chartObj,Dundas.Charting.WinControl.Series selectedSeries)
		{
			this.chartObj=chartObj;
			this.selectedSeries= selectedSeries;
			// Validate must run before any getter is used, because DrawingStyle parses the stored
			// text with Enum.Parse, which throws on a null string.
			Validate(selectedSeries);
		}
		/// <summary>
		/// Only attributes that read as null are filled, so a value that is already set is kept
		/// even if it will not parse. The pixel width attributes get no default here.
		/// </summary>
		private static void  Validate(Dundas.Charting.WinControl.Series selectedSeries)
		{
			//Default Value Assignment-Visual Style
			if(selectedSeries["DrawingStyle"]==null)
			{
				selectedSeries["DrawingStyle"]="Default";
			}
			
			//Default Value Assignment-Data Labels
			if(selectedSeries["LabelStyle"]==null)
			{
				selectedSeries["LabelStyle"]="Auto";
			}
			
			//Default Value Assignment- Point Size
			if(selectedSeries["PointWidth"]==null)
			{
				selectedSeries["PointWidth"]="0.7";
			}
			
			
			//Default Value Assignment-Group
			if(selectedSeries["StackedGroupName"]==null)
			{
				selectedSeries["StackedGroupName"]="";
			}

		}
		
		/// <summary>
		/// Gets/Sets the drawing style
		/// </summary>
		[TypeConverter("StackedColumn100DrawingStyle"),Category("Custom Attributes"),Bindable(true),Description("Custom Attributes Available")]
		public StackedColumn100DrawingStyle DrawingStyle
		{
			get
			{
				 // Parses by member name and is case-sensitive, so a stored "Emboss" becomes
				 // Emboss (2); text that names no member throws ArgumentException.
				 StackedColumn100DrawingStyle drawingStyle = (StackedColumn100DrawingStyle)Enum.Parse(typeof(StackedColumn100DrawingStyle),selectedSeries["DrawingStyle"]);
				  return drawingStyle;
			}
			set
			{
				// ToString gives the member name, for example Wedge gives "Wedge", which the
				// getter parses back unchanged.
				selectedSeries["DrawingStyle"]=value.ToString();
			}
		}
		
		/// <summary>
		/// Gets or sets the maximum width (in pixels) of data points
		/// </summary>
		[TypeConverter(typeof(int )),Category("Custom Attributes"),Bindable(true),Description("Gets or sets the maximum width (in pixels) of data points")]
		public int MaxPixelPointWidth
		{
			get
			{
			// Validate sets no default for this attribute, so while it is unset the indexer
			// returns null and Convert.ToInt32 turns a null string into 0; the two properties
			// below behave the same way.
			return  Convert.ToInt32(selectedSeries["MaxPixelPointWidth"]);
			}
			set
			{
				selectedSeries["MaxPixelPointWidth"]= value.ToString();
			}
		}
		
		/// <summary>
		/// Gets or sets the minimum width (in pixels) of data points
		/// </summary>
		[TypeConverter(typeof(int )),Category("Custom Attributes"),Bindable(true),Description("Gets or sets the minimum width (in pixels) of data points")]
		public int MinPixelPointWidth
		{
			get
			{
			return  Convert.ToInt32(selectedSeries["MinPixelPointWidth"]);
			}
			set
			{
				selectedSeries["MinPixelPointWidth"]= value.ToString();
			}
		}
		
		/// <summary>
		/// Gets or sets the width (in pixels) of data points
		/// </summary>
		[TypeConverter(typeof(int )),Category("Custom Attributes"),Bindable(true),Description("Gets or sets the width (in pixels) of data points")]
		public int PixelPointWidth
		{
			get
			{
			return  Convert.ToInt32(selectedSeries["PixelPointWidth"]);
			}
			set
			{
				selectedSeries["PixelPointWidth"]= value.ToString();
			}
		}

		/// <summary>
		/// Gets or sets the width (in pixels) of data points
		/// </summary>
		[TypeConverter(typeof(float )),Category("Custom Attributes"),Bindable(true),Description("Gets or sets the width (in pixels) of data points")]
		public float PointWidth
		{
			get
			{
				// On a series that had no PointWidth before construction, this reads the "0.7"
				// written by Validate and returns 0.7.
				return  Convert.ToSingle(selectedSeries["PointWidth"], CultureInfo.InvariantCulture);
			}
			set
			{
				selectedSeries["PointWidth"]= value.ToString(CultureInfo.InvariantCulture);
			}
		}
		
		/// <summary>
		/// Gets or sets the stacked group name
		/// </summary>
		[TypeConverter(typeof(string )),Category("Custom Attributes"),Bindable(true),Description("Gets or sets the stacked group name")]
		public string StackedGroupName
		{
			get
			{
				// Validate fills this attribute with an empty name, so a series that had no group
				// name reads back as empty rather than null.
				return  Convert.ToString(selectedSeries["StackedGroupName"]);
			}
			set
			{
				selectedSeries["StackedGroupName"]= value.ToString();
			}
		}
		
		/// <summary>
		/// Emumerates that determine the drawing styles
		/// </summary>
		public enum  StackedColumn100DrawingStyle
		{
			/// <summary>
			/// The numbers matter only inside the enum, because values are saved by name; listing
			/// Default second does not change what is stored.
			/// </summary>
			Cylinder			=	1,
  			Default				=	0,
  			Emboss				=	2,
 			LightToDark	        =	3,
			Wedge				=	4
		}

		/// <summary>
		/// Enumerates that determines the label style
		/// </summary>
		public enum StackedColumn100LabelStyle
		{
  			Auto                   =	0,
  			Top                 =	1,
 			Bottom              =	2,
  			Right               =	3,
 			Left                =	4,
  			TopLeft             =	5,
  			TopRight            =	6,
 			BottomLeft          =	7,
 			BottomRight         =   8,
			Center				=   9
		}


	}
}
