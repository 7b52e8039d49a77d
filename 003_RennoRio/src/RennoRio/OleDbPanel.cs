/*
 * Binds chart data from a file read through OLE DB: an Access database, an Excel workbook or a
 * folder of CSV files (the text driver reads a folder, and each CSV file in it is a table).
 * Connect opens the file through OleDbConnectionHelper and lists its tables; picking a table fills
 * the X, Y and group column lists. Databind works as in SQLPanel: the data goes into a throwaway
 * chart, the host form closes, and BindingWindow maps those series onto chart1. The three panels
 * differ only in the file type.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace RennoRio
{
    public partial class OleDbPanel : DbUserControl
    {
        private DataInterface.OleDbConnectionHelper connection;
        private DataInterface.OleDbConnectionHelper.OleDbType type;

        internal OleDbPanel(Chart chart, DataInterface.OleDbConnectionHelper.OleDbType type, string filter)
        {
            InitializeComponent();
            chart1 = chart;
            this.type = type;
            openFileDialog1.Filter = filter;
            connection = new DataInterface.OleDbConnectionHelper(type);
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                filePath.Text = openFileDialog1.FileName;
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            try
            {
                connection.SetFilePath(type == DataInterface.OleDbConnectionHelper.OleDbType.CSV ? Path.GetDirectoryName(filePath.Text) : filePath.Text);
                connection.OpenConnection();
                // The connection string the helper opened with; the code generator reads it from
                // this panel.
                connectionString = connection.ConnectionString;
                isBound = true;
                tableList.DataSource = connection.GetTables();
            }
            catch (Exception ex)
            {
                DialogBox dlgBox = new DialogBox(DialogBox.DialogType.Custom);
                dlgBox.customErrorText = ex.Message;
                dlgBox.ShowDialog();
            }
        }

        private void tableList_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataInterface.Fields fields = connection.GetFields(tableList.Text);
            xAxisList.DataSource = fields.xFields;
            yAxisList.DataSource = fields.yFields;
            groupList.DataSource = fields.groupFields;
        }

        /// <summary>
        /// Each reader is closed after its pass, since the connection serves one open reader at a
        /// time.
        /// </summary>
        private void dataBindButton_Click(object sender, EventArgs e)
        {
            try
            {
                Chart chart = new Chart();
                chart.ChartAreas.Add("Default");
                DataInterface.DataBind temp = new DataInterface.DataBind(chart, null);

                // groupCheck reads "Not Grouped", so an unchecked box means grouped binding.
                if (!groupCheck.Checked)
                {
                    using (OleDbDataReader reader = connection.GetReader(tableList.Text))
                    {
                        temp.SetDataSource(reader);
                        temp.GroupedDatabind(xAxisList, yAxisList, groupList);
                    }
                }
                else
                {
                    foreach (string item in yAxisList.SelectedItems)
                    {
                        using (OleDbDataReader reader = connection.GetReader(tableList.Text))
                        {
                            temp.SetDataSource(reader);
                            temp.UngroupedDatabind(xAxisList, item, xAxisCheck.Checked);
                        }
                    }
                }
                connection.CloseConnection();
                this.ParentForm.Close();

                if (chart1.Series.Count > 0)
                {
                    foreach (Series series in chart.Series)
                        series.Type = chart1.Series[0].Type;
                }
                BindingWindow dlg = new BindingWindow(chart.Series, chart1, chart);
                dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                DialogBox dlgBox = new DialogBox(DialogBox.DialogType.Custom);
                dlgBox.customErrorText = "An error occured while binding the data to the chart.  " + ex.Message;
                dlgBox.ShowDialog();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        private void groupCheck_CheckedChanged(object sender, EventArgs e)
        {
            groupList.Enabled = !groupCheck.Checked;
            isGrouped = !groupCheck.Checked;
        }

        private void xAxisCheck_CheckedChanged(object sender, EventArgs e)
        {
            xAxisList.Enabled = !xAxisCheck.Checked;
        }
    }

    public class AccessPanel : OleDbPanel
    {
        public AccessPanel(Chart chart)
            : base(chart, DataInterface.OleDbConnectionHelper.OleDbType.MsAccess, "Access databases (*.mdb)|*.mdb")
        {
        }
    }

    public class ExcelPanel : OleDbPanel
    {
        public ExcelPanel(Chart chart)
            : base(chart, DataInterface.OleDbConnectionHelper.OleDbType.Excel, "Excel workbooks (*.xls)|*.xls")
        {
        }
    }

    public class CSVPanel : OleDbPanel
    {
        public CSVPanel(Chart chart)
            : base(chart, DataInterface.OleDbConnectionHelper.OleDbType.CSV, "CSV files (*.csv)|*.csv")
        {
        }
    }
}
