namespace RennoRio
{
    partial class ChartAreaEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.areaList = new System.Windows.Forms.ComboBox();
            this.grid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // areaList
            // 
            this.areaList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.areaList.Location = new System.Drawing.Point(5, 5);
            this.areaList.Name = "areaList";
            this.areaList.Size = new System.Drawing.Size(200, 21);
            this.areaList.TabIndex = 0;
            this.areaList.SelectedIndexChanged += new System.EventHandler(this.areaList_SelectedIndexChanged);
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.Location = new System.Drawing.Point(0, 32);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(300, 418);
            this.grid.TabIndex = 1;
            // 
            // ChartAreaEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 450);
            this.Controls.Add(this.areaList);
            this.Controls.Add(this.grid);
            this.MinimizeBox = false;
            this.Name = "ChartAreaEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chart Area";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox areaList;
        private System.Windows.Forms.PropertyGrid grid;
    }
}
