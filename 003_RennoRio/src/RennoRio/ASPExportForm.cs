/*
 * Exports the chart into an ASP.NET page. The file button picks a path and builds an AspExporter,
 * either from the built-in basic page for a new site or from the chosen file's markup, and then
 * lists the elements that can hold the chart. Export inserts the chart's XML into the selected
 * element and writes the page to the path. Both handlers share the exporter, the element list and
 * the header, so the file button must run before Export.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Dundas.Charting.WinControl;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace RennoRio
{
    public partial class ASPExportForm : System.Windows.Forms.Form
    {
        Chart chartObj;
        AspExporter exporter;
        List<AspExporter.InsertableElement> list;
        /// <summary>
        /// Holds the text that came before "&lt;html" in an existing page; it is cut off before
        /// parsing and written back in front on export.
        /// </summary>
        string header = "";
        public ASPExportForm(Chart chartObj)
        {
            InitializeComponent();
            this.chartObj = chartObj;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            base.Dispose();
        }

        private void fileButton_Click(object sender, EventArgs e)
        {
            if (newsiteCheck.Checked)
            {
                openFileDialog1.FileName = "";
                saveFileDialog1.Filter = "aspx files (*.aspx)|*.aspx|All files (*.*)|*.*";
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                pathTextbox.Text = saveFileDialog1.FileName;
            }
            else
            {
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "aspx files (*.aspx)|*.aspx|All files (*.*)|*.*";
                openFileDialog1.ShowDialog();
                pathTextbox.Text = openFileDialog1.FileName;
            }
            if (newsiteCheck.Checked)
            {
                // A new site starts from the page template in the resources rather than from a
                // file on disk.
                exporter = new AspExporter(Properties.Resources.basicpage);
                list = exporter.GetInsertableElements();
                string[] names = new string[list.Count];
                for (int ctr = 0; ctr < list.Count; ctr++)
                {
                    // Entries keep the order of list, so a listbox position is the element index
                    // InsertCode expects; an entry reads, for example, "Element:div ID:main".
                    names[ctr] = "Element:" + list[ctr].type + " ID:" + list[ctr].id;
                }
                this.insertableElementListbox.DataSource = names;
            }
            else 
            {
                try
                {
                    StreamReader reader = new StreamReader(pathTextbox.Text);
                    string html = reader.ReadToEnd();
                    reader.Close();
                    // If the markup has no "<html", IndexOf gives -1, Substring throws, and the
                    // catch below leaves the listbox as it was.
                    this.header = html.Substring(0, html.IndexOf("<html"));
                    html = html.Substring(header.Length);
                    exporter = new AspExporter(html);
                    list = exporter.GetInsertableElements();
                    string[] names = new string[list.Count];
                    for (int ctr = 0; ctr < list.Count; ctr++)
                    {
                        names[ctr] = "Element:" + list[ctr].type + " ID:" + list[ctr].id;
                    }
                    this.insertableElementListbox.DataSource = names;
                }
                catch (Exception ex)
                {
                    exporter = null;
                    Console.WriteLine(ex);
                }
            }
        }

        private void ASPExportForm_Load(object sender, EventArgs e)
        {

        }

        private void Export_Click(object sender, EventArgs e)
        {
            if (exporter == null)
                return;
            if (newsiteCheck.Checked)
            {
                // InsertCode receives the listbox position, which matches the element list built
                // in fileButton_Click.
                exporter.InsertCode(exporter.getChartXml(chartObj), insertableElementListbox.SelectedIndex);
                StreamWriter wr = new StreamWriter(pathTextbox.Text, false);
                wr.Write(exporter.getXml(true));
                wr.Flush();
                wr.Close();
            }
            else 
            {
                exporter.InsertCode(exporter.getChartXml(chartObj), insertableElementListbox.SelectedIndex);
                StreamWriter wr = new StreamWriter(pathTextbox.Text, false);
                string xml = exporter.getXml(true);
                // Putting the header back restores whatever the page had before its <html tag.
                wr.Write(header+xml);
                wr.Flush();
                wr.Close();
            }
            base.Dispose();
        }
    }
}
