/*
 * Maps freshly bound series onto the chart being edited: one BindingList row per series, where the
 * user picks the chart area and chart type or marks the series for deletion. The rows work on the
 * source chart, which first gets the names of the target's areas, so nothing reaches the target
 * until OK: then every kept series moves to the target, with its area added there if the target
 * lacks it and a new name if its own is taken.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public partial class BindingWindow : Form
    {
        private Chart target;
        private Chart source;
        private BindingList[] rows;

        public BindingWindow(SeriesCollection series, Chart target, Chart source)
        {
            InitializeComponent();
            this.target = target;
            this.source = source;
            foreach (ChartArea area in target.ChartAreas)
            {
                if (source.ChartAreas.GetIndex(area.Name) == -1)
                    source.ChartAreas.Add(area.Name);
            }
            // Every row reads the whole array, so all rows exist before any area list is filled.
            rows = new BindingList[series.Count];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = new BindingList(series[i], rows, source);
                rows[i].Location = new Point(0, 25 * i);
                rows[i].chartType.Items.AddRange(Enum.GetNames(typeof(SeriesChartType)));
                rowsPanel.Controls.Add(rows[i]);
            }
            foreach (BindingList row in rows)
            {
                // The area list holds chart areas; each is shown by its name.
                row.chartArea.DisplayMember = "Name";
                row.chartArea.DataSource = row.getPossibleChartAreas(row.series);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Utility util = new Utility();
            foreach (BindingList row in rows)
            {
                source.Series.Remove(row.series);
                if (!row.removeSeries.Checked)
                {
                    if (target.Series.GetIndex(row.series.Name) != -1)
                        row.series.Name = util.getUniqueSeriesName(target);
                    if (target.ChartAreas.GetIndex(row.series.ChartArea) == -1)
                        target.ChartAreas.Add(row.series.ChartArea);
                    target.Series.Add(row.series);
                }
            }
            target.Invalidate();
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
