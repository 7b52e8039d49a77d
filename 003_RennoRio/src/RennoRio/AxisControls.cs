/*
 * Edits the axes of one chart area in a filtered property grid. The chart's Tag holds a
 * SelectionHistory that remembers the chosen axis and area indexes, so a new control on the same
 * chart reopens the same axis. Load restores both selections before attaching the change handlers;
 * each handler stores the new index and calls updateGrid, which points the grid at the matching
 * axis.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dundas.Charting.DundadEditor;
using Dundas.Charting.WinControl;
using System.Drawing;

namespace RennoRio
{
    
    public partial class AxisControls : UserControl
    {
        public AxisControls(Chart chart1)
        {
            InitializeComponent();
            this.chart1 = chart1;
        }

        Chart chart1;
        FilteredPropertyGrid grid;
        private void AxisControls_Load(object sender, System.EventArgs e)
        {
            grid = new FilteredPropertyGrid();
            grid.Size = new System.Drawing.Size(250, 410);
            // The grid shows only properties whose category is one of these, such as Interval or
            // Scale.
            grid.BrowsableAttributes = new AttributeCollection(new Attribute[] { new CategoryAttribute("Grid&TickMarks"), new CategoryAttribute("Interval"), new CategoryAttribute("Labels"), new CategoryAttribute("Scale"), new CategoryAttribute("Title"), new CategoryAttribute("Sub-Axes") });
            // These properties stay hidden even though their categories are shown.
            grid.HiddenProperties = new string[] { "IntervalAutoMode", "StripLines", "CustomLabels", "ScaleBreakStyle" };
            grid.PropertyValueChanged += new PropertyValueChangedEventHandler(grid_PropertyValueChanged);
            // This is restored before the handlers are attached, so setting it neither writes back
            // to the Tag nor refreshes the grid early.
            selectedAxis.SelectedIndex = ((SelectionHistory)chart1.Tag).SelectedAxis;
            Controls.Add(grid);
            // The area names replace the designer's placeholder items and must be bound before the
            // saved area index is applied; an index at or past the area count throws.
            populateChartAreaList();
            if (((SelectionHistory)chart1.Tag).SelectedChartArea < selectedChartArea.Items.Count)
            {
                selectedChartArea.SelectedIndex = ((SelectionHistory)chart1.Tag).SelectedChartArea;
            }
            selectedAxis.SelectedIndexChanged += new System.EventHandler(this.selectedAxis_SelectedIndexChanged);
            selectedChartArea.SelectedIndexChanged += new System.EventHandler(this.selectedChartArea_SelectedIndexChanged);
            updateGrid();
        }

        protected void grid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // Changing an axis limit recalculates the chart area named in the area list.
            if (e.ChangedItem.Label == "Maximum")
            {
                chart1.ChartAreas[selectedChartArea.Text].ReCalc();
            }
            if (e.ChangedItem.Label == "Minimum")
            {
                chart1.ChartAreas[selectedChartArea.Text].ReCalc();
            }
        }
        private void populateChartAreaList()
        {
            string[] names = new string[chart1.ChartAreas.Count];
            for (int ctr = 0; ctr < chart1.ChartAreas.Count; ctr++)
            {
                names[ctr] = chart1.ChartAreas[ctr].Name;
            }
            this.selectedChartArea.DataSource = names;            
        }

        private void selectedAxis_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ((SelectionHistory)chart1.Tag).SelectedAxis = selectedAxis.SelectedIndex;
            updateGrid();
        }

        private void selectedChartArea_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ((SelectionHistory)chart1.Tag).SelectedChartArea = selectedChartArea.SelectedIndex;
            updateGrid();
        }

        private void updateGrid()
        {
            // With no chart areas there is no axis to show, so the warning label takes the grid's
            // place.
            if (chart1.ChartAreas.Count > 0)
            {
                grid.Visible = true;
                warning.Visible = false;
                string currChartArea = selectedChartArea.Text;
                // The switch matches the display text, so these strings must equal the combo items
                // exactly; any other text leaves the previous object in the grid.
                switch (selectedAxis.Text)
                {
                    case "X-Axis":
                        grid.SelectedObject = chart1.ChartAreas[currChartArea].AxisX;
                        break;
                    case "Y-Axis":
                        grid.SelectedObject = chart1.ChartAreas[currChartArea].AxisY;
                        break;
                    case "X-Axis (Secondary)":
                        grid.SelectedObject = chart1.ChartAreas[currChartArea].AxisX2;
                        break;
                    case "Y-Axis (Secondary)":
                        grid.SelectedObject = chart1.ChartAreas[currChartArea].AxisY2;
                        break;
                }
            }
            else
            {
                grid.Visible = false;
                warning.Visible = true;
            }
        }

        private void autoAllButton_Click(object sender, System.EventArgs e)
        {
            foreach (ChartArea area in chart1.ChartAreas)
            {
                // updateGrid runs after each area so the grid reflects the rescaled axis values.
                Utility.AutoAxis(area);
                updateGrid();
            }
        }
        

    }
}
