/*
 * Generates chart source code on a background thread and shows it in an embedded browser. The
 * caller passes a stream holding the chart's XML. Clicking Generate Code hides the option
 * controls, copies the chosen language into a hidden label and starts the worker with the chosen
 * platform. The worker parses the stream, runs the code generator and the syntax colorer, and
 * writes the result to code.htm in the startup folder, reporting progress in steps of ten. When a
 * run completes without cancellation, the browser loads that file and Save is enabled; Save copies
 * the same file to a path the user picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Dundas.Charting.WinControl;
using Dundas.LangConvert;
namespace RennoRio
{
    public class CodeGeneratorForm : Form
    {
        /// <summary>
        /// Where the mouse was pressed inside the form. Point.Empty means no drag is in progress,
        /// so the move handler does nothing.
        /// </summary>
        private Point mouseDownPosition = Point.Empty;
        Chart chart1 = new Chart();
        /// <summary>
        /// Replaced by the caller's stream in the constructor. The worker reads from it, so the
        /// caller must keep it open until generation ends.
        /// </summary>
        MemoryStream MS = new MemoryStream();
        public CodeGeneratorForm(MemoryStream MS)
        {
            InitializeComponent();
            this.MS = MS;
            // The range 0 to 100 lets the worker's percentages go straight into the bar's value.
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
            progressBar1.Value = 0;
        }

        private void viewXmlForm_Load(object sender, EventArgs e)
        {
            // Selects the first entries, C# and ASP.NET, and keeps the progress controls hidden
            // until a run starts.
            languageSelection.SelectedIndex = 0;
            platformSelection.SelectedIndex = 0;
            generateCodeLabel.Visible = false;
            progressBar1.Visible = false;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            backgroundWorker1.ReportProgress(10);
            // Rewinds the stream because an earlier run leaves it at the
            // end. Loading from there would find no XML and throw.
            MS.Position = 0;
            doc.Load(MS);
            backgroundWorker1.ReportProgress(20);
            // The platform arrives as the worker argument chosen in generateCode_Click. The object
            // name is read straight from the text box.
            ChartCodeGenerator ccg = new ChartCodeGenerator(true, (ChartCodeGenerator.Platform)e.Argument, chartObjectName.Text, language.Text);
            backgroundWorker1.ReportProgress(30);
            ccg.hideDataPoints = excludeData.Checked;
            String code = ccg.GenerateCode(doc);
            backgroundWorker1.ReportProgress(40);
            ColorSyntax cs = new ColorSyntax();
            backgroundWorker1.ReportProgress(50);
            cs.LoadConfigXML();
            backgroundWorker1.ReportProgress(60);
            // The colorer receives the language exactly as listed, "C#" or "VB.NET". Its output is
            // the page that gets written.
            code = cs.Process(new StringBuilder(code), language.Text);
            backgroundWorker1.ReportProgress(70);
            // FileMode.Create overwrites any earlier code.htm, so each run replaces the file that
            // both the browser and Save read.
            FileStream fs = new FileStream(Path.Combine(Application.StartupPath, "code.htm"), FileMode.Create);
            backgroundWorker1.ReportProgress(80);
            StreamWriter sw = new StreamWriter(fs);
            backgroundWorker1.ReportProgress(90);
            sw.Write(code);
            sw.Flush();
            sw.Close();
            backgroundWorker1.ReportProgress(100);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only an uncancelled run loads the page and restores the controls hidden by
            // generateCode_Click. Save stays disabled until the first such run.
            if (!e.Cancelled)
            {
                webBrowser1.Url = new Uri(Path.Combine(Application.StartupPath, "code.htm"));
                langaugeLabel.Visible = true;
                languageSelection.Visible = true;
                platformLabel.Visible = true;
                platformSelection.Visible = true;
                excludeData.Visible = true;
                chartObjectName.Visible = true;
                chartObjectText.Visible = true;
                generateCodeLabel.Visible = false;
                progressBar1.Visible = false;
                generateCode.Enabled = true;
                saveCodeButton.Enabled = true;
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        private void generateCode_Click(object sender, EventArgs e)
        {
            langaugeLabel.Visible = false;
            languageSelection.Visible = false;
            platformLabel.Visible = false;
            platformSelection.Visible = false;
            excludeData.Visible = false;
            chartObjectName.Visible = false;
            chartObjectText.Visible = false;
            generateCodeLabel.Visible = true;
            progressBar1.Visible = true;
            // Disabling Generate keeps a second RunWorkerAsync from starting while the worker is
            // busy, which would throw.
            generateCode.Enabled = false;
            // Any platform text other than "ASP.NET", that is "Windows Forms", keeps WindowsForms.
            ChartCodeGenerator.Platform platform = ChartCodeGenerator.Platform.WindowsForms;
            if (platformSelection.Text == "ASP.NET")
            {
                platform = ChartCodeGenerator.Platform.AspNet;
            }
            // The worker reads the language from this hidden label instead of the combo box.
            // Copying it here, on the UI thread, fixes the value for the whole run.
            this.language.Text = languageSelection.Text; 
            backgroundWorker1.RunWorkerAsync(platform);
        }

        /// <summary>
        /// Used by both the Close button and the small close button. If a run is active, it
        /// requests cancellation and deletes the output file before the form closes.
        /// </summary>
        private void close()
        {
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
                if (File.Exists(Path.Combine(Application.StartupPath, "code.htm")))
                {
                    File.Delete(Path.Combine(Application.StartupPath, "code.htm"));
                }
                backgroundWorker1.Dispose();
            }
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            close();
        }

        private void closeButton_Click_1(object sender, EventArgs e)
        {
            close();
        }

        private void Templates_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownPosition = new Point(e.X, e.Y);
        }

        private void Templates_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownPosition = Point.Empty;
        }

        /// <summary>
        /// The form has no border, so dragging is done by hand. For example, with the press at
        /// (100,10) and the mouse now at (130,15), X drops by 100−130 = −30 and Y by 10−15 = −5, so
        /// the form moves 30 pixels right and 5 pixels down.
        /// </summary>
        private void Templates_MouseMove(object sender, MouseEventArgs e)
        {
            if (!mouseDownPosition.IsEmpty)
            {
                Point currLocation = new Point(this.Location.X, this.Location.Y);
                currLocation.X -= mouseDownPosition.X - e.X;
                currLocation.Y -= mouseDownPosition.Y - e.Y;
                this.Location = currLocation;
            }
        }

        /// <summary>
        /// Swaps the close button's image on hover; the leave handler restores it.
        /// </summary>
        private void closeButton_MouseHover(object sender, EventArgs e)
        {
            closeButton.BackgroundImage = global::RennoRio.Properties.Resources.WB_CloseUp;
        }

        private void closeButton_MouseLeave(object sender, EventArgs e)
        {
            closeButton.BackgroundImage = global::RennoRio.Properties.Resources.WB_Close;
        }

        /// <summary>
        /// Copies the last generated page to the chosen path, overwriting a file already there. If
        /// no page has been generated, nothing is copied.
        /// </summary>
        private void saveCodeButton_Click(object sender, EventArgs e)
        {

            try
            {
                saveFileDialog1.Filter = "hml Files (*.htm)|*.htm";
                saveFileDialog1.FileName = "code.htm";
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (File.Exists(Path.Combine(Application.StartupPath, "code.htm")))
                    {
                        File.Copy(Path.Combine(Application.StartupPath, "code.htm"), saveFileDialog1.FileName, true);
                    }
                   
                }
            }
            catch { }
            
            
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeGeneratorForm));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.generateCodeLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.langaugeLabel = new System.Windows.Forms.Label();
            this.languageSelection = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.excludeData = new System.Windows.Forms.CheckBox();
            this.platformSelection = new System.Windows.Forms.ComboBox();
            this.platformLabel = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.chartObjectName = new System.Windows.Forms.TextBox();
            this.chartObjectText = new System.Windows.Forms.Label();
            this.saveCodeButton = new Dundas.Charting.DundadEditor.Button3D();
            this.cancelButton = new Dundas.Charting.DundadEditor.Button3D();
            this.generateCode = new Dundas.Charting.DundadEditor.Button3D();
            this.language = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Location = new System.Drawing.Point(12, 26);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(755, 511);
            this.webBrowser1.TabIndex = 3;
            this.webBrowser1.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.Location = new System.Drawing.Point(305, 565);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(169, 23);
            this.progressBar1.TabIndex = 4;
            // 
            // generateCodeLabel
            // 
            this.generateCodeLabel.AutoSize = true;
            this.generateCodeLabel.BackColor = System.Drawing.Color.Transparent;
            this.generateCodeLabel.Location = new System.Drawing.Point(347, 550);
            this.generateCodeLabel.Name = "generateCodeLabel";
            this.generateCodeLabel.Size = new System.Drawing.Size(87, 13);
            this.generateCodeLabel.TabIndex = 5;
            this.generateCodeLabel.Text = "Generating Code";
            // 
            // closeButton
            // 
            this.closeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeButton.BackgroundImage")));
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.closeButton.Location = new System.Drawing.Point(736, 5);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(16, 15);
            this.closeButton.TabIndex = 8;
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click_1);
            // 
            // langaugeLabel
            // 
            this.langaugeLabel.AutoSize = true;
            this.langaugeLabel.BackColor = System.Drawing.Color.Transparent;
            this.langaugeLabel.Location = new System.Drawing.Point(315, 554);
            this.langaugeLabel.Name = "langaugeLabel";
            this.langaugeLabel.Size = new System.Drawing.Size(55, 13);
            this.langaugeLabel.TabIndex = 15;
            this.langaugeLabel.Text = "Language";
            // 
            // languageSelection
            // 
            this.languageSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageSelection.FormattingEnabled = true;
            this.languageSelection.Items.AddRange(new object[] {
            "C#",
            "VB.NET"});
            this.languageSelection.Location = new System.Drawing.Point(303, 567);
            this.languageSelection.Name = "languageSelection";
            this.languageSelection.Size = new System.Drawing.Size(81, 21);
            this.languageSelection.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(324, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 15);
            this.label5.TabIndex = 24;
            this.label5.Text = "Chart Code Generator";
            // 
            // excludeData
            // 
            this.excludeData.AutoSize = true;
            this.excludeData.BackColor = System.Drawing.Color.Transparent;
            this.excludeData.Location = new System.Drawing.Point(175, 569);
            this.excludeData.Name = "excludeData";
            this.excludeData.Size = new System.Drawing.Size(122, 17);
            this.excludeData.TabIndex = 25;
            this.excludeData.Text = "Exclude Data Points";
            this.excludeData.UseVisualStyleBackColor = false;
            // 
            // platformSelection
            // 
            this.platformSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.platformSelection.FormattingEnabled = true;
            this.platformSelection.Items.AddRange(new object[] {
            "ASP.NET",
            "Windows Forms"});
            this.platformSelection.Location = new System.Drawing.Point(390, 567);
            this.platformSelection.Name = "platformSelection";
            this.platformSelection.Size = new System.Drawing.Size(106, 21);
            this.platformSelection.TabIndex = 26;
            // 
            // platformLabel
            // 
            this.platformLabel.AutoSize = true;
            this.platformLabel.BackColor = System.Drawing.Color.Transparent;
            this.platformLabel.Location = new System.Drawing.Point(417, 554);
            this.platformLabel.Name = "platformLabel";
            this.platformLabel.Size = new System.Drawing.Size(45, 13);
            this.platformLabel.TabIndex = 27;
            this.platformLabel.Text = "Platform";
            // 
            // chartObjectName
            // 
            this.chartObjectName.Location = new System.Drawing.Point(503, 567);
            this.chartObjectName.Name = "chartObjectName";
            this.chartObjectName.Size = new System.Drawing.Size(100, 20);
            this.chartObjectName.TabIndex = 29;
            this.chartObjectName.Text = "chartObj";
            // 
            // chartObjectText
            // 
            this.chartObjectText.AutoSize = true;
            this.chartObjectText.BackColor = System.Drawing.Color.Transparent;
            this.chartObjectText.Location = new System.Drawing.Point(504, 554);
            this.chartObjectText.Name = "chartObjectText";
            this.chartObjectText.Size = new System.Drawing.Size(97, 13);
            this.chartObjectText.TabIndex = 30;
            this.chartObjectText.Text = "Chart Object Name";
            // 
            // saveCodeButton
            // 
            this.saveCodeButton.BackColor = System.Drawing.Color.LightGray;
            this.saveCodeButton.Enabled = false;
            this.saveCodeButton.Location = new System.Drawing.Point(381, 596);
            this.saveCodeButton.Name = "saveCodeButton";
            this.saveCodeButton.ParentBackColor = System.Drawing.Color.White;
            this.saveCodeButton.Size = new System.Drawing.Size(58, 23);
            this.saveCodeButton.TabIndex = 28;
            this.saveCodeButton.Text = "Save";
            this.saveCodeButton.UseVisualStyleBackColor = false;
            this.saveCodeButton.Click += new System.EventHandler(this.saveCodeButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.LightGray;
            this.cancelButton.Location = new System.Drawing.Point(443, 596);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ParentBackColor = System.Drawing.Color.White;
            this.cancelButton.Size = new System.Drawing.Size(67, 23);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Close";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // generateCode
            // 
            this.generateCode.BackColor = System.Drawing.Color.LightGray;
            this.generateCode.Location = new System.Drawing.Point(268, 596);
            this.generateCode.Name = "generateCode";
            this.generateCode.ParentBackColor = System.Drawing.Color.White;
            this.generateCode.Size = new System.Drawing.Size(109, 23);
            this.generateCode.TabIndex = 6;
            this.generateCode.Text = "Generate Code";
            this.generateCode.UseVisualStyleBackColor = false;
            this.generateCode.Click += new System.EventHandler(this.generateCode_Click);
            // 
            // language
            // 
            this.language.AutoSize = true;
            this.language.Location = new System.Drawing.Point(13, 549);
            this.language.Name = "language";
            this.language.Size = new System.Drawing.Size(0, 13);
            this.language.TabIndex = 31;
            this.language.Visible = false;
            // 
            // CodeGeneratorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(132, 157, 206);
            this.BackgroundImage = global::RennoRio.Properties.Resources.iface780;
            this.ClientSize = new System.Drawing.Size(779, 640);
            this.Controls.Add(this.language);
            this.Controls.Add(this.chartObjectText);
            this.Controls.Add(this.chartObjectName);
            this.Controls.Add(this.saveCodeButton);
            this.Controls.Add(this.platformSelection);
            this.Controls.Add(this.platformLabel);
            this.Controls.Add(this.excludeData);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.generateCode);
            this.Controls.Add(this.languageSelection);
            this.Controls.Add(this.langaugeLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.generateCodeLabel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CodeGeneratorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XML Editor";
            this.TransparencyKey = System.Drawing.Color.FromArgb(132, 157, 206);
            this.Load += new System.EventHandler(this.viewXmlForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ProgressBar progressBar1;
        public System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label generateCodeLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label langaugeLabel;
        private System.Windows.Forms.ComboBox languageSelection;
        private Dundas.Charting.DundadEditor.Button3D generateCode;
        private Dundas.Charting.DundadEditor.Button3D cancelButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox excludeData;
        private System.Windows.Forms.ComboBox platformSelection;
        private System.Windows.Forms.Label platformLabel;
        private Dundas.Charting.DundadEditor.Button3D saveCodeButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TextBox chartObjectName;
        private System.Windows.Forms.Label chartObjectText;
        /// <summary>
        /// Hidden label that carries the chosen language from the click handler to the worker.
        /// </summary>
        private System.Windows.Forms.Label language;
    }
}
