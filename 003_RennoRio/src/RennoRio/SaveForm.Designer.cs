namespace RennoRio
{
    partial class SaveForm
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
            this.categoryList = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cancelButton = new Dundas.Charting.DundadEditor.Button3D();
            this.saveButton = new Dundas.Charting.DundadEditor.Button3D();
            this.label1 = new System.Windows.Forms.Label();
            this.resize = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // categoryList
            // 
            this.categoryList.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.categoryList.FormattingEnabled = true;
            this.categoryList.Location = new System.Drawing.Point(27, 97);
            this.categoryList.Name = "categoryList";
            this.categoryList.Size = new System.Drawing.Size(121, 24);
            this.categoryList.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(27, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Chart Category:";
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.Silver;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.cancelButton.Location = new System.Drawing.Point(192, 76);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.button3D2_Click);
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.Silver;
            this.saveButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.saveButton.Location = new System.Drawing.Point(192, 51);
            this.saveButton.Name = "saveButton";
            this.saveButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.button3D1_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(27, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 46);
            this.label1.TabIndex = 6;
            this.label1.Text = "Please select the category for which this chart will appear in stored templates l" +
                "ist.";
            // 
            // resize
            // 
            this.resize.AutoSize = true;
            this.resize.BackColor = System.Drawing.Color.Transparent;
            this.resize.Checked = true;
            this.resize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.resize.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.resize.ForeColor = System.Drawing.Color.White;
            this.resize.Location = new System.Drawing.Point(192, 101);
            this.resize.Name = "resize";
            this.resize.Size = new System.Drawing.Size(59, 20);
            this.resize.TabIndex = 7;
            this.resize.Text = "Resize";
            this.resize.UseVisualStyleBackColor = false;
            // 
            // SaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.BackgroundImage = global::RennoRio.Properties.Resources.te_save;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(279, 141);
            this.Controls.Add(this.resize);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.categoryList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Chart";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.Load += new System.EventHandler(this.SaveForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DatabaseHandler database;
        private Dundas.Charting.WinControl.Chart chart1;
        private System.Windows.Forms.ComboBox categoryList;
        private System.Windows.Forms.Label label2;
        private Dundas.Charting.DundadEditor.Button3D saveButton;
        private Dundas.Charting.DundadEditor.Button3D cancelButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox resize;
    }
}
