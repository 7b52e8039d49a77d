/*
 * Shows a borderless message form whose text and buttons are picked by the DialogType given to the
 * constructor, and records a yes/no answer. DialogBox_Load reads type and, for the custom kinds,
 * customErrorText, so callers must set customErrorText before the form loads. Yes and No store
 * their choice in response and close the form, and the caller reads response afterwards. The form
 * and its label share one set of mouse handlers, which let the user drag the window even though it
 * has no title bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace RennoRio
{
    public class DialogBox : System.Windows.Forms.Form
    {

        /// <summary>
        /// Used as the message by the Custom, CustomLong and CustomYesNo kinds only; it is read in
        /// DialogBox_Load, so changing it after the form has loaded has no effect.
        /// </summary>
        public string customErrorText = "Error";
        /// <summary>
        /// Yes sets this to true and No sets it to false; OK leaves it unchanged, so it keeps its
        /// default of false.
        /// </summary>
        public bool response;

        private System.ComponentModel.IContainer components;
        public enum DialogType {
            RemoveSeries,
            RemoveChartAreas,
            InvalidInput,
            ChartAreaChildren,
            NoChartArea,
            Custom,
            CustomYesNo,
            Fatel,
            CustomLong,
            SeriesAdd
        }

        private System.Windows.Forms.Label label1;
        private Dundas.Charting.DundadEditor.Button3D yesButton;
        private Dundas.Charting.DundadEditor.Button3D noButton;
        private Dundas.Charting.DundadEditor.Button3D okButton;
        public DialogBox.DialogType type;

        /// <summary>
        /// Point.Empty means no drag is in progress. A press at exactly (0,0) also stores
        /// Point.Empty, so that press starts no drag.
        /// </summary>
        private System.Drawing.Point mouseDownPosition = new System.Drawing.Point();
        private System.Windows.Forms.Panel SeriesSelectPanel;
        private System.Windows.Forms.ComboBox comboBox1;


        public DialogBox(DialogType type)
        {
            this.InitializeComponent();
            this.type = type;
        }

        /// <summary>
        /// The checks are independent, but only the one matching type runs. The designer shows Yes
        /// and No and hides OK, so every message-only kind swaps them.
        /// </summary>
        private void DialogBox_Load(object sender, EventArgs e)
        {
            if (this.type == DialogType.SeriesAdd)
            {
                this.label1.Text = "Please select the series type that you would like to add to this chart area";
                this.SeriesSelectPanel.Visible = true;
                this.SeriesSelectPanel.Region = new Region(this.comboBox1.Bounds);

            }
            if (this.type == DialogType.RemoveSeries)
            {
                this.label1.Text = "Are you sure that you want to remove the selected Series?";

            }
            if (this.type == DialogType.RemoveChartAreas)
            {
                this.label1.Text = "Are you sure that you want to remove the selected ChartArea?";

            }
            if (this.type == DialogType.InvalidInput)
            {
                this.label1.Text = "You have entered an illegal value into the datagrid.  Please correct this value in order to continue.";
                this.yesButton.Visible = false;
                this.noButton.Visible = false;
                this.okButton.Visible = true;
            }
            if (this.type == DialogType.ChartAreaChildren)
            {
                this.label1.Text = "The selected ChartArea contains one or more Series.  Removing this ChartArea will remove the resident Series.";
            }

            if (this.type == DialogType.NoChartArea)
            {
                this.label1.Text = "Series cannot be added unless you first add a new ChartArea.  Do do this, click on the 'Edit Series/ChartArea Button'";
                this.yesButton.Visible = false;
                this.noButton.Visible = false;
                this.okButton.Visible = true;
            }
            if (this.type == DialogType.Custom)
            {
                this.label1.Text = this.customErrorText;
                this.yesButton.Visible = false;
                this.noButton.Visible = false;
                this.okButton.Visible = true;
            }

            if (this.type == DialogType.CustomLong)
            {
                this.label1.Text = this.customErrorText;
                this.yesButton.Visible = false;
                this.noButton.Visible = false;
                this.okButton.Visible = true;

                // The sizes are scaled from their design values. The form's 119-pixel height
                // becomes (int)154.7 = 154, the label's 47 becomes 94, and OK's Y of 79 becomes
                // (int)102.7 = 102, and OK is brought in front of the taller label.
                this.BackgroundImageLayout = ImageLayout.Stretch;
                this.Height = (int)((float)this.Height * 1.3);
                this.label1.Height = (int)((float)this.label1.Height * 2.0);
                this.okButton.Location = new Point(this.okButton.Location.X, (int)((float)this.okButton.Location.Y * 1.3));
                this.okButton.BringToFront();

            }

            if (this.type == DialogType.CustomYesNo)
            {
                this.label1.Text = this.customErrorText;
            }
            if (this.type == DialogType.Fatel)
            {
                this.label1.Text = "A fatel error has occured that has caused the application to restart";
                this.StartPosition = FormStartPosition.CenterScreen;
                this.yesButton.Visible = false;
                this.noButton.Visible = false;
                this.okButton.Visible = true;
            }



        }

        /// <summary>
        /// Stores the press point in the coordinates of the control that was pressed. Moves on that
        /// same control report points in the same coordinates, so the difference between them stays
        /// consistent.
        /// </summary>
        private void Templates_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDownPosition = new Point(e.X, e.Y);
        }

        private void Templates_MouseUp(object sender, MouseEventArgs e)
        {
            this.mouseDownPosition = Point.Empty;
        }

        /// <summary>
        /// Shifts the window by the distance the pointer moved since the press. With a press at
        /// (10,10) and the pointer now at (15,12), Location moves by (+5,+2).
        /// </summary>
        private void Templates_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.mouseDownPosition.IsEmpty)
            {
                Point point = new Point(this.Location.X, this.Location.Y);
                point.X -= this.mouseDownPosition.X - e.X;
                point.Y -= this.mouseDownPosition.Y - e.Y;
                this.Location = point;
            }
        }

        /// <summary>
        /// Handles the No button.
        /// </summary>
        private void button3D2_Click(object sender, EventArgs e)
        {
            this.response = false;
            this.Close();
        }

        /// <summary>
        /// Handles the Yes button.
        /// </summary>
        private void button3D1_Click(object sender, EventArgs e)
        {
            this.response = true;
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.type == DialogType.Fatel)
            {
                this.Dispose();
            }
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
         #region Windows Form Designer generated code 

         /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SeriesSelectPanel = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.okButton = new Dundas.Charting.DundadEditor.Button3D();
            this.noButton = new Dundas.Charting.DundadEditor.Button3D();
            this.yesButton = new Dundas.Charting.DundadEditor.Button3D();
            this.SeriesSelectPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(31, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 47);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            // 
            // SeriesSelectPanel
            // 
            this.SeriesSelectPanel.BackColor = System.Drawing.Color.Transparent;
            this.SeriesSelectPanel.Controls.Add(this.comboBox1);
            this.SeriesSelectPanel.Location = new System.Drawing.Point(16, 26);
            this.SeriesSelectPanel.Name = "SeriesSelectPanel";
            this.SeriesSelectPanel.Size = new System.Drawing.Size(296, 75);
            this.SeriesSelectPanel.TabIndex = 17;
            this.SeriesSelectPanel.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(134, 26);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.Silver;
            this.okButton.Location = new System.Drawing.Point(124, 79);
            this.okButton.Name = "okButton";
            this.okButton.ParentBackColor = System.Drawing.Color.Silver;
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 16;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = false;
            this.okButton.Visible = false;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // noButton
            // 
            this.noButton.BackColor = System.Drawing.Color.Silver;
            this.noButton.Location = new System.Drawing.Point(171, 79);
            this.noButton.Name = "noButton";
            this.noButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.noButton.Size = new System.Drawing.Size(75, 23);
            this.noButton.TabIndex = 15;
            this.noButton.Text = "No";
            this.noButton.UseVisualStyleBackColor = false;
            this.noButton.Click += new System.EventHandler(this.button3D2_Click);
            // 
            // yesButton
            // 
            this.yesButton.BackColor = System.Drawing.Color.Silver;
            this.yesButton.Location = new System.Drawing.Point(76, 79);
            this.yesButton.Name = "yesButton";
            this.yesButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.yesButton.Size = new System.Drawing.Size(75, 23);
            this.yesButton.TabIndex = 14;
            this.yesButton.Text = "Yes";
            this.yesButton.UseVisualStyleBackColor = false;
            this.yesButton.Click += new System.EventHandler(this.button3D1_Click);
            // 
            // DialogBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.BackgroundImage = global::RennoRio.Properties.Resources.te_query;
            this.ClientSize = new System.Drawing.Size(322, 119);
            this.Controls.Add(this.SeriesSelectPanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.yesButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DialogBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DialogBox";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.Load += new System.EventHandler(this.DialogBox_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            this.SeriesSelectPanel.ResumeLayout(false);
            this.ResumeLayout(false);

    }
    #endregion
    }
}
