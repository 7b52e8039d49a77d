namespace RennoRio
{
    partial class AxisControls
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
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.selectedAxis = new System.Windows.Forms.ComboBox();
            this.selectedChartArea = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.warning = new System.Windows.Forms.Label();
            this.autoAllButton = new Dundas.Charting.DundadEditor.Button3D();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 415);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 16);
            this.label1.TabIndex = 16;
            this.label1.Text = "Selected Axis:";
            // 
            // selectedAxis
            // 
            this.selectedAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectedAxis.DropDownWidth = 50;
            this.selectedAxis.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.selectedAxis.FormattingEnabled = true;
            this.selectedAxis.Items.AddRange(new object[] {
            "X-Axis",
            "Y-Axis",
            "X-Axis (Secondary)",
            "Y-Axis (Secondary)"});
            this.selectedAxis.Location = new System.Drawing.Point(8, 434);
            this.selectedAxis.Name = "selectedAxis";
            this.selectedAxis.Size = new System.Drawing.Size(117, 24);
            this.selectedAxis.TabIndex = 0;
            // 
            // selectedChartArea
            // 
            this.selectedChartArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectedChartArea.DropDownWidth = 50;
            this.selectedChartArea.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.selectedChartArea.FormattingEnabled = true;
            this.selectedChartArea.Items.AddRange(new object[] {
            "X-Axis",
            "Y-Axis",
            "X-Axis (Secondary)",
            "Y-Axis (Secondary)"});
            this.selectedChartArea.Location = new System.Drawing.Point(132, 434);
            this.selectedChartArea.Name = "selectedChartArea";
            this.selectedChartArea.Size = new System.Drawing.Size(113, 24);
            this.selectedChartArea.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(129, 415);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 16);
            this.label2.TabIndex = 18;
            this.label2.Text = "Chart Area:";
            // 
            // warning
            // 
            this.warning.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.warning.Location = new System.Drawing.Point(56, 107);
            this.warning.Name = "warning";
            this.warning.Size = new System.Drawing.Size(139, 70);
            this.warning.TabIndex = 19;
            this.warning.Text = "There are no options available for editing since this chart does not contain a Ch" +
                "art Area";
            this.warning.Visible = false;
            // 
            // autoAllButton
            // 
            this.autoAllButton.BackColor = System.Drawing.Color.Gainsboro;
            this.autoAllButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.autoAllButton.ForeColor = System.Drawing.Color.Black;
            this.autoAllButton.Location = new System.Drawing.Point(79, 463);
            this.autoAllButton.Name = "autoAllButton";
            this.autoAllButton.ParentBackColor = System.Drawing.Color.White;
            this.autoAllButton.Size = new System.Drawing.Size(92, 23);
            this.autoAllButton.TabIndex = 20;
            this.autoAllButton.Text = "Auto Axis Scale";
            this.autoAllButton.UseVisualStyleBackColor = false;
            this.autoAllButton.Click += new System.EventHandler(this.autoAllButton_Click);
            // 
            // AxisControls
            // 
            this.Controls.Add(this.autoAllButton);
            this.Controls.Add(this.warning);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.selectedChartArea);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.selectedAxis);
            this.Name = "AxisControls";
            this.Size = new System.Drawing.Size(250, 511);
            this.Load += new System.EventHandler(this.AxisControls_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox selectedAxis;
        private System.Windows.Forms.ComboBox selectedChartArea;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label warning;
        private Dundas.Charting.DundadEditor.Button3D autoAllButton;
    }
}
