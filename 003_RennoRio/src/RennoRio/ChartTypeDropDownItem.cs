/*
 * Builds one row of the chart-type list from an image and a name. While the mouse is over the row,
 * the image or the label, the row turns dark blue with white text, and it turns back to white with
 * black text when the mouse leaves. A click on the image or the label is raised again as a click
 * on the whole row, so a listener only needs to subscribe to the row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RennoRio {
	/// <summary>
	/// Drop-down entry showing a chart type image and name.
	/// </summary>
	public class ChartTypeDropDownItem : System.Windows.Forms.UserControl {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public System.Windows.Forms.PictureBox ChartTypeImage;
		public System.Windows.Forms.Label ChartTypeName;
		private void InitializeComponent() {
			this.ChartTypeImage = new System.Windows.Forms.PictureBox();
			this.ChartTypeName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.ChartTypeImage)).BeginInit();
			this.SuspendLayout();
			// 
			// ChartTypeImage
			// 
			this.ChartTypeImage.Location = new System.Drawing.Point(0, 0);
			this.ChartTypeImage.Name = "ChartTypeImage";
			this.ChartTypeImage.Size = new System.Drawing.Size(20, 13);
			this.ChartTypeImage.TabIndex = 0;
			this.ChartTypeImage.TabStop = false;
			this.ChartTypeImage.MouseLeave += new System.EventHandler(this.ChartTypeDropDownItem_MouseLeave);
			this.ChartTypeImage.Click += new System.EventHandler(this.ChartTypeName_Click);
			this.ChartTypeImage.MouseEnter += new System.EventHandler(this.ChartTypeDropDownItem_MouseEnter);
			// 
			// ChartTypeName
			// 
			this.ChartTypeName.AutoSize = true;
			this.ChartTypeName.Location = new System.Drawing.Point(27, 0);
			this.ChartTypeName.Name = "ChartTypeName";
			this.ChartTypeName.Size = new System.Drawing.Size(35, 13);
			this.ChartTypeName.TabIndex = 1;
			this.ChartTypeName.Text = "label1";
			this.ChartTypeName.MouseLeave += new System.EventHandler(this.ChartTypeDropDownItem_MouseLeave);
			this.ChartTypeName.Click += new System.EventHandler(this.ChartTypeName_Click);
			this.ChartTypeName.MouseEnter += new System.EventHandler(this.ChartTypeDropDownItem_MouseEnter);
			// 
			// ChartTypeDropDownItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ChartTypeName);
			this.Controls.Add(this.ChartTypeImage);
			this.Name = "ChartTypeDropDownItem";
			this.Size = new System.Drawing.Size(130, 13);
			this.MouseLeave += new System.EventHandler(this.ChartTypeDropDownItem_MouseLeave);
			this.MouseEnter += new System.EventHandler(this.ChartTypeDropDownItem_MouseEnter);
			((System.ComponentModel.ISupportInitialize)(this.ChartTypeImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		public ChartTypeDropDownItem(Image img, string name) {
			InitializeComponent();
			this.ChartTypeImage.Image = img;
			this.ChartTypeName.Text = name;
		}
		private void ChartTypeDropDownItem_MouseEnter(object sender, EventArgs e) {
			this.BackColor = Color.DarkBlue;
			this.ChartTypeName.ForeColor = Color.White;
		}
		private void ChartTypeDropDownItem_MouseLeave(object sender, EventArgs e) {
			this.BackColor = Color.White;
			this.ChartTypeName.ForeColor = Color.Black;
		}
		private void ChartTypeName_Click(object sender, EventArgs e) {
			// InvokeOnClick raises this control's own Click event, so handlers attached to the row
			// also fire for clicks on its child controls.
			this.InvokeOnClick(this, new EventArgs());
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
