/*
 * Lets the user move, edit and delete a chart's areas, legends and titles by laying a transparent
 * rectangle annotation over each one. The rectangle's Tag holds the element's name, and its Name
 * carries a ChartAreaSEL, LegendSEL or TitleSEL prefix. enableSelection builds these outlines and
 * hooks the chart's key and annotation events. From then on, dragging, arrow keys and typed text
 * pass through validateBounds and are copied into the matching element's Position, Text or Title.
 * Delete removes the selected elements, then refreshElements runs disableSelection and
 * enableSelection so the outlines again match what is left. enableSelection adds a fresh outline
 * per element every time, so disableSelection must run before it is called again.
 */
using System;
using System.Collections.Generic;
using Dundas.Charting.WinControl;
using System.Windows.Forms;
using System.Drawing;

namespace RennoRio
{
    public class ChartSelection
    {
        Chart chart1 = null;
        /// <summary>
        /// Tracks whether outlines and handlers are currently installed: enableSelection sets it
        /// true and disableSelection sets it false.
        /// </summary>
        public bool attached = false;

        /// <summary>
        /// Panel that UpdateLayoutScreen empties and refills with a new LayoutControls after a
        /// chart area is deleted.
        /// </summary>
        private Panel propertiesPanel = null;
        public ChartSelection(Chart chart1, Panel properties) { this.chart1 = chart1; this.propertiesPanel = properties; }

        /// <summary>
        /// Detaches the four handlers that enableSelection attaches; the outline annotations stay
        /// on the chart, so disableSelection is still needed to remove them.
        /// </summary>
        public void removeEvents() {
            chart1.KeyDown -= new KeyEventHandler(this.chart1_KeyDown);
            chart1.AnnotationPositionChanged -= new Chart.AnnotationPositionChangedEventHandler(this.chart1_AnnotationPositionChanged);
            chart1.AnnotationSelectionChanged -= new Chart.AnnotationSelectionChangedEventHandler(this.chart1_AnnotationSelectionChanged);
            chart1.AnnotationTextChanged -= new Chart.AnnotationTextChangedEventHandler(this.chart1_AnnotationTextChanged);
        }

        /// <summary>
        /// Copies an outline's rectangle to the element named by its Tag, choosing the element type
        /// by a substring of the outline's Name. The three checks are separate ifs rather than
        /// else-ifs, so each one is tested for every call.
        /// </summary>
        public void Move(Annotation annote)
        {
            //move the title/legend/chartarea if it's one of those.
            if (annote.Name.Contains("Legend"))
            {
                this.MoveLegend(annote.Tag.ToString(), new ElementPosition((float)annote.X, (float)annote.Y, (float)annote.Width, (float)annote.Height));
            }
            if (annote.Name.Contains("ChartArea"))
            {
                this.MoveChartArea(annote.Tag.ToString(), new ElementPosition((float)annote.X, (float)annote.Y, (float)annote.Width, (float)annote.Height));
            }
            if (annote.Name.Contains("Title"))
            {
                this.MoveTitle(annote.Tag.ToString(), new ElementPosition((float)annote.X, (float)annote.Y, (float)annote.Width, (float)annote.Height));
            }
        }

        /// <summary>
        /// Writes all four coordinates into the legend's Position, looking the legend up by name on
        /// each assignment; a name not in the collection makes the lookup fail. MoveTitle and
        /// MoveChartArea follow the same pattern for their collections.
        /// </summary>
        public void MoveLegend(string name, ElementPosition cur)
        {
           this.chart1.Legends[name].Position.X = (float)cur.X;
           this.chart1.Legends[name].Position.Y = (float)cur.Y;
           this.chart1.Legends[name].Position.Height = (float)cur.Height;
           this.chart1.Legends[name].Position.Width = (float)cur.Width;
        }

        public void MoveTitle(string name, ElementPosition cur)
        {
            this.chart1.Titles[name].Position.X = (float)cur.X;
            this.chart1.Titles[name].Position.Y = (float)cur.Y;
            this.chart1.Titles[name].Position.Height = (float)cur.Height;
            this.chart1.Titles[name].Position.Width = (float)cur.Width;
        }

        public void MoveChartArea(string name, ElementPosition cur)
        {
            this.chart1.ChartAreas[name].Position.X = (float)cur.X;
            this.chart1.ChartAreas[name].Position.Y = (float)cur.Y;
            this.chart1.ChartAreas[name].Position.Height = (float)cur.Height;
            this.chart1.ChartAreas[name].Position.Width = (float)cur.Width;
        }

        /// <summary>
        /// Nudges every selected outline one position unit in the arrow's direction (Up subtracts
        /// from Y), clamps it with validateBounds and pushes the result to the element through
        /// Move. Example: a selected legend outline at X 89.5 with Width 10 moved right becomes X
        /// 90.5, is clamped back to 90, and the legend is moved to X 90. Keys other than the four
        /// arrows change nothing.
        /// </summary>
        public void keyMove(Keys key)
        {
            foreach (Annotation annote in this.chart1.Annotations)
            {
                if (annote.Name.Contains("ChartAreaSEL") || annote.Name.Contains("LegendSEL") || annote.Name.Contains("TitleSEL")) {
                    if (annote.Selected)
                    {
                        switch (key)
                        {
                            case Keys.Right:
                                annote.X += 1;
                                validateBounds(annote);
                                this.Move(annote);
                                break;
                            case Keys.Left:
                                annote.X -= 1;
                                validateBounds(annote);
                                this.Move(annote);
                                break;
                            case Keys.Up:
                                annote.Y -= 1;
                                validateBounds(annote);
                                this.Move(annote);
                                break;
                            case Keys.Down:
                                annote.Y += 1;
                                validateBounds(annote);
                                this.Move(annote);
                                break;
                        }
                    }//end if
                }
            }//end foreach
        }//end method

        /// <summary>
        /// Every annotation already on the chart, user annotations included, is deselected and made
        /// unselectable and immovable before the outlines are added below.
        /// </summary>
        public void enableSelection()
        {
            foreach (Annotation annote in chart1.Annotations)
            {
                annote.Selected = false;
                annote.AllowSelecting = false;
                annote.AllowMoving = false;
            }

            this.attached = true;
            // Each handler is removed before it is added, so repeated calls, as from
            // refreshElements, leave exactly one subscription per event; removing a handler that
            // is not attached does nothing.
            this.chart1.KeyDown -= new KeyEventHandler(this.chart1_KeyDown);
            chart1.AnnotationPositionChanged -= new Chart.AnnotationPositionChangedEventHandler(this.chart1_AnnotationPositionChanged);
            chart1.AnnotationSelectionChanged -= new Chart.AnnotationSelectionChangedEventHandler(this.chart1_AnnotationSelectionChanged);
            chart1.AnnotationTextChanged -= new Chart.AnnotationTextChangedEventHandler(this.chart1_AnnotationTextChanged);
            chart1.AnnotationPositionChanged += new Chart.AnnotationPositionChangedEventHandler(this.chart1_AnnotationPositionChanged);
            chart1.AnnotationSelectionChanged += new Chart.AnnotationSelectionChangedEventHandler(this.chart1_AnnotationSelectionChanged);
            chart1.AnnotationTextChanged += new Chart.AnnotationTextChangedEventHandler(this.chart1_AnnotationTextChanged);
            this.chart1.KeyDown += new KeyEventHandler(this.chart1_KeyDown);
            foreach (ChartArea curChartArea in chart1.ChartAreas)
            {
                // Auto is switched off so the chart keeps the manual coordinates later copied from
                // the outline instead of laying the area out itself.
                curChartArea.Position.Auto = false;
                RectangleAnnotation temp = new RectangleAnnotation();
                temp.AllowTextEditing = false;
                temp.X = curChartArea.Position.X;
                temp.Y = curChartArea.Position.Y;
                temp.Width = curChartArea.Position.Width;
                temp.Height = curChartArea.Position.Height;
                temp.BackColor = Color.Transparent;
                temp.LineStyle = ChartDashStyle.NotSet;
                // Tag keeps the area's name, which Move, the event handlers and the delete path
                // use to find the element again, while the SEL prefix in Name is how they
                // recognise an outline.
                temp.Tag = curChartArea.Name;
                temp.Name = new Utility().getUniqueName("ChartAreaSEL", chart1);

                chart1.Annotations.Add(temp);
            }
            foreach (Legend curLegend in chart1.Legends)
            {
                // Only enabled legends get an outline, so a legend hidden by removeLegend cannot
                // be selected while it stays disabled.
                if (curLegend.Enabled)
                {
                    curLegend.Position.Auto = false;
                    RectangleAnnotation temp = new RectangleAnnotation();
                    temp.X = curLegend.Position.X;
                    temp.Y = curLegend.Position.Y;
                    temp.Width = curLegend.Position.Width;
                    temp.Height = curLegend.Position.Height;
                    temp.BackColor = Color.Transparent;
                    temp.LineStyle = ChartDashStyle.NotSet;
                    temp.Tag = curLegend.Name;
                    temp.Name = new Utility().getUniqueName("LegendSEL", chart1);
                    chart1.Annotations.Add(temp);
                }
            }
            foreach (Title curTitle in chart1.Titles)
            {
                curTitle.Position.Auto = false;
                RectangleAnnotation temp = new RectangleAnnotation();
                temp.X = curTitle.Position.X;
                temp.Y = curTitle.Position.Y;
                temp.Width = curTitle.Position.Width;
                temp.Height = curTitle.Position.Height;
                temp.BackColor = Color.Transparent;
                temp.LineStyle = ChartDashStyle.NotSet;
                temp.Tag = curTitle.Name;
                temp.Name = new Utility().getUniqueName("TitleSEL", chart1);
                chart1.Annotations.Add(temp);
            }
        }//end method

        /// <summary>
        /// Marks selection by giving a selected outline a dashed border and removing the border
        /// when it is deselected; annotations without SEL in their Name are left unchanged.
        /// </summary>
        private void chart1_AnnotationSelectionChanged(object sender, EventArgs e)
        {
            if (sender is RectangleAnnotation)
            {
                RectangleAnnotation temp = (RectangleAnnotation)sender;
                if (temp.Name.Contains("SEL"))
                {
                    if (temp.Selected)
                    {
                        temp.LineStyle = ChartDashStyle.Dash;
                    }
                    else
                    {
                        temp.LineStyle = ChartDashStyle.NotSet;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after an outline is dragged or resized. It clamps the outline into the chart,
        /// copies its rectangle to the element named by its Tag (as Move does), then invalidates
        /// the chart so it repaints. Exceptions raised by the cast, the clamp or the name lookups
        /// are caught and ignored.
        /// </summary>
        private void chart1_AnnotationPositionChanged(object sender, EventArgs e)
        {
            if (sender is RectangleAnnotation)
            {
                try
                {
                    RectangleAnnotation temp = (RectangleAnnotation)sender;

                    validateBounds(sender);

                    if (temp.Name.Contains("Legend"))
                    {
                        string tempName = temp.Tag.ToString();
                        this.chart1.Legends[tempName].Position.X = (float)temp.X;
                        this.chart1.Legends[tempName].Position.Y = (float)temp.Y;
                        this.chart1.Legends[tempName].Position.Height = (float)temp.Height;
                        this.chart1.Legends[tempName].Position.Width = (float)temp.Width;
                    }
                    if (temp.Name.Contains("ChartArea"))
                    {
                        string tempName = temp.Tag.ToString();
                        this.chart1.ChartAreas[tempName].Position.X = (float)temp.X;
                        this.chart1.ChartAreas[tempName].Position.Y = (float)temp.Y;
                        this.chart1.ChartAreas[tempName].Position.Height = (float)temp.Height;
                        this.chart1.ChartAreas[tempName].Position.Width = (float)temp.Width;
                    }
                    if (temp.Name.Contains("Title"))
                    {
                        string tempName = temp.Tag.ToString();
                        this.chart1.Titles[tempName].Position.X = (float)temp.X;
                        this.chart1.Titles[tempName].Position.Y = (float)temp.Y;
                        this.chart1.Titles[tempName].Position.Height = (float)temp.Height;
                        this.chart1.Titles[tempName].Position.Width = (float)temp.Width;
                    }
                    chart1.Invalidate();
                }
                catch { }
            }
        }

        /// <summary>
        /// On Delete, the confirmation is shown only when at least one selected annotation is an
        /// outline. Each selected outline's element is then removed by type via its Tag, and
        /// refreshElements rebuilds all outlines from the remaining elements.
        /// </summary>
        private void chart1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Delete)
            {
                DialogBox dialog = new DialogBox(DialogBox.DialogType.CustomYesNo);
                dialog.customErrorText = "Are you sure that you would like to remove the selected component(s)?";
                bool testForLabel = false;
                foreach (Annotation annote in this.chart1.Annotations)
                {
                    if (annote.Selected)
                    {

                        if (annote.Name.Contains("TitleSEL") || annote.Name.Contains("LegendSEL") || annote.Name.Contains("ChartAreaSEL"))
                            testForLabel = true;
                    }
                }
                if (testForLabel)
                    dialog.ShowDialog();

                if (dialog.response)
                {
                    foreach (Annotation annote in this.chart1.Annotations)
                    {
                        if (annote.Selected)
                        {
                            if (annote.Name.Contains("TitleSEL"))
                            {
                                removeTitle(annote.Tag.ToString());
                            }
                            if (annote.Name.Contains("LegendSEL"))
                            {
                                removeLegend(annote.Tag.ToString());
                            }
                            if (annote.Name.Contains("ChartAreaSEL"))
                            {
                                removeChartArea(annote.Tag.ToString());
                            }
                        }
                    }
                    refreshElements();
                }
            }
        }

        /// <summary>
        /// Moves every series that used this legend onto the first other legend, and clears that legend's
        /// custom items when its first item is named Empty. A chart with a single legend keeps it:
        /// the user is offered hiding it instead. Enabled false also keeps enableSelection from
        /// outlining it.
        /// </summary>
        private void removeLegend(string name)
        {
            Legend target = this.chart1.Legends[0];
            if (target.Name == name && this.chart1.Legends.Count > 1)
                target = this.chart1.Legends[1];
            foreach (Series curSeries in this.chart1.Series)
            {
                if (curSeries.Legend == name)
                {
                    curSeries.Legend = target.Name;
                    if (target.CustomItems.Count > 0 && target.CustomItems[0].Name == "Empty")
                    {
                        target.CustomItems.Clear();
                    }
                }
            }
            if (this.chart1.Legends.Count == 1)
            {
                DialogBox dbox = new DialogBox(DialogBox.DialogType.CustomYesNo);
                dbox.customErrorText = "The chart must contain a minimum of one legend. Would you like to hide the legend instead?";
                dbox.ShowDialog();
                if (dbox.response)
                    this.chart1.Legends[0].Enabled = false;
            }
            else
            {
                this.chart1.Legends.Remove(this.chart1.Legends[name]);
            }
        }

        private void removeTitle(string name)
        {
            this.chart1.Titles.Remove(this.chart1.Titles[name]);
        }

        /// <summary>
        /// Deletes every series plotted in the area and then the area itself. It then clears every
        /// reference to the area's name from legend docking, other areas' alignment, title docking
        /// and annotation clipping.
        /// </summary>
        private void removeChartArea(string name)
        {
            for (int i = 0; i < this.chart1.Series.Count; i++)
            {
                if (this.chart1.Series[i].ChartArea == name)
                {
                    // After RemoveAt the later series shift down one index, so i is set to -1 and
                    // the increment restarts the scan at 0; the loop ends only after a full pass
                    // finds no series in the area.
                    this.chart1.Series.RemoveAt(i);
                    i = -1;
                }
            }
            this.chart1.ChartAreas.Remove(this.chart1.ChartAreas[name]);

            foreach (Legend curLegend in this.chart1.Legends)
            {
                if (curLegend.DockToChartArea == name)
                {
                    curLegend.DockToChartArea = "";
                    curLegend.DockInsideChartArea = false;
                }
            } 
            
            foreach (ChartArea curChartarea in this.chart1.ChartAreas)
            {
                if (curChartarea.AlignWithChartArea == name)
                {
                    curChartarea.AlignWithChartArea = "";
                }
            }

            foreach (Title curTitle in this.chart1.Titles)
            {
                if (curTitle.DockToChartArea == name)
                {
                    curTitle.DockToChartArea = "";
                    curTitle.DockInsideChartArea = false;
                }
            }

            // Besides clearing ClipToChartArea, this loop gives any annotation whose anchor point
            // is not in a remaining series, such as a point of a series just removed, a null
            // anchor.
            foreach (Annotation curAnote in this.chart1.Annotations)
            {
                if (curAnote.ClipToChartArea == name)
                {
                    curAnote.ClipToChartArea = "";
                }
                bool IsAnchorPresent = false;
                foreach (Series curSeries in this.chart1.Series)
                {
                    if (curSeries.Points.Contains(curAnote.AnchorDataPoint))
                    {
                        IsAnchorPresent = true;
                        break;
                    }
                }
                if (!IsAnchorPresent)
                {
                    curAnote.AnchorDataPoint = null;
                }
            }
            // Rebuilds the properties panel so its layout controls are recreated from the chart's
            // current areas.
            UpdateLayoutScreen();
        }

        public void UpdateLayoutScreen()
        {
            this.propertiesPanel.Controls.Clear();

            LayoutControls chartLayout = new LayoutControls(chart1, this);
            propertiesPanel.Controls.Add(chartLayout);
        }

        /// <summary>
        /// Keeps a SEL outline inside the 0 to 100 range on both axes. Example: X 95 with Width 10
        /// exceeds 90 and becomes 90; Width 120 leaves no room, so X becomes 0 and Width 100.
        /// Negative sizes are made positive only after the position checks. Annotations without SEL
        /// in their Name are untouched, and sender must be a RectangleAnnotation or the cast
        /// throws.
        /// </summary>
        private static void validateBounds(object sender)
        {
            RectangleAnnotation temp = (RectangleAnnotation)sender;
            if (temp.Name.Contains("SEL"))
            {
                if (temp.X < (int)0)
                {
                    temp.X = (int)0;
                }
                if (temp.Y < (int)0)
                {
                    temp.Y = (int)0;
                }
                if (temp.X > 100 - temp.Width)
                {
                    if (100 - temp.Width > 0)
                        temp.X = (int)100 - temp.Width;
                    else
                    {
                        temp.X = 0;
                        temp.Width = 100;
                    }
                }
                
                if (temp.Y > 100 - temp.Height)
                {
                    if (100 - temp.Height > 0)
                        temp.Y = (int)100 - temp.Height;
                    else
                    {
                        temp.Y = 0;
                        temp.Height = 100;
                    }
                }
                if (temp.Height < 0)
                {
                    temp.Height = temp.Height * -1;
                }
                if (temp.Width < 0)
                {
                    temp.Width = temp.Width * -1;
                }
            }
        }

        /// <summary>
        /// Carries text typed into an outline over to its element: a title's Text, unless the typed
        /// text is empty, or a legend's Title. The outline's own text is then cleared in every
        /// case, chart area outlines included, so the overlay stays blank.
        /// </summary>
        private void chart1_AnnotationTextChanged(object sender, EventArgs e)
        {
            if (sender is RectangleAnnotation)
            {
                RectangleAnnotation temp = (RectangleAnnotation)sender;
                if (temp.Name.Contains("Title"))
                {
                    if (!temp.Text.Equals(""))
                    {
                        this.chart1.Titles[temp.Tag].Text = temp.Text;
                    }
                }
                else if (temp.Name.Contains("Legend"))
                {
                    this.chart1.Legends[temp.Tag].Title = temp.Text;
                }
                temp.Text = "";
            }
        }

        /// <summary>
        /// Deselects every annotation and blocks selecting it, then removes all outlines and
        /// restores the default cursor.
        /// </summary>
        public void disableSelection()
        {
            foreach(Annotation annote in this.chart1.Annotations)
            {
                annote.Selected = false;
                annote.AllowSelecting = false;
            }
            this.attached = false;

            // Outlines are collected into a separate collection and removed afterwards, because
            // removing them inside the indexed loop would shift later items down and skip some.
            AnnotationCollection tempCollection = new AnnotationCollection();
            for (int i = 0; i < this.chart1.Annotations.Count; i++)
            {
                if (this.chart1.Annotations[i].Name.Contains("LegendSEL"))
                {
                    tempCollection.Add(this.chart1.Annotations[i]);
                }
                if (this.chart1.Annotations[i].Name.Contains("TitleSEL"))
                {
                    tempCollection.Add(this.chart1.Annotations[i]);
                }
                if (this.chart1.Annotations[i].Name.Contains("ChartAreaSEL"))
                {
                    tempCollection.Add(this.chart1.Annotations[i]);
                }
            }
            foreach (Annotation annote in tempCollection)
            {
                this.chart1.Annotations.Remove(annote);
            }
            this.chart1.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds all outlines from the chart's current elements; disableSelection runs first so
        /// enableSelection does not stack a second outline over each element.
        /// </summary>
        public void refreshElements() {
            disableSelection();
            enableSelection();
        }
    }
}
