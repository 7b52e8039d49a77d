/*
 * Lets a user restyle one chart through a single property grid that is rebuilt for each kind of
 * element: background, chart areas, series, titles, axes, legends and 3D settings. Each button
 * click resets the button highlights, discards the current grid and builds a new one with its own
 * category filter and hidden properties. It then fills the selector combo box and sets
 * areaSelected, so selectedItem_SelectedIndexChanged knows which collection to point the grid at.
 * The last single pick for each kind is kept in the SelectionHistory object held in chart1.Tag and
 * restored when that kind is shown again. A font-family combo rewrites the font of every text
 * element, and once the 3D view has been opened, mouse drags on a 3D chart area change its X and Y
 * angles.
 */
using Dundas.Charting.WinControl;
using Dundas.Charting.DundadEditor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace RennoRio
{
    public partial class AppearanceControls : UserControl
    {
        /// <summary>
        /// Takes the chart to edit. Every show method except the background one casts chart1.Tag to
        /// SelectionHistory, so the chart must carry one before any other button is used.
        /// </summary>
        public AppearanceControls(Chart chart1)
        {
            InitializeComponent();
            this.chart1 = chart1;
		}
	

		/// <summary>
		/// Runs when the control loads. It shows the background grid as the default view, greys out
		/// buttons whose collections are empty, fills the font list and selects the family that
		/// matches the chart.
		/// </summary>
		private void AppearanceControls_Load(object sender, EventArgs e)
		{
			showBackgroundAppearance();
			backgroundAppearance.BackColor = selectedColor;
			if (chart1.Titles.Count == 0)
			{
				titlesAppearanceButton.Enabled = false;
			}
			if (chart1.Series.Count == 0)
			{
				seriesAppearanceButton.Enabled = false;
			}
			// The chart-area, axis and 3D views read ChartAreas[0] directly, so all three buttons
			// are disabled when there is no chart area.
			if (chart1.ChartAreas.Count == 0)
			{
				chartAreaButton.Enabled = false;
				axisAppearanceButton.Enabled = false;
				options3DButton.Enabled = false;
			}
			if (chart1.Legends.Count == 0)
			{
				legendAppearanceButton.Enabled = false;
			}
			// The blank first entry stands for no single family. Selecting it leaves all fonts
			// unchanged, because the change handler ignores empty text.
			fonyfamilySelection.Items.Add("");
			foreach (System.Drawing.FontFamily ff in System.Drawing.FontFamily.Families)
			{
				Font fo;
				try
				{
					// Only families that yield a Regular font at 10 points are listed. A family
					// the Font constructor rejects throws and is skipped by the empty catch.
					fo = new Font(ff.GetName(0), 10);
					if (fo.Style == FontStyle.Regular)
					{
						fonyfamilySelection.Items.Add(ff.GetName(0));
					}
					fo.Dispose();
				}
				catch
				{
				}
			}
			// When isSameFont returns true, the combo shows the family of the first chart area's
			// X-axis labels. FindString does a case-insensitive prefix match and returns -1 when
			// nothing matches, which leaves the combo empty. Setting SelectedIndex raises
			// fonyfamilySelection_SelectedIndexChanged, so the chosen family is at once reapplied
			// to every text element.
			if (Utility.isSameFont(chart1))
			{
				try
				{
					fonyfamilySelection.SelectedIndex = fonyfamilySelection.FindString(chart1.ChartAreas[0].AxisX.LabelStyle.Font.FontFamily.GetName(0));
				}
				catch
				{
					// Reached when the chart has no chart areas, since ChartAreas[0] then throws.
					fonyfamilySelection.SelectedIndex = fonyfamilySelection.FindString("Microsoft Sans Serif");
				}
			}
			else
			{
				// Index 0 is the blank entry, so mixed fonts are left as they are.
				fonyfamilySelection.SelectedIndex = 0;
			}
		}



		/// <summary>
		/// Background view: the grid edits the chart object itself, limited to the Appearance and
		/// Layout categories minus the listed layout-only properties. The grid is taller than in
		/// the other views and the selector combos are hidden, because there is only one chart to
		/// choose.
		/// </summary>
		private void showBackgroundAppearance()
		{
            // The old grid is removed before a new one replaces it. Every show method follows this
            // remove, create, configure order and adds the new grid to Controls last.
            if (grid != null)
            {
                Controls.Remove(grid);
            }
            grid = new FilteredPropertyGrid();
			grid.SelectedObject = chart1;
            grid.Size = new System.Drawing.Size(251, 395);
            grid.BrowsableAttributes = new AttributeCollection(new CategoryAttribute("Appearance"),new CategoryAttribute("Layout"));
            grid.HiddenProperties = new string[]{ "Anchor","Dock","Location","MinimumSize","MaximumSize","UseWaitCursor","RightToLeft",
                "Padding","Margin","Cursor","Text","Size"};
            selectedLabel.Visible = false;
			selectedItem.Visible = false;
			grid.ToolbarVisible = false;
			chartareaTitle.Visible = false;
			selectedChartarea.Visible = false;

            Controls.Add(grid);
        }

        /// <summary>
        /// Chart-area view: the grid starts on the first chart area. The selector then offers All
        /// plus every area name and restores the last area chosen.
        /// </summary>
        private void showChartAreaAppearance()
		{
			if (grid != null)
			{
				this.Controls.Remove(grid);
			}
            grid = new FilteredPropertyGrid();
			grid.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right);
            grid.Size = new System.Drawing.Size(250, 355);
            grid.SelectedObject = chart1.ChartAreas[0];
            grid.BrowsableAttributes = new AttributeCollection(new CategoryAttribute("Appearance"));
            grid.HiddenProperties = new string[] { "Visible", "InnerPlotPosition", "Position","EquallySizedAxesFont" };
            
			grid.ToolbarVisible = false;
			selectedItem.Size = new System.Drawing.Size(204, 21);
			selectedItem.DropDownWidth = 204;
			chartareaTitle.Visible = false;
			selectedChartarea.Visible = false;
			selectedLabel.Visible = true;
			selectedItem.Visible = true;
			// Entry 0 is All, so area i sits at index i + 1. With areas A and B the list is All,
			// A, B.
			string[] s = new string[chart1.ChartAreas.Count + 1];
			s[0] = "All";
			for (int i = 0; i < chart1.ChartAreas.Count; i++)
			{
				s[i + 1] = chart1.ChartAreas[i].Name;
			}
			selectedLabel.Text = "Selected ChartArea:";
			// areaSelected must be set before DataSource and SelectedIndex are assigned, because
			// those assignments raise SelectedIndexChanged and the handler branches on this value.
			areaSelected = "ChartArea";
			selectedItem.DataSource = s;
			// The stored history index counts only the areas, so 1 is added to step past All. A
			// stored 0 therefore selects the first area, not All.
			selectedItem.SelectedIndex = ((SelectionHistory)chart1.Tag).SelectedChartArea + 1;
			this.Controls.Add(grid);
		}

		/// <summary>
		/// Each button click follows the same order: clear every highlight, mark the clicked button
		/// with selectedColor, then rebuild the grid.
		/// </summary>
		private void backgroundAppearance_Click(object sender, EventArgs e)
		{
			deselectColors();
			backgroundAppearance.BackColor = selectedColor;
			showBackgroundAppearance();
		}
		/// <summary>
		/// Resets all seven buttons to the designer's Gainsboro colour, so only the button coloured
		/// afterwards stays highlighted.
		/// </summary>
		private void deselectColors()
		{
			backgroundAppearance.BackColor = System.Drawing.Color.Gainsboro;
			chartAreaButton.BackColor = System.Drawing.Color.Gainsboro;
			seriesAppearanceButton.BackColor = System.Drawing.Color.Gainsboro;
			titlesAppearanceButton.BackColor = System.Drawing.Color.Gainsboro;
			axisAppearanceButton.BackColor = System.Drawing.Color.Gainsboro;
			legendAppearanceButton.BackColor = System.Drawing.Color.Gainsboro;
			options3DButton.BackColor = System.Drawing.Color.Gainsboro;
		}
		private void chartAreaButton_Click(object sender, EventArgs e)
		{
			deselectColors();
			chartAreaButton.BackColor = selectedColor;
			showChartAreaAppearance();
		}

		/// <summary>
		/// Shared by both combo boxes. It points the grid at the element named in selectedItem, or
		/// at every element of the current kind when All is picked, and uses areaSelected to decide
		/// which collection to read. It then records the choice in the SelectionHistory held in
		/// chart1.Tag.
		/// </summary>
		private void selectedItem_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (areaSelected == "ChartArea")
			{
				if (selectedItem.SelectedItem.ToString() == "All")
				{
					// For All, every chart area is collected into an array and handed to
					// setSelectedObjects so they are edited together.
					ChartArea[] arr = new ChartArea[chart1.ChartAreas.Count];
					for (int i = 0; i < chart1.ChartAreas.Count; i++)
					{
						arr[i] = chart1.ChartAreas[i];
					}
					grid.setSelectedObjects(arr);
				}
				else
				{
					// The multi-object selection is cleared before a single area is looked up by
					// name. The names come from the same collection, so the lookup matches.
					grid.SelectedObjects = null;
					grid.SelectedObject = chart1.ChartAreas[selectedItem.SelectedItem.ToString()];
				}
				#region recall selection
				SelectionHistory his = (SelectionHistory)chart1.Tag;
				// Index 0 (All) is not stored, so the history keeps the last single pick. Choosing
				// index 3 stores 2, the third area.
				if (selectedItem.SelectedIndex != 0)
				{
					his.SelectedChartArea = selectedItem.SelectedIndex - 1;
				}
				#endregion
			}
			// The Series, Title and Legend branches repeat the chart-area steps on their own
			// collections and history fields.
			if (areaSelected == "Series")
			{
				if (selectedItem.SelectedItem.ToString() == "All")
				{
					Series[] arr = new Series[chart1.Series.Count];
					for (int i = 0; i < chart1.Series.Count; i++)
					{
						arr[i] = chart1.Series[i];
					}
					grid.setSelectedObjects(arr);
				}
				else
				{
					grid.SelectedObjects = null;
					if (chart1.Series.Count > 0)
					{
						grid.SelectedObject = chart1.Series[selectedItem.SelectedItem.ToString()];
					}
				}
				#region recall selection
				SelectionHistory his = (SelectionHistory)chart1.Tag;
				if (selectedItem.SelectedIndex != 0)
				{
					his.SelectedSeries = selectedItem.SelectedIndex - 1;
				}
				#endregion
			}
			if (areaSelected == "Title")
			{
				if (selectedItem.SelectedItem.ToString() == "All")
				{
					Title[] arr = new Title[chart1.Titles.Count];
					for (int i = 0; i < chart1.Titles.Count; i++)
					{
						arr[i] = chart1.Titles[i];
					}
					grid.setSelectedObjects(arr);
				}
				else
				{
					grid.SelectedObjects = null;
					if (chart1.Titles.Count > 0)
					{
						grid.SelectedObject = chart1.Titles[selectedItem.SelectedItem.ToString()];
					}
				}
				#region recall selection
				SelectionHistory his = (SelectionHistory)chart1.Tag;
				if (selectedItem.SelectedIndex != 0)
				{
					his.SelectedTitle = selectedItem.SelectedIndex - 1;
				}
				#endregion
			}
			if (areaSelected == "Legend")
			{
				if (selectedItem.SelectedItem.ToString() == "All")
				{
					Legend[] arr = new Legend[chart1.Legends.Count];
					for (int i = 0; i < chart1.Legends.Count; i++)
					{
						arr[i] = chart1.Legends[i];
					}
					grid.setSelectedObjects(arr);
				}
				else
				{
					grid.SelectedObjects = null;
					if (chart1.Legends.Count > 0)
					{
                        grid.SelectedObject = chart1.Legends[selectedItem.SelectedItem.ToString()];
					}
				}
				#region recall selection
				SelectionHistory his = (SelectionHistory)chart1.Tag;
				if (selectedItem.SelectedIndex != 0)
				{
					his.SelectedLegend = selectedItem.SelectedIndex - 1;
				}
				#endregion
			}
			// The axis view uses two combos. selectedChartarea names the area, and selectedItem
			// names one of four axes, mapped by exact list text to AxisX, AxisY, AxisX2 or AxisY2.
			if (areaSelected == "Axis")
			{
				// An empty area text means no area is selected yet, so nothing is changed or
				// recorded.
				if (selectedChartarea.Text == "")
				{
					return;
				}
				switch (selectedItem.Text)
				{
					case "X-Axis":
						grid.SelectedObject = chart1.ChartAreas[selectedChartarea.Text].AxisX;
						break;
					case "Y-Axis":
						grid.SelectedObject = chart1.ChartAreas[selectedChartarea.Text].AxisY;
						break;
					case "X-Axis (Secondary)":
						grid.SelectedObject = chart1.ChartAreas[selectedChartarea.Text].AxisX2;
						break;
					case "Y-Axis (Secondary)":
						grid.SelectedObject = chart1.ChartAreas[selectedChartarea.Text].AxisY2;
						break;
				}
				#region recall selection
				// The chart area and axis indexes are recorded here. They need no offset because
				// neither list has an All entry.
				SelectionHistory his = (SelectionHistory)chart1.Tag;
				his.SelectedChartArea = selectedChartarea.SelectedIndex;
				his.SelectedAxis = selectedItem.SelectedIndex;
				#endregion

			}

		}

		/// <summary>
		/// Series view: same steps as the chart-area view, with the Marker and Label Appearance
		/// categories added. The first series is shown until the selector restores the stored one.
		/// </summary>
		private void showSeriesAppearance()
		{
			if (grid != null)
			{
				this.Controls.Remove(grid);
			}
            grid = new FilteredPropertyGrid();
			grid.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right);
            grid.Size = new System.Drawing.Size(250, 355);
            // Without a series the grid is left empty; the Series button is disabled on load in
            // that case.
            if (chart1.Series.Count > 0)
			{
				grid.SelectedObject = chart1.Series[0];
			}
            grid.BrowsableAttributes = new AttributeCollection( new CategoryAttribute("Appearance"), new CategoryAttribute("Marker"), new CategoryAttribute("Label Appearance"));
            grid.HiddenProperties = new string[] { "Visible", "Palette" };
            grid.ToolbarVisible = false;
            selectedItem.Size = new System.Drawing.Size(204, 21);
			selectedItem.DropDownWidth = 204;
            chartareaTitle.Visible = false;
			selectedChartarea.Visible = false;
			selectedLabel.Visible = true;
			selectedItem.Visible = true;
			string[] s = new string[chart1.Series.Count + 1];
			s[0] = "All";
			for (int i = 0; i < chart1.Series.Count; i++)
			{
				s[i + 1] = chart1.Series[i].Name;
			}
			selectedLabel.Text = "Selected Series:";
			areaSelected = "Series";
			selectedItem.DataSource = s;
			selectedItem.SelectedIndex = ((SelectionHistory)chart1.Tag).SelectedSeries + 1;
			this.Controls.Add(grid);
		}

		private void seriesAppearanceButton_Click(object sender, EventArgs e)
		{
			deselectColors();
			seriesAppearanceButton.BackColor = selectedColor;
			showSeriesAppearance();
		}

		private void titlesAppearanceButton_Click(object sender, EventArgs e)
		{
			deselectColors();
			titlesAppearanceButton.BackColor = selectedColor;
			showTitlesAppearance();
		}

		/// <summary>
		/// Titles view: Text and Position are hidden, so only styling is edited. The grid starts on
		/// the first title, if there is one.
		/// </summary>
		private void showTitlesAppearance()
		{
			if (grid != null)
			{
				this.Controls.Remove(grid);
			}
			grid = new FilteredPropertyGrid();
			grid.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left ) 
						| AnchorStyles.Right);
			grid.Size = new System.Drawing.Size(250, 355);
			if (chart1.Titles.Count > 0)
			{
				grid.SelectedObject = chart1.Titles[0];
			}
            grid.BrowsableAttributes = new AttributeCollection(new CategoryAttribute("Appearance"));
            grid.HiddenProperties = new string[] { "Visible", "Text", "Position" };

            grid.ToolbarVisible = false;
			selectedItem.Size = new System.Drawing.Size(204, 21);
			selectedItem.DropDownWidth = 204;
			chartareaTitle.Visible = false;
			selectedChartarea.Visible = false;
			selectedLabel.Visible = true;
			selectedItem.Visible = true;
			string[] s = new string[chart1.Titles.Count + 1];
			s[0] = "All";
			for (int i = 0; i < chart1.Titles.Count; i++)
			{
				s[i + 1] = chart1.Titles[i].Name;
			}
			selectedLabel.Text = "Selected Title:";
			areaSelected = "Title";
			selectedItem.DataSource = s;
            selectedItem.SelectedIndex = ((SelectionHistory)chart1.Tag).SelectedTitle + 1;
			this.Controls.Add(grid);
		}

		private void axisAppearanceButton_Click(object sender, EventArgs e)
		{
			deselectColors();
			axisAppearanceButton.BackColor = selectedColor;
			showAxisAppearance();
		}

		/// <summary>
		/// Axis view: the grid starts on the stored chart area's axis at the stored SelectedAxis
		/// index, the same index used for the four-entry axis list below. selectedItem is narrowed
		/// to 100 pixels so the chart-area combo placed beside it has room.
		/// </summary>
		private void showAxisAppearance()
		{
			areaSelected = "Axis";
			if (grid != null)
			{
				this.Controls.Remove(grid);
			}
			grid = new FilteredPropertyGrid();
			grid.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right);
			grid.Size = new System.Drawing.Size(250, 355);
			grid.SelectedObject = chart1.ChartAreas[((SelectionHistory)chart1.Tag).SelectedChartArea].Axes[((SelectionHistory)chart1.Tag).SelectedAxis];
			grid.BrowsableAttributes = new AttributeCollection(new CategoryAttribute("Appearance"), new CategoryAttribute("Grid&TickMarks"));
			grid.HiddenProperties = new string[] { "StripLines" };
			grid.ToolbarVisible = false;
			selectedItem.Size = new System.Drawing.Size(100, 21);
			selectedItem.DropDownWidth = 100;
			chartareaTitle.Enabled = true;
			chartareaTitle.Visible = true;
			selectedChartarea.Enabled = true;
			selectedChartarea.Visible = true;
			selectedLabel.Visible = true;
			selectedItem.Visible = true;
			// Four fixed entries with no All. Their texts must match the case labels in
			// selectedItem_SelectedIndexChanged.
			string[] s = new string[4];
			s[0] = "X-Axis";
			s[1] = "Y-Axis";
			s[2] = "X-Axis (Secondary)";
			s[3] = "Y-Axis (Secondary)";
			string[] t = new string[chart1.ChartAreas.Count];
			for (int i = 0; i < chart1.ChartAreas.Count; i++)
			{
				t[i] = chart1.ChartAreas[i].Name;
			}

			// The handler is detached while both data sources and indexes are set, so it never
			// runs with one combo refilled and the other still holding the previous view's list.
			// It is reattached afterward, so the grid keeps the axis chosen above until the user
			// changes a combo.
			selectedItem.SelectedIndexChanged -= new EventHandler(selectedItem_SelectedIndexChanged);
			selectedChartarea.SelectedIndexChanged -= new EventHandler(selectedItem_SelectedIndexChanged);

			selectedItem.DataSource = s;
			selectedChartarea.DataSource = t;

			selectedItem.SelectedIndex = ((SelectionHistory)chart1.Tag).SelectedAxis;
			selectedChartarea.SelectedIndex = ((SelectionHistory)chart1.Tag).SelectedChartArea;

			selectedItem.SelectedIndexChanged += new EventHandler(selectedItem_SelectedIndexChanged);
			selectedChartarea.SelectedIndexChanged += new EventHandler(selectedItem_SelectedIndexChanged);

			selectedLabel.Text = "Selected Axis:";
			areaSelected = "Axis";
			this.Controls.Add(grid);
		}

		private void legendAppearanceButton_Click(object sender, EventArgs e)
		{
			deselectColors();
			legendAppearanceButton.BackColor = selectedColor;
			showLegendAppearance();
		}

		/// <summary>
		/// Legend view: layout and auto-fit properties are hidden so only appearance is edited.
		/// Otherwise it follows the same steps as the series view.
		/// </summary>
		private void showLegendAppearance()
		{
			if (grid != null)
			{
				this.Controls.Remove(grid);
			}
			grid = new FilteredPropertyGrid();
			grid.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left ) 
						| AnchorStyles.Right);
			grid.Size = new System.Drawing.Size(250, 355);
			if (chart1.Legends.Count > 0)
			{
				grid.SelectedObject = chart1.Legends[0];
			}
            grid.BrowsableAttributes = new AttributeCollection( new CategoryAttribute("Appearance"));
            grid.HiddenProperties = new string[] { "CustomItems", "Position", "AutoFitMinFontSize", "AutoFitText", "EquallySpacedItems", "TextWrapThreshold", "Enabled", "TableStyle" };
            grid.ToolbarVisible = false;
			selectedItem.Size = new System.Drawing.Size(204, 21);
			selectedItem.DropDownWidth = 204;
			chartareaTitle.Visible = false;
			selectedChartarea.Visible = false;
			selectedLabel.Visible = true;
			selectedItem.Visible = true;
			string[] s = new string[chart1.Legends.Count + 1];
			s[0] = "All";
			for (int i = 0; i < chart1.Legends.Count; i++)
			{
				s[i + 1] = chart1.Legends[i].Name;
			}
			selectedLabel.Text = "Selected Legend:";
			areaSelected = "Legend";
			selectedItem.DataSource = s;
            selectedItem.SelectedIndex = ((SelectionHistory)chart1.Tag).SelectedLegend + 1;
            this.Controls.Add(grid);
		}

		/// <summary>
		/// Opens the 3D view, then expands every grid item so the 3D settings are visible without
		/// manual expanding.
		/// </summary>
		private void options3DButton_Click(object sender, EventArgs e)
		{
			deselectColors();
			options3DButton.BackColor = selectedColor;
			show3DAppearance();
            grid.ExpandAllGridItems();
		}

        /// <summary>
        /// Starts a rotation drag. HitTest finds the chart area under the pointer; rotationArea
        /// becomes its name, or stays empty when the pointer is outside every area. The start point
        /// and the current X and Y angles are stored only when that area has 3D enabled. Otherwise
        /// mouseDownPoint stays Empty and MouseMove does nothing.
        /// </summary>
        protected void chart1_MouseDown(Object sender, MouseEventArgs e)
        {
            HitTestResult result = chart1.HitTest(e.X, e.Y);
            rotationArea = "";
            if((result.ChartArea as ChartArea) != null)
            {
                rotationArea = result.ChartArea.Name;
            }
            //Change the cursor on mouse down
            if (rotationArea == "")
                return;
            if (((ChartArea3D)chart1.ChartAreas[rotationArea]).Area3DStyle.Enable3D == true)
            {
                chart1.Cursor = Cursors.NoMove2D;
                mouseDownPoint = new Point(e.X, e.Y);
                origAngleY = ((ChartArea3D)chart1.ChartAreas[rotationArea]).Area3DStyle.YAngle;
                origAngleX = ((ChartArea3D)chart1.ChartAreas[rotationArea]).Area3DStyle.XAngle;

            }
        }


        /// <summary>
        /// Rotates the area while the button is held. The new angles are the angles saved at
        /// MouseDown plus the distance from the start point, one degree per pixel. Each move
        /// therefore sets an absolute result rather than adding to the previous move.
        /// </summary>
        protected void chart1_MouseMove(object sender, MouseEventArgs e)
        {

            if (mouseDownPoint != Point.Empty)
            {
                if (rotationArea == "")
                    return;

                // Dragging left makes horizontalDif positive and raises YAngle; dragging right
                // lowers it.
                int horizontalDif = mouseDownPoint.X - e.X;
                int currentYPosition = origAngleY;

                // Steps one degree at a time and wraps at the ends. From 179 with horizontalDif 3
                // the values are 180, -179, -178, because reaching 180 jumps to -180 before the
                // increment. Decreasing wraps the same way: from -179 with -2 the values are -180,
                // then 179.
                for (int i = 0; i != horizontalDif; )
                {
                    if (horizontalDif > 0)
                    {
                        if (currentYPosition >= 180)
                            currentYPosition = -180;
                        currentYPosition++;
                    }
                    else
                    {
                        if (currentYPosition <= -180)
                            currentYPosition = 180;
                        currentYPosition--;
                    }

                    i += (horizontalDif > 0) ? 1 : -1;
                }


                // Dragging down raises XAngle within -90 to 90 with the same wrap. From 88, a
                // 4-pixel drag gives 89, 90, -89, -88.
                int verticalDif = e.Y - mouseDownPoint.Y;
                int currentXPosition = origAngleX;

                for (int i = 0; i != verticalDif; )
                {
                    if (verticalDif > 0)
                    {
                        if (currentXPosition >= 90)
                        {
                            currentXPosition = -90;

                        }
                        currentXPosition++;
                    }
                    else
                    {
                        if (currentXPosition <= -90)
                        {
                            currentXPosition = 90;

                        }
                        currentXPosition--;
                    }

                    i += (verticalDif > 0) ? 1 : -1;
                }


                ((ChartArea3D)chart1.ChartAreas[rotationArea]).Area3DStyle.YAngle = currentYPosition;
                ((ChartArea3D)chart1.ChartAreas[rotationArea]).Area3DStyle.XAngle = currentXPosition;
                // Invalidate followed by Update repaints the chart at once, so the rotation
                // follows the pointer.
                chart1.Invalidate();
                chart1.Update();
            }
        }

        /// <summary>
        /// Ends a drag. It restores the cursor, clears mouseDownPoint so later moves are ignored,
        /// and refreshes the grid so it shows the angles changed by dragging.
        /// </summary>
        public void chart1_MouseUp(Object sender, MouseEventArgs e)
        {
            chart1.Cursor = Cursors.Default;
            mouseDownPoint = Point.Empty;

            grid.Refresh();
        }

        /// <summary>
        /// 3D view: hooks the chart's mouse events for drag rotation, then shows a grid limited to
        /// the 3D category. No object is assigned to the grid here. Because areaSelected is set to
        /// ChartArea, the handler raised by the DataSource and SelectedIndex assignments selects
        /// the stored area, or all areas.
        /// </summary>
        private void show3DAppearance()
		{

            chart1.MouseDown -= new MouseEventHandler(chart1_MouseDown);
            chart1.MouseMove -= new MouseEventHandler(chart1_MouseMove);
            chart1.MouseUp -= new MouseEventHandler(chart1_MouseUp);
            chart1.MouseDown += new MouseEventHandler(chart1_MouseDown);
            chart1.MouseMove += new MouseEventHandler(chart1_MouseMove);
            chart1.MouseUp += new MouseEventHandler(chart1_MouseUp);
            selectedItem.Visible = false;

			if (grid != null)
			{
				this.Controls.Remove(grid);
			}
			grid = new FilteredPropertyGrid();
			grid.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right);
			grid.Size = new System.Drawing.Size(250, 355);
            grid.BrowsableAttributes = new AttributeCollection(new CategoryAttribute("3D"));
            grid.ToolbarVisible = false;
			selectedItem.Size = new System.Drawing.Size(204, 21);
			selectedItem.DropDownWidth = 204;
			chartareaTitle.Visible = false;
			selectedChartarea.Visible = false;
			selectedLabel.Visible = true;
			selectedItem.Visible = true;
			string[] s = new string[chart1.ChartAreas.Count + 1];
			s[0] = "All";
			for (int i = 0; i < chart1.ChartAreas.Count; i++)
			{
				s[i + 1] = chart1.ChartAreas[i].Name;
			}
			selectedLabel.Text = "Selected ChartArea:";
			areaSelected = "ChartArea";
			selectedItem.DataSource = s;
            selectedItem.SelectedIndex = ((SelectionHistory)chart1.Tag).SelectedChartArea + 1;
            this.Controls.Add(grid);
		}

		/// <summary>
		/// Applies the chosen family to every text element of the chart: titles, axis titles and
		/// labels, legends, each data point and series, and annotations. Each new Font keeps the
		/// element's own size and style, so only the family changes.
		/// </summary>
		private void fonyfamilySelection_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (fonyfamilySelection.Text != "")
			{
				try
				{
					foreach (Title title in chart1.Titles)
					{
						title.Font = new Font(fonyfamilySelection.Text, title.Font.Size, title.Font.Style);
					}
					foreach (ChartArea chartArea in chart1.ChartAreas)
					{
						foreach (Axis axis in chartArea.Axes)
						{
							axis.TitleFont = new Font(fonyfamilySelection.Text, axis.TitleFont.Size, axis.TitleFont.Style);
							// LabelsAutoFit is saved and written back around the label font
							// assignment, so that setting is left as it was.
							bool lableAutoFit = axis.LabelsAutoFit;
							axis.LabelStyle.Font = new Font(fonyfamilySelection.Text, axis.LabelStyle.Font.Size, axis.LabelStyle.Font.Style);
							axis.LabelsAutoFit = lableAutoFit;
						}
					}
					foreach (Legend legend in chart1.Legends)
					{
						legend.Font = new Font(fonyfamilySelection.Text, legend.Font.Size, legend.Font.Style);
					}
					foreach (Series series in chart1.Series)
					{
						foreach (DataPoint dataPoint in series.Points)
						{
							dataPoint.Font = new Font(fonyfamilySelection.Text, dataPoint.Font.Size, dataPoint.Font.Style);
						}
						series.Font = new Font(fonyfamilySelection.Text, series.Font.Size, series.Font.Style);
					}
					foreach (Annotation anno in chart1.Annotations)
					{
						anno.TextFont = new Font(fonyfamilySelection.Text, anno.TextFont.Size, anno.TextFont.Style);
					}

				}
				catch
				{
					// Any failure shows a message and reselects a fallback family; elements
					// changed before the failure keep the new family. Setting SelectedIndex
					// reenters this handler. If FindString finds no match, the index is -1, the
					// text is empty and nothing more happens.
					DialogBox db = new DialogBox(DialogBox.DialogType.Custom);
					db.customErrorText = "This Font Family is not supported";
					db.ShowDialog();
					fonyfamilySelection.SelectedIndex = fonyfamilySelection.FindString("Ms Sans Serif");
				}
			}
		}
	}
}
