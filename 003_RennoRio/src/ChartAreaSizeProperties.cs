/*
 * Exposes a chart's height and width and its area's inner plot position as editable properties.
 * Every read and write passes straight through to the Chart and ChartArea handed to the
 * constructor. No values are cached, so edits act on those objects at once and reads show their
 * current state.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Printing;
using Dundas.Charting.WinControl;
using System.Drawing.Imaging;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Resources;
using Microsoft.Win32;
using Dundas;



	/// <summary>
	/// Define the size of the Chart and ChartArea.
	/// </summary>
	public class ChartAreaSizeProperties
	{
	
		private Chart selectedChart;
		private ChartArea selectedChartArea;

		/// <summary>
		/// Both references are kept as given and used again on each access, so a null chart or area
		/// fails only when a property that uses it is read or set.
		/// </summary>
		public ChartAreaSizeProperties(Chart chart1,ChartArea area){
			selectedChart = chart1;
			selectedChartArea = area;
		}
		/// <summary>
		/// Height of the chart
		/// </summary>
		[
		Description("Adjust the height of the Chart"),
		NotifyParentProperty(true),
		Category("Chart"),
		TypeConverter(typeof(float))
		]
		public int Height{
			get{ return selectedChart.Height;}
			set{ selectedChart.Height = value;}
		}
		
		/// <summary>
		/// Width of the chart
		/// </summary>
		[
		Description("Adjust the width of the Chart"),
		NotifyParentProperty(true),
		Category("Chart"),
		TypeConverter(typeof(float))
		]
		public int Width{
			get{ return selectedChart.Width;}
			set{ selectedChart.Width = value;}
		}
		
		/// <summary>
		/// Inner Plot Position of the chart Area
		/// </summary>
		[
		Description("Adjust the width of the Chart"),
		NotifyParentProperty(true),
		Category("ChartArea"),
		TypeConverter(typeof(float))
		]
		public Dundas.Charting.WinControl.ElementPosition InnerPlotPosition{
			// The ElementPosition goes through in both directions without change, so the area's
			// own property decides what is stored.
			get{ return selectedChartArea.InnerPlotPosition;}
			set{ selectedChartArea.InnerPlotPosition = value;}
		}
	}
