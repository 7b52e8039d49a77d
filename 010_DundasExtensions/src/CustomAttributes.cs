/*
 * Keeps a chart and one series, given together at construction; the parameterless constructor
 * leaves both fields null.
 */
using Dundas.Charting.WinControl;

namespace Dundas.Extensions
{
    public class CustomAttributes
    {
        Chart chartObj = null;

        Series selectedSeries = null;

        public CustomAttributes()
        {
        }

        /// <summary>
        /// Stores both references as given, without checking for null.
        /// </summary>
        public CustomAttributes(Chart chartObj, Series selectedSeries)
        {
            this.chartObj = chartObj;
            this.selectedSeries = selectedSeries;
        }
    }
}
