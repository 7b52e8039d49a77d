using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Extensions.WaferChartType
{
    /// <summary>
    /// WaferSorting enumeration for different sorting orders.
    /// </summary>
    public enum SortOrderType
    {
        /// <summary>
        /// Ascending standard sort order.
        /// </summary>
        Ascending,
        /// <summary>
        /// Descending standard sort order.
        /// </summary>
        Descending,
        /// <summary>
        /// Spiral descending sort order.
        /// </summary>
        SpiralDescending,
        /// <summary>
        /// Spiral ascending sort order.
        /// </summary>
        SpiralAscending
    }
}
