/*
 * Lets the user manage the chart's legends through a dropdown, a property grid and add/remove
 * buttons, working directly on the chart object passed to the constructor. On load and after every
 * add or remove, updateListBox refills the dropdown with legend names and selects the last one.
 * That selection raises SelectedIndexChanged, which swaps in a fresh property grid bound to the
 * chosen legend. Grid edits go straight to the legend, and only size or position edits redraw the
 * chart.
 */
namespace RennoRio
{
    public partial class LegendControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Dundas.Charting.WinControl.Chart chart1;
        private Dundas.Charting.DundadEditor.FilteredPropertyGrid grid;

        public LegendControl(Dundas.Charting.WinControl.Chart chart)
        {
            // Required for Windows Forms designer support
            InitializeComponent();

            // Use current chart
            chart1 = chart;
        }

        #region Methods

        private void LegendControl_Load(object sender, System.EventArgs e)
        {
            // At load the chart may have no legends, so the warning is shown and removal is
            // blocked.
            if (chart1.Legends.Count == 0)
            {
                noLegendWarning.Visible = true;
                removeLegendButton.Enabled = false;
            }

            // Nothing in this control re-enables the custom items button, so it stays disabled
            // whenever the chart started with no series.
            if (chart1.Series.Count == 0)
            {
                customLegend.Enabled = false;
            }

            // The dropdown starts disabled from the designer. Filling it selects an index, which
            // builds the first property grid.
            updateAll();
        }

        //Called when a legend is selected from the dropdown list
        private void selectedTitle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Remove the previous property grid that is associated to the previous legend
            try
            {
                // On the first selection grid is still null, and any exception from removing it is
                // ignored.
                this.Controls.Remove(grid);
            }
            catch { }

            // Create new property grid for the legend properties
            grid = new Dundas.Charting.DundadEditor.FilteredPropertyGrid();
            grid.Size = new System.Drawing.Size(250, 355);
            // The legend is looked up by the dropdown text, which works because updateListBox
            // fills the list with legend names.
            grid.SelectedObject = chart1.Legends[selectedLegend.Text];

            // Filter out appropriate properties 
            grid.BrowsableAttributes = new System.ComponentModel.AttributeCollection(
                new System.ComponentModel.CategoryAttribute("Docking"),
                new System.ComponentModel.CategoryAttribute("Appearance"));
            // Only Docking and Appearance properties are browsable, and these names are then
            // hidden from that set.
            grid.HiddenProperties = new string[]
				{
					"Visible",
                    "BackColor",
                    "BackGradientEndColor",
                    "BackGradientType",
                    "BackHatchStyle",
                    "BackImage",
                    "BackImageAlign",
                    "BackImageMode",
                    "BackImageTranspColor",
                    "BorderColor",
                    "BorderStyle",
                    "BorderWidth",
                    "Color",
                    "ShadowColor",
                    "ShadowOffset",
                    "LegendStyle",
                    "TableStyle",
                    "Font",
                    "FontColor",
                    "InterlacedRows",
                    "InterlacedRowsColor",
                    "Position",
                    "DockToChartArea",
                    "DockInsideChartArea"
				};

            // Add event handler to update chart when a property is changed
            grid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(grid_PropertyValueChanged);

            // Add the property grid to the control
            this.Controls.Add(grid);
        }

        // Redraws the chart when a position or size property has been changed in the grid
        private void grid_PropertyValueChanged(object sender, System.Windows.Forms.PropertyValueChangedEventArgs e)
        {
            // Only these labels trigger a redraw. For example, editing Width invalidates the
            // chart, but other edits do not.
            if (e.ChangedItem.Label == "X" || e.ChangedItem.Label == "Y" || e.ChangedItem.Label == "Height" || e.ChangedItem.Label == "Width" || e.ChangedItem.Label == "Auto")
            {
                chart1.Invalidate();
            }
        }

        private void updateAll()
        {
            selectedLegend.Enabled = true;
            updateListBox();
        }

        // Updates the legend list when legends are added or removed
        private void updateListBox()
        {
            // Names are copied in collection order and bound as the DataSource, and then the last
            // index is selected. With three legends, index 2 is chosen. With none, the index is
            // -1.
            string[] legendNames = new string[chart1.Legends.Count];
            for (int i = 0; i < chart1.Legends.Count; i++)
            {
                legendNames[i] = chart1.Legends[i].Name;
            }

            // Set the list box to display the new legends
            selectedLegend.DataSource = legendNames;

            // Select the last legend
            selectedLegend.SelectedIndex = chart1.Legends.Count - 1;
        }
        #endregion
        // Adds a custom legend
        private void addLegendButton_Click(object sender, System.EventArgs e)
        {
            // The name comes from the count, stepping on while the name is taken. With two legends,
            // the new one is named "Legend3", or "Legend4" when "Legend3" is already there.
            int number = chart1.Legends.Count + 1;
            while (chart1.Legends.FindByName("Legend" + number) != null)
                number++;
            Dundas.Charting.WinControl.Legend newLegend = new Dundas.Charting.WinControl.Legend("Legend" + number);
            // A new legend starts with a white "Empty" custom item, which removal later clears
            // from the first legend once series move onto it.
            newLegend.CustomItems.Add(System.Drawing.Color.White, "Empty");
            chart1.Legends.Add(newLegend);
            // The new legend is last, so it becomes selected and its grid is shown.
            updateListBox();
            removeLegendButton.Enabled = true;
            noLegendWarning.Visible = false;
        }

        // Allows you to edit any the custom items (and therfore their legend) 
        private void customLegend_Click(object sender, System.EventArgs e)
        {
            // The edit dialog works on the same chart instance and blocks until it is closed.
            LegendEdit edit = new LegendEdit(chart1);
            edit.ShowDialog();
        }

        // Removes a selected legend
        private void removeLegendButton_Click(object sender, System.EventArgs e)
        {
            // Change any series that had the now removed legend to the first other legend
            Dundas.Charting.WinControl.Legend first = chart1.Legends[0];
            if (first.Name == selectedLegend.Text && chart1.Legends.Count > 1)
                first = chart1.Legends[1];
            foreach (Dundas.Charting.WinControl.Series s in chart1.Series)
            {
                // Series are matched by legend name against the dropdown text and moved to the
                // first other legend before anything is removed.
                if (s.Legend == selectedLegend.Text)
                {
                    s.Legend = first.Name;
                    // If that legend still holds only its "Empty" placeholder first, the
                    // custom items are cleared so that the moved series supply the entries.
                    if (first.CustomItems.Count > 0 && first.CustomItems[0].Name == "Empty")
                    {
                        first.CustomItems.Clear();
                    }
                }
            }


            string target = selectedLegend.Text;

            // Do not allow the deletion of all legends
            if (chart1.Legends.Count == 1)
            {
                // When only one legend exists it is never removed. Answering yes only disables it,
                // so the count stays at one.
                DialogBox dialogBox = new DialogBox(DialogBox.DialogType.CustomYesNo);
                dialogBox.customErrorText = "The chart must contain a minimum of one legend. Would you like to hide the legend instead?";
                dialogBox.ShowDialog();
                if (dialogBox.response)
                {
                    chart1.Legends[0].Enabled = false;
                }
            }
            else
            {
                // The legend is removed by the name captured before the dialog or removal.
                chart1.Legends.Remove(chart1.Legends[target]);
            }
            if (chart1.Legends.Count == 0)
            {
                noLegendWarning.Visible = true;
                removeLegendButton.Enabled = false;
            }
            // Rebuilding the list reselects the last legend, which replaces the property grid.
            updateListBox();
        }
    }
}
