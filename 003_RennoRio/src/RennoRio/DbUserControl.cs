/*
 * Holds the settings a bound chart needs: a chart reference, its connection string and flags for
 * binding and grouping.
 */
using System;
using System.Windows.Forms;

namespace  RennoRio {
    public class DbUserControl : UserControl {
        public DbUserControl() {
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // DbUserControl
            // 
            this.Name = "DbUserControl";
            this.Load += new System.EventHandler(this.DbUserControl_Load);
            this.ResumeLayout(false);
        }

        public bool isGrouped;
        public string connectionString;
        public Dundas.Charting.WinControl.Chart chart1;
        public bool isBound;

        private void DbUserControl_Load(object sender, EventArgs e) {
        }
    }
}
