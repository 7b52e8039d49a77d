namespace RennoRio
{
    partial class LegendControl
    {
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
            this.label1 = new System.Windows.Forms.Label();
            this.selectedLegend = new System.Windows.Forms.ComboBox();
            this.noLegendWarning = new System.Windows.Forms.Label();
            this.customLegend = new Dundas.Charting.DundadEditor.Button3D();
            this.removeLegendButton = new Dundas.Charting.DundadEditor.Button3D();
            this.addLegendButton = new Dundas.Charting.DundadEditor.Button3D();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(79, 377);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 16);
            this.label1.TabIndex = 18;
            this.label1.Text = "Selected Legend:";
            // 
            // selectedLegend
            // 
            this.selectedLegend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectedLegend.DropDownWidth = 50;
            this.selectedLegend.Enabled = false;
            this.selectedLegend.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.selectedLegend.FormattingEnabled = true;
            this.selectedLegend.Items.AddRange(new object[] {
            "All"});
            this.selectedLegend.Location = new System.Drawing.Point(80, 396);
            this.selectedLegend.Name = "selectedLegend";
            this.selectedLegend.Size = new System.Drawing.Size(90, 24);
            this.selectedLegend.TabIndex = 1;
            this.selectedLegend.SelectedIndexChanged += new System.EventHandler(this.selectedTitle_SelectedIndexChanged);
            // 
            // noLegendWarning
            // 
            this.noLegendWarning.AutoSize = true;
            this.noLegendWarning.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noLegendWarning.Location = new System.Drawing.Point(13, 119);
            this.noLegendWarning.Name = "noLegendWarning";
            this.noLegendWarning.Size = new System.Drawing.Size(225, 16);
            this.noLegendWarning.TabIndex = 19;
            this.noLegendWarning.Text = "There are currently no legends in the chart";
            this.noLegendWarning.Visible = false;
            // 
            // customLegend
            // 
            this.customLegend.BackColor = System.Drawing.Color.Gainsboro;
            this.customLegend.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.customLegend.Location = new System.Drawing.Point(76, 479);
            this.customLegend.Name = "customLegend";
            this.customLegend.ParentBackColor = System.Drawing.Color.White;
            this.customLegend.Size = new System.Drawing.Size(94, 23);
            this.customLegend.TabIndex = 4;
            this.customLegend.Text = "Edit Legends";
            this.customLegend.UseVisualStyleBackColor = false;
            this.customLegend.Click += new System.EventHandler(this.customLegend_Click);
            // 
            // removeLegendButton
            // 
            this.removeLegendButton.BackColor = System.Drawing.Color.Gainsboro;
            this.removeLegendButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.removeLegendButton.Location = new System.Drawing.Point(76, 450);
            this.removeLegendButton.Name = "removeLegendButton";
            this.removeLegendButton.ParentBackColor = System.Drawing.Color.White;
            this.removeLegendButton.Size = new System.Drawing.Size(94, 23);
            this.removeLegendButton.TabIndex = 3;
            this.removeLegendButton.Text = "Remove Legend";
            this.removeLegendButton.UseVisualStyleBackColor = false;
            this.removeLegendButton.Click += new System.EventHandler(this.removeLegendButton_Click);
            // 
            // addLegendButton
            // 
            this.addLegendButton.BackColor = System.Drawing.Color.Gainsboro;
            this.addLegendButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.addLegendButton.Location = new System.Drawing.Point(76, 427);
            this.addLegendButton.Name = "addLegendButton";
            this.addLegendButton.ParentBackColor = System.Drawing.Color.White;
            this.addLegendButton.Size = new System.Drawing.Size(94, 23);
            this.addLegendButton.TabIndex = 2;
            this.addLegendButton.Text = "Add Legend";
            this.addLegendButton.UseVisualStyleBackColor = false;
            this.addLegendButton.Click += new System.EventHandler(this.addLegendButton_Click);
            // 
            // LegendControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.noLegendWarning);
            this.Controls.Add(this.customLegend);
            this.Controls.Add(this.removeLegendButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.selectedLegend);
            this.Controls.Add(this.addLegendButton);
            this.Name = "LegendControl";
            this.Size = new System.Drawing.Size(250, 525);
            this.Load += new System.EventHandler(this.LegendControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dundas.Charting.DundadEditor.Button3D removeLegendButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox selectedLegend;
        private Dundas.Charting.DundadEditor.Button3D addLegendButton;
        private Dundas.Charting.DundadEditor.Button3D customLegend;
        private System.Windows.Forms.Label noLegendWarning;




    }
}
