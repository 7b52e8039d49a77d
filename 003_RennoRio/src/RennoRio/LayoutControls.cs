/*
 * Provides the layout panel for one chart that is supplied from outside, together with a selection
 * helper that keeps selection annotations over its elements. On load it lists the chart-area
 * names, restores the last chosen index from the SelectionHistory held in the chart's Tag, and
 * shows a size property grid for that area, or a warning when no area exists. The Vertical and
 * Horizontal buttons place every area in a stacked row or column inside a padding margin taken
 * from the slider. The align buttons read the selected annotations, then move each annotation and
 * the chart element named by its Tag by the same offset. Dragging a palette icon starts a drag
 * that carries a new Title, Legend, ChartArea or Series, and the chart's drop handler places that
 * object where it is released.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Dundas.Charting.DundadEditor;

namespace RennoRio
{
	public class LayoutControls : UserControl
	{
		/// <summary>
		/// Holds the designer components. Dispose frees them only when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label selectedLabel;
		/// <summary>
		/// Lists the chart-area names. Its selected index is also stored in the SelectionHistory on
		/// chart1.Tag, so the choice is kept between loads of the panel.
		/// </summary>
		private ComboBox selectedItem;
		private Dundas.Charting.DundadEditor.FilteredPropertyGrid chartareaSize;
		private Text3D text3D1;
		private Button3D autoLayoutButton;
		private PictureBox centerButton;
		private PictureBox leftButton;
		private PictureBox rightButton;
		private PictureBox centerVerticallyButton;
		private PictureBox dragDropTitle;
		private PictureBox dragDropLegend;
		private PictureBox dragDropChartArea;
		private Label warning;
		private PictureBox dragDropSeries;
		private Text3D text3D2;
		private Text3D text3D3;
		private Button3D AutoLayoutHorizontalButton;
		/// <summary>
		/// Padding in chart percent, from 0 (the default minimum) to 50. The auto-layout buttons
		/// divide the rest of the 100% among the areas.
		/// </summary>
		private TrackBar MarginSlider;
		private Text3D text3D4;
		private Text3D text3D5;
		/// <summary>
		/// The edited chart, shared with the rest of the editor and supplied by the constructor.
		/// </summary>
		private Dundas.Charting.WinControl.Chart chart1;
		/// <summary>
		/// Keeps the selection annotations in chart1.Annotations. Every mutating action here asks
		/// it to refresh afterwards.
		/// </summary>
		private ChartSelection selectionObject;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing && (this.chart1 != null))
			{
				this.chart1.DragEnter -= new DragEventHandler(this.chart1_DragEnter);
				this.chart1.DragDrop -= new DragEventHandler(this.chart1_DragDrop);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutControls));
			this.selectedLabel = new System.Windows.Forms.Label();
			this.selectedItem = new System.Windows.Forms.ComboBox();
			this.centerButton = new System.Windows.Forms.PictureBox();
			this.leftButton = new System.Windows.Forms.PictureBox();
			this.rightButton = new System.Windows.Forms.PictureBox();
			this.centerVerticallyButton = new System.Windows.Forms.PictureBox();
			this.dragDropTitle = new System.Windows.Forms.PictureBox();
			this.dragDropLegend = new System.Windows.Forms.PictureBox();
			this.dragDropChartArea = new System.Windows.Forms.PictureBox();
			this.warning = new System.Windows.Forms.Label();
			this.dragDropSeries = new System.Windows.Forms.PictureBox();
			this.MarginSlider = new System.Windows.Forms.TrackBar();
			this.text3D5 = new Dundas.Charting.DundadEditor.Text3D();
			this.text3D4 = new Dundas.Charting.DundadEditor.Text3D();
			this.AutoLayoutHorizontalButton = new Dundas.Charting.DundadEditor.Button3D();
			this.text3D3 = new Dundas.Charting.DundadEditor.Text3D();
			this.text3D2 = new Dundas.Charting.DundadEditor.Text3D();
			this.autoLayoutButton = new Dundas.Charting.DundadEditor.Button3D();
			this.text3D1 = new Dundas.Charting.DundadEditor.Text3D();
			this.chartareaSize = new Dundas.Charting.DundadEditor.FilteredPropertyGrid();
			((System.ComponentModel.ISupportInitialize)(this.centerButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leftButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rightButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.centerVerticallyButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dragDropTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dragDropLegend)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dragDropChartArea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dragDropSeries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MarginSlider)).BeginInit();
			this.SuspendLayout();
			// 
			// selectedLabel
			// 
			this.selectedLabel.AutoSize = true;
			this.selectedLabel.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.selectedLabel.Location = new System.Drawing.Point(71, 465);
			this.selectedLabel.Name = "selectedLabel";
			this.selectedLabel.Size = new System.Drawing.Size(109, 16);
			this.selectedLabel.TabIndex = 9;
			this.selectedLabel.Text = "Selected Chartarea:";
			// 
			// selectedItem
			// 
			this.selectedItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selectedItem.DropDownWidth = 109;
			this.selectedItem.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.selectedItem.FormattingEnabled = true;
			this.selectedItem.Items.AddRange(new object[] {
            "All"});
			this.selectedItem.Location = new System.Drawing.Point(71, 482);
			this.selectedItem.Name = "selectedItem";
			this.selectedItem.Size = new System.Drawing.Size(109, 24);
			this.selectedItem.TabIndex = 4;
			// 
			// centerButton
			// 
			this.centerButton.Image = RennoRio.Properties.Resources.iconAlignCenter;
			this.centerButton.Location = new System.Drawing.Point(116, 176);
			this.centerButton.Name = "centerButton";
			this.centerButton.Size = new System.Drawing.Size(20, 20);
			this.centerButton.TabIndex = 18;
			this.centerButton.TabStop = false;
			this.centerButton.Click += new System.EventHandler(this.centerButton_Click);
			// 
			// leftButton
			// 
			this.leftButton.Image = RennoRio.Properties.Resources.iconAlignLeft;
			this.leftButton.Location = new System.Drawing.Point(83, 176);
			this.leftButton.Name = "leftButton";
			this.leftButton.Size = new System.Drawing.Size(20, 20);
			this.leftButton.TabIndex = 19;
			this.leftButton.TabStop = false;
			this.leftButton.Click += new System.EventHandler(this.leftButton_Click);
			// 
			// rightButton
			// 
			this.rightButton.Image = RennoRio.Properties.Resources.iconAlignRight;
			this.rightButton.Location = new System.Drawing.Point(147, 176);
			this.rightButton.Name = "rightButton";
			this.rightButton.Size = new System.Drawing.Size(20, 20);
			this.rightButton.TabIndex = 20;
			this.rightButton.TabStop = false;
			this.rightButton.Click += new System.EventHandler(this.rightButton_Click);
			// 
			// centerVerticallyButton
			// 
			this.centerVerticallyButton.Image = RennoRio.Properties.Resources.iconAlignVCenter;
			this.centerVerticallyButton.Location = new System.Drawing.Point(116, 202);
			this.centerVerticallyButton.Name = "centerVerticallyButton";
			this.centerVerticallyButton.Size = new System.Drawing.Size(20, 20);
			this.centerVerticallyButton.TabIndex = 21;
			this.centerVerticallyButton.TabStop = false;
			this.centerVerticallyButton.Click += new System.EventHandler(this.centerVerticallyButton_Click);
			// 
			// dragDropTitle
			// 
			this.dragDropTitle.Image = RennoRio.Properties.Resources.iconDragTitles;
			this.dragDropTitle.Location = new System.Drawing.Point(82, 418);
			this.dragDropTitle.Name = "dragDropTitle";
			this.dragDropTitle.Size = new System.Drawing.Size(40, 40);
			this.dragDropTitle.TabIndex = 22;
			this.dragDropTitle.TabStop = false;
			this.dragDropTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragDropTitle_MouseDown);
			// 
			// dragDropLegend
			// 
			this.dragDropLegend.Image = RennoRio.Properties.Resources.iconDragLegend;
			this.dragDropLegend.Location = new System.Drawing.Point(129, 418);
			this.dragDropLegend.Name = "dragDropLegend";
			this.dragDropLegend.Size = new System.Drawing.Size(40, 40);
			this.dragDropLegend.TabIndex = 23;
			this.dragDropLegend.TabStop = false;
			this.dragDropLegend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragDropLegend_MouseDown);
			// 
			// dragDropChartArea
			// 
			this.dragDropChartArea.Image = RennoRio.Properties.Resources.iconDragChartArea;
			this.dragDropChartArea.Location = new System.Drawing.Point(35, 418);
			this.dragDropChartArea.Name = "dragDropChartArea";
			this.dragDropChartArea.Size = new System.Drawing.Size(40, 40);
			this.dragDropChartArea.TabIndex = 24;
			this.dragDropChartArea.TabStop = false;
			this.dragDropChartArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragDropChartArea_MouseDown);
			// 
			// warning
			// 
			this.warning.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.warning.ForeColor = System.Drawing.Color.Black;
			this.warning.Location = new System.Drawing.Point(61, 46);
			this.warning.Name = "warning";
			this.warning.Size = new System.Drawing.Size(139, 70);
			this.warning.TabIndex = 25;
			this.warning.Text = "There are no options available for editing since this chart does not contain a Ch" +
				"art Area";
			this.warning.Visible = false;
			// 
			// dragDropSeries
			// 
			this.dragDropSeries.Image = RennoRio.Properties.Resources.iconDragSeries;
			this.dragDropSeries.Location = new System.Drawing.Point(176, 418);
			this.dragDropSeries.Name = "dragDropSeries";
			this.dragDropSeries.Size = new System.Drawing.Size(40, 40);
			this.dragDropSeries.TabIndex = 26;
			this.dragDropSeries.TabStop = false;
			this.dragDropSeries.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragDropSeries_MouseDown);
			// 
			// MarginSlider
			// 
			this.MarginSlider.Location = new System.Drawing.Point(159, 364);
			this.MarginSlider.Maximum = 50;
			this.MarginSlider.Name = "MarginSlider";
			this.MarginSlider.Size = new System.Drawing.Size(82, 42);
			this.MarginSlider.TabIndex = 3;
			this.MarginSlider.TickFrequency = 10;
			this.MarginSlider.Value = 10;
			// 
			// text3D5
			// 
			this.text3D5.BackColor = System.Drawing.Color.Transparent;
			this.text3D5.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.text3D5.Location = new System.Drawing.Point(49, 348);
			this.text3D5.Name = "text3D5";
			this.text3D5.Size = new System.Drawing.Size(66, 18);
			this.text3D5.TabIndex = 32;
			this.text3D5.Text = "Orientation";
			this.text3D5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// text3D4
			// 
			this.text3D4.BackColor = System.Drawing.Color.Transparent;
			this.text3D4.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.text3D4.Location = new System.Drawing.Point(168, 348);
			this.text3D4.Name = "text3D4";
			this.text3D4.Size = new System.Drawing.Size(57, 18);
			this.text3D4.TabIndex = 31;
			this.text3D4.Text = "Padding";
			this.text3D4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// AutoLayoutHorizontalButton
			// 
			this.AutoLayoutHorizontalButton.BackColor = System.Drawing.Color.Gainsboro;
			this.AutoLayoutHorizontalButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AutoLayoutHorizontalButton.Location = new System.Drawing.Point(85, 367);
			this.AutoLayoutHorizontalButton.Name = "AutoLayoutHorizontalButton";
			this.AutoLayoutHorizontalButton.ParentBackColor = System.Drawing.Color.White;
			this.AutoLayoutHorizontalButton.Size = new System.Drawing.Size(75, 23);
			this.AutoLayoutHorizontalButton.TabIndex = 2;
			this.AutoLayoutHorizontalButton.Text = "Horizontal";
			this.AutoLayoutHorizontalButton.UseVisualStyleBackColor = false;
			this.AutoLayoutHorizontalButton.Click += new System.EventHandler(this.AutoLayoutHorizontalButton_Click);
			// 
			// text3D3
			// 
			this.text3D3.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
			this.text3D3.Location = new System.Drawing.Point(26, 329);
			this.text3D3.Name = "text3D3";
			this.text3D3.Size = new System.Drawing.Size(198, 18);
			this.text3D3.TabIndex = 28;
			this.text3D3.Text = "Auto Layout:";
			this.text3D3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// text3D2
			// 
			this.text3D2.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.text3D2.Location = new System.Drawing.Point(19, 402);
			this.text3D2.Name = "text3D2";
			this.text3D2.Size = new System.Drawing.Size(216, 18);
			this.text3D2.TabIndex = 27;
			this.text3D2.Text = "Drag and Dropable Items:";
			this.text3D2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// autoLayoutButton
			// 
			this.autoLayoutButton.BackColor = System.Drawing.Color.Gainsboro;
			this.autoLayoutButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.autoLayoutButton.Location = new System.Drawing.Point(7, 367);
			this.autoLayoutButton.Name = "autoLayoutButton";
			this.autoLayoutButton.ParentBackColor = System.Drawing.Color.White;
			this.autoLayoutButton.Size = new System.Drawing.Size(75, 23);
			this.autoLayoutButton.TabIndex = 1;
			this.autoLayoutButton.Text = "Vertical";
			this.autoLayoutButton.UseVisualStyleBackColor = false;
			this.autoLayoutButton.Click += new System.EventHandler(this.autoLayoutButton_Click);
			// 
			// text3D1
			// 
			this.text3D1.Font = new System.Drawing.Font("Trebuchet MS", 9.5F);
			this.text3D1.Location = new System.Drawing.Point(19, 230);
			this.text3D1.Name = "text3D1";
			this.text3D1.Size = new System.Drawing.Size(216, 93);
			this.text3D1.TabIndex = 16;
			this.text3D1.Text = resources.GetString("text3D1.Text");
			// 
			// chartareaSize
			// 
			this.chartareaSize.BrowsableProperties = null;
			this.chartareaSize.HelpVisible = false;
			this.chartareaSize.HiddenAttributes = null;
			this.chartareaSize.HiddenProperties = null;
			this.chartareaSize.Location = new System.Drawing.Point(0, 0);
			this.chartareaSize.Name = "chartareaSize";
			this.chartareaSize.Size = new System.Drawing.Size(250, 164);
			this.chartareaSize.TabIndex = 10;
			this.chartareaSize.ToolbarVisible = false;
			// 
			// LayoutControls
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.text3D5);
			this.Controls.Add(this.text3D4);
			this.Controls.Add(this.MarginSlider);
			this.Controls.Add(this.AutoLayoutHorizontalButton);
			this.Controls.Add(this.text3D3);
			this.Controls.Add(this.text3D2);
			this.Controls.Add(this.dragDropSeries);
			this.Controls.Add(this.warning);
			this.Controls.Add(this.dragDropChartArea);
			this.Controls.Add(this.dragDropLegend);
			this.Controls.Add(this.dragDropTitle);
			this.Controls.Add(this.centerVerticallyButton);
			this.Controls.Add(this.rightButton);
			this.Controls.Add(this.leftButton);
			this.Controls.Add(this.centerButton);
			this.Controls.Add(this.autoLayoutButton);
			this.Controls.Add(this.text3D1);
			this.Controls.Add(this.chartareaSize);
			this.Controls.Add(this.selectedLabel);
			this.Controls.Add(this.selectedItem);
			this.Name = "LayoutControls";
			this.Size = new System.Drawing.Size(250, 525);
			this.Load += new System.EventHandler(this.LayoutControls_Load);
			((System.ComponentModel.ISupportInitialize)(this.centerButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leftButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rightButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.centerVerticallyButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dragDropTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dragDropLegend)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dragDropChartArea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dragDropSeries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MarginSlider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region LayoutControls Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public LayoutControls(
			Dundas.Charting.WinControl.Chart	chart1,
			ChartSelection						selectionObject)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Both references must be set before the drag handlers are attached, because those
			// handlers use them.
			this.chart1				= chart1;
			this.selectionObject	= selectionObject;

            // Attach drad drop events
            this.chart1.DragEnter += new DragEventHandler(this.chart1_DragEnter);
            this.chart1.DragDrop +=new DragEventHandler(this.chart1_DragDrop);
		}

		/// <summary>
		/// Removes the two drag handlers from the shared chart when the panel is taken out of the
		/// properties panel, so only the shown panel handles a drop. A new delegate instance removes
		/// the earlier one because delegates compare equal by target and method.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (this.Parent != null)
				return;
			// Detach drag drop events
			this.chart1.DragEnter -= new DragEventHandler(this.chart1_DragEnter);
			this.chart1.DragDrop -= new DragEventHandler(this.chart1_DragDrop);
		}

		#endregion

		#region LayoutControls load handler

		/// <summary>
		/// On Load.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Object's arguments.</param>
		private void LayoutControls_Load(object sender, System.EventArgs e)
		{
			// Set default selected item
			this.setSelectableAreas();

			// Initialize user controls
			this.showControls();

			// Zero delays with ShowAlways make the tips appear at once, even while the form is
			// inactive.
			ToolTip toolTip = new ToolTip();
			toolTip.InitialDelay	= 0;
			toolTip.ReshowDelay		= 0;
			toolTip.ShowAlways		= true;
			toolTip.SetToolTip(this.dragDropChartArea, "New Chart Area");
			toolTip.SetToolTip(this.dragDropLegend, "New Legend");
			toolTip.SetToolTip(this.dragDropSeries, "New Series");
			toolTip.SetToolTip(this.dragDropTitle, "New Title");
			toolTip.SetToolTip(this.leftButton, "Align Left");
			toolTip.SetToolTip(this.rightButton, "Align Right");
			toolTip.SetToolTip(this.centerButton, "Align Horizontal Center");
			toolTip.SetToolTip(this.centerVerticallyButton, "Align Vertical Center");
		}

		#endregion

		#region Setting and showing Area controls

		/// <summary>
		/// Sets all the areas on the chart
		/// </summary>
		private void setSelectableAreas()
		{
			// Copies the area names into an array so the combo box can bind to it. If the chart
			// has no areas, the list stays empty.
			string [] itemTexts = new string[chart1.ChartAreas.Count];
			
			for(int i =0; i<chart1.ChartAreas.Count; i++ )
			{
				itemTexts[i] = chart1.ChartAreas[i].Name;
			}

			this.selectedItem.DataSource = itemTexts;			
			// Restores the remembered index when it is still in range. The change handler is
			// attached only afterwards, so neither the binding nor this assignment writes the
			// history back or rebuilds the grid a second time.
			int storedIndex = ((SelectionHistory)chart1.Tag).SelectedChartArea;
			if (storedIndex < this.selectedItem.Items.Count)
			{
				this.selectedItem.SelectedIndex = storedIndex;
			}
			this.selectedItem.SelectedIndexChanged += new EventHandler(selectedItem_SelectedIndexChanged);
		}

		/// <summary>
		/// Shows the appropriate controls depending if there are chart areas
		/// </summary>
		private void showControls()
		{
			if(chart1.ChartAreas.Count > 0)
			{
				this.warning.Visible		= false;
				this.chartareaSize.Visible	= true;

				// Finds the area by the name shown in the combo box. The grid edits a
				// ChartAreaSizeProperties wrapper built from the chart and that area, not the area
				// itself.
				ChartAreaSizeProperties ca = new ChartAreaSizeProperties(this.chart1,this.chart1.ChartAreas[this.selectedItem.Text]);
				
				this.chartareaSize.SelectedObject = ca;
				this.chartareaSize.ExpandAllGridItems();
									
			}
			else
			{
				this.warning.Visible		= true;
				this.chartareaSize.Visible	= false;
			}

		}

		#endregion	

		#region Handler for change of chart areas in combobox
		/// <summary>
		/// Handler for change of chart areas in combobox
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void selectedItem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			((SelectionHistory)chart1.Tag).SelectedChartArea = this.selectedItem.SelectedIndex;

			// Rebuilds the grid for the newly chosen area.
			this.showControls();
		}


		#endregion

		#region Auto Layout Functionality

		/// <summary>
		/// Stacks all areas top to bottom in positions that are percentages of the chart. For
		/// example, padding 10 with three areas gives each area X 5, width 90 and height 30, at Y
		/// 5, 35 and 65.
		/// </summary>
		private void autoLayoutButton_Click(object sender, System.EventArgs e)
		{
			float margin = (float)this.MarginSlider.Value;
			//layout all chart areas vertically

			for(int i=0; i<chart1.ChartAreas.Count; i++)
			{
				float xPos				= margin/2;
				// Each area's offset uses the same per-area height computed on the next line. This
				// places the areas edge to edge, starting at half the padding.
				float yPos				= margin/2 + ((100-margin)/chart1.ChartAreas.Count)*i;
				float spacePerChartArea	= (100-margin)/chart1.ChartAreas.Count;
				float totalHorizSpace	= (100 - margin);

				// The guards keep every value at zero or above. With the slider limited to 50, 100
				// minus the margin is always at least 50.
				chart1.ChartAreas[i].Position.X			= xPos > 0				? xPos				: 0;
				chart1.ChartAreas[i].Position.Y			= yPos > 0				? yPos				: 0;
				chart1.ChartAreas[i].Position.Width		= totalHorizSpace > 0	? totalHorizSpace	: 0;
				chart1.ChartAreas[i].Position.Height	= spacePerChartArea > 0 ? spacePerChartArea : 0;
			}
			// Turned off and on again only after every area has its final position, so the
			// selection object starts again from the new layout.
			this.selectionObject.disableSelection();
			this.selectionObject.enableSelection();
		}

		/// <summary>
		/// Lays the areas out side by side. With padding 10 and two areas, each is 45 wide at X 5
		/// and 50, with Y 5 and height 90.
		/// </summary>
		private void AutoLayoutHorizontalButton_Click(object sender, System.EventArgs e)
		{
			float margin = (float)this.MarginSlider.Value;
			//layout all chart areas horizontally

			for(int i=0; i<chart1.ChartAreas.Count; i++)
			{	
				float xPos				= margin/2 + ((100-margin)/chart1.ChartAreas.Count)*i;
				float yPos				= margin/2;
				float spacePerChartArea	= (100-margin)/chart1.ChartAreas.Count;
				float totalHorizSpace	= (100 - margin);
				
				chart1.ChartAreas[i].Position.X			= xPos > 0				? xPos				: 0;
				chart1.ChartAreas[i].Position.Y			= yPos > 0				? yPos				: 0;
				chart1.ChartAreas[i].Position.Width		= spacePerChartArea > 0 ? spacePerChartArea : 0;
				chart1.ChartAreas[i].Position.Height	= totalHorizSpace > 0	? totalHorizSpace	: 0;
			}
			this.selectionObject.disableSelection();
			this.selectionObject.enableSelection();
		}

		#endregion

		#region Auto Align Functionality

		/// <summary>
		/// Centres the selected elements as one group on the 50% line. A group spanning X 10 to 40
		/// has its middle at 25, so boxOff is -25 and every member moves right by 25, giving 35 to
		/// 65.
		/// </summary>
		private void centerButton_Click(object sender, EventArgs e)
		{
			//first find the middle of the selected charting containers
			double minX		= Double.MaxValue;
			double maxX		= Double.MinValue;

			// Only annotations flagged Selected count. The group's extent runs from the smallest X
			// to the largest right edge (X plus Width).
			foreach(Dundas.Charting.WinControl.Annotation p3 in chart1.Annotations)
			{
				if(p3.Selected)
				{
					if(p3.X < minX)
					{
						minX = p3.X;
					}
					if(p3.X + p3.Width > maxX)
					{
						maxX = p3.Width + p3.X;
					}
				}
			}

			//maxX		= 100unit;
			//minX		= 0unit;
			//middle	= 50unit;

			double width		= maxX - minX;
			           
			double half			= (width/2);
			
			double middle		= minX + half;
			//double middle		= midpoint of all selected charting containers

			double centerOff	= middle - 50;
			//center off		= how off are the selected charting containers from the center

			double boxOff		= centerOff;
			//box off			= how off should each charting container be

			foreach(Dundas.Charting.WinControl.Annotation p3 in chart1.Annotations)
			{
				if(p3.Selected)
				{
					
					// The annotation and its chart element are moved by the same amount, so the
					// selection outline stays over the element.
					p3.X -= (float)boxOff;

					// The annotation name decides which collection the Tag indexes. Names
					// containing none of the three words move only the annotation.
					if(p3.Name.ToString().Contains("Legend"))
					{
						chart1.Legends[p3.Tag].Position.X -= (float)boxOff;
					}
					else if(p3.Name.ToString().Contains("ChartArea"))
					{
						chart1.ChartAreas[p3.Tag].Position.X -= (float)boxOff;
					}
					else if(p3.Name.ToString().Contains("Title"))
					{
						chart1.Titles[p3.Tag].Position.X -= (float)boxOff;
					}
					

				}
				
			}
			chart1.Invalidate();

		}

		/// <summary>
		/// Shifts the group so its leftmost selected member reaches 0. Members at X 12 and 30 end
		/// at 0 and 18, keeping their spacing.
		/// </summary>
		private void leftButton_Click(object sender, EventArgs e)
		{
			//first find the left-most position.
			double minX = Double.MaxValue;


			foreach(Dundas.Charting.WinControl.Annotation p3 in chart1.Annotations)
			{
				if(p3.Selected && p3.X < minX)
				{
					minX = p3.X;
				}						
			}
		
			foreach(Dundas.Charting.WinControl.Annotation p3 in chart1.Annotations)
			{
				if(p3.Selected)
				{
					p3.X -= (float)minX;
					
					if(p3.Name.ToString().Contains("Legend")){
						// The element's X is held at 0 instead of going negative. The annotation
						// itself is shifted without such a limit.
						if((chart1.Legends[p3.Tag].Position.X - (float)minX) < 0)
						{
							chart1.Legends[p3.Tag].Position.X = 0;
						}
						else
						{
							chart1.Legends[p3.Tag].Position.X -= (float)minX;
						}
					}
					else if(p3.Name.ToString().Contains("ChartArea"))
					{
						if((chart1.ChartAreas[p3.Tag].Position.X - (float)minX) < 0)
						{
							chart1.ChartAreas[p3.Tag].Position.X = 0;
						}
						else
						{
							chart1.ChartAreas[p3.Tag].Position.X -= (float)minX;
						}
					}
					else if(p3.Name.ToString().Contains("Title"))
					{
						if((chart1.Titles[p3.Tag].Position.X - (float)minX) < 0)
						{
							chart1.Titles[p3.Tag].Position.X = 0;
						}
						else
						{
							chart1.Titles[p3.Tag].Position.X -= (float)minX;
						}
					}


				}

			}
			chart1.Invalidate();
		}

		/// <summary>
		/// Finds the selected annotation with the largest right edge and remembers its X and Width.
		/// Then it moves the whole group so that edge reaches 100. For X 60 and width 25, the edge
		/// is at 85, so the offset is 15.
		/// </summary>
		private void rightButton_Click(object sender, EventArgs e)
		{
			//find the right-most position.
			double maxX = Double.MinValue;
			double width = Double.MinValue;
			double offset = 0;

			foreach(Dundas.Charting.WinControl.Annotation p3 in chart1.Annotations)
			{
				if(p3.Selected && ((p3.X + p3.Width) > (maxX + width)))
				{
					maxX	= p3.X;
					width	= p3.Width;

				}						
			}

			// Every selected member is shifted by this single offset. Members further left keep
			// their distance from the rightmost one.
			offset = ((100 - width) - maxX);

			foreach(Dundas.Charting.WinControl.Annotation p3 in chart1.Annotations)
			{
				if(p3.Selected)
				{
					p3.X += (float)offset;

					if(p3.Name.ToString().Contains("Legend"))
					{
						chart1.Legends[p3.Tag].Position.X += (float)offset;
					}
					else if(p3.Name.ToString().Contains("ChartArea"))
					{
						chart1.ChartAreas[p3.Tag].Position.X += (float)offset;
					}
					else if(p3.Name.ToString().Contains("Title"))
					{
						chart1.Titles[p3.Tag].Position.X += (float)offset;
					}
				}
			}
			chart1.Invalidate();
		}

		/// <summary>
		/// Does the same as horizontal centring, but on Y and Height, moving the group so its
		/// vertical middle lies at 50.
		/// </summary>
		private void centerVerticallyButton_Click(object sender, EventArgs e)
		{
			//first find the middle of the selected charting containers
			double minY		= Double.MaxValue;
			double maxY		= Double.MinValue;

			foreach(Dundas.Charting.WinControl.Annotation p3 in chart1.Annotations)
			{
				if(p3.Selected)
				{
					if(p3.Y < minY)
					{
						minY = p3.Y;
					}
					if((p3.Y + p3.Height) > maxY)
					{
						maxY = p3.Height + p3.Y;
					}
				}
			}

			//maxY		= 100unit;
			//minY		= 0unit;
			//middle	= 50unit;

			double height		= maxY - minY;
			double half			= (height/2);

			double middle		= minY + half;
			//double middle		= midpoint of all selected charting containers

			double centerOff	= middle - 50;
			//center off		= how off are the selected charting containers from the center

			double boxOff		= centerOff;
			//box off			= how off should each charting container be

			foreach(Dundas.Charting.WinControl.Annotation p3 in chart1.Annotations)
			{
				if(p3.Selected)
				{
					p3.Y -= (float)boxOff;

					if(p3.Name.ToString().Contains("Legend"))
					{
						chart1.Legends[p3.Tag].Position.Y -= (float)boxOff;
					}
					else if(p3.Name.ToString().Contains("ChartArea"))
					{
						chart1.ChartAreas[p3.Tag].Position.Y -= (float)boxOff;
					}
					else if(p3.Name.ToString().Contains("Title"))
					{
						chart1.Titles[p3.Tag].Position.Y -= (float)boxOff;
					}

				}
			}
			chart1.Invalidate();
		}

		#endregion

		#region chart1 drag and drop handlers
		/// <summary>
		/// Allow user to add new elemnts to chart
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chart1_DragDrop(object sender, DragEventArgs e)
		{
			// Each payload type is checked separately. Every palette drag here carries only one
			// object, so at most one branch runs.
			if (e.Data.GetData(typeof(Dundas.Charting.WinControl.Title)) is Dundas.Charting.WinControl.Title) 
			{
				this.AddTitle(e);
			}

            if (e.Data.GetData(typeof(Dundas.Charting.WinControl.ChartArea)) is Dundas.Charting.WinControl.ChartArea)
            {
                this.AddChartArea(e);
                // A new area changes the list that the layout screen shows, so only this branch
                // asks the selection object to update it.
                this.selectionObject.UpdateLayoutScreen();
            }

			if (e.Data.GetData(typeof(Dundas.Charting.WinControl.Legend)) is Dundas.Charting.WinControl.Legend)
			{
				this.AddLegend(e);
			}

            if (e.Data.GetData(typeof(Dundas.Charting.WinControl.Series)) is Dundas.Charting.WinControl.Series)
            {
                this.AddSeries(e);
            }
			
		}

        /// <summary>
        /// Adds a series with predefined values
        /// </summary>
        /// <param name="e"></param>
        private void AddSeries(DragEventArgs e)
        {
            //chart1 point
            Point chart1Position = this.chart1.PointToClient(new Point(e.X, e.Y));

            //chart area where the mouse is
            HitTestResult hitObject = this.chart1.HitTest(chart1Position.X, chart1Position.Y);

            //empty chart try to add a charting container
            if(hitObject.ChartElementType == ChartElementType.AnnotationGraphics)
            {
                Dundas.Charting.WinControl.Annotation currentHit = (Dundas.Charting.WinControl.Annotation)hitObject.Object;

                if(currentHit.Name.Contains("ChartAreaSEL"))
                {
                    Dundas.Charting.WinControl.ChartArea ca;
                    ca = this.chart1.ChartAreas[currentHit.Tag];

                    Utility u = new Utility();
                    // Picks the series type from the series already in the area. Horizontal gives
                    // Bar, and Vertical or None gives Column. Any other result keeps the series'
                    // own type.
                    Utility.SeriesType chartType = u.getChartAreaType(ca, this.chart1.Series);

                    Dundas.Charting.WinControl.Series s1;
                    s1 = (Dundas.Charting.WinControl.Series)e.Data.GetData(typeof(Dundas.Charting.WinControl.Series));

                    if(chartType == Utility.SeriesType.Horizontal)
                    {
                        s1.Type = Dundas.Charting.WinControl.SeriesChartType.Bar;
                    }
                    else if (chartType == Utility.SeriesType.Vertical)
                    {
                        s1.Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                    }
                    else if (chartType == Utility.SeriesType.None)
                    {
                        s1.Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                    }

                    u.setRandomData(this.chart1, s1);
                    // Uses the chart's first series as the template, so at least one series must
                    // exist. ChartArea is assigned after the copy, so the series always ends up in
                    // the area it was dropped on.
                    u.copyProperties(this.chart1.Series[0], s1);
                    s1.ChartArea = ca.Name;
                    
                    this.chart1.Series.Add(s1);
                }
            }
        }

		/// <summary>
		/// Forms a Title and adds it to chart1
		/// </summary>
		/// <param name="e"></param>
		private void AddTitle(DragEventArgs e)
		{
			Dundas.Charting.WinControl.Title t1;
			t1			= (Dundas.Charting.WinControl.Title)e.Data.GetData(typeof(Dundas.Charting.WinControl.Title));

			Point titlePosition		= this.chart1.PointToClient(new Point(e.X, e.Y));

			// Converts the drop point from client pixels to chart percent. X is raised to at least
			// 10 before 10 is subtracted, which keeps the left edge at 0 or above. On a
			// 500-pixel-wide chart, a drop at x=250 gives 50%, so the box spans 40 to 60. A drop
			// at x=30 gives 6%, which is raised to 10 and yields X 0.
			if((float)((double)titlePosition.X / (double)this.chart1.Width * 100) >= 10)
			{
				t1.Position.X		= (float)((double)titlePosition.X / (double)this.chart1.Width * 100);
			}
			else
			{
				t1.Position.X = 10;	
			}

			
			// Y is not limited. The top edge of the title sits at the pointer.
			t1.Position.Y			= (float)((double)titlePosition.Y / (double)this.chart1.Height * 100);

			t1.Position.X			-= 10;
			t1.Position.Width		= 20;
			t1.Position.Height		= 8;

			this.chart1.Titles.Add(t1);
			// Lets the selection object pick up the new title.
			this.selectionObject.refreshElements();
		}

		/// <summary>
		/// Forms a Legend and an empty item and adds it to chart1
		/// </summary>
		/// <param name="e"></param>
		private void AddLegend(DragEventArgs e)
		{
			Dundas.Charting.WinControl.Legend l1;
			l1			= (Dundas.Charting.WinControl.Legend)e.Data.GetData(typeof(Dundas.Charting.WinControl.Legend));

			Point legendPosition	= this.chart1.PointToClient(new Point(e.X, e.Y));

			// Uses the same percent conversion and left-edge limit as AddTitle, giving a 20-by-8
			// box centred horizontally on the pointer.
			if((float)((double)legendPosition.X / (double)this.chart1.Width * 100) >= 10)
			{
				l1.Position.X		= (float)((double)legendPosition.X / (double)this.chart1.Width * 100);
			}
			else
			{
				l1.Position.X		= 10;
			}		
			l1.Position.Y	= (float)((double)legendPosition.Y / (double)this.chart1.Height * 100);
			
			l1.Position.X			-= 10;
			l1.Position.Width		= 20;
			l1.Position.Height		= 8;
		
			this.chart1.Legends.Add(l1);
			this.selectionObject.refreshElements();
		}

		/// <summary>
		/// Forms a Chart Area and a series and adds it to chart1
		/// </summary>
		/// <param name="e"></param>
		private void AddChartArea(DragEventArgs e)
		{
			Dundas.Charting.WinControl.ChartArea ca1;
			ca1 = (Dundas.Charting.WinControl.ChartArea)e.Data.GetData(typeof(Dundas.Charting.WinControl.ChartArea));

			Point chartAreaPosition		= this.chart1.PointToClient(new Point(e.X, e.Y));

			// Uses the same placement rule as titles, but with a 20-by-20 box.
			if((float)((double)chartAreaPosition.X / (double)this.chart1.Width * 100) >= 10)
			{
				ca1.Position.X		= (float)((double)chartAreaPosition.X / (double)this.chart1.Width * 100);
			}
			else
			{
				ca1.Position.X = 10;	
			}


			ca1.Position.Y			= (float)((double)chartAreaPosition.Y / (double)this.chart1.Height * 100);
			
			ca1.Position.X			-= 10;
			ca1.Position.Width		= 20;
			ca1.Position.Height		= 20;
			
			// The area must be in the collection before a series can be bound to it by name.
			this.chart1.ChartAreas.Add(ca1);

			Utility u = new Utility();
			// Adds a series with a unique name and random data, bound to the new area, so the area
			// is not empty when drawn.
			string seriesName = u.getUniqueSeriesName(this.chart1);

			this.chart1.Series.Add(seriesName);
            u.setRandomData(this.chart1, this.chart1.Series[seriesName]);
			this.chart1.Series[seriesName].ChartArea =  ca1.Name;
			

			this.selectionObject.refreshElements();
		}

		/// <summary>
		/// Event when dragging into the chart with the mouse
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chart1_DragEnter(object sender, DragEventArgs e)
		{
			// Sets Copy for any of the four payload types. For other data the effect is left
			// unchanged, so the chart refuses the drop.
			if (e.Data.GetData(typeof(Dundas.Charting.WinControl.Title)) is Dundas.Charting.WinControl.Title)
			{
				e.Effect = DragDropEffects.Copy;
			}

			if (e.Data.GetData(typeof(Dundas.Charting.WinControl.Legend)) is Dundas.Charting.WinControl.Legend)
			{
				e.Effect = DragDropEffects.Copy;
			}

			if (e.Data.GetData(typeof(Dundas.Charting.WinControl.ChartArea)) is Dundas.Charting.WinControl.ChartArea)
			{
				e.Effect = DragDropEffects.Copy;
			}

            if (e.Data.GetData(typeof(Dundas.Charting.WinControl.Series)) is Dundas.Charting.WinControl.Series)
            {
                e.Effect = DragDropEffects.Copy;
            }

		}

		#endregion

		#region Only used for changing the cursos on the drag and drop operation

		/// <summary>
		/// Turns off the default drag cursors and shows a hand on this panel.
		/// </summary>
		protected void chart1_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			// Use custom cursors if the effect flag is set 
			e.UseDefaultCursors = false;
			this.Cursor = Cursors.Hand;
		}

		#endregion

		#region Drag and Drop handlers

		/// <summary>
		/// DoDragDrop runs until the drop ends. The Title created here is the very object that
		/// chart1_DragDrop adds to the chart.
		/// </summary>
		private void dragDropTitle_MouseDown(object sender, MouseEventArgs e)
		{
			Dundas.Charting.WinControl.Title t1 = new Dundas.Charting.WinControl.Title("Dropped Title");

            this.dragDropTitle.DoDragDrop(t1, DragDropEffects.All);
			
		}

		private void dragDropLegend_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Dundas.Charting.WinControl.Legend legend = new Dundas.Charting.WinControl.Legend();
			// The empty custom item gives the new legend something to show before any series are
			// linked to it.
			legend.CustomItems.Add(Color.White, "Empty");

			this.dragDropLegend.DoDragDrop(legend, DragDropEffects.All);
		}

        private void dragDropSeries_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Utility u = new Utility();
            // The series name is chosen when the drag starts, so it is unique among the series
            // existing at that moment.
            Dundas.Charting.WinControl.Series s1 = new Dundas.Charting.WinControl.Series(u.getUniqueSeriesName(this.chart1));

            this.dragDropChartArea.DoDragDrop(s1, DragDropEffects.All);
        }

		private void dragDropChartArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The area is created with default settings. AddChartArea sets its position and adds
			// its first series when it is dropped.
			Dundas.Charting.WinControl.ChartArea ca1 = new Dundas.Charting.WinControl.ChartArea();

			this.dragDropChartArea.DoDragDrop(ca1, DragDropEffects.All);
		}

		#endregion
	}
}
