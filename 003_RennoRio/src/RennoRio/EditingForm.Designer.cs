namespace RennoRio
{
    partial class EditingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditingForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newChartToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.blankChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromTemplateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.repositoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asXmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asSharePointXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asReportingServicesRDLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asPowerPointSlideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asWindowsFormsXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aSPNetWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chartToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createErrorBarsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortSeriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetAppearanceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createStaticTableToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blankTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PropertiesPanel = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ChartPanel = new System.Windows.Forms.Panel();
            this.chart1 = new Dundas.Charting.WinControl.Chart();
            this.appearanceButton = new System.Windows.Forms.PictureBox();
            this.axisButton = new System.Windows.Forms.PictureBox();
            this.layoutButton = new System.Windows.Forms.PictureBox();
            this.seriesButton = new System.Windows.Forms.PictureBox();
            this.titleButton = new System.Windows.Forms.PictureBox();
            this.legendButton = new System.Windows.Forms.PictureBox();
            this.dataButton = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.chartBuilderLogo = new System.Windows.Forms.PictureBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.annotationButton = new System.Windows.Forms.PictureBox();
            this.controlsPanel = new System.Windows.Forms.Panel();
            this.propertiesLabel = new System.Windows.Forms.Label();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.alphaFormTransformer1 = new AlphaFormTransformer.AlphaFormTransformer();
            this.chartpreviewLabel = new System.Windows.Forms.Label();
            this.toolbarPanel = new System.Windows.Forms.Panel();
            this.bgEditorButton = new System.Windows.Forms.PictureBox();
            this.statisticsButton = new System.Windows.Forms.PictureBox();
            this.connectToDataButton = new System.Windows.Forms.PictureBox();
            this.loadFromFileButton = new System.Windows.Forms.PictureBox();
            this.loadFromLibraryButton = new System.Windows.Forms.PictureBox();
            this.newChartButton = new System.Windows.Forms.PictureBox();
            this.minimizeButton = new System.Windows.Forms.Button();
            this.maximizeButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.ChartPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appearanceButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axisButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seriesButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBuilderLogo)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.annotationButton)).BeginInit();
            this.controlsPanel.SuspendLayout();
            this.alphaFormTransformer1.SuspendLayout();
            this.toolbarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bgEditorButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statisticsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectToDataButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadFromFileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadFromLibraryButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newChartButton)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.toolsToolStripMenuItem2,
            this.toolStripMenuItem3});
            this.menuStrip1.Location = new System.Drawing.Point(119, 30);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(127, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newChartToolStripMenuItem1,
            this.saveToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.importXMLToolStripMenuItem,
            this.printToolStripMenuItem,
            this.exitToolStripMenuItem1});
            this.fileToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem1.Text = "File";
            this.fileToolStripMenuItem1.DropDownOpened += new System.EventHandler(this.fileToolStripMenuItem1_DropDownOpened);
            this.fileToolStripMenuItem1.DropDownClosed += new System.EventHandler(this.fileToolStripMenuItem1_DropDownClosed);
            // 
            // newChartToolStripMenuItem1
            // 
            this.newChartToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blankChartToolStripMenuItem,
            this.fromTemplateToolStripMenuItem1});
            this.newChartToolStripMenuItem1.Name = "newChartToolStripMenuItem1";
            this.newChartToolStripMenuItem1.Size = new System.Drawing.Size(125, 22);
            this.newChartToolStripMenuItem1.Text = "New Chart";
            // 
            // blankChartToolStripMenuItem
            // 
            this.blankChartToolStripMenuItem.Name = "blankChartToolStripMenuItem";
            this.blankChartToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.blankChartToolStripMenuItem.Text = "Blank Chart";
            this.blankChartToolStripMenuItem.Click += new System.EventHandler(this.blankChartToolStripMenuItem_Click);
            // 
            // fromTemplateToolStripMenuItem1
            // 
            this.fromTemplateToolStripMenuItem1.Name = "fromTemplateToolStripMenuItem1";
            this.fromTemplateToolStripMenuItem1.Size = new System.Drawing.Size(181, 22);
            this.fromTemplateToolStripMenuItem1.Text = "From Template Library";
            this.fromTemplateToolStripMenuItem1.Click += new System.EventHandler(this.fromTemplateToolStripMenuItem1_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.repositoryToolStripMenuItem,
            this.asXmlToolStripMenuItem,
            this.asSharePointXMLToolStripMenuItem,
            this.asImageToolStripMenuItem,
            this.asReportingServicesRDLToolStripMenuItem,
            this.asPowerPointSlideToolStripMenuItem,
            this.asWindowsFormsXMLToolStripMenuItem});
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.saveToolStripMenuItem.Text = "Save";
            // 
            // repositoryToolStripMenuItem
            // 
            this.repositoryToolStripMenuItem.Name = "repositoryToolStripMenuItem";
            this.repositoryToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.repositoryToolStripMenuItem.Text = "To Template Library";
            this.repositoryToolStripMenuItem.Click += new System.EventHandler(this.saveChartToolStripMenuItem_Click);
            // 
            // asXmlToolStripMenuItem
            // 
            this.asXmlToolStripMenuItem.Name = "asXmlToolStripMenuItem";
            this.asXmlToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.asXmlToolStripMenuItem.Text = "As ASP.NET XML";
            this.asXmlToolStripMenuItem.Click += new System.EventHandler(this.asASPNetXmlToolStripMenuItem_Click);
            // 
            // asSharePointXMLToolStripMenuItem
            // 
            this.asSharePointXMLToolStripMenuItem.Name = "asSharePointXMLToolStripMenuItem";
            this.asSharePointXMLToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.asSharePointXMLToolStripMenuItem.Text = "As SharePoint XML";
            this.asSharePointXMLToolStripMenuItem.Click += new System.EventHandler(this.asSharePointXMLToolStripMenuItem_Click);
            // 
            // asImageToolStripMenuItem
            // 
            this.asImageToolStripMenuItem.Name = "asImageToolStripMenuItem";
            this.asImageToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.asImageToolStripMenuItem.Text = "As Image";
            this.asImageToolStripMenuItem.Click += new System.EventHandler(this.asImageToolStripMenuItem_Click);
            // 
            // asReportingServicesRDLToolStripMenuItem
            // 
            this.asReportingServicesRDLToolStripMenuItem.Name = "asReportingServicesRDLToolStripMenuItem";
            this.asReportingServicesRDLToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.asReportingServicesRDLToolStripMenuItem.Text = "As Reporting Services RDL";
            this.asReportingServicesRDLToolStripMenuItem.Click += new System.EventHandler(this.asReportingServicesRDLToolStripMenuItem_Click);
            // 
            // asPowerPointSlideToolStripMenuItem
            // 
            this.asPowerPointSlideToolStripMenuItem.Name = "asPowerPointSlideToolStripMenuItem";
            this.asPowerPointSlideToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.asPowerPointSlideToolStripMenuItem.Text = "As Power Point";
            this.asPowerPointSlideToolStripMenuItem.Click += new System.EventHandler(this.asPowerPointSlideToolStripMenuItem_Click);
            // 
            // asWindowsFormsXMLToolStripMenuItem
            // 
            this.asWindowsFormsXMLToolStripMenuItem.Name = "asWindowsFormsXMLToolStripMenuItem";
            this.asWindowsFormsXMLToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.asWindowsFormsXMLToolStripMenuItem.Text = "As Windows Forms XML";
            this.asWindowsFormsXMLToolStripMenuItem.Click += new System.EventHandler(this.asWindowsFormsXMLToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aSPNetWebsiteToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Visible = false;
            // 
            // aSPNetWebsiteToolStripMenuItem
            // 
            this.aSPNetWebsiteToolStripMenuItem.Name = "aSPNetWebsiteToolStripMenuItem";
            this.aSPNetWebsiteToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.aSPNetWebsiteToolStripMenuItem.Text = "ASP.Net Website";
            this.aSPNetWebsiteToolStripMenuItem.Click += new System.EventHandler(this.aSPNetWebsiteToolStripMenuItem_Click);
            // 
            // importXMLToolStripMenuItem
            // 
            this.importXMLToolStripMenuItem.Name = "importXMLToolStripMenuItem";
            this.importXMLToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.importXMLToolStripMenuItem.Text = "Open XML";
            this.importXMLToolStripMenuItem.Click += new System.EventHandler(this.importXMLToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(125, 22);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // toolsToolStripMenuItem2
            // 
            this.toolsToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToDataToolStripMenuItem,
            this.advancedPropertiesToolStripMenuItem,
            this.chartToolsToolStripMenuItem,
            this.utilitiesToolStripMenuItem});
            this.toolsToolStripMenuItem2.ForeColor = System.Drawing.Color.White;
            this.toolsToolStripMenuItem2.Name = "toolsToolStripMenuItem2";
            this.toolsToolStripMenuItem2.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem2.Text = "Tools";
            this.toolsToolStripMenuItem2.DropDownOpened += new System.EventHandler(this.toolsToolStripMenuItem2_DropDownOpened);
            this.toolsToolStripMenuItem2.DropDownClosed += new System.EventHandler(this.toolsToolStripMenuItem2_DropDownClosed);
            // 
            // connectToDataToolStripMenuItem
            // 
            this.connectToDataToolStripMenuItem.Name = "connectToDataToolStripMenuItem";
            this.connectToDataToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.connectToDataToolStripMenuItem.Text = "Connect to Data";
            this.connectToDataToolStripMenuItem.Click += new System.EventHandler(this.connectToDataToolStripMenuItem_Click);
            // 
            // advancedPropertiesToolStripMenuItem
            // 
            this.advancedPropertiesToolStripMenuItem.Name = "advancedPropertiesToolStripMenuItem";
            this.advancedPropertiesToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.advancedPropertiesToolStripMenuItem.Text = "Advanced Properties";
            this.advancedPropertiesToolStripMenuItem.Click += new System.EventHandler(this.advancedPropertiesToolStripMenuItem_Click);
            // 
            // chartToolsToolStripMenuItem
            // 
            this.chartToolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createErrorBarsToolStripMenuItem1,
            this.xMLEditorToolStripMenuItem,
            this.sortSeriesToolStripMenuItem,
            this.resetAppearanceToolStripMenuItem1});
            this.chartToolsToolStripMenuItem.Name = "chartToolsToolStripMenuItem";
            this.chartToolsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.chartToolsToolStripMenuItem.Text = "Chart Tools";
            // 
            // createErrorBarsToolStripMenuItem1
            // 
            this.createErrorBarsToolStripMenuItem1.Name = "createErrorBarsToolStripMenuItem1";
            this.createErrorBarsToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.createErrorBarsToolStripMenuItem1.Text = "Create Error Bars";
            this.createErrorBarsToolStripMenuItem1.Click += new System.EventHandler(this.createErrorBarsToolStripMenuItem_Click);
            // 
            // xMLEditorToolStripMenuItem
            // 
            this.xMLEditorToolStripMenuItem.Name = "xMLEditorToolStripMenuItem";
            this.xMLEditorToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.xMLEditorToolStripMenuItem.Text = "XML Editor";
            this.xMLEditorToolStripMenuItem.Click += new System.EventHandler(this.xMLViewerToolStripMenuItem_Click);
            // 
            // sortSeriesToolStripMenuItem
            // 
            this.sortSeriesToolStripMenuItem.Name = "sortSeriesToolStripMenuItem";
            this.sortSeriesToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.sortSeriesToolStripMenuItem.Text = "Sort Series";
            this.sortSeriesToolStripMenuItem.Click += new System.EventHandler(this.sortSeriesToolStripMenuItem_Click);
            // 
            // resetAppearanceToolStripMenuItem1
            // 
            this.resetAppearanceToolStripMenuItem1.Name = "resetAppearanceToolStripMenuItem1";
            this.resetAppearanceToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.resetAppearanceToolStripMenuItem1.Text = "Reset Appearance";
            this.resetAppearanceToolStripMenuItem1.Click += new System.EventHandler(this.resetAppearanceToolStripMenuItem_Click);
            // 
            // utilitiesToolStripMenuItem
            // 
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createStaticTableToolStripMenuItem1});
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            this.utilitiesToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.utilitiesToolStripMenuItem.Text = "Utilities";
            // 
            // createStaticTableToolStripMenuItem1
            // 
            this.createStaticTableToolStripMenuItem1.Name = "createStaticTableToolStripMenuItem1";
            this.createStaticTableToolStripMenuItem1.Size = new System.Drawing.Size(166, 22);
            this.createStaticTableToolStripMenuItem1.Text = "Create Static Table";
            this.createStaticTableToolStripMenuItem1.Click += new System.EventHandler(this.createStaticTableToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem9,
            this.toolStripMenuItem10});
            this.toolStripMenuItem3.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(40, 20);
            this.toolStripMenuItem3.Text = "Help";
            this.toolStripMenuItem3.DropDownOpened += new System.EventHandler(this.toolStripMenuItem3_DropDownOpened);
            this.toolStripMenuItem3.DropDownClosed += new System.EventHandler(this.toolStripMenuItem3_DropDownClosed);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem9.Text = "Contents";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.helpToolStripMenuItem2_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(207, 22);
            this.toolStripMenuItem10.Text = "About DralaVex";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newChartToolStripMenuItem,
            this.loadXMLToolStripMenuItem,
            this.saveChartToolStripMenuItem,
            this.saveAsXMLToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(350, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newChartToolStripMenuItem
            // 
            this.newChartToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blankTemplateToolStripMenuItem,
            this.fromTemplateToolStripMenuItem});
            this.newChartToolStripMenuItem.Name = "newChartToolStripMenuItem";
            this.newChartToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.newChartToolStripMenuItem.Text = "New Chart";
            // 
            // blankTemplateToolStripMenuItem
            // 
            this.blankTemplateToolStripMenuItem.Name = "blankTemplateToolStripMenuItem";
            this.blankTemplateToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.blankTemplateToolStripMenuItem.Text = "Blank Template";
            // 
            // fromTemplateToolStripMenuItem
            // 
            this.fromTemplateToolStripMenuItem.Name = "fromTemplateToolStripMenuItem";
            this.fromTemplateToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.fromTemplateToolStripMenuItem.Text = "From Template";
            // 
            // loadXMLToolStripMenuItem
            // 
            this.loadXMLToolStripMenuItem.Name = "loadXMLToolStripMenuItem";
            this.loadXMLToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.loadXMLToolStripMenuItem.Text = "Open XML File";
            this.loadXMLToolStripMenuItem.Click += new System.EventHandler(this.loadXMLToolStripMenuItem_Click);
            // 
            // saveChartToolStripMenuItem
            // 
            this.saveChartToolStripMenuItem.Name = "saveChartToolStripMenuItem";
            this.saveChartToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.saveChartToolStripMenuItem.Text = "Save Chart";
            this.saveChartToolStripMenuItem.Click += new System.EventHandler(this.saveChartToolStripMenuItem_Click);
            // 
            // saveAsXMLToolStripMenuItem
            // 
            this.saveAsXMLToolStripMenuItem.Name = "saveAsXMLToolStripMenuItem";
            this.saveAsXMLToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.saveAsXMLToolStripMenuItem.Text = "Save as XML";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // PropertiesPanel
            // 
            this.PropertiesPanel.BackColor = System.Drawing.Color.White;
            this.PropertiesPanel.Location = new System.Drawing.Point(4, 19);
            this.PropertiesPanel.Name = "PropertiesPanel";
            this.PropertiesPanel.Size = new System.Drawing.Size(251, 526);
            this.PropertiesPanel.TabIndex = 5;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "XML Files|*.xml";
            // 
            // ChartPanel
            // 
            this.ChartPanel.AutoScroll = true;
            this.ChartPanel.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.ChartPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ChartPanel.BackColor = System.Drawing.Color.White;
            this.ChartPanel.Controls.Add(this.chart1);
            this.ChartPanel.Location = new System.Drawing.Point(38, 118);
            this.ChartPanel.Name = "ChartPanel";
            this.ChartPanel.Size = new System.Drawing.Size(590, 527);
            this.ChartPanel.TabIndex = 4;
            // 
            // chart1
            // 
            this.chart1.AlwaysRecreateHotregions = true;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.Name = "Default";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 86F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 3F;
            chartArea1.Position.Y = 10F;
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.AutoFitText = false;
            legend1.Enabled = false;
            legend1.Name = "Default";
            legend1.Position.Auto = false;
            legend1.Position.Height = 8F;
            legend1.Position.Width = 18F;
            legend1.Position.X = 80F;
            legend1.Position.Y = 3F;
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(14, 15);
            this.chart1.Name = "chart1";
            this.chart1.Palette = Dundas.Charting.WinControl.ChartColorPalette.SemiTransparent;
            series1.Name = "Series0";
            series1.PaletteCustomColors = new System.Drawing.Color[0];
            series1.XValueType = Dundas.Charting.WinControl.ChartValueTypes.Double;
            series1.YValueType = Dundas.Charting.WinControl.ChartValueTypes.Double;
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(487, 300);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // appearanceButton
            // 
            this.appearanceButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_appearance;
            this.appearanceButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.appearanceButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.appearanceButton.Location = new System.Drawing.Point(1, -5);
            this.appearanceButton.Name = "appearanceButton";
            this.appearanceButton.Size = new System.Drawing.Size(73, 62);
            this.appearanceButton.TabIndex = 7;
            this.appearanceButton.TabStop = false;
            this.appearanceButton.Tag = "";
            this.appearanceButton.MouseLeave += new System.EventHandler(this.appearanceButton_MouseLeave);
            this.appearanceButton.Click += new System.EventHandler(this.appearanceButton_Click);
            this.appearanceButton.MouseEnter += new System.EventHandler(this.appearanceButton_MouseEnter);
            // 
            // axisButton
            // 
            this.axisButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axisButton.BackgroundImage")));
            this.axisButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.axisButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.axisButton.Location = new System.Drawing.Point(1, 122);
            this.axisButton.Name = "axisButton";
            this.axisButton.Size = new System.Drawing.Size(73, 62);
            this.axisButton.TabIndex = 8;
            this.axisButton.TabStop = false;
            this.axisButton.MouseLeave += new System.EventHandler(this.chartareaButton_MouseLeave);
            this.axisButton.Click += new System.EventHandler(this.chartareaButton_Click);
            this.axisButton.MouseEnter += new System.EventHandler(this.axisButton_MouseEnter);
            // 
            // layoutButton
            // 
            this.layoutButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_layout;
            this.layoutButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.layoutButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.layoutButton.Location = new System.Drawing.Point(1, 185);
            this.layoutButton.Name = "layoutButton";
            this.layoutButton.Size = new System.Drawing.Size(73, 63);
            this.layoutButton.TabIndex = 9;
            this.layoutButton.TabStop = false;
            this.layoutButton.MouseLeave += new System.EventHandler(this.layoutButton_MouseLeave);
            this.layoutButton.Click += new System.EventHandler(this.layoutButton_Click);
            this.layoutButton.MouseEnter += new System.EventHandler(this.layoutButton_MouseEnter);
            // 
            // seriesButton
            // 
            this.seriesButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_series;
            this.seriesButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.seriesButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.seriesButton.Location = new System.Drawing.Point(1, 58);
            this.seriesButton.Name = "seriesButton";
            this.seriesButton.Size = new System.Drawing.Size(73, 63);
            this.seriesButton.TabIndex = 10;
            this.seriesButton.TabStop = false;
            this.seriesButton.MouseLeave += new System.EventHandler(this.seriesButton_MouseLeave);
            this.seriesButton.Click += new System.EventHandler(this.seriesButton_Click);
            this.seriesButton.MouseEnter += new System.EventHandler(this.seriesButton_MouseEnter);
            // 
            // titleButton
            // 
            this.titleButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_titles;
            this.titleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titleButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.titleButton.Location = new System.Drawing.Point(1, 249);
            this.titleButton.Name = "titleButton";
            this.titleButton.Size = new System.Drawing.Size(73, 63);
            this.titleButton.TabIndex = 11;
            this.titleButton.TabStop = false;
            this.titleButton.MouseLeave += new System.EventHandler(this.titleButton_MouseLeave);
            this.titleButton.Click += new System.EventHandler(this.titleButton_Click);
            this.titleButton.MouseEnter += new System.EventHandler(this.titleButton_MouseEnter);
            // 
            // legendButton
            // 
            this.legendButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("legendButton.BackgroundImage")));
            this.legendButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.legendButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.legendButton.Location = new System.Drawing.Point(1, 314);
            this.legendButton.Name = "legendButton";
            this.legendButton.Size = new System.Drawing.Size(73, 60);
            this.legendButton.TabIndex = 12;
            this.legendButton.TabStop = false;
            this.legendButton.MouseLeave += new System.EventHandler(this.legendButton_MouseLeave);
            this.legendButton.Click += new System.EventHandler(this.legendButton_Click);
            this.legendButton.MouseEnter += new System.EventHandler(this.legendButton_MouseEnter);
            // 
            // dataButton
            // 
            this.dataButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_data;
            this.dataButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dataButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dataButton.Location = new System.Drawing.Point(1, 443);
            this.dataButton.Name = "dataButton";
            this.dataButton.Size = new System.Drawing.Size(73, 64);
            this.dataButton.TabIndex = 13;
            this.dataButton.TabStop = false;
            this.dataButton.MouseLeave += new System.EventHandler(this.dataButton_MouseLeave);
            this.dataButton.Click += new System.EventHandler(this.dataButton_Click);
            this.dataButton.MouseEnter += new System.EventHandler(this.dataButton_MouseEnter);
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackgroundImage = global::RennoRio.Properties.Resources.icon_formulas;
            this.pictureBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox8.Location = new System.Drawing.Point(1, 510);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(80, 50);
            this.pictureBox8.TabIndex = 14;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Visible = false;
            // 
            // chartBuilderLogo
            // 
            this.chartBuilderLogo.BackColor = System.Drawing.Color.Transparent;
            this.chartBuilderLogo.Image = global::RennoRio.Properties.Resources.icon;
            this.chartBuilderLogo.Location = new System.Drawing.Point(897, 609);
            this.chartBuilderLogo.Name = "chartBuilderLogo";
            this.chartBuilderLogo.Size = new System.Drawing.Size(65, 69);
            this.chartBuilderLogo.TabIndex = 16;
            this.chartBuilderLogo.TabStop = false;
            this.chartBuilderLogo.Visible = false;
            this.chartBuilderLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            this.chartBuilderLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.chartBuilderLogo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            // 
            // buttonPanel
            // 
            this.buttonPanel.BackColor = System.Drawing.Color.Transparent;
            this.buttonPanel.Controls.Add(this.pictureBox8);
            this.buttonPanel.Controls.Add(this.annotationButton);
            this.buttonPanel.Controls.Add(this.dataButton);
            this.buttonPanel.Controls.Add(this.legendButton);
            this.buttonPanel.Controls.Add(this.titleButton);
            this.buttonPanel.Controls.Add(this.seriesButton);
            this.buttonPanel.Controls.Add(this.appearanceButton);
            this.buttonPanel.Controls.Add(this.axisButton);
            this.buttonPanel.Controls.Add(this.layoutButton);
            this.buttonPanel.Location = new System.Drawing.Point(258, 3);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(83, 575);
            this.buttonPanel.TabIndex = 18;
            // 
            // annotationButton
            // 
            this.annotationButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_Annotations;
            this.annotationButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.annotationButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.annotationButton.Location = new System.Drawing.Point(0, 376);
            this.annotationButton.Name = "annotationButton";
            this.annotationButton.Size = new System.Drawing.Size(73, 64);
            this.annotationButton.TabIndex = 17;
            this.annotationButton.TabStop = false;
            this.annotationButton.MouseLeave += new System.EventHandler(this.annotationButton_MouseLeave);
            this.annotationButton.Click += new System.EventHandler(this.annotationButton_Click);
            this.annotationButton.MouseEnter += new System.EventHandler(this.annotationButton_MouseEnter);
            // 
            // controlsPanel
            // 
            this.controlsPanel.BackColor = System.Drawing.Color.Transparent;
            this.controlsPanel.Controls.Add(this.propertiesLabel);
            this.controlsPanel.Controls.Add(this.PropertiesPanel);
            this.controlsPanel.Controls.Add(this.buttonPanel);
            this.controlsPanel.Location = new System.Drawing.Point(631, 99);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.Size = new System.Drawing.Size(341, 545);
            this.controlsPanel.TabIndex = 19;
            // 
            // propertiesLabel
            // 
            this.propertiesLabel.AutoSize = true;
            this.propertiesLabel.BackColor = System.Drawing.Color.Transparent;
            this.propertiesLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.propertiesLabel.Location = new System.Drawing.Point(96, 4);
            this.propertiesLabel.Name = "propertiesLabel";
            this.propertiesLabel.Size = new System.Drawing.Size(67, 15);
            this.propertiesLabel.TabIndex = 24;
            this.propertiesLabel.Text = "Properties";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "";
            // 
            // alphaFormTransformer1
            // 
            this.alphaFormTransformer1.BackColor = System.Drawing.Color.Transparent;
            this.alphaFormTransformer1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.alphaFormTransformer1.Controls.Add(this.chartpreviewLabel);
            this.alphaFormTransformer1.Controls.Add(this.toolbarPanel);
            this.alphaFormTransformer1.Controls.Add(this.minimizeButton);
            this.alphaFormTransformer1.Controls.Add(this.maximizeButton);
            this.alphaFormTransformer1.Controls.Add(this.ChartPanel);
            this.alphaFormTransformer1.Controls.Add(this.closeButton);
            this.alphaFormTransformer1.Controls.Add(this.chartBuilderLogo);
            this.alphaFormTransformer1.Controls.Add(this.menuStrip1);
            this.alphaFormTransformer1.Controls.Add(this.controlsPanel);
            this.alphaFormTransformer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alphaFormTransformer1.DragSleep = ((uint)(30u));
            this.alphaFormTransformer1.Location = new System.Drawing.Point(0, 0);
            this.alphaFormTransformer1.Name = "alphaFormTransformer1";
            this.alphaFormTransformer1.Size = new System.Drawing.Size(975, 680);
            this.alphaFormTransformer1.TabIndex = 20;
            this.alphaFormTransformer1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            this.alphaFormTransformer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.alphaFormTransformer1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            // 
            // chartpreviewLabel
            // 
            this.chartpreviewLabel.AutoSize = true;
            this.chartpreviewLabel.BackColor = System.Drawing.Color.Transparent;
            this.chartpreviewLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.chartpreviewLabel.Location = new System.Drawing.Point(285, 103);
            this.chartpreviewLabel.Name = "chartpreviewLabel";
            this.chartpreviewLabel.Size = new System.Drawing.Size(87, 15);
            this.chartpreviewLabel.TabIndex = 23;
            this.chartpreviewLabel.Text = "Chart Preview";
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.BackColor = System.Drawing.Color.Transparent;
            this.toolbarPanel.Controls.Add(this.bgEditorButton);
            this.toolbarPanel.Controls.Add(this.statisticsButton);
            this.toolbarPanel.Controls.Add(this.connectToDataButton);
            this.toolbarPanel.Controls.Add(this.loadFromFileButton);
            this.toolbarPanel.Controls.Add(this.loadFromLibraryButton);
            this.toolbarPanel.Controls.Add(this.newChartButton);
            this.toolbarPanel.Location = new System.Drawing.Point(116, 56);
            this.toolbarPanel.Name = "toolbarPanel";
            this.toolbarPanel.Size = new System.Drawing.Size(290, 44);
            this.toolbarPanel.TabIndex = 21;
            // 
            // bgEditorButton
            // 
            this.bgEditorButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_appearance;
            this.bgEditorButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bgEditorButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bgEditorButton.Image = global::RennoRio.Properties.Resources.iconStats;
            this.bgEditorButton.Location = new System.Drawing.Point(242, 0);
            this.bgEditorButton.Name = "bgEditorButton";
            this.bgEditorButton.Size = new System.Drawing.Size(44, 44);
            this.bgEditorButton.TabIndex = 25;
            this.bgEditorButton.TabStop = false;
            this.bgEditorButton.Tag = "";
            this.bgEditorButton.Visible = false;
            this.bgEditorButton.Click += new System.EventHandler(this.bgEditorButton_Click);
            // 
            // statisticsButton
            // 
            this.statisticsButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_appearance;
            this.statisticsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.statisticsButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.statisticsButton.Image = global::RennoRio.Properties.Resources.iconStats;
            this.statisticsButton.Location = new System.Drawing.Point(193, 0);
            this.statisticsButton.Name = "statisticsButton";
            this.statisticsButton.Size = new System.Drawing.Size(44, 44);
            this.statisticsButton.TabIndex = 24;
            this.statisticsButton.TabStop = false;
            this.statisticsButton.Tag = "";
            this.statisticsButton.MouseLeave += new System.EventHandler(this.statisticsButton_MouseLeave);
            this.statisticsButton.Click += new System.EventHandler(this.statisticsButton_Click);
            this.statisticsButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statisticsButton_MouseDown);
            this.statisticsButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.statisticsButton_MouseUp);
            this.statisticsButton.MouseEnter += new System.EventHandler(this.statisticsButton_MouseEnter);
            // 
            // connectToDataButton
            // 
            this.connectToDataButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_appearance;
            this.connectToDataButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.connectToDataButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.connectToDataButton.Image = global::RennoRio.Properties.Resources.iconConnect;
            this.connectToDataButton.Location = new System.Drawing.Point(145, 0);
            this.connectToDataButton.Name = "connectToDataButton";
            this.connectToDataButton.Size = new System.Drawing.Size(44, 44);
            this.connectToDataButton.TabIndex = 23;
            this.connectToDataButton.TabStop = false;
            this.connectToDataButton.Tag = "";
            this.connectToDataButton.MouseLeave += new System.EventHandler(this.connectToDataButton_MouseLeave);
            this.connectToDataButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.connectToDataButton_MouseDown);
            this.connectToDataButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.connectToDataButton_MouseUp);
            this.connectToDataButton.MouseEnter += new System.EventHandler(this.connectToDataButton_MouseEnter);
            // 
            // loadFromFileButton
            // 
            this.loadFromFileButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_appearance;
            this.loadFromFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.loadFromFileButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.loadFromFileButton.Image = global::RennoRio.Properties.Resources.iconOpen;
            this.loadFromFileButton.Location = new System.Drawing.Point(49, 0);
            this.loadFromFileButton.Name = "loadFromFileButton";
            this.loadFromFileButton.Size = new System.Drawing.Size(44, 44);
            this.loadFromFileButton.TabIndex = 22;
            this.loadFromFileButton.TabStop = false;
            this.loadFromFileButton.Tag = "";
            this.loadFromFileButton.MouseLeave += new System.EventHandler(this.loadFromFileButton_MouseLeave);
            this.loadFromFileButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.loadFromFileButton_MouseDown);
            this.loadFromFileButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.loadFromFileButton_MouseUp);
            this.loadFromFileButton.MouseEnter += new System.EventHandler(this.loadXmlFileButton_MouseEnter);
            // 
            // loadFromLibraryButton
            // 
            this.loadFromLibraryButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_appearance;
            this.loadFromLibraryButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.loadFromLibraryButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.loadFromLibraryButton.Image = global::RennoRio.Properties.Resources.iconLibrary;
            this.loadFromLibraryButton.Location = new System.Drawing.Point(97, 0);
            this.loadFromLibraryButton.Name = "loadFromLibraryButton";
            this.loadFromLibraryButton.Size = new System.Drawing.Size(44, 44);
            this.loadFromLibraryButton.TabIndex = 21;
            this.loadFromLibraryButton.TabStop = false;
            this.loadFromLibraryButton.Tag = "";
            this.loadFromLibraryButton.MouseLeave += new System.EventHandler(this.loadFromLibraryButton_MouseLeave);
            this.loadFromLibraryButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.loadFromLibraryButton_MouseDown);
            this.loadFromLibraryButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.loadFromLibraryButton_MouseUp);
            this.loadFromLibraryButton.MouseEnter += new System.EventHandler(this.loadFromLibraryButton_MouseEnter);
            // 
            // newChartButton
            // 
            this.newChartButton.BackgroundImage = global::RennoRio.Properties.Resources.icon_appearance;
            this.newChartButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.newChartButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.newChartButton.Image = global::RennoRio.Properties.Resources.iconNewChart;
            this.newChartButton.Location = new System.Drawing.Point(1, 0);
            this.newChartButton.Name = "newChartButton";
            this.newChartButton.Size = new System.Drawing.Size(44, 44);
            this.newChartButton.TabIndex = 20;
            this.newChartButton.TabStop = false;
            this.newChartButton.Tag = "";
            this.newChartButton.MouseLeave += new System.EventHandler(this.newChartButton_MouseLeave);
            this.newChartButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.newChartButton_MouseDown);
            this.newChartButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.newChartButton_MouseUp);
            this.newChartButton.MouseEnter += new System.EventHandler(this.newChartButton_MouseEnter);
            // 
            // minimizeButton
            // 
            this.minimizeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("minimizeButton.BackgroundImage")));
            this.minimizeButton.FlatAppearance.BorderSize = 0;
            this.minimizeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.minimizeButton.Location = new System.Drawing.Point(898, 35);
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.Size = new System.Drawing.Size(16, 15);
            this.minimizeButton.TabIndex = 1;
            this.minimizeButton.UseVisualStyleBackColor = true;
            this.minimizeButton.MouseLeave += new System.EventHandler(this.minimizeButton_MouseLeave);
            this.minimizeButton.Click += new System.EventHandler(this.minimizeButton_Click);
            this.minimizeButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.minimizeButton_MouseDown);
            this.minimizeButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.minimizeButton_MouseUp);
            this.minimizeButton.MouseEnter += new System.EventHandler(this.minimizeButton_MouseEnter);
            // 
            // maximizeButton
            // 
            this.maximizeButton.BackColor = System.Drawing.Color.White;
            this.maximizeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("maximizeButton.BackgroundImage")));
            this.maximizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.maximizeButton.FlatAppearance.BorderSize = 0;
            this.maximizeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.maximizeButton.Location = new System.Drawing.Point(915, 35);
            this.maximizeButton.Name = "maximizeButton";
            this.maximizeButton.Size = new System.Drawing.Size(16, 15);
            this.maximizeButton.TabIndex = 2;
            this.maximizeButton.UseVisualStyleBackColor = false;
            this.maximizeButton.MouseLeave += new System.EventHandler(this.maximizeButton_MouseLeave);
            this.maximizeButton.Click += new System.EventHandler(this.maximizeButton_Click);
            this.maximizeButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.maximizeButton_MouseDown);
            this.maximizeButton.MouseEnter += new System.EventHandler(this.maximizeButton_MouseHover);
            // 
            // closeButton
            // 
            this.closeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeButton.BackgroundImage")));
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.closeButton.Location = new System.Drawing.Point(934, 35);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(16, 15);
            this.closeButton.TabIndex = 3;
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.MouseLeave += new System.EventHandler(this.closeButton_MouseLeave);
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            this.closeButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.closeButton_MouseDown);
            this.closeButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.closeButton_MouseUp);
            this.closeButton.MouseEnter += new System.EventHandler(this.closeButton_MouseHover);
            // 
            // EditingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.BackgroundImage = global::RennoRio.Properties.Resources.te_mainwindow;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(975, 680);
            this.Controls.Add(this.alphaFormTransformer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EditingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DralaVex";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.Load += new System.EventHandler(this.EditingForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EditingForm_Paint);
            this.Activated += new System.EventHandler(this.EditingForm_Activated);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditingForm_DragDrop);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.Resize += new System.EventHandler(this.EditingForm_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.EditingForm_DragOver);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ChartPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appearanceButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axisButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seriesButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBuilderLogo)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.annotationButton)).EndInit();
            this.controlsPanel.ResumeLayout(false);
            this.controlsPanel.PerformLayout();
            this.alphaFormTransformer1.ResumeLayout(false);
            this.alphaFormTransformer1.PerformLayout();
            this.toolbarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bgEditorButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statisticsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectToDataButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadFromFileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadFromLibraryButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newChartButton)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blankTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button maximizeButton;
        private System.Windows.Forms.Button minimizeButton;
        private System.Windows.Forms.Panel PropertiesPanel;
        private System.Windows.Forms.ToolStripMenuItem loadXMLToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel ChartPanel;
        private System.Windows.Forms.PictureBox appearanceButton;
        private System.Windows.Forms.PictureBox axisButton;
        private System.Windows.Forms.PictureBox layoutButton;
        private System.Windows.Forms.PictureBox seriesButton;
        private System.Windows.Forms.PictureBox titleButton;
        private System.Windows.Forms.PictureBox legendButton;
        private System.Windows.Forms.PictureBox dataButton;
        private System.Windows.Forms.PictureBox pictureBox8;

        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newChartToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fromTemplateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem repositoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asXmlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem importXMLToolStripMenuItem;
        private System.Windows.Forms.PictureBox chartBuilderLogo;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem connectToDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blankChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asSharePointXMLToolStripMenuItem;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Panel controlsPanel;
        private System.Windows.Forms.ToolStripMenuItem asReportingServicesRDLToolStripMenuItem;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripMenuItem advancedPropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asPowerPointSlideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asWindowsFormsXMLToolStripMenuItem;
        private AlphaFormTransformer.AlphaFormTransformer alphaFormTransformer1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.PictureBox annotationButton;
        private System.Windows.Forms.PictureBox newChartButton;
        private System.Windows.Forms.Panel toolbarPanel;
        private System.Windows.Forms.PictureBox statisticsButton;
        private System.Windows.Forms.PictureBox connectToDataButton;
        private System.Windows.Forms.PictureBox loadFromFileButton;
        private System.Windows.Forms.PictureBox loadFromLibraryButton;
        private System.Windows.Forms.Label propertiesLabel;
        private System.Windows.Forms.Label chartpreviewLabel;
        private Dundas.Charting.WinControl.Chart chart1;
        private System.Windows.Forms.ToolStripMenuItem chartToolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createErrorBarsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem xMLEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortSeriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetAppearanceToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem utilitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createStaticTableToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aSPNetWebsiteToolStripMenuItem;
        private System.Windows.Forms.PictureBox bgEditorButton;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
    }
}
