/*
 * Borderless dialog that saves the given chart as a template under the category chosen from the
 * database's list, passing whether Resize is checked. The mouse handlers share mouseDownPosition,
 * the press point in client coordinates, so the form can be dragged by its background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoRio
{
    public partial class SaveForm : Form
    {
        private Point mouseDownPosition = Point.Empty;

        public SaveForm(Dundas.Charting.WinControl.Chart chart1, string dbFile)
        {
            InitializeComponent();
            this.chart1 = chart1;
            database = new DatabaseHandler(dbFile);
        }

        private void SaveForm_Load(object sender, EventArgs e)
        {
            categoryList.DataSource = database.getChartCategories();
        }

        private void button3D2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closes only if saveXmlData returns; any exception shows a custom error dialog and keeps
        /// the form open for another try.
        /// </summary>
        private void button3D1_Click(object sender, EventArgs e)
        {
            try
            {
                database.saveXmlData(categoryList.Text, chart1, resize.Checked);
                Close();
            }
            catch
            {
                DialogBox dialog = new DialogBox(DialogBox.DialogType.Custom);
                dialog.customErrorText = "An error occurred during the saving of this chart";
                dialog.ShowDialog();
            }
        }

        //Allow the borderless form to be dragged around with the mouse
        private void Templates_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownPosition = new Point(e.X, e.Y);
        }

        private void Templates_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownPosition = Point.Empty;
        }

        private void Templates_MouseMove(object sender, MouseEventArgs e)
        {
            // Empty means no press is held, so a press at client (0,0) drags nothing. Pressed at
            // (10,10) and moved to (15,12), the form moves 5 right and 2 down.
            if (!mouseDownPosition.IsEmpty)
            {
                Point newLocation = new Point(Location.X, Location.Y);
                newLocation.X -= mouseDownPosition.X - e.X;
                newLocation.Y -= mouseDownPosition.Y - e.Y;
                Location = newLocation;
            }
        }
    }
}
