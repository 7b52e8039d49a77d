using System;
using System.Collections.Generic;
using RennoRio;
using Dundas.Charting.DundadEditor;
using System.ComponentModel;
using System.Drawing;

namespace RennoRio
{
    partial class AppearanceControls
    {
        System.ComponentModel.IContainer components = null;


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.selectedItem = new System.Windows.Forms.ComboBox();
            this.selectedLabel = new System.Windows.Forms.Label();
            this.selectedChartarea = new System.Windows.Forms.ComboBox();
            this.chartareaTitle = new System.Windows.Forms.Label();
            this.fonyfamilySelection = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.options3DButton = new Dundas.Charting.DundadEditor.Button3D();
            this.legendAppearanceButton = new Dundas.Charting.DundadEditor.Button3D();
            this.axisAppearanceButton = new Dundas.Charting.DundadEditor.Button3D();
            this.titlesAppearanceButton = new Dundas.Charting.DundadEditor.Button3D();
            this.seriesAppearanceButton = new Dundas.Charting.DundadEditor.Button3D();
            this.backgroundAppearance = new Dundas.Charting.DundadEditor.Button3D();
            this.chartAreaButton = new Dundas.Charting.DundadEditor.Button3D();
            this.SuspendLayout();
            // 
            // selectedItem
            // 
            this.selectedItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectedItem.DropDownWidth = 204;
            this.selectedItem.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectedItem.FormattingEnabled = true;
            this.selectedItem.Items.AddRange(new object[] {
            "All"});
            this.selectedItem.Location = new System.Drawing.Point(23, 400);
            this.selectedItem.Name = "selectedItem";
            this.selectedItem.Size = new System.Drawing.Size(100, 24);
            this.selectedItem.TabIndex = 0;
            this.selectedItem.SelectedIndexChanged += new System.EventHandler(this.selectedItem_SelectedIndexChanged);
            // 
            // selectedLabel
            // 
            this.selectedLabel.AutoSize = true;
            this.selectedLabel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectedLabel.Location = new System.Drawing.Point(24, 381);
            this.selectedLabel.Name = "selectedLabel";
            this.selectedLabel.Size = new System.Drawing.Size(36, 16);
            this.selectedLabel.TabIndex = 5;
            this.selectedLabel.Text = "label1";
            // 
            // selectedChartarea
            // 
            this.selectedChartarea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectedChartarea.DropDownWidth = 100;
            this.selectedChartarea.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectedChartarea.FormattingEnabled = true;
            this.selectedChartarea.Items.AddRange(new object[] {
            "All"});
            this.selectedChartarea.Location = new System.Drawing.Point(125, 400);
            this.selectedChartarea.Name = "selectedChartarea";
            this.selectedChartarea.Size = new System.Drawing.Size(100, 24);
            this.selectedChartarea.TabIndex = 1;
            this.selectedChartarea.Visible = false;
            this.selectedChartarea.SelectedIndexChanged += new System.EventHandler(this.selectedItem_SelectedIndexChanged);
            // 
            // chartareaTitle
            // 
            this.chartareaTitle.AutoSize = true;
            this.chartareaTitle.BackColor = System.Drawing.Color.Transparent;
            this.chartareaTitle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartareaTitle.ForeColor = System.Drawing.Color.Black;
            this.chartareaTitle.Location = new System.Drawing.Point(122, 381);
            this.chartareaTitle.Name = "chartareaTitle";
            this.chartareaTitle.Size = new System.Drawing.Size(67, 16);
            this.chartareaTitle.TabIndex = 10;
            this.chartareaTitle.Text = "Chart Area:";
            this.chartareaTitle.Visible = false;
            // 
            // fonyfamilySelection
            // 
            this.fonyfamilySelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fonyfamilySelection.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.fonyfamilySelection.FormattingEnabled = true;
            this.fonyfamilySelection.Location = new System.Drawing.Point(92, 497);
            this.fonyfamilySelection.Name = "fonyfamilySelection";
            this.fonyfamilySelection.Size = new System.Drawing.Size(131, 24);
            this.fonyfamilySelection.TabIndex = 9;
            this.fonyfamilySelection.SelectedIndexChanged += new System.EventHandler(this.fonyfamilySelection_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 501);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 19);
            this.label1.TabIndex = 12;
            this.label1.Text = "Font Family:";
            // 
            // options3DButton
            // 
            this.options3DButton.BackColor = System.Drawing.Color.Gainsboro;
            this.options3DButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.options3DButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.options3DButton.Location = new System.Drawing.Point(183, 471);
            this.options3DButton.Name = "options3DButton";
            this.options3DButton.ParentBackColor = System.Drawing.Color.White;
            this.options3DButton.Size = new System.Drawing.Size(40, 23);
            this.options3DButton.TabIndex = 8;
            this.options3DButton.Text = "3D";
            this.options3DButton.UseVisualStyleBackColor = false;
            this.options3DButton.Click += new System.EventHandler(this.options3DButton_Click);
            // 
            // legendAppearanceButton
            // 
            this.legendAppearanceButton.BackColor = System.Drawing.Color.Gainsboro;
            this.legendAppearanceButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.legendAppearanceButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.legendAppearanceButton.Location = new System.Drawing.Point(125, 448);
            this.legendAppearanceButton.Name = "legendAppearanceButton";
            this.legendAppearanceButton.ParentBackColor = System.Drawing.Color.White;
            this.legendAppearanceButton.Size = new System.Drawing.Size(98, 23);
            this.legendAppearanceButton.TabIndex = 5;
            this.legendAppearanceButton.Text = "Legend";
            this.legendAppearanceButton.UseVisualStyleBackColor = false;
            this.legendAppearanceButton.Click += new System.EventHandler(this.legendAppearanceButton_Click);
            // 
            // axisAppearanceButton
            // 
            this.axisAppearanceButton.BackColor = System.Drawing.Color.Gainsboro;
            this.axisAppearanceButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.axisAppearanceButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.axisAppearanceButton.Location = new System.Drawing.Point(125, 471);
            this.axisAppearanceButton.Name = "axisAppearanceButton";
            this.axisAppearanceButton.ParentBackColor = System.Drawing.Color.White;
            this.axisAppearanceButton.Size = new System.Drawing.Size(58, 23);
            this.axisAppearanceButton.TabIndex = 7;
            this.axisAppearanceButton.Text = "Axis";
            this.axisAppearanceButton.UseVisualStyleBackColor = false;
            this.axisAppearanceButton.Click += new System.EventHandler(this.axisAppearanceButton_Click);
            // 
            // titlesAppearanceButton
            // 
            this.titlesAppearanceButton.BackColor = System.Drawing.Color.Gainsboro;
            this.titlesAppearanceButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.titlesAppearanceButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.titlesAppearanceButton.Location = new System.Drawing.Point(125, 425);
            this.titlesAppearanceButton.Name = "titlesAppearanceButton";
            this.titlesAppearanceButton.ParentBackColor = System.Drawing.Color.White;
            this.titlesAppearanceButton.Size = new System.Drawing.Size(98, 23);
            this.titlesAppearanceButton.TabIndex = 3;
            this.titlesAppearanceButton.Text = "Titles";
            this.titlesAppearanceButton.UseVisualStyleBackColor = false;
            this.titlesAppearanceButton.Click += new System.EventHandler(this.titlesAppearanceButton_Click);
            // 
            // seriesAppearanceButton
            // 
            this.seriesAppearanceButton.BackColor = System.Drawing.Color.Gainsboro;
            this.seriesAppearanceButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.seriesAppearanceButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.seriesAppearanceButton.Location = new System.Drawing.Point(27, 471);
            this.seriesAppearanceButton.Name = "seriesAppearanceButton";
            this.seriesAppearanceButton.ParentBackColor = System.Drawing.Color.White;
            this.seriesAppearanceButton.Size = new System.Drawing.Size(98, 23);
            this.seriesAppearanceButton.TabIndex = 6;
            this.seriesAppearanceButton.Text = "Series";
            this.seriesAppearanceButton.UseVisualStyleBackColor = false;
            this.seriesAppearanceButton.Click += new System.EventHandler(this.seriesAppearanceButton_Click);
            // 
            // backgroundAppearance
            // 
            this.backgroundAppearance.BackColor = System.Drawing.Color.Gainsboro;
            this.backgroundAppearance.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.backgroundAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.backgroundAppearance.Location = new System.Drawing.Point(27, 425);
            this.backgroundAppearance.Name = "backgroundAppearance";
            this.backgroundAppearance.ParentBackColor = System.Drawing.Color.White;
            this.backgroundAppearance.Size = new System.Drawing.Size(98, 23);
            this.backgroundAppearance.TabIndex = 2;
            this.backgroundAppearance.Text = "Background";
            this.backgroundAppearance.UseVisualStyleBackColor = false;
            this.backgroundAppearance.Click += new System.EventHandler(this.backgroundAppearance_Click);
            // 
            // chartAreaButton
            // 
            this.chartAreaButton.BackColor = System.Drawing.Color.Gainsboro;
            this.chartAreaButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.chartAreaButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chartAreaButton.Location = new System.Drawing.Point(27, 448);
            this.chartAreaButton.Name = "chartAreaButton";
            this.chartAreaButton.ParentBackColor = System.Drawing.Color.White;
            this.chartAreaButton.Size = new System.Drawing.Size(98, 23);
            this.chartAreaButton.TabIndex = 4;
            this.chartAreaButton.Text = "Chart Area";
            this.chartAreaButton.UseVisualStyleBackColor = false;
            this.chartAreaButton.Click += new System.EventHandler(this.chartAreaButton_Click);
            // 
            // AppearanceControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fonyfamilySelection);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.options3DButton);
            this.Controls.Add(this.chartareaTitle);
            this.Controls.Add(this.selectedChartarea);
            this.Controls.Add(this.legendAppearanceButton);
            this.Controls.Add(this.axisAppearanceButton);
            this.Controls.Add(this.titlesAppearanceButton);
            this.Controls.Add(this.selectedLabel);
            this.Controls.Add(this.selectedItem);
            this.Controls.Add(this.seriesAppearanceButton);
            this.Controls.Add(this.backgroundAppearance);
            this.Controls.Add(this.chartAreaButton);
            this.Name = "AppearanceControls";
            this.Size = new System.Drawing.Size(250, 525);
            this.Load += new System.EventHandler(this.AppearanceControls_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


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


        #region Basic global variables
        private System.Drawing.Color selectedColor = Color.FromArgb(250, 175, 89);
        private Dundas.Charting.WinControl.Chart chart1;
        private Dundas.Charting.DundadEditor.Button3D chartAreaButton;
        private Dundas.Charting.DundadEditor.Button3D backgroundAppearance;
        private Dundas.Charting.DundadEditor.Button3D seriesAppearanceButton;
        private System.Windows.Forms.ComboBox selectedItem;
        private System.Windows.Forms.Label selectedLabel;
        private Dundas.Charting.DundadEditor.Button3D titlesAppearanceButton;
        private Dundas.Charting.DundadEditor.Button3D axisAppearanceButton;
        private Dundas.Charting.DundadEditor.Button3D legendAppearanceButton;
        private System.Windows.Forms.ComboBox selectedChartarea;
        private System.Windows.Forms.Label chartareaTitle;
        private Dundas.Charting.DundadEditor.Button3D options3DButton;
        private System.Windows.Forms.ComboBox fonyfamilySelection;
        private System.Windows.Forms.Label label1;
        private string areaSelected = null;
        private string rotationArea;
        private FilteredPropertyGrid grid;
        private Point mouseDownPoint = Point.Empty;
        private int origAngleX;
        private int origAngleY;
        #endregion
    }
}
