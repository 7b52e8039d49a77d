namespace RennoRio
{
    partial class LegendEdit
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
            this.legendList = new System.Windows.Forms.ComboBox();
            this.itemList = new System.Windows.Forms.ListBox();
            this.addButton = new Dundas.Charting.DundadEditor.Button3D();
            this.removeButton = new Dundas.Charting.DundadEditor.Button3D();
            this.closeButton = new Dundas.Charting.DundadEditor.Button3D();
            this.grid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // legendList
            // 
            this.legendList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.legendList.Location = new System.Drawing.Point(5, 5);
            this.legendList.Name = "legendList";
            this.legendList.Size = new System.Drawing.Size(160, 21);
            this.legendList.TabIndex = 0;
            this.legendList.SelectedIndexChanged += new System.EventHandler(this.legendList_SelectedIndexChanged);
            // 
            // itemList
            // 
            this.itemList.Location = new System.Drawing.Point(5, 32);
            this.itemList.Name = "itemList";
            this.itemList.Size = new System.Drawing.Size(160, 290);
            this.itemList.TabIndex = 1;
            this.itemList.SelectedIndexChanged += new System.EventHandler(this.itemList_SelectedIndexChanged);
            // 
            // addButton
            // 
            this.addButton.BackColor = System.Drawing.Color.Silver;
            this.addButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.addButton.Location = new System.Drawing.Point(5, 330);
            this.addButton.Name = "addButton";
            this.addButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 2;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = false;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.BackColor = System.Drawing.Color.Silver;
            this.removeButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.removeButton.Location = new System.Drawing.Point(90, 330);
            this.removeButton.Name = "removeButton";
            this.removeButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 3;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = false;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Silver;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.closeButton.Location = new System.Drawing.Point(420, 330);
            this.closeButton.Name = "closeButton";
            this.closeButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // grid
            // 
            this.grid.Location = new System.Drawing.Point(175, 5);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(320, 317);
            this.grid.TabIndex = 4;
            this.grid.ToolbarVisible = false;
            this.grid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.grid_PropertyValueChanged);
            // 
            // LegendEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::RennoRio.Properties.Resources.te_legendedit;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(500, 360);
            this.Controls.Add(this.legendList);
            this.Controls.Add(this.itemList);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LegendEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Legend Items";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox legendList;
        private System.Windows.Forms.ListBox itemList;
        private Dundas.Charting.DundadEditor.Button3D addButton;
        private Dundas.Charting.DundadEditor.Button3D removeButton;
        private Dundas.Charting.DundadEditor.Button3D closeButton;
        private System.Windows.Forms.PropertyGrid grid;
    }
}
