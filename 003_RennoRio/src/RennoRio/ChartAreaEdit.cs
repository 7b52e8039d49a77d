/*
 * One chart area, picked by name, in a property grid; edits apply to the chart at once.
 */
using System;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public partial class ChartAreaEdit : Form
    {
        private Chart chart1;

        public ChartAreaEdit(Chart chart1)
        {
            InitializeComponent();
            this.chart1 = chart1;
            foreach (ChartArea area in chart1.ChartAreas)
            {
                areaList.Items.Add(area.Name);
            }
            if (areaList.Items.Count > 0)
            {
                areaList.SelectedIndex = 0;
            }
        }

        private void areaList_SelectedIndexChanged(object sender, EventArgs e)
        {
            grid.SelectedObject = chart1.ChartAreas[areaList.Text];
        }
    }
}
