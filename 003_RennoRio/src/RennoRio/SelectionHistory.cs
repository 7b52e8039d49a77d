/*
 * Remembers the index of the chart area, series, title, legend and axis last picked in the editor
 * panels. The editor keeps one in chart1.Tag, so a panel rebuilt for the same chart starts on the
 * same element. Every index starts at 0, the first element.
 */
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public class SelectionHistory
    {
        public int SelectedChartArea;
        public int SelectedSeries;
        public int SelectedTitle;
        public int SelectedLegend;
        public int SelectedAxis;

        public SelectionHistory(Chart chart)
        {
        }
    }
}
