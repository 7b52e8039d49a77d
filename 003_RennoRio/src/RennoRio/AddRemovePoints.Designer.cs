namespace RennoRio
{
    partial class AddRemovePoints
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.pointGauge = new System.Windows.Forms.TrackBar();
            this.removePoints = new System.Windows.Forms.RadioButton();
            this.allSeriesCheck = new System.Windows.Forms.CheckBox();
            this.addPoints = new System.Windows.Forms.RadioButton();
            this.titleLabel = new System.Windows.Forms.Label();
            this.countText = new Dundas.Charting.DundadEditor.Text3D();
            this.cancelButton = new Dundas.Charting.DundadEditor.Button3D();
            this.removeButton = new Dundas.Charting.DundadEditor.Button3D();
            ((System.ComponentModel.ISupportInitialize)(this.pointGauge)).BeginInit();
            this.SuspendLayout();
            this.pointGauge.AutoSize = false;
            this.pointGauge.BackColor = System.Drawing.Color.Silver;
            this.pointGauge.Location = new System.Drawing.Point(12, 30);
            this.pointGauge.Name = "pointGauge";
            this.pointGauge.Size = new System.Drawing.Size(295, 22);
            this.pointGauge.TabIndex = 0;
            this.pointGauge.ValueChanged += new System.EventHandler(this.pointGauge_ValueChanged);
            this.removePoints.AutoSize = true;
            this.removePoints.BackColor = System.Drawing.Color.Transparent;
            this.removePoints.Cursor = System.Windows.Forms.Cursors.Hand;
            this.removePoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.removePoints.ForeColor = System.Drawing.Color.White;
            this.removePoints.Location = new System.Drawing.Point(134, 82);
            this.removePoints.Name = "removePoints";
            this.removePoints.Size = new System.Drawing.Size(75, 17);
            this.removePoints.TabIndex = 4;
            this.removePoints.Tag = "deselected";
            this.removePoints.Text = "Remove ";
            this.removePoints.UseVisualStyleBackColor = false;
            this.removePoints.CheckedChanged += new System.EventHandler(this.removePoints_CheckedChanged);
            this.allSeriesCheck.AutoSize = true;
            this.allSeriesCheck.BackColor = System.Drawing.Color.Transparent;
            this.allSeriesCheck.ForeColor = System.Drawing.Color.White;
            this.allSeriesCheck.Location = new System.Drawing.Point(12, 82);
            this.allSeriesCheck.Name = "allSeriesCheck";
            this.allSeriesCheck.Size = new System.Drawing.Size(109, 17);
            this.allSeriesCheck.TabIndex = 5;
            this.allSeriesCheck.Text = "Apply to all Series";
            this.allSeriesCheck.UseVisualStyleBackColor = false;
            this.allSeriesCheck.CheckedChanged += new System.EventHandler(this.allSeriesCheck_CheckedChanged);
            this.addPoints.AutoSize = true;
            this.addPoints.BackColor = System.Drawing.Color.Transparent;
            this.addPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.addPoints.ForeColor = System.Drawing.Color.Gold;
            this.addPoints.Location = new System.Drawing.Point(134, 62);
            this.addPoints.Name = "addPoints";
            this.addPoints.Size = new System.Drawing.Size(51, 17);
            this.addPoints.TabIndex = 3;
            this.addPoints.Text = "Add ";
            this.addPoints.UseVisualStyleBackColor = false;
            this.addPoints.CheckedChanged += new System.EventHandler(this.addPoints_CheckedChanged);
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.titleLabel.ForeColor = System.Drawing.Color.Gold;
            this.titleLabel.Location = new System.Drawing.Point(88, 7);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(146, 15);
            this.titleLabel.TabIndex = 29;
            this.titleLabel.Text = "Add/Remove Data Points";
            this.countText.BackColor = System.Drawing.Color.Transparent;
            this.countText.ForeColor = System.Drawing.Color.White;
            this.countText.Location = new System.Drawing.Point(12, 64);
            this.countText.Name = "countText";
            this.countText.Size = new System.Drawing.Size(135, 13);
            this.countText.TabIndex = 5;
            this.countText.Text = "Remove X Points";
            this.cancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.cancelButton.Location = new System.Drawing.Point(232, 82);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.removeButton.BackColor = System.Drawing.SystemColors.Control;
            this.removeButton.Location = new System.Drawing.Point(232, 59);
            this.removeButton.Name = "removeButton";
            this.removeButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 1;
            this.removeButton.Text = "Add";
            this.removeButton.UseVisualStyleBackColor = false;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.BackgroundImage = global::RennoRio.Properties.Resources.te_query;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(322, 117);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.addPoints);
            this.Controls.Add(this.allSeriesCheck);
            this.Controls.Add(this.countText);
            this.Controls.Add(this.removePoints);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.pointGauge);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AddRemovePoints";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddRemovePoints";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.Load += new System.EventHandler(this.AddRemovePoints_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pointGauge)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TrackBar pointGauge;
        private Dundas.Charting.DundadEditor.Button3D removeButton;
        private Dundas.Charting.DundadEditor.Button3D cancelButton;
        private System.Windows.Forms.RadioButton removePoints;
        private Dundas.Charting.DundadEditor.Text3D countText;
        private System.Windows.Forms.CheckBox allSeriesCheck;
        private System.Windows.Forms.RadioButton addPoints;
        private System.Windows.Forms.Label titleLabel;
    }
}
