/*
 * Panel for designing a background image and applying it to chart areas. On load it adds a
 * PropertyGrid bound to a BgEditor's settings and lists each chart area as "ChartArea-<name>".
 * Apply parses those entries, sizes the settings to the plot area in pixels, exports a PNG and
 * sets it as the area's background. settings is created only in the Load handler, so Apply relies
 * on the control having loaded first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows;
using Dundas.Charting.WinControl;
using BackgroundDesigner;

namespace RennoRio
{
    public class BorderBackgroundEditor : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckedListBox selectedElements;
        private Dundas.Charting.DundadEditor.Button3D applyBackground;
        Dundas.Charting.WinControl.Chart chart;
        private BgEditor settings;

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
            this.selectedElements = new System.Windows.Forms.CheckedListBox();
            this.applyBackground = new Dundas.Charting.DundadEditor.Button3D();
            this.SuspendLayout();
            // 
            // selectedElements
            // 
            this.selectedElements.FormattingEnabled = true;
            this.selectedElements.Location = new System.Drawing.Point(3, 397);
            this.selectedElements.Name = "selectedElements";
            this.selectedElements.Size = new System.Drawing.Size(244, 94);
            this.selectedElements.TabIndex = 0;
            // 
            // applyBackground
            // 
            this.applyBackground.BackColor = System.Drawing.Color.Gainsboro;
            this.applyBackground.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.applyBackground.ForeColor = System.Drawing.SystemColors.ControlText;
            this.applyBackground.Location = new System.Drawing.Point(76, 496);
            this.applyBackground.Name = "applyBackground";
            this.applyBackground.ParentBackColor = System.Drawing.Color.White;
            this.applyBackground.Size = new System.Drawing.Size(98, 23);
            this.applyBackground.TabIndex = 3;
            this.applyBackground.Text = "Apply";
            this.applyBackground.UseVisualStyleBackColor = false;
            this.applyBackground.Click += new System.EventHandler(this.applyBackground_Click);
            // 
            // BorderBackgroundEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.applyBackground);
            this.Controls.Add(this.selectedElements);
            this.Name = "BorderBackgroundEditor";
            this.Size = new System.Drawing.Size(250, 525);
            this.Load += new System.EventHandler(this.BorderBackgroundEditor_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public BorderBackgroundEditor(Dundas.Charting.WinControl.Chart chart)
        {
            InitializeComponent();
            this.chart = chart;
        }


        private void BorderBackgroundEditor_Load(object sender, EventArgs e)
        {
            PropertyGrid grid = new PropertyGrid();
            settings = new BgEditor();


            // The grid edits settings.settings directly, the same object Apply later reads
            // BorderWidth from and resizes.
            grid.SelectedObject = settings.settings;
            grid.Height = 400;
            grid.Width = 250;
            grid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(grid_SelectedGridItemChanged);

            foreach (ChartArea chartArea in chart.ChartAreas)
            {
                selectedElements.Items.Add("ChartArea-" + chartArea.Name);
            }
    
            this.Controls.Add(grid);
    
        }

        private void grid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
        }

        void applyBackground_Click(object sender, EventArgs e)
        {
            foreach (string item in selectedElements.CheckedItems)
            {
                string type = item.Split('-')[0];
                string name = item.Substring(item.IndexOf('-') + 1);

                switch (type)
                { 
                    case "ChartArea":
                        // The reference is cleared before the area's named image it may point to is
                        // removed. Unscaled draws the image at its own pixel size, which is
                        // why the settings are sized to the plot in pixels.
                        chart.ChartAreas[name].BackImage = "";
                        chart.ChartAreas[name].BackImageMode = ChartImageWrapMode.Unscaled;
                        SizeF relSize = GetAbsoluteSize(chart.ChartAreas[name].Position.ToRectangleF(), chart.Width, chart.Height);
                        // Example: an 800x600 chart with a 50x40 percent area gives relSize
                        // 400x240; an inner plot of 75 percent height gives 180 pixels, minus top
                        // and bottom borders of 2 each, so 176.
                        settings.settings.Height = (double)((chart.ChartAreas[name].InnerPlotPosition.Height / 100 * relSize.Height) - (settings.settings.BorderWidth.Top + settings.settings.BorderWidth.Bottom));
                        settings.settings.Width = (double)((chart.ChartAreas[name].InnerPlotPosition.Width / 100 * relSize.Width) - (settings.settings.BorderWidth.Left + settings.settings.BorderWidth.Right));

                        Image image = Image.FromStream(settings.ExportToPng(relSize));
                        // Each area uses its own named image, so only that area's previous image
                        // is replaced.
                        string imageName = "Image-" + name + ".png";
                        for (int i = chart.Images.Count - 1; i >= 0; i--)
                        {
                            if (chart.Images[i].Name == imageName)
                            {
                                chart.Images.RemoveAt(i);
                            }
                        }
                        chart.Images.Add(new NamedImage(imageName, image));
                        chart.ChartAreas[name].BackImage = imageName;
                        break;
                }
            }
        }

        /// <summary>
        /// Converts a rectangle given in percent of the chart into pixels: 25 percent of a width of
        /// 800 gives 200.
        /// </summary>
        private SizeF GetAbsoluteSize(RectangleF rect, double width, double height)
        {
            SizeF absSize = new SizeF();
            absSize.Width = (float)((double)rect.Width / 100 * width);
            absSize.Height = (float)((double)rect.Height / 100 * height);
            return absSize;
        }
    }
}
