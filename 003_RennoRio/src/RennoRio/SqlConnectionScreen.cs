/*
 * Asks for a SQL Server connection string and a SQL statement. The caller reads the two text
 * boxes once the form closes; cancelled stays true unless OK closed it.
 */
using System;
using System.Windows.Forms;

namespace RennoRio
{
    public partial class SqlConnectionScreen : Form
    {
        public bool cancelled = true;

        public SqlConnectionScreen()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            cancelled = false;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
