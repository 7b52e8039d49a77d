/*
 * Asks how many rows to generate. rowCount holds the number once OK closes the form; cancelled
 * stays true unless OK closed it.
 */
using System;
using System.Windows.Forms;

namespace RennoRio
{
    public partial class NumberQuery : Form
    {
        public bool cancelled = true;
        public int rowCount;

        public NumberQuery()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            rowCount = (int)rows.Value;
            cancelled = false;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
