/*
 * First screen over the editor: a new chart (the sample chart stays), a chart from the template
 * library, or an XML file. The choice is left in mode for the caller to read once the form closes;
 * closing it any other way leaves New. Each picture swaps to its "Over" image under the mouse.
 */
using System;
using System.Windows.Forms;
using RennoRio.Properties;

namespace RennoRio
{
    public partial class Splash_Screen : Form
    {
        public enum loadMode { New, Repository, File }

        public loadMode mode = loadMode.New;

        public Splash_Screen()
        {
            InitializeComponent();
        }

        private void choose(loadMode chosen)
        {
            mode = chosen;
            Close();
        }

        private void newButton_Click(object sender, EventArgs e)
        {
            choose(loadMode.New);
        }

        private void libraryButton_Click(object sender, EventArgs e)
        {
            choose(loadMode.Repository);
        }

        private void xmlButton_Click(object sender, EventArgs e)
        {
            choose(loadMode.File);
        }

        private void newButton_MouseEnter(object sender, EventArgs e) { newButton.Image = Resources.te_splash_newOver; }
        private void newButton_MouseLeave(object sender, EventArgs e) { newButton.Image = Resources.te_splash_new; }
        private void libraryButton_MouseEnter(object sender, EventArgs e) { libraryButton.Image = Resources.te_splash_loadOver; }
        private void libraryButton_MouseLeave(object sender, EventArgs e) { libraryButton.Image = Resources.te_splash_load; }
        private void xmlButton_MouseEnter(object sender, EventArgs e) { xmlButton.Image = Resources.te_splash_xmlOver; }
        private void xmlButton_MouseLeave(object sender, EventArgs e) { xmlButton.Image = Resources.te_splash_xml; }
    }
}
