/*
 * The Connect to Data dialog: one tab per kind of source, each holding that source's panel
 * (SQL Server, Access, Excel, CSV). A panel's own Databind button binds the data, closes this
 * dialog and opens BindingWindow; its Cancel button closes this dialog.
 */
using System;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public partial class DataBinding : Form
    {
        public DataBinding(Chart chart)
        {
            InitializeComponent();
            sqlPage.Controls.Add(new SQLPanel(chart));
            accessPage.Controls.Add(new AccessPanel(chart));
            excelPage.Controls.Add(new ExcelPanel(chart));
            csvPage.Controls.Add(new CSVPanel(chart));
        }
    }
}
