/*
 * Lets the user pick how many data points to add to or remove from a chart series, and reports the
 * choice through public fields. The constructor records the series' current point count. Load
 * checks the add button, whose CheckedChanged handler sets the slider to 0..250; choosing remove
 * instead caps the slider at that recorded count. Moving the slider rewrites the count label. The
 * confirm button copies the slider value into pointCount, sets curmode to add or remove and closes
 * the form, while Cancel sets curmode to cancel; applyAll mirrors the all-series box.
 */
#region Using statements
using System;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Dundas.Charting.DundadEditor;

#endregion

namespace RennoRio
{
    public partial class AddRemovePoints : System.Windows.Forms.Form
    {
        #region Form variables

        /// <summary>
        /// Client position of the mouse press; Point.Empty means no drag is in progress.
        /// </summary>
        private Point mouseDownPosition = new Point();

        public bool applyAll;
        public int pointCount;

        public enum mode
        {
            remove,
            add,
            cancel
        }

        /// <summary>
        /// curmode reads cancel until one of the buttons sets it.
        /// </summary>
        public mode curmode = mode.cancel;

        #endregion

        #region Constructor

        public AddRemovePoints(int count, Series series)
        {
            InitializeComponent(); 
                                     
            // Setup the point gauge
            pointGauge.Minimum = 0;
            // pointCount first holds the series' point count, which remove mode uses as the slider
            // maximum; on confirm it is overwritten with the chosen count.
            pointCount = series.Points.Count;
            pointGauge.Maximum = 250;
        }

        #endregion

        #region Form events

        // Method to handle the Load event of the AddRemovePoints form
        private void AddRemovePoints_Load(object sender, System.EventArgs e)
        {
            countText.Text = "Add 0 DataPoints";
            // Checking the radio button raises addPoints_CheckedChanged, which puts the slider
            // into add mode with range 0..250.
            addPoints.Checked = true;            
        }
	
        // Event handling method for the mouse down on the AddRemovePoints form 
        private void Templates_MouseDown(object sender, MouseEventArgs e)
        {
            // Store the current mouse position
            mouseDownPosition = new Point(e.X, e.Y);
        }

        // Event handling method for the mouse up on the AddRemovePoints form 
        private void Templates_MouseUp(object sender, MouseEventArgs e)
        {
            // Clear the current stored drag position
            mouseDownPosition = Point.Empty;
        }

        // Event handling method for the mouse move on the AddRemovePoints form 
        private void Templates_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a press on the form itself sets the stored position, so the form moves only
            // while the mouse is held down.
            if (!mouseDownPosition.IsEmpty)
            {
                // Store the new location for the static window
                Point newLocation = new Point(Location.X, Location.Y);

                // Apply the mouse offset to the compare location
                newLocation.X -= mouseDownPosition.X - e.X;
                // The form moves by the mouse's distance from the press point; pressing at (10,10)
                // and moving to (15,12) shifts the form 5 right and 2 down.
                newLocation.Y -= mouseDownPosition.Y - e.Y;

                // Set the new location for the form
                this.Location = newLocation;
            }
        }
	
        // Event handling method for the mouse enter on the addPoints read only
        private void text3D2_MouseEnter(object sender, System.EventArgs e)
        {
            addPoints.ForeColor = Color.Gold;
        }

        // Event handling method for the mouse leave on the addPoints read only 
        private void text3D2_MouseLeave(object sender, System.EventArgs e)
        {
            if (!addPoints.Tag.Equals("selected"))
                addPoints.ForeColor = Color.White;
        }

        // Event handling method for the mouse Enter on the removePoints read only
        private void text3D1_MouseEnter(object sender, System.EventArgs e)
        {            
            removePoints.ForeColor = Color.Gold;
        }

        // Event handling method for the mouse leave on the removePoints read only 
        private void text3D1_MouseLeave(object sender, System.EventArgs e)
        {
            // removePoints starts with Tag "deselected", so leaving the mouse turns its text back
            // to white.
            if (!removePoints.Tag.Equals("selected"))
                removePoints.ForeColor = Color.White;
        }
        
        // Event handling method for the cancel button click
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Set the mode to cancel and close the form
            this.curmode = AddRemovePoints.mode.cancel;
            // Setting curmode before Close lets the caller tell a cancel from a confirmed choice.
            this.Close();
        }

        // Event handler for the gauge value change:changes the displaycount to the gauge value
        private void pointGauge_ValueChanged(object sender, System.EventArgs e)
        {            
            // The label follows whichever mode is selected, so the same slider value reads as an
            // add or a remove count.
            if (addPoints.Checked)
                countText.Text = "Add " + pointGauge.Value + " DataPoints";
            else
                countText.Text = "Remove " + pointGauge.Value + " DataPoints";
        }

        // Event handling method for the add/remove button click
        private void removeButton_Click(object sender, System.EventArgs e)
        {
            // if add mode
            if (addPoints.Checked == true)
            {
                // Only one radio button can be checked, so only one of the two branches runs.
                curmode = AddRemovePoints.mode.add;
                countText.Text = "Add " + pointGauge.Value + " DataPoints";
                // This is the value the caller reads; the series' original count is no longer kept
                // after this.
                pointCount = this.pointGauge.Value;
                Close();
            }
            // if remove mode           
            if (removePoints.Checked == true)
            {
                curmode = AddRemovePoints.mode.remove;
                countText.Text = "Remove " + pointGauge.Value + " DataPoints";
                pointCount = pointGauge.Value;
                this.Close();
            }            
        }

        // Event method for all series check changed event
        private void allSeriesCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            // Read by the caller after the form closes to apply the change to every series.
            this.applyAll = allSeriesCheck.Checked;
        }
        
        // Event method for the point addition mode checked changed
        private void addPoints_CheckedChanged(object sender, System.EventArgs e)
        {
            // Change the associated labels
            addPoints.ForeColor = Color.Gold;
            removePoints.ForeColor = Color.White;
            // Set up the gauge
            pointGauge.Value = 0;
            pointGauge.Minimum = 0;
            // Adding has a fixed cap of 250 points per confirm.
            pointGauge.Maximum = 250;
            pointGauge.SmallChange = 1;

            // Update the button and count text
            removeButton.Text = "Add";
            countText.Text = "Add 0 Datapoints";
        }
        
        // Event method for point removal mode checked changed
        private void removePoints_CheckedChanged(object sender, EventArgs e)
        {
            removePoints.ForeColor = Color.Gold;
            addPoints.ForeColor = Color.White;            
            
            // The slider returns to 0 before its range changes, so a value chosen in add mode
            // never carries over into remove mode.
            pointGauge.Value = 0;
            pointGauge.Minimum = 0;
            // Removal can't exceed the series' point count; a series with 40 points gives a slider
            // of 0..40.
            pointGauge.Maximum = pointCount;

            removeButton.Text = "Remove";
            countText.Text = "Remove 0 Datapoints";
        }

        #endregion
    }
}
