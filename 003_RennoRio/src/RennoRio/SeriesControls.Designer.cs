namespace RennoRio
{
    partial class SeriesControls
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
            this.label1 = new System.Windows.Forms.Label();
            this.selectedSeries = new System.Windows.Forms.ListBox();
            this.grid = new Dundas.Charting.DundadEditor.FilteredPropertyGrid();
            this.attributesLabel = new System.Windows.Forms.Label();
            this.attributesGrid = new Dundas.Charting.DundadEditor.FilteredPropertyGrid();
            this.warning = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Selected Series:";
            // 
            // selectedSeries
            // 
            this.selectedSeries.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.selectedSeries.FormattingEnabled = true;
            this.selectedSeries.ItemHeight = 16;
            this.selectedSeries.Location = new System.Drawing.Point(5, 22);
            this.selectedSeries.Name = "selectedSeries";
            this.selectedSeries.Size = new System.Drawing.Size(240, 52);
            this.selectedSeries.TabIndex = 1;
            // 
            // grid
            // 
            this.grid.Location = new System.Drawing.Point(0, 80);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(250, 260);
            this.grid.TabIndex = 2;
            this.grid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.grid_PropertyValueChanged);
            // 
            // attributesLabel
            // 
            this.attributesLabel.AutoSize = true;
            this.attributesLabel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.attributesLabel.Location = new System.Drawing.Point(5, 345);
            this.attributesLabel.Name = "attributesLabel";
            this.attributesLabel.Size = new System.Drawing.Size(112, 16);
            this.attributesLabel.TabIndex = 3;
            this.attributesLabel.Text = "Chart Type Settings:";
            // 
            // attributesGrid
            // 
            this.attributesGrid.HelpVisible = false;
            this.attributesGrid.Location = new System.Drawing.Point(0, 364);
            this.attributesGrid.Name = "attributesGrid";
            this.attributesGrid.Size = new System.Drawing.Size(250, 161);
            this.attributesGrid.TabIndex = 4;
            this.attributesGrid.ToolbarVisible = false;
            this.attributesGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.attributesGrid_PropertyValueChanged);
            // 
            // warning
            // 
            this.warning.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warning.Location = new System.Drawing.Point(13, 119);
            this.warning.Name = "warning";
            this.warning.Size = new System.Drawing.Size(225, 40);
            this.warning.TabIndex = 5;
            this.warning.Text = "This chart does not contain any series.  Series can be added in the Layout editor.";
            this.warning.Visible = false;
            // 
            // SeriesControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.warning);
            this.Controls.Add(this.attributesGrid);
            this.Controls.Add(this.attributesLabel);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.selectedSeries);
            this.Controls.Add(this.label1);
            this.Name = "SeriesControls";
            this.Size = new System.Drawing.Size(250, 525);
            this.Load += new System.EventHandler(this.SeriesControls_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox selectedSeries;
        private Dundas.Charting.DundadEditor.FilteredPropertyGrid grid;
        private System.Windows.Forms.Label attributesLabel;
        private Dundas.Charting.DundadEditor.FilteredPropertyGrid attributesGrid;
        private System.Windows.Forms.Label warning;
    }
}
