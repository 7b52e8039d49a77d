/*
 * Shows one series of a chart at a time in an editable grid and rewrites that series' points in
 * place. The points can get generated Y values, numeric or date X values, zero-valued points added
 * or trailing points removed, and cycled sample axis labels. Every change goes to the chart passed
 * to the constructor. A per-series cache in data is rebuilt from the chart after each change and
 * bound to dataGridView1, so the grid always shows the series' current points. seriesSelection
 * drives which series is shown, and selectedAxis chooses which value the Generate Data button
 * writes. The form is borderless, so mouse handlers on the form and the title label move it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dundas.Charting.WinControl;
using Dundas.Charting.DundadEditor;


namespace RennoRio
{
    public partial class DataWindow : Form
    {
        /// <summary>
        /// Written by intervalPicker_Scroll, set back to Years when Dates is chosen, and read by the
        /// date branch of generateXAxisValues. Its default, Years, matches slider position 0 in
        /// date mode.
        /// </summary>
        Dundas.Charting.WinControl.IntervalType intervalType = IntervalType.Years;
        /// <summary>
        /// One cache slot per chart series, in chart order, indexed everywhere by
        /// seriesSelection.SelectedIndex.
        /// </summary>
        SeriesDataCollecton data;
        /// <summary>
        /// The caller's chart itself, not a copy, so every edit here is live on that chart.
        /// </summary>
        private Chart chart1;
        /// <summary>
        /// Name of the series now bound to the grid. It starts empty, so the first selection always
        /// loads.
        /// </summary>
        string _selectedSeriesName = String.Empty;

        //Declare a Point data structure that stores a Point at
        //the current position of the mouse.
        Point mouseDownPosition = new Point();


        /// <summary>
        /// The cache is sized from the series count at construction, so series added to the chart
        /// later have no slot.
        /// </summary>
        public DataWindow(Chart chart){
            InitializeComponent();
            chart1 = chart;
            data = new SeriesDataCollecton(chart1.Series.Count);
        }

        /// <summary>
        /// The order is needed: updateValueBox reads seriesSelection.Text, so the series list must
        /// be bound first.
        /// </summary>
        private void DataWindow_Load(object sender, EventArgs e){
            populateList();
            updateValueBox();
        }

        //Corrects the number of items in the yValue box
        private void updateValueBox() {
            // Keep the old position so that switching series keeps the same choice when it still
            // exists.
            int selected = selectedAxis.SelectedIndex;

            selectedAxis.Items.Clear();

            // The number of Y entries follows the selected series. For example, 3 Y values per
            // point gives "Y-Value", "Y2-Value", "Y3-Value", "X-Value", "AxisLabel".
            int YValues = chart1.Series[seriesSelection.Text].YValuesPerPoint;

            // These item texts must match the case labels in generateData_Click and the checks in
            // selectedAxis_SelectedIndexChanged.
            for (int i = 1; i <= YValues; i++) {
                if (i == 1) {
                    selectedAxis.Items.Add("Y-Value");
                } else {
                    selectedAxis.Items.Add("Y" + i + "-Value");
                }
            }
            selectedAxis.Items.Add("X-Value");
            selectedAxis.Items.Add("AxisLabel");

            // The position, not the text, is kept. If index 2 meant X-Value for a 1-Y series, it
            // means Y3-Value after a switch to a 3-Y series.
            if (selected >= selectedAxis.Items.Count) {
                selectedAxis.SelectedIndex = 0;
            } else {
                selectedAxis.SelectedIndex = selected;
            }

            // -1 means nothing was selected before, as on first load, so the first Y entry is
            // chosen.
            if (selected == -1) {
                selectedAxis.SelectedIndex = 0;
            }
        }

        //populates the series list with the series in the chart
        private void populateList() {
            // Names are copied in Series order, so a list index and the same name address the same
            // series, which later code relies on when it mixes SelectedIndex and Text lookups.
            string[] CollectionSeriesName = new string[chart1.Series.Count];

            for (int i = 0; i < chart1.Series.Count; i++) {
                CollectionSeriesName[i] = chart1.Series[i].Name;
            }

            // Binding replaces the list items with these names.
            seriesSelection.DataSource = CollectionSeriesName;
        }


        //Changes the selected series
        private void seriesSelection_SelectedIndexChanged(object sender, EventArgs e) {

            // Re-selecting the series already shown does nothing, so the grid is not rebound and
            // its column layout stays as it is.
            if (this._selectedSeriesName != this.seriesSelection.Text) {
                
                try {
                    // A cached entry is bound directly. Any exception from reading or converting
                    // it sends control to the catch, which builds the entry from the chart.
                    if (data.SeriesData[seriesSelection.SelectedIndex].ToString() != "") {
                        dataGridView1.DataSource = data.SeriesData[seriesSelection.SelectedIndex].getObject();
                    }
                } catch {
                    // The slot ends up holding what getSeriesData returns for this series. The
                    // grid is then bound to that entry's getObject result.
                    data.SeriesData[seriesSelection.SelectedIndex] = new DataCollection(chart1.Series[seriesSelection.Text]);

                    data.SeriesData[seriesSelection.SelectedIndex] = data.getSeriesData(chart1.Series[seriesSelection.Text]);

                    dataGridView1.DataSource = data.SeriesData[seriesSelection.SelectedIndex].getObject();
                }
                //Silly hack to make sure the values are in the same order for all the charts
                foreach (DataGridViewColumn column in dataGridView1.Columns) {
                    // Fixed display positions give every series the same column order: X, date, Y
                    // to Y4, then label. Y2 to Y4 are hidden when the series has fewer Y values.
                    // For example, 2 per point hides Y3 and Y4.
                    switch (column.Name) {
                        case "XValue":
                            column.DisplayIndex = 0;
                            break;
                        case "XDateTime":
                            column.DisplayIndex = 1;
                            break;
                        case "YValue":
                            column.DisplayIndex = 2;
                            break;
                        case "Y2Value":
                            column.DisplayIndex = 3;
                            if (chart1.Series[seriesSelection.Text].YValuesPerPoint < 2) {
                                column.Visible = false;
                            }
                            break;
                        case "Y3Value":
                            column.DisplayIndex = 4;
                            if (chart1.Series[seriesSelection.Text].YValuesPerPoint < 3) {
                                column.Visible = false;
                            }
                            break;
                        case "Y4Value":
                            column.DisplayIndex = 5;
                            if (chart1.Series[seriesSelection.Text].YValuesPerPoint < 4) {
                                column.Visible = false;
                            }
                            break;
                        case "AxisLabel":
                            column.DisplayIndex = 6;
                            break;
                    }
                }

                // The name is recorded only after a successful load, then the value list is
                // rebuilt for the new series' Y count.
                this._selectedSeriesName = this.seriesSelection.Text;
                updateValueBox();
            }


        }

        private void acceptButton_Click(object sender, EventArgs e)
        {
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Bound to doneButton, which is also the form's CancelButton, so Escape runs this too.
            this.Close();
        }

        /// <summary>
        /// Redraws the chart after a cell edit. Whether the edit reached the series depends on the
        /// object that getObject returned.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            //swap the data in teh chart for the data input into the table
            chart1.Invalidate();
        }


        #region(Borderless form movement)
        //Event Handler for any MouseDown event 
        //for any of the controls in the Form.
        private void Templates_MouseDown(object sender, MouseEventArgs e) {

            //Set the X and Y coordinates of the mouse
            //in the MouseDown property.
            mouseDownPosition = new Point(e.X, e.Y);


        }

        //Event Handler for any MouseUp event 
        //for any of the controls in the Form.
        private void Templates_MouseUp(object sender, MouseEventArgs e) {
            // Point.Empty marks "no drag in progress" for Templates_MouseMove.
            mouseDownPosition = Point.Empty;
        }



        //Event Handler for any MouseMove event 
        //for any of the controls in the Form.
        private void Templates_MouseMove(object sender, MouseEventArgs e) {

            // Shared by the form and titleLabel. e.X and e.Y are relative to the control that
            // raised the event, and so is the press point, so only their difference matters.
            if (!mouseDownPosition.IsEmpty) {
                Point mousePosition;
                Point formLocation = this.Location;
                mousePosition = new Point(formLocation.X, this.Location.Y);
                // The form moves by the pointer's travel since the press. A press at (10,5) and a
                // move to (14,8) shifts the form 4 right and 3 down.
                mousePosition.X -= mouseDownPosition.X - e.X;
                mousePosition.Y -= mouseDownPosition.Y - e.Y;
                this.Location = mousePosition;
            }
        }
        #endregion(Borderless form movement)

        private void generateData_Click(object sender, EventArgs e) {
            // X values need no min/max validation, so they skip isValidInput.
            if (selectedAxis.Text.Equals("X-Value")) {
                if (selectedAxis.Text == "X-Value") {
                    generateXAxisValues();
                }
            } else {

                // Invalid text shows a message and generates nothing. The axis reset below still
                // runs.
                if (!isValidInput()) {
                    DialogBox customDialog = new DialogBox(DialogBox.DialogType.Custom);
                    customDialog.customErrorText = "Either the Maximum/Minimum fields contain an incorrect character or do not contain a whole number";
                    customDialog.ShowDialog();
                } else {

                    // XValue stays only if the text matches none of the Y cases. AxisLabel never
                    // gets here, because that mode disables the button.
                    DataGeneration.valueType v = DataGeneration.valueType.XValue; //default

                    switch (selectedAxis.Text) {
                        case "Y-Value":
                            v = DataGeneration.valueType.YValue;
                            break;
                        case "Y2-Value":
                            v = DataGeneration.valueType.YValue2;
                            break;
                        case "Y3-Value":
                            v = DataGeneration.valueType.YValue3;
                            break;
                        case "Y4-Value":
                            v = DataGeneration.valueType.YValue4;
                            break;
                    }

                    generateYAxisValues(v);
                }
            }

            // Runs after either branch so the chart recomputes its automatic scaling for the new
            // values.
            chart1.ResetAutoValues();


            // NaN puts each axis bound back on automatic scaling, so fixed limits set earlier
            // cannot clip the new data.
            foreach (ChartArea ca in chart1.ChartAreas)
            {
                ca.AxisX.Maximum = double.NaN;
                ca.AxisX.Minimum = double.NaN;
                ca.AxisY.Maximum = double.NaN;
                ca.AxisY.Minimum = double.NaN;
 
            }

        }

        /// <summary>
        /// Generates Y axis values
        /// </summary>
        private void generateYAxisValues(DataGeneration.valueType YValue) {
            
            // The four checkbox cases below are mutually exclusive, so exactly one runs. An
            // unchecked limit falls back to 0 for the minimum or 100 for the maximum.
            DataGeneration generateData = new DataGeneration();
            
            // With no limits the range is always 0 to 100. The text boxes are ignored even if they
            // hold values.
            if (!mincheck.Checked && !maxCheck.Checked) {
                if (!this.smoothDataCheck.Checked) {
                    generateData.generateData(chart1.Series[seriesSelection.Text], YValue);
                } else {
                    generateData.generateSmoothData(chart1.Series[seriesSelection.Text], 0,
                                              100, this.sensitivityGauge.Value, YValue);
                }
            }
            
            
            // Both limits come from the boxes. The text must fit in an Int32 for Convert.ToInt32.
            // isValidInput has already checked the regex set in the designer.
            if (mincheck.Checked && maxCheck.Checked) {

                // An empty box shows a message and generates nothing, but the jitter and grid
                // refresh below still run.
                if (minValue.Text != "" && maxValue.Text != "") {
                    if (!this.smoothDataCheck.Checked) {
                        generateData.generateData(chart1.Series[seriesSelection.Text], YValue,
                                                  Convert.ToInt32(minValue.Text), Convert.ToInt32(maxValue.Text));
                    } else {
                        generateData.generateSmoothData(chart1.Series[seriesSelection.Text], Convert.ToInt32(minValue.Text),
                                                  Convert.ToInt32(maxValue.Text), this.sensitivityGauge.Value, YValue);
                    }
                } else {
                    DialogBox customDialog = new DialogBox(DialogBox.DialogType.Custom);
                    customDialog.customErrorText = "Please enter a minimum and maximum value";
                    customDialog.ShowDialog();
                }   
            }

            
            
            
            // Only the minimum is user-set, and the maximum stays 100. For example, "20" gives a
            // range of 20 to 100.
            if (mincheck.Checked && !maxCheck.Checked) {
                if (minValue.Text != "") {
                    if (!this.smoothDataCheck.Checked) {
                        generateData.generateData(chart1.Series[seriesSelection.Text], YValue,
                                                  Convert.ToInt32(minValue.Text), 100);
                    } else {
                        generateData.generateSmoothData(chart1.Series[seriesSelection.Text], Convert.ToInt32(minValue.Text), 100,
                                                  this.sensitivityGauge.Value, YValue);
                    }
                } else {
                    DialogBox customDialog = new DialogBox(DialogBox.DialogType.Custom);
                    customDialog.customErrorText = "Please enter a minimum value";
                    customDialog.ShowDialog();
                }
            }
            

            
            
            // Only the maximum is user-set, and the minimum stays 0. For example, "500" gives 0 to
            // 500.
            if (!mincheck.Checked && maxCheck.Checked) {
                if (maxValue.Text != "") {
                    if (!this.smoothDataCheck.Checked) {
                        generateData.generateData(chart1.Series[seriesSelection.Text], YValue, 0, Convert.ToInt32(maxValue.Text));
                    } else {
                        generateData.generateSmoothData(chart1.Series[seriesSelection.Text], 0, Convert.ToInt32(maxValue.Text),
                                                  this.sensitivityGauge.Value, YValue);
                    }
                } else {
                    DialogBox customDialog = new DialogBox(DialogBox.DialogType.Custom);
                    customDialog.customErrorText = "Please enter a maximum value";
                    customDialog.ShowDialog();
                }
                
            }


            // With Even Numbers unchecked, each value gets a random fraction added after
            // generation.
            if (!this.evenValuesCheck.Checked) {
                Random r = new Random();
                // The jitter goes to the points of the collection that getSeriesData returns for
                // the series. The chosen Y field is raised by r.Next(0,11)/10, which is 0.0 to 1.0
                // in tenths.
                foreach (Data point in data.getSeriesData(chart1.Series[seriesSelection.Text]).points) {

                    switch (YValue){
                        case DataGeneration.valueType.YValue:
                            // For example, Next returning 7 adds 0.7, so 42 becomes 42.7.
                            point.YValue += r.Next(0, 11) / 10.0F;
                            break;

                        case DataGeneration.valueType.YValue2:
                            point.Y2Value += r.Next(0, 11) / 10.0F;
                            break;

                        case DataGeneration.valueType.YValue3:
                            point.Y3Value += r.Next(0, 11) / 10.0F;
                            break;

                        case DataGeneration.valueType.YValue4:
                            point.Y4Value += r.Next(0, 11) / 10.0F;
                            break;
                    }
                }
            }

            // The cache is rebuilt from the chart after generation and the grid is rebound, so the
            // grid shows the new values.
            data.SeriesData[seriesSelection.SelectedIndex] = data.getSeriesData(chart1.Series[seriesSelection.Text]);
            dataGridView1.DataSource = data.SeriesData[seriesSelection.SelectedIndex].getObject();
        }

        /// <summary>
        /// Function that handles input validation
        /// </summary>
        /// <returns>True if the input is valid, and false otherwise</returns>
        private bool isValidInput() {

            // An empty box counts as valid here. The empty case is handled later in
            // generateYAxisValues, with its own message.
            if (this.minValue.Text != String.Empty) {
                if (!this.minValue.ValidateControl()) {
                    return false;
                }
            }

            if (this.maxValue.Text != String.Empty) {
                if (!this.maxValue.ValidateControl()) {
                    return false;
                }
            }
            return true;
        }

        private void generateXAxisValues() {
            // Date mode fills X from the picked start date, stepping one intervalType each point.
            // Numeric mode uses the slider as a step size.
            if (!radioNumeric.Checked) {
                DataGeneration generator = new DataGeneration();
                // includeTimeCheck is passed through to the generator, which decides how the time
                // of day is used.
                generator.generateData(chart1.Series[seriesSelection.Text],1, intervalType, dateTimePicker1.Value, this.includeTimeCheck.Checked);
                this.data.SeriesData[seriesSelection.SelectedIndex]=data.getSeriesData(chart1.Series[seriesSelection.Text]);
                dataGridView1.DataSource = data.SeriesData[seriesSelection.SelectedIndex].getObject();

                // Marks X as dates so the axis formats them as dates rather than plain numbers.
                chart1.Series[seriesSelection.Text].XValueType = ChartValueTypes.DateTime;
                // The X axis of the chart area that this series draws in gets its interval offset
                // aligned to the start date and interval unit.
                Axis testIntervalRange = chart1.ChartAreas[chart1.Series[seriesSelection.Text].ChartArea].AxisX;
                

                Utility.SetIntervalOffset(testIntervalRange, intervalType, dateTimePicker1.Value);

            } else {
                // SelectedIndex and Text address the same series here because populateList binds
                // names in Series order.
                chart1.Series[seriesSelection.SelectedIndex].XValueType = ChartValueTypes.Auto;
                DataGeneration generator = new DataGeneration();
                int power=0;
                // The step comes straight from the slider position, not from intervalType.
                // Positions 0 to 7 give 0, 1, 10, up to 1,000,000. For example, position 3 gives
                // 100.
                switch(intervalPicker.Value){
                    case 0:
                        power=0;
                        break;
                    case 1:
                        power=1;
                        break;
                    case 2:
                        power=10;
                        break;
                    case 3:
                        power = 100;
                        break;
                    case 4:
                        power = 1000;
                        break;
                    case 5:
                        power = 10000;
                        break;
                    case 6:
                        power = 100000;
                        break;
                    case 7:
                        power = 1000000;
                        break;
                }
                
                // The boolean tells the generator whether to use random values. The slider caption
                // shows "Maximum:" in that case.
                if (!randomValues.Checked) {
                    generator.generateData(chart1.Series[seriesSelection.Text], power, false);
                } else {
                    generator.generateData(chart1.Series[seriesSelection.Text], power,true);
                }


                // With Integers unchecked, each X value gets a 0.0 to 1.0 random fraction in
                // tenths, applied directly to the chart points.
                if (!this.evenNumbers.Checked) {
                    Random r = new Random();
                    foreach (DataPoint point in chart1.Series[seriesSelection.SelectedIndex].Points) {
                        point.XValue += r.Next(0, 11) / 10.0F;
                    }
                }

                // The cache is refreshed after the jitter so the grid shows the fractional X
                // values.
                this.data.SeriesData[seriesSelection.SelectedIndex] = data.getSeriesData(chart1.Series[seriesSelection.Text]);
                dataGridView1.DataSource = data.SeriesData[seriesSelection.SelectedIndex].getObject();
                // XValueType is set to Auto again after generation, as it was at the start of this
                // branch.
                chart1.Series[seriesSelection.Text].XValueType = ChartValueTypes.Auto;
            }
        }

        private void closeButton_MouseHover(object sender, EventArgs e) {
            closeButton.BackgroundImage = Properties.Resources.WB_CloseUp;
        }

        private void closeButton_MouseLeave(object sender, EventArgs e){
            closeButton.BackgroundImage = Properties.Resources.WB_Close;
        }

        private void closeButton_Click(object sender, EventArgs e) {
            // Disposes the form directly.
            Dispose();
        }

        private void closeButton_MouseDown(object sender, MouseEventArgs e){
            closeButton.BackgroundImage = Properties.Resources.WB_CloseDown;
        }

        private void closeButton_MouseUp(object sender, MouseEventArgs e){
            closeButton.BackgroundImage = Properties.Resources.WB_Close;
        }

        /// <summary>
        /// A box is editable only while its limit is used. Disabled boxes keep their text, with
        /// designer defaults 0 and 100.
        /// </summary>
        private void mincheck_CheckedChanged(object sender, EventArgs e) {
            this.minValue.Enabled = this.mincheck.Checked;
        }

        private void maxCheck_CheckedChanged(object sender, EventArgs e) {
            this.maxValue.Enabled = this.maxCheck.Checked;
        }

        private void addRemovePoints_Click(object sender, EventArgs e) {
            
            // The dialog's result is read from its curmode, applyAll and pointCount after it
            // closes.
            AddRemovePoints f = new AddRemovePoints(1000, chart1.Series[seriesSelection.Text]);
            f.ShowDialog();

            // New points are appended with Y 0 and no X value set.
            if (f.curmode == AddRemovePoints.mode.add) {

                // Every series gets the same number of new points. Each cache slot is rebuilt and
                // the grid rebound in turn, so the grid ends on the last series in chart order.
                if (f.applyAll) {
                    foreach (Series seri in chart1.Series) {
                        for (int i = 0; i < f.pointCount; i++) {
                            seri.Points.AddY(0);
                        }
                        // Cache slots follow chart order, so the index comes from the series'
                        // position, not from the list selection.
                        int index = getSeriesIndex(seri);
                        data.SeriesData[index] = new DataCollection(seri);
                        data.SeriesData[index] = data.getSeriesData(seri);
                        dataGridView1.DataSource = data.SeriesData[index].getObject();
                    }
                } else {
                    for (int i = 0; i < f.pointCount; i++) {
                        chart1.Series[seriesSelection.Text].Points.AddY(0);
                    }
                    data.SeriesData[seriesSelection.SelectedIndex] = new DataCollection(chart1.Series[seriesSelection.Text]);
                    data.SeriesData[seriesSelection.SelectedIndex] = data.getSeriesData(chart1.Series[seriesSelection.Text]);
                    dataGridView1.DataSource = data.SeriesData[seriesSelection.SelectedIndex].getObject();
                }
            } //remove points
            // Points are removed from the end of the series, highest index first.
            if (f.curmode == AddRemovePoints.mode.remove) {
                // The last index of the selected series is the starting point; with applyAll each
                // series starts from its own last index.
                int count = chart1.Series[seriesSelection.Text].Points.Count - 1;

                if (f.applyAll) {
                    foreach (Series curSer in chart1.Series) {
                        count = curSer.Points.Count - 1;
                        // With count 9 (10 points) and pointCount 3, indices 9, 8 and 7 are
                        // removed. A series with fewer points than pointCount loses them all, and
                        // the catch stops removal at index -1.
                        for (int i = count; i > (count - f.pointCount); i--) {
                            // Removing from the top down keeps the lower indices valid while
                            // points are removed.
                            try {
                                curSer.Points.RemoveAt(i);
                            } catch {
                                break;
                            }
                        }
                        int index = getSeriesIndex(curSer);
                        data.SeriesData[index] = new DataCollection(curSer);
                        data.SeriesData[index] = data.getSeriesData(curSer);
                        dataGridView1.DataSource = data.SeriesData[index].getObject();
                    }
                } else {
                    // The selected series only. The same top-down order applies, from the last
                    // point for pointCount points.
                    for (int i = count; i > (count - f.pointCount); i--) {
                        chart1.Series[seriesSelection.Text].Points.RemoveAt(i);
                    }
                    data.SeriesData[seriesSelection.SelectedIndex] = new DataCollection(chart1.Series[seriesSelection.Text]);
                    data.SeriesData[seriesSelection.SelectedIndex] = data.getSeriesData(chart1.Series[seriesSelection.Text]);
                    dataGridView1.DataSource = data.SeriesData[seriesSelection.SelectedIndex].getObject();
                }
            }
        }
        //stupid index finding system
        private int getSeriesIndex(Series ser) {
            // Position of the first series with the same name. For series "A", "B", "C", "B" gives
            // 1. A name not found returns the series count, 3 here.
            int index = 0;

            foreach (Series seri in chart1.Series) {
                if (seri.Name.Equals(ser.Name)) {
                    return index;
                }
                index++;
            }
            return index;
        }

        private void smoothDataCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Flips the four trend controls rather than copying Checked. They start hidden with
            // the box unchecked, so each toggle keeps them in step.
            this.sensitivityGauge.Visible = !this.sensitivityGauge.Visible;
            this.sensitivityLabel.Visible = !this.sensitivityLabel.Visible;
            this.sensitivityLabel1.Visible = !this.sensitivityLabel1.Visible;
            this.sensitivityLabel2.Visible = !this.sensitivityLabel2.Visible;
        }

        private void selectedAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Three modes: X-Value shows the X options, AxisLabel shows the label buttons and
            // disables Generate Data, and any Y entry shows the Y options.
            if(selectedAxis.Text=="X-Value")
            {
                xAxisPanel.Visible = true;
                linePanel.Visible = false;
                xAxisPanel.Location = new Point(1,336);
                yAxisPanel.Visible = false;
                generateDataButton.Enabled = true;
                removeLabels.Visible = false;
                generateCountries.Visible = false;
                generateNames.Visible = false;
                generateProducts.Visible = false;

                foreach (DataGridViewColumn column in dataGridView1.Columns) {
                    if (!xAxisPanel.Visible) {
                        if (column.Name == "XDateTime") {
                            column.Visible = true;
                        } else if (column.Name == "XValue") {
                            column.Visible = false;
                        }
                    }else{
                        // Numeric X shows the XValue column and date X shows the XDateTime column,
                        // following radioNumeric.
                        if (column.Name == "XDateTime") {
                            column.Visible = !radioNumeric.Checked;
                        } else if (column.Name == "XValue") {
                            column.Visible = radioNumeric.Checked;
                        }
                    }
                }
            }else if (selectedAxis.Text=="AxisLabel"){
                // Label mode only swaps panels and buttons. The grid columns stay as the previous
                // mode left them.
                yAxisPanel.Visible = false;
                xAxisPanel.Visible = false;
                generateDataButton.Enabled = false;
                removeLabels.Visible = true;
                generateCountries.Visible = true;
                generateNames.Visible = true;
                generateProducts.Visible = true;
            }else{
                // Y modes show the numeric XValue column and hide the date column.
                foreach (DataGridViewColumn column in dataGridView1.Columns) {
                    if (column.Name == "XDateTime") {
                        column.Visible = false;
                    } else if (column.Name == "XValue") {
                        column.Visible = true;
                    }
                }
                
                linePanel.Visible = true;
                xAxisPanel.Visible = false;
                yAxisPanel.Location = new Point(5, 336);
                yAxisPanel.Visible = true;
                // The date picker is reset to now whenever a Y entry is chosen.
                dateTimePicker1.Value=DateTime.Now;
                generateDataButton.Enabled=true;
                removeLabels.Visible = false;
                generateCountries.Visible = false;
                generateNames.Visible = false;
                generateProducts.Visible = false;
                
            }
        }

        private void getMinMax() {
            string name = selectedAxis.Text.Substring(0, 2);
            name = name.Replace("-", "");

            if (chart1.Series[seriesSelection.Text].Points.Count >0){
                maxValue.Text = Math.Ceiling(chart1.Series[seriesSelection.Text].Points.FindMaxValue(name).YValues[0]).ToString();
                minValue.Text = Math.Floor(chart1.Series[seriesSelection.Text].Points.FindMinValue(name).YValues[0]).ToString();
            }
        }

        private void intervalPicker_Scroll(object sender, EventArgs e) {

            // In date mode the slider picks the time unit that generateXAxisValues passes to the
            // generator and to SetIntervalOffset.
            if (!radioNumeric.Checked) {
                int temp = intervalPicker.Value;
                switch (temp) {
                    case 0:
                        intervalDisplay.Text = "Years";
                        intervalType = IntervalType.Years;
                        break;

                    case 1:
                        intervalDisplay.Text = "Months";
                        intervalType = IntervalType.Months;
                        break;
                    case 2:
                        intervalDisplay.Text = "Weeks";
                        intervalType = IntervalType.Weeks;
                        break;
                    case 3:
                        intervalDisplay.Text = "Days";
                        intervalType = IntervalType.Days;
                        break;
                    case 4:
                        intervalDisplay.Text = "Hours";
                        intervalType = IntervalType.Hours;
                        break;
                    case 5:
                        intervalDisplay.Text = "Minutes";
                        intervalType = IntervalType.Minutes;
                        break;
                    case 6:
                        intervalDisplay.Text = "Seconds";
                        intervalType = IntervalType.Seconds;
                        break;
                    case 7:
                        intervalDisplay.Text = "Milliseconds";
                        intervalType = IntervalType.Milliseconds;
                        break;
                }
            } else {
                // In numeric mode only the caption is used. generateXAxisValues reads the slider
                // value directly for the step size.
                int temp = intervalPicker.Value;
                switch (temp) {
                    case 0:
                        intervalDisplay.Text = "0's";
                        intervalType = IntervalType.Number;
                        break;
                    case 1:
                        intervalDisplay.Text = "1's";
                        intervalType = IntervalType.Years;
                        break;
                    case 2:
                        intervalDisplay.Text = "10's";
                        intervalType = IntervalType.Months;
                        break;
                    case 3:
                        intervalDisplay.Text = "100's";
                        intervalType = IntervalType.Weeks;
                        break;
                    case 4:
                        intervalDisplay.Text = "1000's";
                        intervalType = IntervalType.Days;
                        break;
                    case 5:
                        intervalDisplay.Text = "10,000's";
                        intervalType = IntervalType.Hours;
                        break;
                    case 6:
                        intervalDisplay.Text = "100,000's";
                        intervalType = IntervalType.Minutes;
                        break;
                    case 7:
                        intervalDisplay.Text = "1,000,000's";
                        intervalType = IntervalType.Seconds;
                        break;
                }

                // When random values are on, the last two characters ("'s") are removed, so "10's"
                // becomes "10", to fit the "Maximum:" label.
                if (randomValues.Checked) {
                    intervalDisplay.Text = intervalDisplay.Text.Remove(intervalDisplay.Text.Length - 2,2);
                }
            }
        }

        private void radioNumeric_CheckedChanged(object sender, EventArgs e) {
            // Switches the X panel to numeric options, with Integers on and the slider at 1 to
            // match the "1's" caption.
            dateTimePicker1.Visible = false;
            startDateLabel.Visible = false;
            evenNumbers.Visible = true;
            evenNumbers.Checked = true;
            includeTimeCheck.Visible = false;
            randomValues.Visible = true;
            // Up to 7 here, so numeric steps reach 1,000,000.
            intervalPicker.Maximum = 7;
            intervalPicker.Value = 1;
            intervalDisplay.Text = "1's";


            foreach (DataGridViewColumn column in dataGridView1.Columns) {
                if (column.Name == "XDateTime") {
                    column.Visible = false;
                } else if (column.Name == "XValue") {
                    column.Visible = true;
                }
            }
        }

        private void radioDates_CheckedChanged(object sender, EventArgs e) {
            dateTimePicker1.Visible = true;
            startDateLabel.Visible = true;
            evenNumbers.Visible = false;
            randomValues.Visible = false;
            includeTimeCheck.Visible = true;
            evenNumbers.Checked = false;
            randomValues.Checked = false;
            // A maximum of 6 limits the date slider to Years through Seconds once this has run.
            // Value 0 matches the "Years" caption.
            intervalPicker.Maximum = 6;
            intervalPicker.Value = 0;
            intervalDisplay.Text = "Years";
            intervalType = IntervalType.Years;

            foreach (DataGridViewColumn column in dataGridView1.Columns) {
                if (column.Name == "XDateTime") {
                    column.Visible = true;
                } else if (column.Name == "XValue") {
                    column.Visible = false;
                }
            }
        }

        /// <summary>
        /// Handling DataError stops the grid's default error message box and shows this dialog
        /// instead when a cell value cannot be converted.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            DialogBox input = new DialogBox(DialogBox.DialogType.InvalidInput);
            input.ShowDialog();
        }

        private void randomValues_CheckedChanged(object sender, EventArgs e)
        {
            // The caption says what the slider sets: an upper bound for random values, or a step
            // size.
            if(randomValues.Checked)
            {
                pickerLabel.Text = "Maximum:";
            }else{
                pickerLabel.Text = "Interval:";
            }
            // Recomputes the interval caption so that the "'s" suffix is added or removed for the
            // new mode.
            intervalPicker_Scroll(sender, e);
        }

        #region(generate points)
        private void removeLabels_Click(object sender, EventArgs e) {

            // An empty string clears each point's label, so the axis falls back to its own labels.
            foreach (DataPoint point in chart1.Series[seriesSelection.Text].Points) {
                point.AxisLabel = "";
            }
            updateGrid();
        }


        /// <summary>
        /// Rebuilds the selected series' cache slot from the chart and rebinds the grid. Every
        /// label or X edit below relies on it to show the change.
        /// </summary>
        private void updateGrid() {
            data.SeriesData[seriesSelection.SelectedIndex] = data.getSeriesData(chart1.Series[seriesSelection.Text]);
            dataGridView1.DataSource = data.SeriesData[seriesSelection.SelectedIndex].getObject();
        }

        private void generateProducts_Click(object sender, EventArgs e) {
            string[] products ={"Fish", "Coffee", "Lumber", "Soil", "Water", "Petroleum", "Farming", 
                                "Poultry", "Uranium", "Nickel", "Iron", "Coal", "Cattle", "Wheat", 
                                "Natural Gas", "Salt", "Stone", "Gold","Diamond","Grain"};
            // Labels repeat when there are more points than names. With 20 products and 25 points,
            // points 21 to 25 get the first five again.
            int count = 0;
            foreach (DataPoint point in chart1.Series[seriesSelection.Text].Points) {
                point.AxisLabel = products[count];
                count++;
                // Wrapping at the array length keeps the index in range for any point count.
                if (count == products.Length) {
                    count = 0;
                }
            }

            updateGrid();
        }

        private void generateNames_Click(object sender, EventArgs e) {
            string[] names ={"Iuma", "Chrush", "Cym", "Iyere", "Undch", "Queac", "Yraye", "Hayt",
"Unts", "Qued", "Radgh", "Iendu", "Bliph", "Head", "Oyery", "Aetu", "Yeta", "Oeny",
"Kah", "Yome", "Oeny", "Elds", "Any", "Tasl", "Ineu", "Isst", "Soch", "Draug",
"Lers", "Iougho", "Erily", "Iwara", "Therl", "Haunt", "Ehate", "Oadi", "Darn",
"Strieb", "Omory"
                            };
            int count = 0;
            foreach (DataPoint point in chart1.Series[seriesSelection.Text].Points) {
                point.AxisLabel = names[count];
                count++;
                if (count == names.Length) {
                    count = 0;
                }
            }
            updateGrid();
        }

        private void generateCountries_Click(object sender, EventArgs e) {
            string[] countries ={"Aitutaki", "Alderney", "Anguilla", "Antigua", "Ascension Island", "Australia", "Austria", 
                    "Bahamas", "Bangladesh", "Barbados", "Barbuda", "Belize", "Bermuda", "Bosnia", "Botswana", 
                    "Brunei", "Canada", "Cayman Islands", "Ceylon", "Christmas Islands", "Cook Islands", "Croatia", 
                    "Cyprus", "Dominica", "Falkland", "Fiji", "Gambia", "Ghana", "Great Britain", "Grenada", 
                    "Guyana", "India", "Ireland", "Isle of Man", "Jamaica", "Jersey", "Kenya", "Kiribati", "Lesotho", 
                    "Malawi", "Malaysia", "Maldives", "Malta", "Mauritius", "Montserrat", "Morocco", "Namibia", 
                    "Nauru", "New Zealand", "Nigeria", "Niue", "Norfolk Island", "Nyasaland", "Pakistan", 
                    "New Guinea", "Penrhyn Island", "Singapore", "South Africa", "St Helena", "St Kitts", "St Lucia", 
                    "Swaziland", "Taiwan", "Tokelau", "Trinidad and Tobago", "Tristan Da Cunha", 
                    "Turks and Caicos Islands", "Tuvalu", "Vanuatu", "Zambia"
                                };
            int count = 0;
            foreach (DataPoint point in chart1.Series[seriesSelection.Text].Points) {
                point.AxisLabel = countries[count];
                count++;
                if (count == countries.Length) {
                    count = 0;
                }
            }
            updateGrid();
        }


        #endregion



        private void RemoveTimeButton_Click(object sender, EventArgs e) {
            foreach (DataPoint point in chart1.Series[seriesSelection.Text].Points) {
                // Math.Truncate keeps the integer part of each X value. For date X values, stored
                // as day numbers with the time of day as a fraction, 40000.75 becomes 40000, so
                // the time is dropped.
                point.XValue = Math.Truncate(point.XValue);
            }

            updateGrid();
        }


    }
}
