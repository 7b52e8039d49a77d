using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions.ContourChartType
{
	/// <summary>
	/// Extended interface that adds a RegisterCustomChartType function which allows 
	/// the contour chart type to be registered with a chart.
	/// </summary>
	public interface ICustomChartType : IChartType
	{
		/// <summary>
		/// Registers the custom chart type with the given chart/series.
		/// </summary>
		/// <param name="chart">Chart object.</param>
		void RegisterCustomChartType(Chart chart);

		/// <summary>
		/// Unregisters the select chart command from the given chart.
		/// </summary>
		/// <param name="chart">Chart object.</param>
		void UnRegisterSelectChartCommand(Chart chart);
	}
}
