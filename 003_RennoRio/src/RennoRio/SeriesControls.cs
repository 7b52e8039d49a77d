/*
 * Edits the chart's series: the list picks one, the upper grid edits it through SeriesProperties
 * (chart type through ChartTypeEditor, an incompatible type through SeriesQuery) and the lower
 * grid edits its chart type's own settings, the object CustomAttributesHelper gives for the type
 * (an add-in type gets its add-in's settings class). The chosen index is kept in the chart's
 * SelectionHistory, so when a type change makes the editing form rebuild this panel the same
 * series comes back with the new type's settings.
 */
using System;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public partial class SeriesControls : UserControl
    {
        private Chart chart1;
        private EditingForm editingForm;

        public SeriesControls(Chart chart, EditingForm form)
        {
            InitializeComponent();
            chart1 = chart;
            editingForm = form;
        }

        private void SeriesControls_Load(object sender, EventArgs e)
        {
            if (chart1.Series.Count == 0)
            {
                warning.Visible = true;
                grid.Visible = false;
                attributesGrid.Visible = false;
                return;
            }
            string[] names = new string[chart1.Series.Count];
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                names[i] = chart1.Series[i].Name;
            }
            // Binding selects the first series, which fills both grids.
            selectedSeries.DataSource = names;
            int saved = ((SelectionHistory)chart1.Tag).SelectedSeries;
            if (saved > 0 && saved < names.Length)
                selectedSeries.SelectedIndex = saved;
            selectedSeries.SelectedIndexChanged += new EventHandler(selectedSeries_SelectedIndexChanged);
            updateGrids();
        }

        private void selectedSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((SelectionHistory)chart1.Tag).SelectedSeries = selectedSeries.SelectedIndex;
            updateGrids();
        }

        private void updateGrids()
        {
            Series series = chart1.Series[selectedSeries.Text];
            grid.SelectedObject = new SeriesProperties(chart1, series, grid, selectedSeries);
            // The settings classes are named by the trailing-100 form, as the chart type list
            // shows them: 100%StackedBar is looked up as StackedBar100.
            string type = series.ChartType;
            if (type.StartsWith("100%"))
                type = type.Substring(4) + "100";
            object settings = new CustomAttributesHelper(chart1, series).GetObject(type);
            attributesGrid.SelectedObject = settings;
            attributesGrid.Visible = settings != null;
            attributesLabel.Text = settings != null ? "Chart Type Settings:" : "The " + type + " chart type has no settings.";
        }

        /// <summary>
        /// A chart type change can add, remove or replace series, so the editing form builds the
        /// panel again once the grid has finished its event.
        /// </summary>
        private void grid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            chart1.Invalidate();
            if (e.ChangedItem.Label == "Chart Type")
                BeginInvoke(new MethodInvoker(editingForm.refeshSeriesPanel));
        }

        private void attributesGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            chart1.Invalidate();
        }
    }
}
