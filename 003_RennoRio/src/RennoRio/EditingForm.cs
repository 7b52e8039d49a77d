/*
 * Runs the main chart editor window, where a single chart, chart1, is edited through one editor
 * control at a time hosted in PropertiesPanel. Load finds the template database and help file and
 * shows the appearance editor; the first Activated event shows the splash screen, which may load a
 * template or an XML file. Each side button calls deselectAll, marks itself through Tag and its
 * image, then replaces the panel's contents. Imports go through loadXmlFile or LoadTemplateViewer,
 * and exports usually call refresh and then ConvertNamedImages first. The serializer's Content
 * setting is shared state: handlers that narrow it to Appearance set it back to All afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using System.Xml;
using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace RennoRio
{
    public partial class EditingForm : Form
    {
        /// <summary>
        /// Builds the starting chart before Load runs. The history object is stored in chart1.Tag,
        /// so any code that holds only the chart can reach it.
        /// </summary>
        public EditingForm()
        {
            InitializeComponent();
            history = new SelectionHistory(chart1);
            chart1.Tag = history;
            // The same 500x300 size that the blank-chart handler uses, replacing the 487x300 set
            // by InitializeComponent.
            chart1.Size = new System.Drawing.Size(500, 300);
            
            // Clears the series that InitializeComponent added, so the five-point series below is
            // the only one, under the same name "Series0".
            chart1.Series.Clear();
            Series dataSeries = new Series("Series0");
            
            // Sample points give x 0..4 with y values 1, 8, 6, 3, 4, so the preview has a visible
            // shape before anything is loaded.
            dataSeries.Points.AddXY(0.0, 1.0);
            dataSeries.Points.AddXY(1.0, 8.0);
            dataSeries.Points.AddXY(2.0, 6.0);
            dataSeries.Points.AddXY(3.0, 3.0);
            dataSeries.Points.AddXY(4.0, 4.0);
            chart1.Series.Add(dataSeries);
            
            // The legend is left in place but hidden; the legend editor can turn it back on.
            chart1.Legends[0].Enabled = false;
            // Alpha 64 out of 255 gives dark grey grid lines at about a quarter opacity, matching
            // the values InitializeComponent sets.
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
        }

        #region Fields and Properties

        /// <summary>
        /// Set by Load only when xmlDataBase.dat exists next to the executable; otherwise it stays
        /// null and is still passed to Templates and SaveForm.
        /// </summary>
        public string databasePath;
        /// <summary>
        /// Created only by layoutButton_Click and null until then; ProcessCmdKey, deselectAll,
        /// refresh and the advanced-properties handler all check it for null before using it.
        /// </summary>
        ChartSelection selectionObject;
        public static string connectionString;
        public static string databindingCode;
        /// <summary>
        /// The same instance that the constructor places in chart1.Tag.
        /// </summary>
        public SelectionHistory history;
        /// <summary>
        /// Created in Load and created again on every series button click; deselectAll disables
        /// whichever instance is current.
        /// </summary>
        SeriesSelection seriesSelectionObject;

        #endregion //Fields and Properties

        #region Keypress for moving objects
        // only for moving single object
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Arrow keys reach the layout selection only after layout mode has created a selection
            // object. WParam holds the bare virtual key code, so Shift or Ctrl with an arrow still
            // matches here.
            if (selectionObject != null)
            {
                if (msg.WParam.ToInt32() == (int)Keys.Right)
                {
                    selectionObject.keyMove(Keys.Right);
                }
                if (msg.WParam.ToInt32() == (int)Keys.Left)
                {
                    selectionObject.keyMove(Keys.Left);
                }
                if (msg.WParam.ToInt32() == (int)Keys.Up)
                {
                    selectionObject.keyMove(Keys.Up);
                }
                if (msg.WParam.ToInt32() == (int)Keys.Down)
                {
                    selectionObject.keyMove(Keys.Down);
                }
            }
            // The base call always runs, so arrow keys keep their normal focus and scroll
            // behaviour as well as moving the selected object.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Form Loading

        private void EditingForm_Load(object sender, EventArgs e)
        {
            //database filename and location
            string defaultDBLocation = Path.Combine(Application.StartupPath, "xmlDataBase.dat");

            // When the file is absent, the only result is a warning; databasePath stays null and
            // the form carries on.
            if (File.Exists(defaultDBLocation))
                databasePath = defaultDBLocation;
            else
            {
                DialogBox dialog = new DialogBox(DialogBox.DialogType.Custom);
                dialog.customErrorText = "Chart Builder was unable to locate \\xmlDataBase.dat";
                dialog.ShowDialog();
            }

            //wireup for main screen

            //clear selections
            deselectAll();
            // Tag "selected" is what the MouseLeave handlers test to decide between the selected
            // image and the normal one.
            appearanceButton.BackgroundImage = Properties.Resources.icon_appearanceSelected;
            appearanceButton.Tag = "selected";

            PropertiesPanel.Controls.Clear();
            AppearanceControls control = new AppearanceControls(chart1);
            PropertiesPanel.Controls.Add(control);


           HelpButton = true;

            //setup help
            helpProvider1.SetHelpNavigator(this, HelpNavigator.TableOfContents);
            // The help path is assigned even when the file is absent; the check below only warns
            // the user.
            helpProvider1.HelpNamespace = Path.Combine(Application.StartupPath, "Help.chm");

            if (!File.Exists(Path.Combine(Application.StartupPath, "Help.chm")))
            {
                DialogBox dialog = new DialogBox(DialogBox.DialogType.Custom);
                dialog.customErrorText = "Chart Builder was unable to locate \\Help.chm";
                dialog.ShowDialog();
            }

            AllowDrop = true;

            // Series selection is switched on from the start, even though the appearance editor is
            // the panel being shown.
            seriesSelectionObject = new SeriesSelection(chart1);
            seriesSelectionObject.enable();


            chart1.AllowDrop = true;
            // Chart types are registered before SuppressExceptions is turned on. Export handlers
            // later switch SuppressExceptions off for a moment and back on.
            Utility util = new Utility();
            util.RegisterChartTypes(chart1);
            chart1.SuppressExceptions = true;
        }

        #endregion //Form Loading

        #region General

        /// <summary>
        /// Loads a chart definition from disk, detecting SharePoint and Reporting Services formats
        /// through XmlLoader and converting them to serializer input. Map areas are removed before
        /// loading in both the SharePoint and the plain path. Any exception ends in a dialog, and
        /// refresh runs in every case.
        /// </summary>
        private void loadXmlFile(string filename)
        {
            XmlLoader xml = new XmlLoader();
            // Names properties the serializer skips while loading. These cover image-map,
            // view-state, animation and rendering settings, so a template carrying them still
            // loads into this chart.
            chart1.Serializer.NonSerializableContent = "*.ImageUrl,*.MapAreaAttributes, *.MapAreas, *.EnableViewState, *.ViewStateContent, *.ImageStorageMode, *.RepeatDelay, *.RenderType, *.ImageType, *.CallbackStateContent, *.AnimationDuration, " +
                "*.RepeatAnimation, *.ImageMapAreaAttributes, *.Href, *.SuppressCodeExceptions, *.CustomAnimation, *.LabelHref, *.LegendMapAreaAttributes, *.Compression, *.AJAXZoomEnabled, *.MapEnabled, *.AnimationTheme, *.AnimationStartTime, *.RepeatAnimation, " +
                "*.RepeatDelay, *.ImageResolution, *.EnableViewState, *.ViewStateContent, *.CallbackStateContent, *.ImageStorageMode, *.RenderType, *.ImageUrl, *.ImageType";

            // The leading comma continues the same comma-separated list, adding further names to
            // skip.
            chart1.Serializer.NonSerializableContent += ",*.ImageResolution,*.Sizing,*.MultiValueSeparator,*.CodeException,*.SuppressExceptions,*.ValueType";


            // XML attributes with no matching chart property are passed over instead of stopping
            // the load.
            chart1.Serializer.IgnoreUnknownXmlAttributes = true;
            try
            {
                // An empty or absent path loads nothing; only refresh runs.
                if (File.Exists(filename))
                {
                    // Set when one of the converted formats has already loaded the chart, so the
                    // plain-file branch below does not load the same file a second time. If both
                    // format checks are true, both loads run and the second one wins.
                    bool sharePointXML = false;
                    if(xml.isSharePointXml(filename))
                    {
                        MemoryStream ms = new MemoryStream();
                        ms = xml.convertFromSharePoint(filename);

                        if (xml.containsMapAreas(ms))
                        {
                            ms = xml.removeMapAreas(ms);
                        }
                        
                        // Rewinds the stream so Load reads from the first byte, whatever position
                        // the conversion or map-area removal left it at.
                        ms.Position = 0;
                        chart1.Serializer.Load(ms);
                        sharePointXML = true;
                    }

                    if(xml.isReportingServicesXml(filename))
                    {
                        chart1.Serializer.Load(xml.convertFromRS(filename));
                        sharePointXML = true;
                    }

                    if (!sharePointXML)
                    {
                        // Plain files that contain map areas are loaded from a cleaned copy in
                        // memory; other plain files are loaded directly from their path.
                        if (xml.containsMapAreas(filename))
                        {
                            MemoryStream converted = xml.removeMapAreas(filename);
                            chart1.Serializer.Load(converted);
                        }
                        else
                        {
                            chart1.Serializer.Load(filename);
                        }
                    }
                    chart1.SuppressExceptions = true;
                }

            }
            catch (Exception e)
            {
                DialogBox dialog = new DialogBox(DialogBox.DialogType.Custom);
                dialog.Owner = this;

                // This exact XmlException message marks input that is not XML at its first
                // character, so it gets a plain-language explanation; any other error shows its
                // own message.
                if (e.Message.Equals("Data at the root level is invalid. Line 1, position 1."))
                {
                    dialog.customErrorText = "This file does not appear to be a proper Dundas Chart Xml File";
                }
                else
                {
                    dialog.customErrorText = "The following exception occured while attempting to open this xml template: " + e.Message;
                }
                dialog.ShowDialog();

            }
            // Runs even after a failed load, so the panel always returns to the appearance editor.
            refresh();
        }

        /// <summary>
        /// Opens the data editor as a modal dialog only when at least one series exists. It does
        /// not change which side button is highlighted.
        /// </summary>
        private void dataButton_Click(object sender, EventArgs e)
        {
            DataWindow dataForm = new DataWindow(chart1);
            if (chart1.Series.Count > 0)
            {
                dataForm.ShowDialog();
            }
            else
            {
                DialogBox d = new DialogBox(DialogBox.DialogType.Custom);
                d.customErrorText = "Warning: You must first add a Series to your chart before you can edit the data.";
                d.ShowDialog();
            }
            
        }

        private void appearanceButton_Click(object sender, EventArgs e)
        {
            deselectAll();
            appearanceButton.BackgroundImage = Properties.Resources.icon_appearanceSelected;
            appearanceButton.Tag = "selected";

            PropertiesPanel.Controls.Clear();
            AppearanceControls control = new AppearanceControls(chart1);
            PropertiesPanel.Controls.Add(control);
        }

        /// <summary>
        /// Switches to the series editor. The form passes itself to SeriesControls, and
        /// refeshSeriesPanel is public. A new SeriesSelection replaces the one that deselectAll has
        /// just disabled.
        /// </summary>
        private void seriesButton_Click(object sender, EventArgs e)
        {
            deselectAll();

            seriesButton.Tag = "selected";
            seriesButton.BackgroundImage = Properties.Resources.icon_seriesSelected;

            PropertiesPanel.Controls.Clear();
            SeriesControls control = new SeriesControls(chart1, this);
            PropertiesPanel.Controls.Add(control);


            seriesSelectionObject = new SeriesSelection(chart1);
            seriesSelectionObject.enable();
        }

        /// <summary>
        /// Wired to axisButton, so its Tag and image are the ones updated here.
        /// </summary>
        private void chartareaButton_Click(object sender, EventArgs e)
        {
            deselectAll();
            axisButton.Tag = "selected";
            axisButton.BackgroundImage = Properties.Resources.icon_AxisSelected;

            PropertiesPanel.Controls.Clear();

            AxisControls control = new AxisControls(chart1);
            PropertiesPanel.Controls.Add(control);

        }

        /// <summary>
        /// Enters layout mode. The selection object is created before LayoutControls because that
        /// control receives it, and it is also what ProcessCmdKey forwards arrow keys to. The grey
        /// ChartPanel background marks this mode; deselectAll sets it back to white.
        /// </summary>
        private void layoutButton_Click(object sender, EventArgs e)
        {
            deselectAll();


            selectionObject = new ChartSelection(chart1, PropertiesPanel);
            selectionObject.enableSelection();

            ChartPanel.BackColor = Color.Gainsboro;
            layoutButton.Tag = "selected";
            layoutButton.BackgroundImage = Properties.Resources.icon_layoutSelected;

            PropertiesPanel.Controls.Clear();

            LayoutControls control = new LayoutControls(chart1, selectionObject);
            PropertiesPanel.Controls.Add(control);
        }

        private void titleButton_Click(object sender, EventArgs e)
        {
            deselectAll();
            titleButton.Tag = "selected";
            titleButton.BackgroundImage = Properties.Resources.icon_titlesSelected;

            PropertiesPanel.Controls.Clear();
            TitlesControl control = new TitlesControl(chart1);
            PropertiesPanel.Controls.Add(control);
        }

        private void annotationButton_Click(object sender, EventArgs e)
        {
            deselectAll();
            annotationButton.Tag = "selected";
            annotationButton.BackgroundImage = Properties.Resources.icon_AnnotationsSelected;

            PropertiesPanel.Controls.Clear();
            AnnotationControl control = new AnnotationControl(chart1);
            PropertiesPanel.Controls.Add(control);
        }

        private void legendButton_Click(object sender, EventArgs e)
        {

            deselectAll();
            legendButton.Tag = "selected";
            legendButton.BackgroundImage = Properties.Resources.icon_legendSelected;

            PropertiesPanel.Controls.Clear();
            LegendControl control = new LegendControl(chart1);
            PropertiesPanel.Controls.Add(control);

        }

        #endregion //General

        #region File Menu

        /// <summary>
        /// refresh first ends any layout selection and resets the panel. Named images are converted
        /// before the palette is built and the content is exported. The conversion changes chart1
        /// itself, so after saving, the image properties hold names rather than file paths.
        /// </summary>
        private void asSharePointXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {

            refresh();

            saveFileDialog1.Filter = "XML Format|*.xml";
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.FileName = "SharePointTemplate1.xml";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ConvertNamedImages();
                XmlLoader xmlLoader = new XmlLoader();
                xmlLoader.createCustomColorPalette(chart1);
                xmlLoader.ExportContent(chart1, saveFileDialog1.FileName);
            }
            

        }

        /// <summary>
        /// Saves ASP.NET-ready XML. Content is set to All and named images are converted even when
        /// the dialog is cancelled; only the writing depends on the dialog result.
        /// </summary>
        private void asASPNetXmlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.refresh();
            saveFileDialog1.Filter = "XML File (*.xml)|*.xml";
            saveFileDialog1.FileName = "Template1.xml";

            DialogResult result = saveFileDialog1.ShowDialog();

            //explicitly save all data even if not necessarily
            chart1.Serializer.Content = SerializationContent.All;
            ConvertNamedImages();

            MemoryStream data = new MemoryStream();
            if (result == DialogResult.OK && saveFileDialog1.FileName != "")
            {
                // Serializer errors are let through during the save, and suppression is turned
                // back on after the file is written.
                chart1.SuppressExceptions = false;
                chart1.Serializer.Save(data);

                //windows form string was still persisting so create xmldoc out of file
                XmlDocument fixer = new XmlDocument();

                //load the mem stream into xmldoc
                fixer.Load(data);

                //remove the size attribute
                XmlAttribute removeme = null;
                // Finds the Size attribute on the root element; if several match, the last one
                // found is the one removed.
                foreach (XmlAttribute xmlAttrib in fixer.ChildNodes[0].Attributes)
                {
                    if (xmlAttrib.Name.Equals("Size"))
                    {
                        removeme = xmlAttrib;
                    }
                }
                // Size is replaced by separate Height and Width attributes in pixels; for example,
                // a 500x300 chart is written as Height="300" Width="500".
                fixer.ChildNodes[0].Attributes.Remove(removeme);

                //add new height attribute
                XmlAttribute heightAttrib = fixer.CreateAttribute("Height");
                heightAttrib.Value = chart1.Size.Height.ToString();
                fixer.ChildNodes[0].Attributes.Append(heightAttrib);

                //add new width attribute;
                XmlAttribute widthAttrib = fixer.CreateAttribute("Width");
                widthAttrib.Value = chart1.Size.Width.ToString();
                fixer.ChildNodes[0].Attributes.Append(widthAttrib);

                //save changes 
                fixer.Save(saveFileDialog1.FileName);
                chart1.SuppressExceptions = true;
            }
        }

        /// <summary>
        /// Writes the serializer's own XML straight to the file, keeping the Size attribute that
        /// the ASP.NET export replaces.
        /// </summary>
        private void asWindowsFormsXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.refresh();
            saveFileDialog1.Filter = "XML File (*.xml)|*.xml";
            saveFileDialog1.FileName = "Template1.xml";

            DialogResult result = saveFileDialog1.ShowDialog();

            //explicitly save all data even if not necessarily
            chart1.Serializer.Content = SerializationContent.All;

            chart1.SuppressExceptions = false;
            if (result == DialogResult.OK && saveFileDialog1.FileName != "")
            {
                ConvertNamedImages();
                chart1.Serializer.Save(saveFileDialog1.FileName);
            }
            chart1.SuppressExceptions = true;
        }

        /// <summary>
        /// Uses its own SaveFileDialog, so the filter and file name set here leave the shared
        /// saveFileDialog1 unchanged.
        /// </summary>
        private void asReportingServicesRDLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            refresh();

            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "RDL File (*.rdl)|*.rdl";
            save.FileName = "Report.rdl";

            if (save.ShowDialog() == DialogResult.OK)
            {
                ConvertNamedImages();
                XmlLoader xmlLoader = new XmlLoader();
                xmlLoader.WriteRdl(chart1, save.FileName);
            }
        }

        private void loadXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialog1.ShowDialog();

            if (result == DialogResult.OK && openFileDialog1.FileName != "openFileDialog1")
            {
                chart1.Serializer.Load(openFileDialog1.FileName);
            }
            refresh();
        }

        /// <summary>
        /// Wired to "To Template Library"; SaveForm gets the chart together with the database path,
        /// which may be null.
        /// </summary>
        private void saveChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            refresh();
            SaveForm saveForm = new SaveForm(chart1, databasePath);
            saveForm.ShowDialog();
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Shows the open dialog and passes the chosen file to loadXmlFile; Cancel keeps the chart.
        /// </summary>
        private void importXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                loadXmlFile(openFileDialog1.FileName);
       }


        private void fromTemplateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            LoadTemplateViewer();
        }

        #endregion //File Menu

        #region Tools

        /// <summary>
        /// Serializes the whole chart with TemplateMode off, so data points are part of the XML.
        /// The editor opens only if the user accepts the warning, and the chart is reloaded only if
        /// the editor reports a change. TemplateMode stays off afterwards.
        /// </summary>
        private void xMLViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            refresh();
            MemoryStream xmlFile = new MemoryStream();
            chart1.Serializer.Content = SerializationContent.All;

            chart1.Serializer.TemplateMode = false;
            chart1.Serializer.Save(xmlFile);
            viewXmlForm xmlEdit = new viewXmlForm(xmlFile);

            DialogBox warning = new DialogBox(DialogBox.DialogType.CustomYesNo);
            warning.customErrorText = "Making changes to the XML code could result in " +
                "unexpected side effects and crashes.  Do you wish to continue?";
            warning.ShowDialog();
            if (warning.response)
            {
                xmlEdit.ShowDialog();
                if (xmlEdit.xmlDataChanged)
                {
                    chart1.Serializer.Load(xmlEdit.getChanges());
                }
            }
            refresh();
        }

        /// <summary>
        /// Turns off any layout selection before the modal property dialog opens, then refresh
        /// rebuilds the panel so it reflects whatever the dialog changed.
        /// </summary>
        private void advancedPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selectionObject != null)
            {
                selectionObject.disableSelection();
            }

            AdvancedProperties advanced = new AdvancedProperties(chart1);
            advanced.ShowDialog();
            refresh();
        }

        /// <summary>
        /// Error bars need at least one series that Utility classes as Vertical; the loop stops at
        /// the first such series.
        /// </summary>
        private void createErrorBarsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utility utility = new Utility();
            bool VerticalElementExists = false;

            foreach (Series dataSeries in chart1.Series)
            {
                if (utility.getSeriesType(dataSeries.ChartType) == Utility.SeriesType.Vertical)
                {
                    VerticalElementExists = true;
                    break;
                }
            }

            if (VerticalElementExists)
            {
                ErrorBars errBars = new ErrorBars(chart1);
                errBars.ShowDialog();
                refresh();
            }
            else
            {
                DialogBox errorbox = new DialogBox(DialogBox.DialogType.Custom);
                errorbox.customErrorText = "Error bars can not be " +
                    "added to this chart as it contains no compatible series.";
                errorbox.ShowDialog();
            }
        }

        /// <summary>
        /// With Content narrowed to Appearance, Reset clears only appearance properties and keeps
        /// series and data. Content is set back to All so later loads and saves cover everything
        /// again.
        /// </summary>
        private void resetAppearanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogBox d = new DialogBox(DialogBox.DialogType.CustomYesNo);
            d.customErrorText = "Warning: Resetting the appearance properties " +
                "will result in the loss of some chart data.  Do you wish to proceed?";
            d.ShowDialog();
            if (d.response)
            {
                chart1.Serializer.Content = SerializationContent.Appearance;
                chart1.Serializer.Reset();

                refresh();

                chart1.Serializer.Content = SerializationContent.All;
            }
        }


        #endregion //Tools

        #region Help

        private void helpToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Path.Combine(Application.StartupPath, "Help.chm"));
        }

        private void connectToDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataBinding binding = new DataBinding(chart1);
            binding.ShowDialog();
        }

        /// <summary>
        /// Rebuilds a fresh chart. Reset with Content All removes the chart areas, series and
        /// legends, so each is added again with the same layout that InitializeComponent gives.
        /// </summary>
        private void blankChartToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {

                chart1.Serializer.Content = SerializationContent.All;
                chart1.Serializer.Reset();
                chart1.ChartAreas.Add("Default");
                // Positions are percentages of the chart: the area starts at 3%, 10% and spans 94%
                // by 86%.
                chart1.ChartAreas[0].Position.X = 3;
                chart1.ChartAreas[0].Position.Y = 10;
                chart1.ChartAreas[0].Position.Width = 94;
                chart1.ChartAreas[0].Position.Height = 86;
                chart1.Series.Add("Series0");
                chart1.Legends.Add("Default");
                // The legend sits in the top-right band, 80% across and 3% down, 18% wide and 8%
                // high, and is hidden.
                chart1.Legends[0].Position.X = 80;
                chart1.Legends[0].Position.Y = 3;
                chart1.Legends[0].Position.Width = 18;
                chart1.Legends[0].Position.Height = 8;
                chart1.Legends[0].Enabled = false;
                chart1.Size = new System.Drawing.Size(500, 300);
                Random rand = new Random();


                // Random.Next(1, 10) excludes its upper bound, so the five points get x values
                // 0..4 and y values from 1 to 9.
                for (int i = 0; i < 5; i++)
                {
                    chart1.Series[0].Points.AddXY(i, rand.Next(1, 10));
                }

                chart1.Palette = ChartColorPalette.SemiTransparent;


                chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
                chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
                chart1.SuppressExceptions = true;

            }
            catch
            {
                DialogBox dialog = new DialogBox(DialogBox.DialogType.Custom);
                dialog.customErrorText = "Serialization Reset Error";
            }

            // Runs even if the reset failed, so the appearance editor is shown again.
            refresh();
        }

        private void screenshotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChartAreaEdit screenshot = new ChartAreaEdit(chart1);

            screenshot.ShowDialog();
        }

        private void asImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.FileName = "screenshot.png";
            save.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|SVG (*.svg)|*.svg|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";

            // FilterIndex counts from 1, so 4 preselects the PNG entry of the filter list.
            save.FilterIndex = 4;
            save.RestoreDirectory = true;
            save.DefaultExt = "*.png";

            if (save.ShowDialog() == DialogResult.OK)
            {
                // The format follows the file name's ending. An ending not listed here keeps the
                // Bmp default while the file keeps its given name.
                ChartImageFormat format = ChartImageFormat.Bmp;
                if (save.FileName.EndsWith("bmp"))
                    format = ChartImageFormat.Bmp;
                else if (save.FileName.EndsWith("jpg"))
                    format = ChartImageFormat.Jpeg;
                else if (save.FileName.EndsWith("emf"))
                    format = ChartImageFormat.Emf;
                else if (save.FileName.EndsWith("gif"))
                    format = ChartImageFormat.Gif;
                else if (save.FileName.EndsWith("png"))
                    format = ChartImageFormat.Png;
                else if (save.FileName.EndsWith("tif"))
                    format = ChartImageFormat.Tiff;
                else if (save.FileName.EndsWith("svg"))
                    format = ChartImageFormat.Svg;

                chart1.SaveAsImage(save.FileName, format);
            }
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            About aboutBox = new About();
            aboutBox.ShowDialog();
        }

        /// <summary>
        /// Captures the current series colours as a custom palette. The array gets one slot per
        /// series; for example, three series give three slots. Series whose colour is Color.Empty
        /// leave their slot at the default value, which is also Color.Empty.
        /// </summary>
        private void createCustomColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chart1.PaletteCustomColors = new Color[chart1.Series.Count];
            // Palette colours are applied first, so series that have no explicit colour receive
            // one before the loop reads Series.Color.
            chart1.ApplyPaletteColors();

            for (int i = 0; i < chart1.Series.Count; i++)
            {
                if (chart1.Series[i].Color != Color.Empty)
                {
                    chart1.PaletteCustomColors[i] = chart1.Series[i].Color;
                }
            }
        }
        private void createStaticTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StaticSqlScreen drill = new StaticSqlScreen();
            drill.ShowDialog();

        }

        private void sortSeriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SortSeries sort = new SortSeries(chart1);
            sort.ShowDialog();
        }

        /// <summary>
        /// Builds a web page from the basicpage resource. The chart XML is inserted at element
        /// index 0 of the insertable elements, and the page is written out with the writer
        /// overwriting any existing file. Any exception is shown to the user by its message.
        /// </summary>
        private void aSPNetWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                saveFileDialog1.FileName = "";
                saveFileDialog1.Filter = "aspx files (*.aspx)|*.aspx|All files (*.*)|*.*";
                saveFileDialog1.ShowDialog();
                if (saveFileDialog1.FileName != "")
                {
                    AspExporter exporter = new AspExporter(Properties.Resources.basicpage);
                    exporter.GetInsertableElements();
                    exporter.InsertCode(exporter.getChartXml(chart1), 0);
                    StreamWriter writer = new StreamWriter(saveFileDialog1.FileName, false);
                    writer.Write(exporter.getXml(true));
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                DialogBox d = new DialogBox(DialogBox.DialogType.Custom);
                d.customErrorText = ex.Message;
                d.ShowDialog();
            }
        }
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            chart1.Printing.PrintPreview();
        }
        #endregion //Help

        #region Miscellaneous Methods/Events

        /// <summary>
        /// Activated fires every time the window regains focus; this flag limits the splash screen
        /// to the first activation.
        /// </summary>
        bool splash = true;

        #region Form Control Drawing/Events

        private void EditingForm_Activated(object sender, EventArgs e)
        {
            if (splash)
            {
                splash = false;
                Splash_Screen splashscreen = new Splash_Screen();

                splashscreen.ShowDialog();

                // Repository mode opens the template library and File mode opens an XML file. Any
                // other choice keeps the sample chart built in the constructor.
                if (splashscreen.mode == Splash_Screen.loadMode.Repository)
                {
                    LoadTemplateViewer();
                }
                if (splashscreen.mode == Splash_Screen.loadMode.File)
                {
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                        loadXmlFile(openFileDialog1.FileName);
                }
                chart1.Visible = true;
            }
        }

        /// <summary>
        /// Switches between two looks. The Normal state gives a borderless window at 975x690 with
        /// custom title buttons and transparent panels. Maximized gives a bordered window with
        /// docked panels, a menu at the top and the custom title buttons hidden. A minimized window
        /// is left as it is.
        /// </summary>
        private void EditingForm_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                FormBorderStyle = FormBorderStyle.None;
                ChartPanel.Dock = DockStyle.None;
                controlsPanel.Dock = DockStyle.None;

                controlsPanel.BackColor = Color.Transparent;

                // This colour equals the form's TransparencyKey, so background painted in it
                // becomes see-through and only the skinned window image shows.
                BackColor = Color.FromArgb(255,132, 157, 206);
                controlsPanel.BorderStyle = BorderStyle.None;

                PropertiesPanel.Location = new Point(4, 20);
                PropertiesPanel.BorderStyle = BorderStyle.None;


                chartBuilderLogo.Visible = false;


                buttonPanel.Location = new Point(259, 1);
                buttonPanel.BackColor = Color.Transparent;
                buttonPanel.BorderStyle = BorderStyle.None;
                Size = new Size(975, 690);
                menuStrip1.Dock = DockStyle.None;
                menuStrip1.BackColor = Color.Transparent;



                maximizeButton.Visible = true;
                minimizeButton.Visible = true;
                closeButton.Visible = true;

                fileToolStripMenuItem1.ForeColor = Color.White;
                toolsToolStripMenuItem2.ForeColor = Color.White;
                toolStripMenuItem3.ForeColor = Color.White;

                propertiesLabel.Visible = true;
                chartpreviewLabel.Visible = true;
                toolbarPanel.Visible = true;

                chart1.Location = new Point(14, 15);
                toolbarPanel.Location = new Point(116, 56);
                toolbarPanel.BackColor = Color.Transparent;

            }
            else
            {
                if (WindowState != FormWindowState.Minimized)
                {
                    FormBorderStyle = FormBorderStyle.FixedSingle;
                    ChartPanel.Dock = DockStyle.Fill;
                    controlsPanel.Dock = DockStyle.Right;
                    controlsPanel.BackColor = Color.White;
                    // A white background matches no TransparencyKey colour, so the whole maximized
                    // window is drawn solid.
                    BackColor = Color.White;
                    controlsPanel.BorderStyle = BorderStyle.Fixed3D;

                    PropertiesPanel.Location = new Point(2, 2);
                    PropertiesPanel.BorderStyle = BorderStyle.Fixed3D;
                    PropertiesPanel.Size = new Size(PropertiesPanel.Size.Width, Size.Width);
                    PropertiesPanel.BackColor = Color.White;


                    chartBuilderLogo.Visible = false;

                    buttonPanel.Location = new Point(254, 0);
                    buttonPanel.Size = new Size(buttonPanel.Size.Width, Size.Height);
                    buttonPanel.BackColor = Color.FromArgb(255, 68, 138, 231);
                    buttonPanel.BorderStyle = BorderStyle.FixedSingle;

                    menuStrip1.Dock = DockStyle.Top;
                    menuStrip1.BackColor = Color.Gainsboro;


                    maximizeButton.Visible = false;
                    minimizeButton.Visible = false;
                    closeButton.Visible = false;


                    fileToolStripMenuItem1.ForeColor = Color.Black;
                    toolsToolStripMenuItem2.ForeColor = Color.Black;
                    toolStripMenuItem3.ForeColor = Color.Black;

                    propertiesLabel.Visible = false;
                    chartpreviewLabel.Visible = false;
                    // maximizeButton_Click hides the toolbar before maximizing; it is shown again
                    // here at its new place below the menu.
                    toolbarPanel.Visible = true;
                    
                    toolbarPanel.Location = new Point(0, 25);
                    toolbarPanel.BackColor = Color.FromArgb(87, 161, 255);

                    chart1.Location = new Point(14, 45);
                    
                }
            }
        }

        /// <summary>
        /// Only file drops are accepted; anything else shows the no-drop cursor.
        /// </summary>
        private void EditingForm_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void EditingForm_DragDrop(object sender, DragEventArgs e)
        {
            string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped file is loaded; files that are not chart XML end in the error
            // dialog from loadXmlFile.
            loadXmlFile(filenames[0]);
        }
        /// <summary>
        /// Point.Empty means no drag is in progress. A press exactly at (0,0) also reads as empty
        /// and does not start a drag.
        /// </summary>
        private Point mouseDownPosition = new Point();

        private void Templates_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownPosition = new Point(e.X, e.Y);
        }

        private void Templates_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownPosition = Point.Empty;
        }

        /// <summary>
        /// Moves the window by the distance the cursor has moved from the press point. For example,
        /// a press at (100,50) followed by a move to (110,45) shifts the window 10 right and 5 up.
        /// Because the window moves with the cursor, the press point stays valid for later moves.
        /// </summary>
        private void Templates_MouseMove(object sender, MouseEventArgs e)
        {
            if (!mouseDownPosition.IsEmpty)
            {
                Point currentLocation = new Point(this.Location.X, this.Location.Y);
                currentLocation.X -= (mouseDownPosition.X-e.X);
                currentLocation.Y -= (mouseDownPosition.Y-e.Y);
                Location = currentLocation;
            }
        }


        /// <summary>
        /// Returns every side button to its normal image and clears its Tag, so MouseLeave shows
        /// the normal image again. It also ends layout and series selection, and it runs before
        /// each panel switch.
        /// </summary>
        private void deselectAll()
        {
            ChartPanel.BackColor = Color.White;
            dataButton.BackgroundImage = Properties.Resources.icon_data;

            legendButton.Tag = null;
            legendButton.BackgroundImage = Properties.Resources.icon_legends;

            legendButton.Tag = null;
            annotationButton.BackgroundImage = Properties.Resources.icon_Annotations;

            annotationButton.Tag = null;
            appearanceButton.Tag = null;
            appearanceButton.BackgroundImage = Properties.Resources.icon_appearance;

            seriesButton.Tag = null;
            seriesButton.BackgroundImage = Properties.Resources.icon_series;

            axisButton.Tag = null;
            axisButton.BackgroundImage = Properties.Resources.icon_Axis;

            layoutButton.Tag = null;
            layoutButton.BackgroundImage = Properties.Resources.icon_layout;

            titleButton.Tag = null;
            titleButton.BackgroundImage = Properties.Resources.icon_titles;


            // The layout selection is torn down only while it is attached; Invalidate repaints the
            // chart so no selection marks remain on screen.
            if (selectionObject != null && selectionObject.attached)
            {
                selectionObject.disableSelection();
                selectionObject.removeEvents();
                chart1.Invalidate();
            }

            if (seriesSelectionObject != null)
            {
                seriesSelectionObject.disable();
            }

            // Resets any cursor that a selection mode left on the chart.
            chart1.Cursor = Cursors.Default;
        }

        #endregion //End Form Control Drawing/Events

        #region Main window minimize maximize
        private void closeButton_MouseHover(object sender, EventArgs e)
        {
            closeButton.BackgroundImage = Properties.Resources.WB_CloseUp;
        }

        private void closeButton_MouseLeave(object sender, EventArgs e)
        {
            closeButton.BackgroundImage = Properties.Resources.WB_Close;
        }

        /// <summary>
        /// Disposes the form directly, the same as the Exit menu item.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void closeButton_MouseDown(object sender, MouseEventArgs e)
        {
            closeButton.BackgroundImage = Properties.Resources.WB_CloseDown;
        }

        private void closeButton_MouseUp(object sender, MouseEventArgs e)
        {
            closeButton.BackgroundImage = Properties.Resources.WB_Close;
        }

        private void maximizeButton_MouseHover(object sender, EventArgs e)
        {
            maximizeButton.BackgroundImage = Properties.Resources.WB_MaxUp;
        }

        private void maximizeButton_MouseLeave(object sender, EventArgs e)
        {
            maximizeButton.BackgroundImage = Properties.Resources.WB_Max;
        }


        private void maximizeButton_MouseDown(object sender, MouseEventArgs e)
        {
            maximizeButton.BackgroundImage = Properties.Resources.WB_MaxDown;
        }

        private void maximizeButton_MouseUp(object sender, MouseEventArgs e)
        {
            maximizeButton.BackgroundImage = Properties.Resources.WB_Max;
        }

        /// <summary>
        /// Clears the skin image and hides the toolbar before maximizing; the Resize handler then
        /// applies the bordered layout.
        /// </summary>
        private void maximizeButton_Click(object sender, EventArgs e)
        {
            this.alphaFormTransformer1.BackgroundImage = null;
            this.toolbarPanel.Visible = false;
            WindowState = FormWindowState.Maximized;
        }

        private void minimizeButton_MouseEnter(object sender, EventArgs e)
        {
            minimizeButton.BackgroundImage = Properties.Resources.WB_MinUp;
        }

        private void minimizeButton_MouseLeave(object sender, EventArgs e)
        {
            minimizeButton.BackgroundImage = Properties.Resources.WB_Min;
        }

        private void minimizeButton_MouseUp(object sender, MouseEventArgs e)
        {
            minimizeButton.BackgroundImage = Properties.Resources.WB_Min;
        }

        private void minimizeButton_MouseDown(object sender, MouseEventArgs e)
        {
            minimizeButton.BackgroundImage = Properties.Resources.WB_MinDown;
        }

        private void minimizeButton_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        #endregion //Main window minimize maximize

        #region Main window button events

        /// <summary>
        /// Each hover creates a new ToolTip and attaches the label to the button with no delays;
        /// the same pattern repeats for every toolbar and side button below.
        /// </summary>
        private void newChartButton_MouseEnter(object sender, EventArgs e)
        {
            newChartButton.Image = Properties.Resources.iconNewChartOver;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.newChartButton, "New Chart");
        }

        private void newChartButton_MouseLeave(object sender, EventArgs e)
        {
            newChartButton.Image = Properties.Resources.iconNewChart;
        }

        /// <summary>
        /// The action runs on mouse press rather than on click, so the blank chart is built as soon
        /// as the button is pressed.
        /// </summary>
        private void newChartButton_MouseDown(object sender, MouseEventArgs e)
        {
            newChartButton.Image = Properties.Resources.iconNewChartDown;
            blankChartToolStripMenuItem_Click(sender, new EventArgs());
        }

        private void newChartButton_MouseUp(object sender, MouseEventArgs e)
        {
            newChartButton.Image = Properties.Resources.iconNewChartOver;
        }

        private void loadXmlFileButton_MouseEnter(object sender, EventArgs e)
        {
            loadFromFileButton.Image = Properties.Resources.iconOpenOver;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.loadFromFileButton, "Load from file");
        }

        private void loadFromFileButton_MouseLeave(object sender, EventArgs e)
        {
            loadFromFileButton.Image = Properties.Resources.iconOpen;
        }

        /// <summary>
        /// Opening a file also runs on press, through the same handler as the Open XML menu item.
        /// </summary>
        private void loadFromFileButton_MouseDown(object sender, MouseEventArgs e)
        {
            loadFromFileButton.Image = Properties.Resources.iconOpenDown;
            importXMLToolStripMenuItem_Click(sender, new EventArgs());
        }

        private void loadFromFileButton_MouseUp(object sender, MouseEventArgs e)
        {
            loadFromFileButton.Image = Properties.Resources.iconOpenOver;
        }

        private void loadFromLibraryButton_MouseEnter(object sender, EventArgs e)
        {
            loadFromLibraryButton.Image = Properties.Resources.iconLibraryOver;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.loadFromLibraryButton, "Load from Library");
        }

        private void loadFromLibraryButton_MouseLeave(object sender, EventArgs e)
        {
            loadFromLibraryButton.Image = Properties.Resources.iconLibrary;
        }

        private void loadFromLibraryButton_MouseDown(object sender, MouseEventArgs e)
        {
            loadFromLibraryButton.Image = Properties.Resources.iconLibraryDown;
            LoadTemplateViewer();
        }

        private void loadFromLibraryButton_MouseUp(object sender, MouseEventArgs e)
        {
            loadFromLibraryButton.Image = Properties.Resources.iconLibraryOver;
        }

        private void connectToDataButton_MouseEnter(object sender, EventArgs e)
        {
            connectToDataButton.Image = Properties.Resources.iconConnectOver;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.connectToDataButton, "Connect to Data");
        }

        private void connectToDataButton_MouseLeave(object sender, EventArgs e)
        {
            connectToDataButton.Image = Properties.Resources.iconConnect;
        }

        private void connectToDataButton_MouseDown(object sender, MouseEventArgs e)
        {
            connectToDataButton.Image = Properties.Resources.iconConnectDown;
            connectToDataToolStripMenuItem_Click(sender, new EventArgs());
        }

        private void connectToDataButton_MouseUp(object sender, MouseEventArgs e)
        {
            connectToDataButton.Image = Properties.Resources.iconConnectOver;
        }

        private void statisticsButton_MouseEnter(object sender, EventArgs e)
        {
            statisticsButton.Image = Properties.Resources.iconStarsOver;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.statisticsButton, "Generate Chart Code");
        }

        private void statisticsButton_MouseLeave(object sender, EventArgs e)
        {
            statisticsButton.Image = Properties.Resources.iconStats;
        }


        /// <summary>
        /// Only the image changes on press; the code generator itself opens from the Click handler.
        /// </summary>
        private void statisticsButton_MouseDown(object sender, MouseEventArgs e)
        {
            statisticsButton.Image = Properties.Resources.iconStatsDown;

        }

        private void statisticsButton_MouseUp(object sender, MouseEventArgs e)
        {
            statisticsButton.Image = Properties.Resources.iconStarsOver;
        }

        /// <summary>
        /// Serializes the chart with whatever Content setting is current and passes the stream to
        /// the code generator. Any exception is dropped, so a failure shows nothing.
        /// </summary>
        private void statisticsButton_Click(object sender, EventArgs e)
        {
            try
            {
                MemoryStream data = new MemoryStream();
                chart1.Serializer.Save(data);

                CodeGeneratorForm code = new CodeGeneratorForm(data);
                code.ShowDialog();
            }

            catch (Exception)
            {
                // ignore
            }


        }

        private void appearanceButton_MouseEnter(object sender, EventArgs e)
        {
            appearanceButton.BackgroundImage = Properties.Resources.icon_appearanceHover;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.appearanceButton, "Chart Appearance");
        }

        /// <summary>
        /// Tag is set to "selected" by the click handlers and cleared by deselectAll, so leaving
        /// the button restores whichever image matches its state.
        /// </summary>
        private void appearanceButton_MouseLeave(object sender, EventArgs e)
        {
            if (appearanceButton.Tag != null)
            {
                appearanceButton.BackgroundImage = Properties.Resources.icon_appearanceSelected;
            }
            else
                appearanceButton.BackgroundImage = Properties.Resources.icon_appearance;
        }

        private void seriesButton_MouseEnter(object sender, EventArgs e)
        {
            seriesButton.BackgroundImage = Properties.Resources.icon_seriesHover;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.seriesButton, "Series and Chart Areas");
        }

        private void seriesButton_MouseLeave(object sender, EventArgs e)
        {
            if (seriesButton.Tag != null)
            {
                seriesButton.BackgroundImage = Properties.Resources.icon_seriesSelected;
            }
            else
                seriesButton.BackgroundImage = Properties.Resources.icon_series;
        }

        private void axisButton_MouseEnter(object sender, EventArgs e)
        {
            axisButton.BackgroundImage = Properties.Resources.icon_AxisHover;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.axisButton, "Axis and Gridlines");
        }

        /// <summary>
        /// Wired to axisButton's MouseLeave, despite the chartarea name.
        /// </summary>
        private void chartareaButton_MouseLeave(object sender, EventArgs e)
        {
            if (axisButton.Tag != null)
            {
                axisButton.BackgroundImage = Properties.Resources.icon_AxisSelected;
            }
            else
                axisButton.BackgroundImage = Properties.Resources.icon_Axis;
        }

        private void layoutButton_MouseEnter(object sender, EventArgs e)
        {
            layoutButton.BackgroundImage = Properties.Resources.icon_layoutHover;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.layoutButton, "Chart Size and Layout");
        }

        private void layoutButton_MouseLeave(object sender, EventArgs e)
        {
            if (layoutButton.Tag != null)
            {
                layoutButton.BackgroundImage = Properties.Resources.icon_layoutSelected;
            }
            else
                layoutButton.BackgroundImage = Properties.Resources.icon_layout;
        }

        private void titleButton_MouseEnter(object sender, EventArgs e)
        {
            titleButton.BackgroundImage = Properties.Resources.icon_titlesHover;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.titleButton, "Chart Titles");
        }

        private void titleButton_MouseLeave(object sender, EventArgs e)
        {
            if (titleButton.Tag != null)
            {
                titleButton.BackgroundImage = Properties.Resources.icon_titlesSelected;
            }
            else
                titleButton.BackgroundImage = Properties.Resources.icon_titles;
        }

        private void legendButton_MouseEnter(object sender, EventArgs e)
        {
            legendButton.BackgroundImage = Properties.Resources.icon_legendsHover;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.legendButton, "Chart Legends");
        }

        private void legendButton_MouseLeave(object sender, EventArgs e)
        {
            if (legendButton.Tag != null)
            {
                legendButton.BackgroundImage = Properties.Resources.icon_legendSelected;
            }
            else
                legendButton.BackgroundImage = Properties.Resources.icon_legends;
        }

        private void annotationButton_MouseEnter(object sender, EventArgs e)
        {
            annotationButton.BackgroundImage = Properties.Resources.icon_AnnotationsHover;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.annotationButton, "Chart annotations");
        }

        private void annotationButton_MouseLeave(object sender, EventArgs e)
        {
            if (annotationButton.Tag != null)
            {
                annotationButton.BackgroundImage = Properties.Resources.icon_AnnotationsSelected;
            }
            else
                annotationButton.BackgroundImage = Properties.Resources.icon_Annotations;
        }

        private void dataButton_MouseEnter(object sender, EventArgs e)
        {
            dataButton.BackgroundImage = Properties.Resources.icon_dataHover;
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 0;
            toolTip1.ReshowDelay = 0;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.dataButton, "Data Generator");
        }

        private void dataButton_MouseLeave(object sender, EventArgs e)
        {
            if (dataButton.Tag != null)
            {
                dataButton.BackgroundImage = Properties.Resources.icon_dataSelected;
            }
            else
                dataButton.BackgroundImage = Properties.Resources.icon_data;
        }

        #endregion // main window events

        #region Subroutines
        /// <summary>
        /// Shows the template library as a modal dialog. An empty stream means no template was
        /// chosen, and the chart is left unchanged.
        /// </summary>
        private void LoadTemplateViewer()
        {
            Templates form = new Templates(databasePath);
            form.ShowDialog();

            MemoryStream data = new MemoryStream();

            data = form.getChartStream();

            if (data.Length != 0)
            {
                // When the dialog's loadData flag is false, only appearance properties are loaded
                // and the chart keeps its current series and data.
                if (!form.loadData)
                {
                    chart1.Serializer.Content = SerializationContent.Appearance;
                }
                else
                {
                    chart1.Serializer.Content = SerializationContent.All;
                }

                chart1.Serializer.Load(data);

                form.Dispose();

                // After a load the panel goes back to the appearance editor, since a panel built
                // earlier may refer to chart elements the load replaced.
                PropertiesPanel.Controls.Clear();
                AppearanceControls control = new AppearanceControls(chart1);
                PropertiesPanel.Controls.Add(control);

                deselectAll();
                appearanceButton.BackgroundImage = Properties.Resources.icon_appearanceSelected;
                appearanceButton.Tag = "selected";

                // Content is set back to All so later saves and loads cover the whole chart again.
                chart1.Serializer.Content = SerializationContent.All;

            }

            // Runs whether or not a template was loaded.
            chart1.SuppressExceptions = true;
        }

        /// <summary>
        /// Puts the editor back in its default state: layout selection off, every button cleared,
        /// and the appearance editor shown. Exports call it before saving and loads call it
        /// afterwards.
        /// </summary>
        private void refresh()
        {
            if (selectionObject != null)
            {
                selectionObject.disableSelection();
            }

            PropertiesPanel.Controls.Clear();
            deselectAll();
            appearanceButton.BackgroundImage = Properties.Resources.icon_appearanceSelected;
            appearanceButton.Tag = "selected";

            PropertiesPanel.Controls.Clear();
            AppearanceControls control = new AppearanceControls(chart1);
            PropertiesPanel.Controls.Add(control);
        }

        /// <summary>
        /// Rebuilds the series editor without touching button highlights or series selection;
        /// unlike the other panel builders, it is public.
        /// </summary>
        public void refeshSeriesPanel()
        {

            PropertiesPanel.Controls.Clear();
            SeriesControls control = new SeriesControls(chart1, this);
            PropertiesPanel.Controls.Add(control);
        }

        /// <summary>
        /// OverwritePrompt is off because an existing presentation is opened and a slide is added
        /// to it, not replaced.
        /// </summary>
        private void asPowerPointSlideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Title = "Save PowerPoint Chart";
            saveFileDialog1.Filter = "PowerPoint|*.ppt";
            saveFileDialog1.FileName = "PowerPoint.ppt";
            saveFileDialog1.OverwritePrompt = false;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {

                // The chart is written as a temporary EmfDual image in the application folder,
                // passed to ExportPPT, and deleted afterwards.
                String chartFileName = Path.Combine(Application.StartupPath, "exportFile.del");

                chart1.SaveAsImage(chartFileName, ChartImageFormat.EmfDual);

                ExportPPT(chartFileName, saveFileDialog1.FileName);
                File.Delete(chartFileName);
            }
        }

        /// <summary>
        /// Places the chart image on a new blank slide at the end of a presentation, opening the
        /// file if it exists and creating it otherwise. Both checks below must pass, or only a
        /// generic error dialog is shown. Any interop exception is caught and reported.
        /// </summary>
        private static void ExportPPT(String chartFileName, String pptOutputFile)
        {
            
            bool canWork = true;

            // make sure files exist and are the correct type
            if (!File.Exists(chartFileName))
            {
                canWork = false;
            }
            // The check only looks for ".ppt" anywhere in the name, so names ending in ".pptx"
            // also pass.
            if (!pptOutputFile.Contains(".ppt"))
            {
                canWork = false;
            }

            if (canWork)
            {
                try
                {
                    // Open the created image file.
                    System.Drawing.Image chartImage = System.Drawing.Image.FromFile(chartFileName);

                    PowerPoint.Application pptApplication = new PowerPoint.ApplicationClass();
                    PowerPoint.Presentations multiplePresentations = pptApplication.Presentations;
                    
                    PowerPoint._Presentation pptPresentation;

                    // if the file exists lets open it and put the chart on a new slide
                    if (File.Exists(pptOutputFile))
                    {

                        // The presentation is opened writable, as a named file, and without a
                        // window; Item(1) then takes the first presentation in the application's
                        // collection.
                        multiplePresentations.Open(pptOutputFile,
                            MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse);

                        pptPresentation = pptApplication.Presentations.Item(1);

                    } // otherwise create a new one
                    else
                    {

                        // A new presentation is created with a window.
                        pptPresentation = multiplePresentations.Add(MsoTriState.msoTrue);
                    }

                    // add a new slide
                    PowerPoint.Slides slides = pptPresentation.Slides;
                    // The index Count + 1 appends the slide after the last one, using the blank
                    // layout.
                    PowerPoint._Slide addedSlide = slides.Add(pptPresentation.Slides.Count + 1, PowerPoint.PpSlideLayout.ppLayoutBlank);

                    // make sure the image goes in the middle of the slide
                    float slideMiddle_X = ((float)pptApplication.Width / 2);
                    // The centre is taken from the PowerPoint application's Width and Height. For
                    // example, 720x540 with a 500x300 image gives left 360-250=110 and top
                    // 270-150=120; a negative result is clamped to 0.
                    float slideMiddle_Y = ((float)pptApplication.Height / 2);

                    float imageWidth = (float)chartImage.Width / 2;
                    float imageHeight = (float)chartImage.Height / 2;

                    float imagePositionL = slideMiddle_X - imageWidth;
                    if (imagePositionL < 0)
                    {
                        imagePositionL = 0;
                    }

                    float imagePositionT = slideMiddle_Y - imageHeight;
                    if (imagePositionT < 0)
                    {
                        imagePositionT = 0;
                    }

                    // add the image to the ppt
                    addedSlide.Shapes.AddPicture(
                        chartFileName,
                        MsoTriState.msoFalse,
                        MsoTriState.msoTrue,
                        imagePositionL,
                        imagePositionT,
                        chartImage.Width,
                        chartImage.Height);

                    // save it if is new
                    if (!File.Exists(pptOutputFile))
                    {
                        pptPresentation.SaveAs(pptOutputFile, PowerPoint.PpSaveAsFileType.ppSaveAsPresentation, MsoTriState.msoTrue);
                    }
                    else // save it
                    {
                        pptPresentation.Save();
                    }

                    // Closing, quitting and then running two collect-and-finalize rounds releases
                    // the COM wrappers, so the PowerPoint process can end.
                    pptPresentation.Close();
                    pptApplication.Quit();

                    pptApplication = null;

                    // Image.FromFile keeps the file open until the image is disposed, and the
                    // caller deletes that same file once this method returns.
                    chartImage.Dispose();

                    // clean up the COM mess and free resources
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                catch (Exception)
                {
                    DialogBox dialog = new DialogBox(DialogBox.DialogType.Custom);
                    dialog.customErrorText = "An error occured when attempting to export to power point.  This error orginated from Interop.";
                    dialog.ShowDialog();
                }
            }
            else
            {
                DialogBox dialog = new DialogBox(DialogBox.DialogType.Custom);
                dialog.customErrorText = "An error occured when attempting to export to power point.";
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Menu text turns black while a drop-down is open and white again when it closes.
        /// Maximized windows keep the black text that the Resize handler sets.
        /// </summary>
        private void fileToolStripMenuItem1_DropDownOpened(object sender, EventArgs e)
        {

            fileToolStripMenuItem1.ForeColor = Color.Black;
        }

        private void fileToolStripMenuItem1_DropDownClosed(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Maximized)
            {
                fileToolStripMenuItem1.ForeColor = Color.White;
            }
        }

        private void toolsToolStripMenuItem2_DropDownClosed(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Maximized)
            {
                toolsToolStripMenuItem2.ForeColor = Color.White;
            }
        }

        private void toolsToolStripMenuItem2_DropDownOpened(object sender, EventArgs e)
        {
            toolsToolStripMenuItem2.ForeColor = Color.Black;
        }

        private void toolStripMenuItem3_DropDownClosed(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Maximized)
            {
                toolStripMenuItem3.ForeColor = Color.White;
            }
        }

        private void toolStripMenuItem3_DropDownOpened(object sender, EventArgs e)
        {
            toolStripMenuItem3.ForeColor = Color.Black;
        }
        #endregion //Subroutines

        #region Named Images

        /// <summary>
        /// Visits every image property of the chart, its areas, axes, series, points, annotations,
        /// legends and titles, and passes each through ReplaceNamedImage. Images are then stored
        /// inside chart1.Images and referred to by name in serialized output.
        /// </summary>
        private void ConvertNamedImages()
        {
            chart1.BackImage = ReplaceNamedImage(chart1.BackImage);

            foreach (ChartArea chartArea in chart1.ChartAreas)
            {
                chartArea.BackImage = ReplaceNamedImage(chartArea.BackImage);
                foreach (Axis axis in chartArea.Axes)
                {
                    foreach (StripLine stripLine in axis.StripLines)
                    {
                        stripLine.BackImage = ReplaceNamedImage(stripLine.BackImage);
                    }
                    foreach (CustomLabel label in axis.CustomLabels)
                    {
                        label.Image = ReplaceNamedImage(label.Image);
                    }
                }
            }
            foreach (Series series in chart1.Series)
            {
                series.BackImage = ReplaceNamedImage(series.BackImage);
                series.MarkerImage = ReplaceNamedImage(series.MarkerImage);

                foreach (DataPoint point in series.Points)
                {
                    point.BackImage = ReplaceNamedImage(point.BackImage);
                    point.MarkerImage = ReplaceNamedImage(point.MarkerImage);
                }
            }
            foreach (Annotation annotation in chart1.Annotations)
            {
                if (annotation is ImageAnnotation)
                {
                    ((ImageAnnotation)annotation).Image = ReplaceNamedImage(((ImageAnnotation)annotation).Image);
                }
            }
            foreach (Legend legend in chart1.Legends)
            {
                legend.BackImage = ReplaceNamedImage(legend.BackImage);
                foreach (LegendItem item in legend.CustomItems)
                {
                    item.Image = ReplaceNamedImage(item.Image);
                }
            }
            foreach (Title title in chart1.Titles)
            {
                title.BackImage = ReplaceNamedImage(title.BackImage);
            }

        }

        /// <summary>
        /// Turns a file path into the name of an image held by the chart. For example, a BackImage
        /// of "C:\pics\logo.png" adds a NamedImage "logo.png" and returns "logo.png". An empty
        /// value, a path with no file behind it, or a file that fails to load is returned
        /// unchanged.
        /// </summary>
        private string ReplaceNamedImage(string path)
        {
            if (path == "")
            {
                return "";
            }
            else
            {
                if (File.Exists(path))
                {
                    try
                    {
                        // Only backslashes separate folders here, so the last backslash segment
                        // becomes the image name.
                        string[] tmpString = path.Split('\\');
                        NamedImage tmpImage = new NamedImage();
                        tmpImage.Image = System.Drawing.Image.FromFile(path);
                        tmpImage.Name = tmpString[tmpString.Length - 1];
                        // When an image of that name is already stored, the new file is not added,
                        // and two different files with the same name both refer to the first one
                        // stored.
                        if (!isNamed(tmpImage.Name))
                        {
                            chart1.Images.Add(tmpImage);
                        }
                        return tmpString[tmpString.Length - 1];
                    }
                    catch
                    {
                        return path;
                    }
                }
                else
                {
                    return path;
                }
            }
        }

        /// <summary>
        /// Linear, case-sensitive search of the chart's stored images by name.
        /// </summary>
        private bool isNamed(string name)
        {
            foreach (NamedImage img in chart1.Images)
            {
                if (img.Name.Equals(name))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Swaps in the background editor without calling deselectAll, so the side button
        /// highlights stay as they were.
        /// </summary>
        private void bgEditorButton_Click(object sender, EventArgs e)
        {
            PropertiesPanel.Controls.Clear();
            BorderBackgroundEditor backgroundControl = new BorderBackgroundEditor(chart1);
            PropertiesPanel.Controls.Add(backgroundControl);
        }

        private void EditingForm_Paint(object sender, PaintEventArgs e)
        {
            if (e.Graphics.DpiY != 96 && e.Graphics.DpiX != 96)
            {
                MessageBox.Show("DralaVex is only supported to work at 98DPI.  If you would like to use this product, please change your display settings back to 98DPI.");
                this.Close();
            }


        }



        #endregion //Miscellaneous Methods/Events
    }
}
