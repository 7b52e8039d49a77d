/*
 * Shows one data field as a row with a label, an editable name, a type choice and an exclude box.
 */
using System;
using System.Windows.Forms;
using Dundas.Charting.DundadEditor;
using Dundas.Charting.WinControl;


namespace RennoRio
{
    public partial class FieldInfoControl : UserControl
    {


        public FieldInfoControl(string givenname)
        {
            InitializeComponent();
            this.GivenName.Text = givenname;
            // Every "F" becomes "Field", so "F3" shows as "Field3".
            this.FieldName.Text = givenname.Replace("F", "Field");            
            this.FieldType.Text = "varchar";
        }

        private void FieldInfoControl_Load(object sender, EventArgs e)
        {

        }
    }
}
