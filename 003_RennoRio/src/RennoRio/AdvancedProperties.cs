/*
 * Every property of the chart in one property grid; edits apply to the chart at once and Close
 * ends the dialog.
 */
using System;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public partial class AdvancedProperties : Form
    {
        public AdvancedProperties(Chart chart1)
        {
            InitializeComponent();
            grid.SelectedObject = chart1;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
