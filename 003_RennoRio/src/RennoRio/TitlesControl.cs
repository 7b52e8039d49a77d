/*
 * Lets the user add, select and remove titles of the chart given to the constructor, and edit the
 * selected title in a filtered property grid. The grid is created only when the control loads.
 * Every change ends in updateAll, which shows the empty-state hint or enables the list and the
 * remove button. When titles exist it refills the list and selects the last entry; that selection
 * raises SelectedIndexChanged, which points the grid at the chosen title.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Dundas.Charting.WinControl;
using Dundas.Charting.DundadEditor;

namespace RennoRio
{
	/// <summary>
	/// Summary description for TitlesControl.
	/// </summary>
	public class TitlesControl : System.Windows.Forms.UserControl
	{
		private Button3D addTitleButton;
		private Text3D titleTipText;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox selectedTitle;
		private Button3D removeTitleButton;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Dundas.Charting.DundadEditor.FilteredPropertyGrid grid;
		private string recentAdd;
		public Chart chart1;
		/// <summary>
		/// Titles are added to and removed from this chart's own Titles collection.
		/// </summary>
		public TitlesControl(Chart chart)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			chart1 = chart;
		}
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.selectedTitle = new System.Windows.Forms.ComboBox();
			this.removeTitleButton = new Dundas.Charting.DundadEditor.Button3D();
			this.titleTipText = new Dundas.Charting.DundadEditor.Text3D();
			this.addTitleButton = new Dundas.Charting.DundadEditor.Button3D();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(86, 391);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(79, 16);
			this.label1.TabIndex = 14;
			this.label1.Text = "Selected Title:";
			// 
			// selectedTitle
			// 
			this.selectedTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selectedTitle.DropDownWidth = 50;
			this.selectedTitle.Enabled = false;
			this.selectedTitle.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.selectedTitle.FormattingEnabled = true;
			this.selectedTitle.Items.AddRange(new object[] {
															   "All"});
			this.selectedTitle.Location = new System.Drawing.Point(80, 410);
			this.selectedTitle.Name = "selectedTitle";
			this.selectedTitle.Size = new System.Drawing.Size(90, 24);
			this.selectedTitle.TabIndex = 0;
			this.selectedTitle.SelectedIndexChanged += new System.EventHandler(this.selectedTitle_SelectedIndexChanged);
			// 
			// removeTitleButton
			// 
			this.removeTitleButton.BackColor = System.Drawing.Color.Gainsboro;
			this.removeTitleButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.removeTitleButton.Location = new System.Drawing.Point(78, 462);
			this.removeTitleButton.Name = "removeTitleButton";
			this.removeTitleButton.ParentBackColor = System.Drawing.Color.White;
			this.removeTitleButton.Size = new System.Drawing.Size(94, 23);
			this.removeTitleButton.TabIndex = 2;
			this.removeTitleButton.Text = "Remove Title";
			this.removeTitleButton.UseVisualStyleBackColor = false;
			this.removeTitleButton.Click += new System.EventHandler(this.removeTitleButton_Click);
			// 
			// titleTipText
			// 
			this.titleTipText.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.titleTipText.Location = new System.Drawing.Point(29, 41);
			this.titleTipText.Name = "titleTipText";
			this.titleTipText.Size = new System.Drawing.Size(193, 69);
			this.titleTipText.TabIndex = 10;
			this.titleTipText.Text = "This chart does not contain any titles.  To add a title, click on the button belo" +
				"w:\r\n";
			this.titleTipText.Visible = false;
			// 
			// addTitleButton
			// 
			this.addTitleButton.BackColor = System.Drawing.Color.Gainsboro;
			this.addTitleButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.addTitleButton.Location = new System.Drawing.Point(78, 439);
			this.addTitleButton.Name = "addTitleButton";
			this.addTitleButton.ParentBackColor = System.Drawing.Color.White;
			this.addTitleButton.Size = new System.Drawing.Size(94, 23);
			this.addTitleButton.TabIndex = 1;
			this.addTitleButton.Text = "Add Title";
			this.addTitleButton.UseVisualStyleBackColor = false;
			this.addTitleButton.Click += new System.EventHandler(this.addTitleButton_Click);
			// 
			// TitlesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.removeTitleButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.selectedTitle);
			this.Controls.Add(this.titleTipText);
			this.Controls.Add(this.addTitleButton);
			this.Name = "TitlesControl";
			this.Size = new System.Drawing.Size(250, 525);
			this.Load += new System.EventHandler(this.TitlesControl_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// The grid does not exist until Load runs, which is why updateAll tests it for null in the
		/// no-titles branch.
		/// </summary>
		private void TitlesControl_Load(object sender, System.EventArgs e)
		{
			grid = new FilteredPropertyGrid();
			grid.Size = new Size(250, 355);
			this.Controls.Add(grid);
			this.updateAll();
		}
		private void updateAll()
		{
			if (chart1.Titles.Count == 0)
			{
				titleTipText.Visible = true;
				selectedTitle.Enabled = false;
				removeTitleButton.Enabled = false;
				if (grid != null)
					grid.Visible = false;
			}
			else
			{
				titleTipText.Visible = false;
				selectedTitle.Enabled = true;
				removeTitleButton.Enabled = true;
				// These filter settings last only until a title is selected. The selection handler
				// then lists the two categories in the other order and no longer hides
				// DockToChartArea, DockInsideChartArea or DockOffset.
				grid.BrowsableAttributes = new AttributeCollection(new CategoryAttribute("Appearance"), new CategoryAttribute("Docking"));
				grid.HiddenProperties = new string[]{"Visible", "BackColor", "BackGradientEndColor", "BackGradientType", "BackHatchStyle", "BackImage", "BackImageAlign", "BackImageMode", "BackImageTranspColor", "BorderColor", "BorderStyle",
														"BorderWidth", "Color", "Position", "ShadowColor", "ShadowOffset", "DockToChartArea", "DockInsideChartArea", "DockOffset"};
				this.updateListBox();
			}
		}
		private void updateListBox()
		{
			string[] titleNames = new string[chart1.Titles.Count];
			for (int i = 0;i < chart1.Titles.Count; ++i)
			{
				titleNames[i] = chart1.Titles[i].Name;
			}
			// Binding a new array rebuilds the items. Count - 1 then selects the newest title:
			// with Title1 and Title2 it picks index 1, which is Title2. updateAll calls here only
			// when at least one title exists, so the index is never -1.
			selectedTitle.DataSource = titleNames;
			selectedTitle.SelectedIndex = selectedTitle.Items.Count - 1;

		}

		private void selectedTitle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The title is found by the name shown in the list, so each list entry must match a
			// title name in the chart.
			grid.SelectedObject = chart1.Titles[selectedTitle.Text];
			grid.BrowsableAttributes = new AttributeCollection(new CategoryAttribute("Docking"), new CategoryAttribute("Appearance"));
			grid.HiddenProperties = new string[]{"Visible", "BackColor", "BackGradientEndColor", "BackGradientType", "BackHatchStyle", "BackImage", "BackImageAlign", "BackImageMode", "BackImageTranspColor", "BorderColor", "BorderStyle",
													"BorderWidth", "Color", "Position", "ShadowColor", "ShadowOffset"};
			grid.Visible = true;

		}

		private void addTitleButton_Click(object sender, System.EventArgs e)
		{
			// The name is built from the current count, stepping on while the name is taken: with
			// two titles the new one is named Title3, or Title4 when Title3 is already there.
			int number = chart1.Titles.Count + 1;
			while (chart1.Titles.FindByName("Title" + number.ToString()) != null)
				number++;
			this.recentAdd = "Title" + number.ToString();
			// This default font is kept unless Utility.isSameFont returns true and a chart area
			// exists. In that case the first area's X axis label font is used instead. If either
			// step throws, the default font stays.
			Font tmpFont = new Font("Microsoft Sans Serif", 8.0f);
			try
			{
				if(Utility.isSameFont(chart1))
				{
					if(chart1.ChartAreas.Count > 0)
						tmpFont = chart1.ChartAreas[0].AxisX.LabelStyle.Font;
				}
			}
			catch 
			{
				DialogBox messageDialog = new DialogBox(DialogBox.DialogType.Custom);
				messageDialog.customErrorText = "Error setting title font";
			}
			this.chart1.Titles.Add(recentAdd);
			this.chart1.Titles[recentAdd].Font = tmpFont;
			this.updateAll();
		}

		private void removeTitleButton_Click(object sender, System.EventArgs e)
		{
			// Removes the title named in the list. updateAll then re-lists the rest and selects
			// the last one, or shows the hint when no titles remain.
			this.chart1.Titles.Remove(this.chart1.Titles[this.selectedTitle.Text]);
			this.updateAll();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	}
}
