namespace RennoRio
{
    partial class OleDbPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.filePath = new System.Windows.Forms.TextBox();
            this.browseButton = new Dundas.Charting.DundadEditor.Button3D();
            this.openButton = new Dundas.Charting.DundadEditor.Button3D();
            this.label1 = new System.Windows.Forms.Label();
            this.tableList = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.xAxisList = new System.Windows.Forms.ListBox();
            this.yAxisList = new System.Windows.Forms.ListBox();
            this.groupList = new System.Windows.Forms.ListBox();
            this.xAxisCheck = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupCheck = new System.Windows.Forms.CheckBox();
            this.dataBindButton = new Dundas.Charting.DundadEditor.Button3D();
            this.cancelButton = new Dundas.Charting.DundadEditor.Button3D();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "File";
            // 
            // filePath
            // 
            this.filePath.Location = new System.Drawing.Point(20, 35);
            this.filePath.Name = "filePath";
            this.filePath.Size = new System.Drawing.Size(250, 20);
            this.filePath.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.BackColor = System.Drawing.Color.Gainsboro;
            this.browseButton.Location = new System.Drawing.Point(277, 35);
            this.browseButton.Name = "browseButton";
            this.browseButton.ParentBackColor = System.Drawing.Color.White;
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "Browse...";
            this.browseButton.UseVisualStyleBackColor = false;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // openButton
            // 
            this.openButton.BackColor = System.Drawing.Color.Gainsboro;
            this.openButton.Location = new System.Drawing.Point(357, 35);
            this.openButton.Name = "openButton";
            this.openButton.ParentBackColor = System.Drawing.Color.White;
            this.openButton.Size = new System.Drawing.Size(92, 23);
            this.openButton.TabIndex = 3;
            this.openButton.Text = "Connect";
            this.openButton.UseVisualStyleBackColor = false;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Select the Table:";
            // 
            // tableList
            // 
            this.tableList.FormattingEnabled = true;
            this.tableList.Location = new System.Drawing.Point(20, 88);
            this.tableList.Name = "tableList";
            this.tableList.Size = new System.Drawing.Size(429, 108);
            this.tableList.TabIndex = 5;
            this.tableList.SelectedIndexChanged += new System.EventHandler(this.tableList_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 220);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "AxisX Field:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(203, 220);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "AxisY Field:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(356, 220);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Group Field:";
            // 
            // xAxisList
            // 
            this.xAxisList.FormattingEnabled = true;
            this.xAxisList.Location = new System.Drawing.Point(20, 236);
            this.xAxisList.Name = "xAxisList";
            this.xAxisList.Size = new System.Drawing.Size(122, 95);
            this.xAxisList.TabIndex = 9;
            // 
            // yAxisList
            // 
            this.yAxisList.FormattingEnabled = true;
            this.yAxisList.Location = new System.Drawing.Point(177, 236);
            this.yAxisList.Name = "yAxisList";
            this.yAxisList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.yAxisList.Size = new System.Drawing.Size(120, 95);
            this.yAxisList.TabIndex = 10;
            // 
            // groupList
            // 
            this.groupList.Enabled = false;
            this.groupList.FormattingEnabled = true;
            this.groupList.Location = new System.Drawing.Point(332, 236);
            this.groupList.Name = "groupList";
            this.groupList.Size = new System.Drawing.Size(120, 95);
            this.groupList.TabIndex = 11;
            // 
            // xAxisCheck
            // 
            this.xAxisCheck.AutoSize = true;
            this.xAxisCheck.Location = new System.Drawing.Point(40, 337);
            this.xAxisCheck.Name = "xAxisCheck";
            this.xAxisCheck.Size = new System.Drawing.Size(80, 17);
            this.xAxisCheck.TabIndex = 12;
            this.xAxisCheck.Text = "No X-Value";
            this.xAxisCheck.UseVisualStyleBackColor = true;
            this.xAxisCheck.CheckedChanged += new System.EventHandler(this.xAxisCheck_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(165, 334);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(147, 28);
            this.label5.TabIndex = 13;
            this.label5.Text = "You can select multiple columns for your AxisY Field";
            // 
            // groupCheck
            // 
            this.groupCheck.AutoSize = true;
            this.groupCheck.Checked = true;
            this.groupCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.groupCheck.Location = new System.Drawing.Point(350, 337);
            this.groupCheck.Name = "groupCheck";
            this.groupCheck.Size = new System.Drawing.Size(87, 17);
            this.groupCheck.TabIndex = 14;
            this.groupCheck.Text = "Not Grouped";
            this.groupCheck.UseVisualStyleBackColor = true;
            this.groupCheck.CheckedChanged += new System.EventHandler(this.groupCheck_CheckedChanged);
            // 
            // dataBindButton
            // 
            this.dataBindButton.BackColor = System.Drawing.Color.LightGray;
            this.dataBindButton.Location = new System.Drawing.Point(157, 417);
            this.dataBindButton.Name = "dataBindButton";
            this.dataBindButton.ParentBackColor = System.Drawing.Color.White;
            this.dataBindButton.Size = new System.Drawing.Size(75, 23);
            this.dataBindButton.TabIndex = 15;
            this.dataBindButton.Text = "Databind";
            this.dataBindButton.UseVisualStyleBackColor = false;
            this.dataBindButton.Click += new System.EventHandler(this.dataBindButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.LightGray;
            this.cancelButton.Location = new System.Drawing.Point(238, 417);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ParentBackColor = System.Drawing.Color.White;
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 16;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // OleDbPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.filePath);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tableList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.xAxisList);
            this.Controls.Add(this.yAxisList);
            this.Controls.Add(this.groupList);
            this.Controls.Add(this.xAxisCheck);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupCheck);
            this.Controls.Add(this.dataBindButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "OleDbPanel";
            this.Size = new System.Drawing.Size(470, 460);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox filePath;
        private Dundas.Charting.DundadEditor.Button3D browseButton;
        private Dundas.Charting.DundadEditor.Button3D openButton;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ListBox tableList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ListBox xAxisList;
        public System.Windows.Forms.ListBox yAxisList;
        public System.Windows.Forms.ListBox groupList;
        public System.Windows.Forms.CheckBox xAxisCheck;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox groupCheck;
        private Dundas.Charting.DundadEditor.Button3D dataBindButton;
        private Dundas.Charting.DundadEditor.Button3D cancelButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
