namespace RennoRio
{
    partial class BindingList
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
            this.removeSeries = new System.Windows.Forms.CheckBox();
            this.seriesName = new System.Windows.Forms.Label();
            this.chartArea = new System.Windows.Forms.ComboBox();
            this.chartType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // removeSeries
            // 
            this.removeSeries.AutoSize = true;
            this.removeSeries.Location = new System.Drawing.Point(283, 5);
            this.removeSeries.Name = "removeSeries";
            this.removeSeries.Size = new System.Drawing.Size(89, 17);
            this.removeSeries.TabIndex = 0;
            this.removeSeries.Text = "Delete Series";
            this.removeSeries.UseVisualStyleBackColor = true;
            // 
            // seriesName
            // 
            this.seriesName.Location = new System.Drawing.Point(4, 5);
            this.seriesName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.seriesName.Name = "seriesName";
            this.seriesName.Size = new System.Drawing.Size(80, 17);
            this.seriesName.TabIndex = 1;
            this.seriesName.Text = "Series1";
            // 
            // chartArea
            // 
            this.chartArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chartArea.FormattingEnabled = true;
            this.chartArea.Location = new System.Drawing.Point(90, 2);
            this.chartArea.Name = "chartArea";
            this.chartArea.Size = new System.Drawing.Size(80, 21);
            this.chartArea.TabIndex = 2;
            // 
            // chartType
            // 
            this.chartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chartType.FormattingEnabled = true;
            this.chartType.Location = new System.Drawing.Point(186, 2);
            this.chartType.Name = "chartType";
            this.chartType.Size = new System.Drawing.Size(90, 21);
            this.chartType.TabIndex = 3;
            // 
            // BindingList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartType);
            this.Controls.Add(this.chartArea);
            this.Controls.Add(this.seriesName);
            this.Controls.Add(this.removeSeries);
            this.Name = "BindingList";
            this.Size = new System.Drawing.Size(380, 25);
            this.Load += new System.EventHandler(this.BindingList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label seriesName;
        public System.Windows.Forms.ComboBox chartArea;
        public System.Windows.Forms.CheckBox removeSeries;
        public System.Windows.Forms.ComboBox chartType;
    }
}
