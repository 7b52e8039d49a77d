/*
 * Shows the program's name; OK closes it.
 */
using System;
using System.Windows.Forms;

namespace RennoRio
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
