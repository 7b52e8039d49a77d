/*
 * Remembers the index of the chart area, series, title, legend and axis last picked in the editor
 * panels. The editor keeps one in chart1.Tag, so a panel rebuilt for the same chart starts on the
 * same element. Every index starts at 0, the first element. An element removed since it was picked
 * (a deleted area, title, legend or series) gives the last one left, or -1 when none is left.
 */
using System;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public class SelectionHistory
    {
        private Chart chart;
        private int chartArea, series, title, legend;

        public int SelectedChartArea { get { return Math.Min(chartArea, chart.ChartAreas.Count - 1); } set { chartArea = value; } }
        public int SelectedSeries { get { return Math.Min(series, chart.Series.Count - 1); } set { series = value; } }
        public int SelectedTitle { get { return Math.Min(title, chart.Titles.Count - 1); } set { title = value; } }
        public int SelectedLegend { get { return Math.Min(legend, chart.Legends.Count - 1); } set { legend = value; } }
        public int SelectedAxis;

        public SelectionHistory(Chart chart)
        {
            this.chart = chart;
        }
    }
}
