/*
 * Lets the user attach an error-bar series to a vertical chart series and choose how its error is
 * computed, which side it shows and its center marker. These choices are stored as custom
 * attributes on a series of the caller's chart. On load it fills the target and source lists from
 * the chart and, if an error-bar series already exists, preselects its stored settings. Apply
 * writes the settings back to that series or to a newly added one. Dragging the borderless form by
 * its background or title label moves it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using System.Drawing.Drawing2D;
using Dundas.Charting.DundadEditor;

namespace RennoRio
{
    public class ErrorBars : Form
    {
        private Chart chart1;
        /// <summary>
        /// Pointer position inside the control when a drag began; Point.Empty means no drag is
        /// active.
        /// </summary>
        private Point mouseDownPosition = Point.Empty;

        public ErrorBars(Chart chart1)
        {
            InitializeComponent();
            this.chart1 = chart1;
        }

        private void ErrorBars_Load(object sender, EventArgs e)
        {
            // Accepts whole numbers 1 to 100 with no leading zero: "7", "42" and "100" pass, while
            // "0", "05" and "101" fail.
            errorParameter.Regular_Expression = @"^([1-9]|[1-9]\d|100)$";
            errorParameter.Text = "10";

            // Index 0 of the source list is the entry that Apply treats as a request for a new
            // series, so it is added before any series names.
            errorSource.Items.Add("Create a new Series");
            
            foreach (Series series in chart1.Series)
            {
                Utility utility = new Utility();
                Utility.SeriesType seriesType = utility.getSeriesType(series.ChartType);
                // Only vertical series that are not error bars can receive error bars, while
                // existing error-bar series are offered as sources to reconfigure.
                if (seriesType == Utility.SeriesType.Vertical && series.Type != SeriesChartType.ErrorBar)
                {   
                    errorSeries.Items.Add(series.Name);
                }
                if (series.Type == SeriesChartType.ErrorBar)
                {               
                    errorSource.Items.Add(series.Name);
                }
            }

            string errorBarSeriesName = "";
            // If several error-bar series exist, the last one in the chart's collection wins and
            // its settings are shown.
            foreach (Series series in chart1.Series)
            {
                if (series.Type == SeriesChartType.ErrorBar)
                {                   
                    errorBarSeriesName = series.Name;
                }
            }
            if (errorBarSeriesName == "")
            {
                errorBarStyle.SelectedIndex = 0;
                errorBarType.SelectedIndex = 0;
                errorBarCenterMarkerStyle.SelectedIndex = 0;
                errorSource.SelectedIndex = 0;
                if (errorSeries.Items.Count > 0)
                {
                    errorSeries.SelectedIndex = 0;
                }
            }
            else
            {
                // Stored values such as "Percentage(25)" carry their parameter, so the text is cut
                // from the bracket on to give "Percentage", which matches a list item; an
                // exception leaves type at the value it last held.
                string type = "StandardError";
                try
                {
                    type = chart1.Series[errorBarSeriesName]["ErrorBarType"];
                    if (type.IndexOf("(") != -1)
                    {
                        errorParameter.Text = type.Substring(type.IndexOf("(") + 1).TrimEnd(')');
                        type = type.Remove(type.IndexOf("("));
                    }
                }
                catch { }
                errorBarType.SelectedIndex = getIndex(errorBarType, type);              
                errorBarStyle.SelectedIndex = getIndex(errorBarStyle, chart1.Series[errorBarSeriesName]["ErrorBarStyle"]);
                errorBarCenterMarkerStyle.SelectedIndex = getIndex(errorBarCenterMarkerStyle, chart1.Series[errorBarSeriesName]["ErrorBarCenterMarkerStyle"]);
                errorSeries.SelectedIndex = getIndex(errorSeries, chart1.Series[errorBarSeriesName]["ErrorBarSeries"]);
                errorSource.SelectedIndex = getIndex(errorSource, errorBarSeriesName);
            }
        }

        /// <summary>
        /// Linear search for an exact, case-sensitive match among the items, returning -1 when
        /// absent, which as a SelectedIndex leaves the combo box with nothing selected.
        /// </summary>
        private int getIndex(ComboBox box, String text)
        {
            int index = 0;
            foreach (String item in box.Items)
            {
                if (item.Equals(text))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // An empty target means no vertical series was available or chosen, so nothing is
            // written and a message is shown instead.
            if (!errorSeries.Text.Equals(""))
            {
                String seriesName = errorSource.Text;
                // The first list entry adds a new series under a name from utility; any other
                // entry reconfigures that existing error-bar series.
                if (seriesName == "Create a new Series")
                {
                    Utility utility = new Utility();
                    seriesName = utility.getUniqueErrorSeriesName(chart1);
                    chart1.Series.Add(seriesName);
                }
                
                chart1.Series[seriesName].Type = SeriesChartType.ErrorBar;
                chart1.Series[seriesName]["ErrorBarSeries"] = errorSeries.Text;
                // Only FixedValue and Percentage carry the parameter, written as "Percentage(25)",
                // the same shape the Load handler strips back apart.
                switch (errorBarType.Text)
                {
                    case "FixedValue":
                        chart1.Series[seriesName]["ErrorBarType"] = errorBarType.Text + "(" + errorParameter.Text + ")";
                        break;
                    case "StandardDeviation":
                        chart1.Series[seriesName]["ErrorBarType"] = errorBarType.Text;
                        break;
                    case "StandardError":
                        chart1.Series[seriesName]["ErrorBarType"] = errorBarType.Text;
                        break;
                    case "Percentage":
                        chart1.Series[seriesName]["ErrorBarType"] = errorBarType.Text + "(" + errorParameter.Text + ")";
                        break;
                }
                chart1.Series[seriesName]["ErrorBarStyle"] = errorBarStyle.Text;
                chart1.Series[seriesName]["ErrorBarCenterMarkerStyle"] = errorBarCenterMarkerStyle.Text;
                // Puts the error-bar series in the same chart area as the series it measures.
                chart1.Series[seriesName].ChartArea = chart1.Series[errorSeries.Text].ChartArea;

                Close();
            }
            else
            {
                DialogBox box = new DialogBox(DialogBox.DialogType.Custom);
                box.customErrorText = "Please select a series for which to apply error bars";
                box.ShowDialog();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void regTextBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // On a bad entry the user is told and the box is reset to the default of 10; the event
            // is not cancelled, so focus still moves on.
            if (!errorParameter.ValidateControl())
            {
                DialogBox box = new DialogBox(DialogBox.DialogType.Custom);
                box.customErrorText = "The parameter that you have entered must be a value from 1-100";
                box.ShowDialog();
                errorParameter.Text = "10";
            }
        }

        private void errorBarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the parameter box usable only for the two types that Apply writes with a
            // bracketed number.
            switch (errorBarType.Text)
            {
                case "FixedValue":
                    errorParameter.Enabled = true;
                    break;
                case "StandardDeviation":
                    errorParameter.Enabled = false;
                    break;
                case "StandardError":
                    errorParameter.Enabled = false;
                    break;
                case "Percentage":
                    errorParameter.Enabled = true;
                    break;
            }
        }

        private void Templates_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownPosition = new Point(e.X, e.Y);
        }

        private void Templates_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownPosition = Point.Empty;
        }

        private void Templates_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the form by how far the pointer has moved from where it went down: pressed at
            // (10, 10) and now at (15, 12), the form shifts 5 right and 2 down.
            if (!mouseDownPosition.IsEmpty)
            {
                Point formLocation = new Point(Location.X, Location.Y);
                formLocation.X -= (mouseDownPosition.X - e.X);
                formLocation.Y -= (mouseDownPosition.Y - e.Y);
                Location = formLocation;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Button3D applyButton;
        private Button3D cancelButton;
        private ComboBox errorBarType;
        private ComboBox errorBarCenterMarkerStyle;
        private ComboBox errorBarStyle;
        private Label label1;
        private Label label2;
        private Label label4;
        private ComboBox errorSeries;
        private Label label5;
        private Label label6;
        private ComboBox errorSource;
        private Label label7;
        private RegTextBox errorParameter;
        private Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// errorParameter's pattern is left empty here and set in the Load handler; TransparencyKey
        /// equals BackColor, so pixels in that color are drawn see-through.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorBarType = new ComboBox();
            this.errorBarCenterMarkerStyle = new ComboBox();
            this.errorBarStyle = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.errorSeries = new ComboBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.errorSource = new ComboBox();
            this.label7 = new Label();
            this.label3 = new Label();
            this.errorParameter = new RegTextBox(this.components);
            this.cancelButton = new Button3D();
            this.applyButton = new Button3D();
            this.SuspendLayout();
            // 
            // errorBarType
            // 
            this.errorBarType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.errorBarType.FormattingEnabled = true;
            this.errorBarType.Items.AddRange(new object[] {
            "StandardError",
            "StandardDeviation",
            "Percentage",
            "FixedValue"});
            this.errorBarType.Location = new Point(50, 68);
            this.errorBarType.Name = "errorBarType";
            this.errorBarType.Size = new Size(121, 21);
            this.errorBarType.TabIndex = 2;
            this.errorBarType.SelectedIndexChanged += new EventHandler(this.errorBarType_SelectedIndexChanged);
            // 
            // errorBarCenterMarkerStyle
            // 
            this.errorBarCenterMarkerStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.errorBarCenterMarkerStyle.FormattingEnabled = true;
            this.errorBarCenterMarkerStyle.Items.AddRange(new object[] {
            "None",
            "Line",
            "Square",
            "Circle",
            "Diamond",
            "Triangle",
            "Cross"});
            this.errorBarCenterMarkerStyle.Location = new Point(50, 166);
            this.errorBarCenterMarkerStyle.Name = "errorBarCenterMarkerStyle";
            this.errorBarCenterMarkerStyle.Size = new Size(121, 21);
            this.errorBarCenterMarkerStyle.TabIndex = 3;
            // 
            // errorBarStyle
            // 
            this.errorBarStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.errorBarStyle.FormattingEnabled = true;
            this.errorBarStyle.Items.AddRange(new object[] {
            "Both",
            "UpperError",
            "LowerError"});
            this.errorBarStyle.Location = new Point(50, 114);
            this.errorBarStyle.Name = "errorBarStyle";
            this.errorBarStyle.Size = new Size(121, 21);
            this.errorBarStyle.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(47, 52);
            this.label1.Name = "label1";
            this.label1.Size = new Size(87, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Error Calculation:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(47, 98);
            this.label2.Name = "label2";
            this.label2.Size = new Size(58, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Error Style:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(47, 150);
            this.label4.Name = "label4";
            this.label4.Size = new Size(103, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Center Marker Style:";
            // 
            // errorSeries
            // 
            this.errorSeries.DropDownStyle = ComboBoxStyle.DropDownList;
            this.errorSeries.FormattingEnabled = true;
            this.errorSeries.Location = new Point(217, 114);
            this.errorSeries.Name = "errorSeries";
            this.errorSeries.Size = new Size(100, 21);
            this.errorSeries.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(214, 98);
            this.label5.Name = "label5";
            this.label5.Size = new Size(52, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Apply To:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(214, 150);
            this.label6.Name = "label6";
            this.label6.Size = new Size(73, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Derived From:";
            // 
            // errorSource
            // 
            this.errorSource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.errorSource.FormattingEnabled = true;
            this.errorSource.Location = new Point(217, 166);
            this.errorSource.Name = "errorSource";
            this.errorSource.Size = new Size(134, 21);
            this.errorSource.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(214, 52);
            this.label7.Name = "label7";
            this.label7.Size = new Size(58, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Parameter:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(152, 5);
            this.label3.Name = "label3";
            this.label3.Size = new Size(95, 15);
            this.label3.TabIndex = 17;
            this.label3.Text = "Error Bar Editor";
            this.label3.MouseMove += new MouseEventHandler(this.Templates_MouseMove);
            this.label3.MouseDown += new MouseEventHandler(this.Templates_MouseDown);
            this.label3.MouseUp += new MouseEventHandler(this.Templates_MouseUp);
            // 
            // errorParameter
            // 
            this.errorParameter.Location = new Point(217, 68);
            this.errorParameter.Name = "errorParameter";
            this.errorParameter.Regular_Expression = "";
            this.errorParameter.Size = new Size(100, 20);
            this.errorParameter.TabIndex = 16;
            this.errorParameter.Validating += new CancelEventHandler(this.regTextBox1_Validating);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = Color.Silver;
            this.cancelButton.Location = new Point(217, 243);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ParentBackColor = SystemColors.Control;
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Close";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.BackColor = Color.Silver;
            this.applyButton.Location = new Point(116, 243);
            this.applyButton.Name = "applyButton";
            this.applyButton.ParentBackColor = SystemColors.Control;
            this.applyButton.Size = new Size(75, 23);
            this.applyButton.TabIndex = 0;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = false;
            this.applyButton.Click += new EventHandler(this.applyButton_Click);
            // 
            // ErrorBars
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(132, 157, 206);
            this.BackgroundImage = RennoRio.Properties.Resources.te_legendedit;
            this.ClientSize = new Size(399, 301);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.errorParameter);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.errorSource);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.errorSeries);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.errorBarStyle);
            this.Controls.Add(this.errorBarCenterMarkerStyle);
            this.Controls.Add(this.errorBarType);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.applyButton);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ErrorBars";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ErrorBars";
            this.TransparencyKey = Color.FromArgb(132, 157, 206);
            this.Load += new EventHandler(this.ErrorBars_Load);
            this.MouseUp += new MouseEventHandler(this.Templates_MouseUp);
            this.MouseDown += new MouseEventHandler(this.Templates_MouseDown);
            this.MouseMove += new MouseEventHandler(this.Templates_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
