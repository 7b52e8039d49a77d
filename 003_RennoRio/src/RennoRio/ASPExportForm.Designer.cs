namespace RennoRio
{
    partial class ASPExportForm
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.newsiteCheck = new System.Windows.Forms.RadioButton();
            this.existingsiteCheck = new System.Windows.Forms.RadioButton();
            this.fileButton = new Dundas.Charting.DundadEditor.Button3D();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.insertableElementListbox = new System.Windows.Forms.ListBox();
            this.button3D3 = new Dundas.Charting.DundadEditor.Button3D();
            this.button3D2 = new Dundas.Charting.DundadEditor.Button3D();
            this.label1 = new System.Windows.Forms.Label();
            this.pathTextbox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(151, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 15);
            this.label6.TabIndex = 10;
            this.label6.Text = "ASP.NET Export";
            // 
            // newsiteCheck
            // 
            this.newsiteCheck.AutoSize = true;
            this.newsiteCheck.BackColor = System.Drawing.Color.Transparent;
            this.newsiteCheck.Checked = true;
            this.newsiteCheck.ForeColor = System.Drawing.Color.White;
            this.newsiteCheck.Location = new System.Drawing.Point(73, 48);
            this.newsiteCheck.Name = "newsiteCheck";
            this.newsiteCheck.Size = new System.Drawing.Size(98, 17);
            this.newsiteCheck.TabIndex = 1;
            this.newsiteCheck.TabStop = true;
            this.newsiteCheck.Text = "Create Website";
            this.newsiteCheck.UseVisualStyleBackColor = false;
            // 
            // existingsiteCheck
            // 
            this.existingsiteCheck.AutoSize = true;
            this.existingsiteCheck.BackColor = System.Drawing.Color.Transparent;
            this.existingsiteCheck.ForeColor = System.Drawing.Color.White;
            this.existingsiteCheck.Location = new System.Drawing.Point(177, 48);
            this.existingsiteCheck.Name = "existingsiteCheck";
            this.existingsiteCheck.Size = new System.Drawing.Size(148, 17);
            this.existingsiteCheck.TabIndex = 2;
            this.existingsiteCheck.Text = "Export to Existing Website";
            this.existingsiteCheck.UseVisualStyleBackColor = false;
            // 
            // fileButton
            // 
            this.fileButton.BackColor = System.Drawing.Color.Gainsboro;
            this.fileButton.Location = new System.Drawing.Point(335, 74);
            this.fileButton.Name = "fileButton";
            this.fileButton.ParentBackColor = System.Drawing.Color.Transparent;
            this.fileButton.Size = new System.Drawing.Size(26, 23);
            this.fileButton.TabIndex = 4;
            this.fileButton.Text = "...";
            this.fileButton.UseVisualStyleBackColor = false;
            this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(49, 108);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 2);
            this.panel1.TabIndex = 15;
            // 
            // insertableElementListbox
            // 
            this.insertableElementListbox.FormattingEnabled = true;
            this.insertableElementListbox.Location = new System.Drawing.Point(90, 122);
            this.insertableElementListbox.Name = "insertableElementListbox";
            this.insertableElementListbox.Size = new System.Drawing.Size(222, 95);
            this.insertableElementListbox.TabIndex = 5; 
            // 
            // button3D3
            // 
            this.button3D3.BackColor = System.Drawing.Color.Gainsboro;
            this.button3D3.Location = new System.Drawing.Point(202, 258);
            this.button3D3.Name = "button3D3";
            this.button3D3.ParentBackColor = System.Drawing.Color.Transparent;
            this.button3D3.Size = new System.Drawing.Size(75, 23);
            this.button3D3.TabIndex = 7;
            this.button3D3.Text = "Cancel";
            this.button3D3.UseVisualStyleBackColor = false;
            this.button3D3.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // button3D2
            // 
            this.button3D2.BackColor = System.Drawing.Color.Gainsboro;
            this.button3D2.Location = new System.Drawing.Point(121, 258);
            this.button3D2.Name = "button3D2";
            this.button3D2.ParentBackColor = System.Drawing.Color.Transparent;
            this.button3D2.Size = new System.Drawing.Size(75, 23);
            this.button3D2.TabIndex = 6;
            this.button3D2.Text = "Export";
            this.button3D2.UseVisualStyleBackColor = false;
            this.button3D2.Click += new System.EventHandler(this.Export_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(87, 220);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(225, 35);
            this.label1.TabIndex = 19;
            this.label1.Text = "Select the html object for which you want the chart code to be insertered.";
            // 
            // pathTextbox
            // 
            this.pathTextbox.Location = new System.Drawing.Point(37, 74);
            this.pathTextbox.Name = "pathTextbox";
            this.pathTextbox.Size = new System.Drawing.Size(292, 20);
            this.pathTextbox.TabIndex = 3;
            // 
            // ASPExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.BackgroundImage = global::RennoRio.Properties.Resources.ifaceLegendEdit;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(555, 305);
            this.Controls.Add(this.pathTextbox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button3D3);
            this.Controls.Add(this.button3D2);
            this.Controls.Add(this.insertableElementListbox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.fileButton);
            this.Controls.Add(this.existingsiteCheck);
            this.Controls.Add(this.newsiteCheck);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ASPExportForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LegendEdit";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.Load += new System.EventHandler(this.ASPExportForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton newsiteCheck;
        private System.Windows.Forms.RadioButton existingsiteCheck;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Dundas.Charting.DundadEditor.Button3D fileButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox insertableElementListbox;
        private Dundas.Charting.DundadEditor.Button3D button3D2;
        private Dundas.Charting.DundadEditor.Button3D button3D3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox pathTextbox;
    }
}
