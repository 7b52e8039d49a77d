/*
 * Lets the user pick a saved chart template from a database and hands its serialized data back to
 * the calling form. When the form loads, the category list is filled from the DatabaseHandler, and
 * each category selection replaces the preview panel with one PictureBox per stored image, laid
 * out two per row. Clicking a preview marks it as selectedImage; double-clicking it or pressing
 * Select loads that template's XML into SerializedTemplate, which the caller reads through
 * getChartStream. The form has no border, so the MouseDown, MouseMove and MouseUp handlers move
 * the window by hand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;



namespace RennoRio
{
    /// <summary>
    /// Modal template picker; the caller constructs it with a database file, shows it, then reads
    /// getChartStream and loadData.
    /// </summary>
    public class Templates : Form
    {

        #region Variables and Objects
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel templateViewPanel;
        private System.Windows.Forms.ListBox categoriesListBox;
        private System.Windows.Forms.Button closeButton;
        private Dundas.Charting.DundadEditor.Button3D acceptButton;
        private Dundas.Charting.DundadEditor.Button3D cancelButton;
        private Dundas.Charting.DundadEditor.Button3D removeTemplateButton;
        private System.Windows.Forms.CheckBox appearanceCheck;

        /// <summary>
        /// Stays true unless the appearance check box is ticked, so callers can tell a full load
        /// from an appearance-only one.
        /// </summary>
        public bool loadData = true;
        DatabaseHandler dbHandler;
        /// <summary>
        /// Holds the previews currently in the panel so the next category selection can remove them
        /// before adding new ones.
        /// </summary>
        PictureBox[] previewBoxCollection;
        /// <summary>
        /// The preview whose Click handler was last detached; it gets the handler back when a
        /// different preview is clicked.
        /// </summary>
        PictureBox lastObjectClicked;
        /// <summary>
        /// The highlighted preview; its Tag is the key passed to loadXmlData and deleteTemplate,
        /// and it is null when nothing is selected.
        /// </summary>
        PictureBox selectedImage;

        /// <summary>
        /// A stream of bytes that represents the serialized chart object
        /// </summary>
        /// <remarks>This stream is to be returned to whatever Form is calling this DialogBox</remarks>
        /// <remarks>This stream can then be used to deserialize a new chart object</remarks>
        MemoryStream SerializedTemplate = new MemoryStream();

        /// <summary>
        /// A Point to track where the mouse is when the main application is being moved
        /// </summary>
        Point mouseDownPosition = new Point();

        #endregion 

        #region System Generated Methods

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
            this.templateViewPanel = new System.Windows.Forms.Panel();
            this.categoriesListBox = new System.Windows.Forms.ListBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.appearanceCheck = new System.Windows.Forms.CheckBox();
            this.removeTemplateButton = new Dundas.Charting.DundadEditor.Button3D();
            this.cancelButton = new Dundas.Charting.DundadEditor.Button3D();
            this.acceptButton = new Dundas.Charting.DundadEditor.Button3D();
            this.SuspendLayout();
            // 
            // templateViewPanel
            // 
            this.templateViewPanel.AutoScroll = true;
            this.templateViewPanel.AutoScrollMargin = new System.Drawing.Size(0, 20);
            this.templateViewPanel.BackColor = System.Drawing.Color.White;
            this.templateViewPanel.Location = new System.Drawing.Point(179, 54);
            this.templateViewPanel.Name = "templateViewPanel";
            this.templateViewPanel.Size = new System.Drawing.Size(470, 460);
            this.templateViewPanel.TabIndex = 0;
            this.templateViewPanel.TabStop = true;
            // 
            // categoriesListBox
            // 
            this.categoriesListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.categoriesListBox.FormattingEnabled = true;
            this.categoriesListBox.Location = new System.Drawing.Point(20, 56);
            this.categoriesListBox.Name = "categoriesListBox";
            this.categoriesListBox.Size = new System.Drawing.Size(143, 156);
            this.categoriesListBox.TabIndex = 1;
            this.categoriesListBox.SelectedValueChanged += new System.EventHandler(this.categoriesListBox_SelectedValueChanged);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.BackgroundImage = global::RennoRio.Properties.Resources.WB_Close;
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.ForeColor = System.Drawing.Color.Transparent;
            this.closeButton.Location = new System.Drawing.Point(613, 5);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(18, 17);
            this.closeButton.TabIndex = 2;
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.MouseLeave += new System.EventHandler(this.closeButton_MouseLeave);
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            this.closeButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.closeButton_MouseDown);
            this.closeButton.MouseEnter += new System.EventHandler(this.closeButton_MouseEnter);
            this.closeButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.closeButton_MouseUp);
            // 
            // appearanceCheck
            // 
            this.appearanceCheck.AutoSize = true;
            this.appearanceCheck.BackColor = System.Drawing.Color.Transparent;
            this.appearanceCheck.ForeColor = System.Drawing.Color.White;
            this.appearanceCheck.Location = new System.Drawing.Point(20, 442);
            this.appearanceCheck.Name = "appearanceCheck";
            this.appearanceCheck.Size = new System.Drawing.Size(135, 17);
            this.appearanceCheck.TabIndex = 6;
            this.appearanceCheck.Text = "Load Appearance Only";
            this.appearanceCheck.UseVisualStyleBackColor = false;
            this.appearanceCheck.CheckedChanged += new System.EventHandler(this.appearanceCheck_CheckedChanged);
            // 
            // removeTemplateButton
            // 
            this.removeTemplateButton.BackColor = System.Drawing.Color.Gainsboro;
            this.removeTemplateButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.removeTemplateButton.ForeColor = System.Drawing.Color.Black;
            this.removeTemplateButton.Location = new System.Drawing.Point(50, 229);
            this.removeTemplateButton.Name = "removeTemplateButton";
            this.removeTemplateButton.ParentBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.removeTemplateButton.Size = new System.Drawing.Size(75, 23);
            this.removeTemplateButton.TabIndex = 5;
            this.removeTemplateButton.Text = "Remove";
            this.removeTemplateButton.UseVisualStyleBackColor = false;
            this.removeTemplateButton.Click += new System.EventHandler(this.removeTemplateButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.Gainsboro;
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.Location = new System.Drawing.Point(50, 491);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ParentBackColor = System.Drawing.Color.SlateBlue;
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Close";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click_1);
            // 
            // acceptButton
            // 
            this.acceptButton.BackColor = System.Drawing.Color.Gainsboro;
            this.acceptButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acceptButton.ForeColor = System.Drawing.Color.Black;
            this.acceptButton.Location = new System.Drawing.Point(50, 466);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.ParentBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.acceptButton.Size = new System.Drawing.Size(75, 23);
            this.acceptButton.TabIndex = 3;
            this.acceptButton.Text = "Select";
            this.acceptButton.UseVisualStyleBackColor = false;
            this.acceptButton.Click += new System.EventHandler(this.acceptButton_Click);
            // 
            // Templates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.BackgroundImage = global::RennoRio.Properties.Resources.te_selection;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(670, 538);
            this.Controls.Add(this.appearanceCheck);
            this.Controls.Add(this.removeTemplateButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.categoriesListBox);
            this.Controls.Add(this.templateViewPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Templates";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Template";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.Load += new System.EventHandler(this.Templates_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Initializer, Components, & Form Display Control


        public Templates(string dbFile)
        {
            InitializeComponent();
            // One scroll step equals one row pitch of previews (200 pixel box plus 20 pixel gap),
            // so scrolling moves exactly one row at a time.
            this.templateViewPanel.VerticalScroll.SmallChange = 220;
            this.templateViewPanel.VerticalScroll.LargeChange = 220;
            dbHandler = new DatabaseHandler(dbFile);
        }

        /// <summary>
        /// Method - displayImages - Receives an array of images to display
        /// </summary>
        /// <param name="images"></param>
        /// <remarks>For every image in the array, a new object of type System.Windows.Forms.PictureBox is created
        ///          and displayed in the view panel successively</remarks>
        private void displayImages(Bitmap[] images)
        {
            #region Create and Display Controls
            // Previews from the previous category are taken out of the panel; nothing is removed
            // on the first call, when the array is still null.
            if (this.previewBoxCollection != null)
            {
                foreach (PictureBox pb in this.previewBoxCollection)
                {
                    this.templateViewPanel.Controls.Remove(pb);
                    if (pb.BackgroundImage != null)
                    {
                        pb.BackgroundImage.Dispose();
                    }
                    pb.Dispose();
                }
            }
            this.selectedImage = null;
            this.lastObjectClicked = null;
            //Create the appropriate number of PictureBoxes
            this.previewBoxCollection = new PictureBox[images.Length];

            {
                // i is the column (0 or 1) and j is the row of the next preview.
                int i = 0;
                int j = 0;

                //Create the pictureboxes with the appropriate attributes and display them
                for (int x = 0; x < images.Length; x++)
                {
                    //Create a new PictureBox for each image in the images[] array
                    this.previewBoxCollection[x] = new System.Windows.Forms.PictureBox();

                    //Set desired properties
                    this.previewBoxCollection[x].Name = "PreviewImage" + x;
                    // The image's Tag travels with the box so a later click, load or delete can
                    // identify the stored template.
                    this.previewBoxCollection[x].Tag = images[x].Tag;
                    this.previewBoxCollection[x].Height = 200;
                    this.previewBoxCollection[x].Width = 200;
                    // Each cell is 220 pixels apart after a 20 pixel margin: image 0 goes to
                    // (20,20), image 1 to (240,20), image 2 wraps to (20,240).
                    this.previewBoxCollection[x].Location = new Point(20 + (i * 220), 20 + (j * 220));
                    this.previewBoxCollection[x].BackgroundImageLayout = ImageLayout.Stretch;
                    this.previewBoxCollection[x].BackgroundImage = images[x];
                    //Set event handlers
                    this.previewBoxCollection[x].Click += new EventHandler(ImageViewer_Click);
                    this.previewBoxCollection[x].MouseDoubleClick += new MouseEventHandler(Templates_MouseDoubleClick);

                    this.templateViewPanel.Controls.Add(this.previewBoxCollection[x]);


                    i++;
                    // After the second column the position wraps to a new row; no row is added
                    // after the last image.
                    if (i >= 2 && x != images.Length - 1)
                    {
                        i = 0;
                        j++;
                    }
                }
            }
            #endregion 
        }


        #endregion

        #region Setup Methods

        private void Templates_Load(object sender, EventArgs e)
        {
            DatabindCategories();
        }

        private void DatabindCategories()
        {
            // Binding the list fills it with categories; each later selection change reloads the
            // previews through categoriesListBox_SelectedValueChanged.
            this.categoriesListBox.DataSource = this.dbHandler.getChartCategories();
        }

        #endregion

        #region Control Event Handlers

        protected void ImageViewer_Click(object sender, EventArgs e)
        {
            // Moving focus to the panel keeps the clicked preview in view and takes focus away
            // from the list box.
            this.templateViewPanel.Focus();
            if (this.selectedImage != null)
            {
                this.selectedImage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }

            this.selectedImage = (PictureBox)sender;
            this.selectedImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // When a different preview is clicked, the previous one gets its Click handler back so
            // it can be selected again later.
            if (!this.selectedImage.Equals(this.lastObjectClicked) && this.lastObjectClicked != null)
            {
                this.lastObjectClicked.Click += new EventHandler(ImageViewer_Click);
            }
            //Don't let things fire multiple times without user intent
            this.selectedImage.Click -= new EventHandler(ImageViewer_Click);
            //Now that we are done with the image click event for the current object, 
            //assign it to the lastObjectClicked
            this.lastObjectClicked = this.selectedImage;            
        }

        protected void Templates_MouseDoubleClick(object sender, EventArgs e)
        {
            // Loads the selected template's serialized XML by its Tag key and closes, so
            // getChartStream returns it.
            SerializedTemplate = this.dbHandler.loadXmlData(selectedImage.Tag.ToString());
            this.Close();
        }
        private void categoriesListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The category's display text is the key used to fetch that category's preview images.
            displayImages(this.dbHandler.getImages(this.categoriesListBox.Text));
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void acceptButton3D_Click(object sender, EventArgs e)
        {
            DialogBox d = new DialogBox(DialogBox.DialogType.Custom);
            d.customErrorText = "You must select a template before proceeding";
            d.ShowDialog();
        }

        #endregion 

        #region Form Event Handlers

        private void Templates_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the press point in client coordinates as the drag anchor.
            mouseDownPosition = new Point(e.X, e.Y);
        }

        private void Templates_MouseUp(object sender, MouseEventArgs e)
        {
            // Point.Empty marks that no drag is under way, so a press exactly at (0,0) does not
            // start a drag.
            mouseDownPosition = Point.Empty;
        }


        private void Templates_MouseMove(object sender, MouseEventArgs e)
        {
            // The form moves by the cursor's offset from the anchor: a press at (100,50) and a
            // move to (110,45) shifts the window 10 right and 5 up, which puts the anchor back
            // under the cursor.
            if (!mouseDownPosition.IsEmpty)
            {
                Point tmp = new Point(this.Location.X, this.Location.Y);

                // Sets the new location of the window by calculating its original position and adding mouse movement
                tmp = new Point(this.Location.X, this.Location.Y);
                tmp.X -= (mouseDownPosition.X - e.X);
                tmp.Y -= (mouseDownPosition.Y - e.Y);
                Location = tmp;
            }
        }

        private void closeButton_MouseEnter(object sender, EventArgs e)
        {
            // The hover, pressed and normal images switch as the mouse enters, presses, releases
            // and leaves the close button.
            closeButton.BackgroundImage = RennoRio.Properties.Resources.WB_CloseUp;
        }

        private void closeButton_MouseLeave(object sender, EventArgs e)
        {
            closeButton.BackgroundImage = RennoRio.Properties.Resources.WB_Close;
        }

        private void closeButton_MouseDown(object sender, MouseEventArgs e)
        {
            closeButton.BackgroundImage = RennoRio.Properties.Resources.WB_CloseDown;
        }

        private void closeButton_MouseUp(object sender, MouseEventArgs e)
        {
            closeButton.BackgroundImage = RennoRio.Properties.Resources.WB_Close;
        }

        #endregion

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Closes the form without loading a template, so SerializedTemplate keeps its
            // previous contents.
            this.Close();
        }

        private void cancelButton_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void acceptButton_Click(object sender, EventArgs e)
        {
            // A template is loaded only when a preview is selected; otherwise a message asks the
            // user to select one and the dialog stays open.
            if (selectedImage != null)
            {
                SerializedTemplate = this.dbHandler.loadXmlData(selectedImage.Tag.ToString());
                this.Close();
            }
            else
            {
                DialogBox d = new DialogBox(DialogBox.DialogType.Custom);
                d.customErrorText = "Please select a template to load";
                d.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the stream filled by the last load, or the empty stream created with the form if
        /// nothing was loaded.
        /// </summary>
        public System.IO.MemoryStream getChartStream()
        {
            return this.SerializedTemplate;
        }

        private void removeTemplateButton_Click(object sender, EventArgs e)
        {

            DialogBox d = new DialogBox(DialogBox.DialogType.CustomYesNo);
            d.customErrorText = "Warning: Performing this action will permanently remove this template.  Do you wish to continue?";

            // The confirmation is shown only when a preview is selected; otherwise a different
            // message explains that one must be chosen first.
            if (this.selectedImage != null)
            {
                d.ShowDialog();

                // Deletion happens only when the user answers yes in the confirmation dialog.
                if (d.response)
                {
                    this.dbHandler.deleteTemplate((string)this.selectedImage.Tag);
                    // Only the deleted preview leaves the panel; the other previews stay where
                    // they are until the category is shown again.
                    this.templateViewPanel.Controls.Remove(this.selectedImage);
                    if (this.selectedImage.BackgroundImage != null)
                    {
                        this.selectedImage.BackgroundImage.Dispose();
                    }
                    this.selectedImage.Dispose();
                    this.selectedImage = null;
                }
            }
            else
            {
                d = new DialogBox(DialogBox.DialogType.Custom);
                d.customErrorText = "In order to remove a template, you must first select one";
                d.ShowDialog();
            }
                
        }

        private void appearanceCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box means appearance only, so loadData becomes false; clearing it makes
            // loadData true again.
            this.loadData = !this.appearanceCheck.Checked;
        }
    }
}
