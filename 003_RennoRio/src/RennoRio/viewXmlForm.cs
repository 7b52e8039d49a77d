/*
 * Shows a chart's XML as editable text and, on Save, loads the edited text into a private chart to
 * test it before the form closes. The constructor fills the text box from the passed stream. A
 * successful Save sets xmlDataChanged, after which the caller calls getChanges to receive the
 * private chart's XML as a new stream. Cancel closes the form with xmlDataChanged still false.
 */
namespace RennoRio
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.IO;
    using Dundas.Charting.WinControl;
    
    /// <summary>
    ///	viewXmlForm allows you to edit the xml serialization of the Charts
    /// </summary>
    public class viewXmlForm : System.Windows.Forms.Form
    {        
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox xmlCode;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button saveButton;
        Chart chart1 = new Chart();
        MemoryStream MS = new MemoryStream();
        public viewXmlForm(MemoryStream MS)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Reading starts at the stream's current position, where the serializer leaves the
            // start of the document it has just written.
            StreamReader sr = new StreamReader(MS);
            this.xmlCode.Text = sr.ReadToEnd();            
            Utility utility = new Utility();
            utility.RegisterChartTypes(chart1);
        }
        void viewXmlForm_Load(object sender, EventArgs e)
        {
        }
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        
        public MemoryStream getChanges()
        {
            // The chart is saved into a new stream, left at the start of the data for the caller
            // to read. Before any successful Save, chart1 holds no
            // loaded XML.
            MemoryStream mStream = new MemoryStream();
            try
            {
                chart1.Serializer.Save(mStream);
                	
            }
            catch
            {
                // On failure the dialog is shown without blocking, and the stream, possibly empty,
                // is still returned.
                DialogBox db = new DialogBox(DialogBox.DialogType.Custom);
                db.customErrorText =
                    "Changes to the XML code has resulted in an exception";
                db.Show();
            }
            return mStream;
        }
        private void saveButton_Click(object sender, EventArgs e)
        {
            // The text goes through a file in the current working directory because the load is
            // done by file name.
            this.xmlCode.SaveFile("temp.xml", RichTextBoxStreamType.PlainText);
            try
            {
                chart1.Serializer.Load("temp.xml");
                
                // The flag is set and the form closed only after Load succeeds; any failure skips
                // these lines and leaves the form open for corrections.
                this.xmlDataChanged = true;
                if (File.Exists("temp.xml"))
                {
                    File.Delete("temp.xml");
                }
                this.Close();
            }
            catch (FormatException)
            {                
                DialogBox db = 
                    new DialogBox(DialogBox.DialogType.Custom);
                db.customErrorText =
                    "There is an error in the format of this xml data";
                db.ShowDialog();
            }
            catch (InvalidOperationException invEx)
            {
                DialogBox db = 
                    new DialogBox(DialogBox.DialogType.Custom);
                // For example, a message starting with "Can't deserialize property. Unknown
                // property name" has that phrase replaced by "A selected property does not
                // exist:", and the rest of the message is kept.
                db.customErrorText = 
                    invEx.Message.Replace("Can't deserialize property. Unknown property name", 
                    "A selected property does not exist:");
                db.ShowDialog();
            }
            catch (Exception)
            {
                DialogBox db = 
                    new DialogBox(DialogBox.DialogType.Custom);
                db.customErrorText =
                    "Xml data provided is not valid";
                db.ShowDialog();                
            }
        }
        /// <summary>
        /// This flag is true only after a successful load in saveButton_Click, and callers check it
        /// before using getChanges.
        /// </summary>
        public bool xmlDataChanged = false;
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xmlCode = new System.Windows.Forms.RichTextBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // xmlCode
            // 
            this.xmlCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xmlCode.Location = new System.Drawing.Point(0, 1);
            this.xmlCode.Name = "xmlCode";
            this.xmlCode.Size = new System.Drawing.Size(723, 504);
            this.xmlCode.TabIndex = 0;
            this.xmlCode.Text = "";
            // 
            // closeButton
            // 
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.closeButton.Location = new System.Drawing.Point(0, 534);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(723, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "&Cancel";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.saveButton.Location = new System.Drawing.Point(0, 511);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(723, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "&Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // viewXmlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 557);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.xmlCode);
            this.Name = "viewXmlForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XML Editor";
            this.Load += new System.EventHandler(this.viewXmlForm_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
