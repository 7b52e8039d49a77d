/*
 * Sorts the points of one chart series in ascending or descending order by a chosen value, using
 * the chart's data manipulator. The constructor lists the chart's series and selects the first,
 * which fills the sort-by list for that series. Accept may then offer to zero the points' x-values
 * before sorting. Dragging the borderless form or its title label moves it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using System.Drawing.Drawing2D;
using Dundas.Charting.DundadEditor;

namespace RennoRio
{
    public class SortSeries : Form
    {
        public Chart chartObj;
        private Point mouseDownPosition = Point.Empty;

        public SortSeries(Chart chartObj)
        {
            // chartObj is assigned before the first series is selected, because setting
            // SelectedIndex fires the handler that reads chartObj.
            InitializeComponent();
            this.chartObj = chartObj;
            foreach (Series s in chartObj.Series)
            {
                seriesSelection.Items.Add(s.Name);
            }
            if (seriesSelection.Items.Count > 0)
            {
                seriesSelection.SelectedIndex = 0;
            }
            // Selects Ascending, the first of the two items, whose text Enum.Parse turns into a
            // PointsSortOrder value on Accept.
            sortOrder.SelectedIndex = 0;
        }

        private void DialogBox_Load(object sender, EventArgs e)
        {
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
            // The form moves by the pointer's offset from where the button went down, as in the
            // error-bar dialog.
            if (!mouseDownPosition.IsEmpty)
            {
                Point formLocation = new Point(Location.X, Location.Y);
                formLocation.X -= (mouseDownPosition.X - e.X);
                formLocation.Y -= (mouseDownPosition.Y - e.Y);
                Location = formLocation;
            }
        }

        private void button3D2_Click(object sender, EventArgs e)
        {
                // The Close button is wired to this handler.
                Close();
        }

        private void button3D1_Click(object sender, EventArgs e)
        {
            DialogBox box = new DialogBox(DialogBox.DialogType.CustomYesNo);
            box.customErrorText = "This series contains explicit x-values which will override any sorting you perform.  Would you like to remove the x-values so that you can sort this chart?";
            Utility utility = new Utility();
            // When utility reports the series as not indexed, the user is asked; on yes every
            // x-value is set to 0, and the sort below runs either way.
            if (!utility.isIndexed(chartObj.Series[seriesSelection.Text]))
            {
                box.ShowDialog();
                if (box.response)
                {
                    foreach (DataPoint point in chartObj.Series[seriesSelection.Text].Points)
                    {
                        point.XValue = 0;
                    }
                }
            }
            box.Dispose();
            // The order text matches a PointsSortOrder member name, and the sort-by text names the
            // value to compare, such as "Y2" or "AxisLabel".
            chartObj.DataManipulator.Sort((PointsSortOrder)Enum.Parse(typeof(PointsSortOrder), sortOrder.Text), sortBy.Text, seriesSelection.Text);
        }

        private void seriesSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the choices for the new series: with 3 y-values per point the list is Y,
            // Y2, Y3, X, AxisLabel, and the first is selected.
            sortBy.Items.Clear();
            int yPerPoint = chartObj.Series[seriesSelection.Text].YValuesPerPoint;
            for (int i = 1; i <= yPerPoint; i++)
            {
                if (i == 1){
                    sortBy.Items.Add("Y");
                }else{
                    sortBy.Items.Add("Y" + i);
                }
            }
            sortBy.Items.Add("X");
            sortBy.Items.Add("AxisLabel");
            sortBy.SelectedIndex = 0;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Button3D yesButton;
        private Button3D noButton;
        private Label label1;
        private ComboBox seriesSelection;
        private Label label2;
        private Label label3;
        private ComboBox sortOrder;
        private Label label4;
        private ComboBox sortBy;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.seriesSelection = new ComboBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.sortOrder = new ComboBox();
            this.label4 = new Label();
            this.sortBy = new ComboBox();
            this.noButton = new Button3D();
            this.yesButton = new Button3D();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(115, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(71, 15);
            this.label1.TabIndex = 16;
            this.label1.Text = "Sort Series";
            this.label1.MouseMove += new MouseEventHandler(this.Templates_MouseMove);
            this.label1.MouseDown += new MouseEventHandler(this.Templates_MouseDown);
            this.label1.MouseUp += new MouseEventHandler(this.Templates_MouseUp);
            // 
            // seriesSelection
            // 
            this.seriesSelection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.seriesSelection.FormattingEnabled = true;
            this.seriesSelection.Location = new Point(13, 45);
            this.seriesSelection.Name = "seriesSelection";
            this.seriesSelection.Size = new Size(97, 21);
            this.seriesSelection.TabIndex = 17;
            this.seriesSelection.SelectedIndexChanged += new EventHandler(this.seriesSelection_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(12, 29);
            this.label2.Name = "label2";
            this.label2.Size = new Size(39, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Series:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(115, 29);
            this.label3.Name = "label3";
            this.label3.Size = new Size(36, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Order:";
            // 
            // sortOrder
            // 
            this.sortOrder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sortOrder.FormattingEnabled = true;
            this.sortOrder.Items.AddRange(new object[] {
            "Ascending",
            "Descending"});
            this.sortOrder.Location = new Point(116, 45);
            this.sortOrder.Name = "sortOrder";
            this.sortOrder.Size = new Size(88, 21);
            this.sortOrder.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(210, 29);
            this.label4.Name = "label4";
            this.label4.Size = new Size(43, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Sort by:";
            // 
            // sortBy
            // 
            this.sortBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sortBy.FormattingEnabled = true;
            this.sortBy.Location = new Point(213, 45);
            this.sortBy.Name = "sortBy";
            this.sortBy.Size = new Size(97, 21);
            this.sortBy.TabIndex = 21;
            // 
            // noButton
            // 
            this.noButton.BackColor = Color.Silver;
            this.noButton.Location = new Point(171, 79);
            this.noButton.Name = "noButton";
            this.noButton.ParentBackColor = SystemColors.Control;
            this.noButton.Size = new Size(75, 23);
            this.noButton.TabIndex = 15;
            this.noButton.Text = "Close";
            this.noButton.UseVisualStyleBackColor = false;
            this.noButton.Click += new EventHandler(this.button3D2_Click);
            // 
            // yesButton
            // 
            this.yesButton.BackColor = Color.Silver;
            this.yesButton.Location = new Point(76, 79);
            this.yesButton.Name = "yesButton";
            this.yesButton.ParentBackColor = SystemColors.Control;
            this.yesButton.Size = new Size(75, 23);
            this.yesButton.TabIndex = 14;
            this.yesButton.Text = "Accept";
            this.yesButton.UseVisualStyleBackColor = false;
            this.yesButton.Click += new EventHandler(this.button3D1_Click);
            // 
            // SortSeries
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(132, 157, 206);
            this.BackgroundImage = RennoRio.Properties.Resources.te_query;
            this.ClientSize = new Size(322, 119);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.sortBy);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sortOrder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.seriesSelection);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.yesButton);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SortSeries";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DialogBox";
            this.TransparencyKey = Color.FromArgb(132, 157, 206);
            this.Load += new EventHandler(this.DialogBox_Load);
            this.MouseUp += new MouseEventHandler(this.Templates_MouseUp);
            this.MouseDown += new MouseEventHandler(this.Templates_MouseDown);
            this.MouseMove += new MouseEventHandler(this.Templates_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
