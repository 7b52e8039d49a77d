/*
 * Borderless dialog that tells the user a chart type cannot share a chart area and records whether
 * to replace the area's contents, add a new area or cancel. The caller sets the message with
 * setLabel, shows the form, then reads the choice with getResponse once it closes. Drag handlers
 * shared by the form and its label let the user move the window.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

namespace RennoRio
{
    public partial class SeriesQuery : Form
    {
        public enum userOption { replace, newarea, cancel };
        /// <summary>
        /// Starts as cancel and only the Replace and New Area buttons change it, so the Cancel
        /// button or any other way of closing returns cancel.
        /// </summary>
        private userOption response = userOption.cancel;// to keep track if chart should be replaced or create a new chart area

        public SeriesQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This function sets up the text of the query string. 
        /// </summary>
        /// <param name="type">which chart type is a circular type</param>
        public void setLabel(string type)
        {
            label1.Text = "The " + type + " chart can not be combined with any other chart type in a single chart area.";
        }

  

        private void SeriesQuery_Load(object sender, EventArgs e)
        {
           

        }
        // Cancel
        private void button3D3_Click(object sender, EventArgs e)
        {
            
            this.Close();
        }

        //Replace
        private void replaceButton_Click(object sender, EventArgs e)
        {
            response = userOption.replace;
            this.Close();
        }

        //New Area
        private void newAreaButton_Click(object sender, EventArgs e)
        {
            response = userOption.newarea;
            this.Close();
        }

        public userOption getResponse()
        {
            return response;
        }

       // used to make the borderless form movable.
        #region MouseMove
        System.Drawing.Point mouseDownPosition = new Point();
        private void Templates_MouseDown(object sender, MouseEventArgs e)
        {
            // The position is relative to the control that raised the event; the form and label
            // each send their own press and move events, so the delta stays consistent within one
            // drag.
            mouseDownPosition = new Point(e.X, e.Y);
        }

        private void Templates_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownPosition = Point.Empty;
        }

        private void Templates_MouseMove(object sender, MouseEventArgs e)
        {
            // Point.Empty doubles as "not dragging", so a press exactly at (0,0) of the control
            // does not start a drag.
            if (!mouseDownPosition.IsEmpty)
            {
                Point tmp = this.Location;
                tmp = new Point(tmp.X, this.Location.Y);
                // The form moves by how far the pointer has shifted from where it was pressed; a
                // press at (10,10) then a move to (15,8) shifts the form 5 right and 2 up.
                tmp.X = tmp.X - (mouseDownPosition.X - e.X);
                tmp.Y = tmp.Y - (mouseDownPosition.Y - e.Y);
                this.Location = tmp;
            }
        }
        #endregion
    }
}
