namespace RennoRio
{
    partial class AnnotationControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.arrowButton = new System.Windows.Forms.Button();
            this.calloutButton = new System.Windows.Forms.Button();
            this.ellipseButton = new System.Windows.Forms.Button();
            this.lineButton = new System.Windows.Forms.Button();
            this.freedrawButton = new System.Windows.Forms.Button();
            this.tipText = new Dundas.Charting.DundadEditor.Text3D();
            this.grid = new Dundas.Charting.DundadEditor.FilteredPropertyGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.selectedAnnotation = new System.Windows.Forms.ComboBox();
            this.removeButton = new Dundas.Charting.DundadEditor.Button3D();
            this.SuspendLayout();
            // 
            // arrowButton
            // 
            this.arrowButton.Font = new System.Drawing.Font("Trebuchet MS", 6.75F);
            this.arrowButton.Image = global::RennoRio.Properties.Resources.annotationArrow;
            this.arrowButton.Location = new System.Drawing.Point(5, 6);
            this.arrowButton.Name = "arrowButton";
            this.arrowButton.Size = new System.Drawing.Size(46, 50);
            this.arrowButton.TabIndex = 0;
            this.arrowButton.Text = "Arrow";
            this.arrowButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.arrowButton.UseVisualStyleBackColor = true;
            this.arrowButton.Click += new System.EventHandler(this.arrowButton_Click);
            // 
            // calloutButton
            // 
            this.calloutButton.Font = new System.Drawing.Font("Trebuchet MS", 6.75F);
            this.calloutButton.Image = global::RennoRio.Properties.Resources.annotationCallout;
            this.calloutButton.Location = new System.Drawing.Point(54, 6);
            this.calloutButton.Name = "calloutButton";
            this.calloutButton.Size = new System.Drawing.Size(46, 50);
            this.calloutButton.TabIndex = 1;
            this.calloutButton.Text = "Callout";
            this.calloutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.calloutButton.UseVisualStyleBackColor = true;
            this.calloutButton.Click += new System.EventHandler(this.calloutButton_Click);
            // 
            // ellipseButton
            // 
            this.ellipseButton.Font = new System.Drawing.Font("Trebuchet MS", 6.75F);
            this.ellipseButton.Image = global::RennoRio.Properties.Resources.annotationEllipse;
            this.ellipseButton.Location = new System.Drawing.Point(103, 6);
            this.ellipseButton.Name = "ellipseButton";
            this.ellipseButton.Size = new System.Drawing.Size(46, 50);
            this.ellipseButton.TabIndex = 2;
            this.ellipseButton.Text = "Ellipse";
            this.ellipseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ellipseButton.UseVisualStyleBackColor = true;
            this.ellipseButton.Click += new System.EventHandler(this.ellipseButton_Click);
            // 
            // lineButton
            // 
            this.lineButton.Font = new System.Drawing.Font("Trebuchet MS", 6.75F);
            this.lineButton.Image = global::RennoRio.Properties.Resources.annotationLine;
            this.lineButton.Location = new System.Drawing.Point(152, 6);
            this.lineButton.Name = "lineButton";
            this.lineButton.Size = new System.Drawing.Size(46, 50);
            this.lineButton.TabIndex = 3;
            this.lineButton.Text = "Line";
            this.lineButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lineButton.UseVisualStyleBackColor = true;
            this.lineButton.Click += new System.EventHandler(this.lineButton_Click);
            // 
            // freedrawButton
            // 
            this.freedrawButton.Font = new System.Drawing.Font("Trebuchet MS", 6.75F);
            this.freedrawButton.Image = global::RennoRio.Properties.Resources.annotationFreedraw;
            this.freedrawButton.Location = new System.Drawing.Point(201, 6);
            this.freedrawButton.Name = "freedrawButton";
            this.freedrawButton.Size = new System.Drawing.Size(46, 50);
            this.freedrawButton.TabIndex = 4;
            this.freedrawButton.Text = "Freedraw";
            this.freedrawButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.freedrawButton.UseVisualStyleBackColor = true;
            this.freedrawButton.Click += new System.EventHandler(this.freedrawButton_Click);
            // 
            // tipText
            // 
            this.tipText.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.tipText.Location = new System.Drawing.Point(29, 80);
            this.tipText.Name = "tipText";
            this.tipText.Size = new System.Drawing.Size(193, 69);
            this.tipText.TabIndex = 5;
            this.tipText.Text = "This chart does not contain any annotations.  To add one, click one of the buttons above.";
            this.tipText.Visible = false;
            // 
            // grid
            // 
            this.grid.Location = new System.Drawing.Point(0, 62);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(250, 330);
            this.grid.TabIndex = 6;
            this.grid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.grid_PropertyValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(68, 400);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "Selected Annotation:";
            // 
            // selectedAnnotation
            // 
            this.selectedAnnotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectedAnnotation.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.selectedAnnotation.FormattingEnabled = true;
            this.selectedAnnotation.Location = new System.Drawing.Point(68, 419);
            this.selectedAnnotation.Name = "selectedAnnotation";
            this.selectedAnnotation.Size = new System.Drawing.Size(114, 24);
            this.selectedAnnotation.TabIndex = 8;
            this.selectedAnnotation.SelectedIndexChanged += new System.EventHandler(this.selectedAnnotation_SelectedIndexChanged);
            // 
            // removeButton
            // 
            this.removeButton.BackColor = System.Drawing.Color.Gainsboro;
            this.removeButton.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.removeButton.Location = new System.Drawing.Point(68, 450);
            this.removeButton.Name = "removeButton";
            this.removeButton.ParentBackColor = System.Drawing.Color.White;
            this.removeButton.Size = new System.Drawing.Size(114, 23);
            this.removeButton.TabIndex = 9;
            this.removeButton.Text = "Remove Annotation";
            this.removeButton.UseVisualStyleBackColor = false;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // AnnotationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.arrowButton);
            this.Controls.Add(this.calloutButton);
            this.Controls.Add(this.ellipseButton);
            this.Controls.Add(this.lineButton);
            this.Controls.Add(this.freedrawButton);
            this.Controls.Add(this.tipText);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.selectedAnnotation);
            this.Controls.Add(this.removeButton);
            this.Name = "AnnotationControl";
            this.Size = new System.Drawing.Size(250, 525);
            this.Load += new System.EventHandler(this.AnnotationControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button arrowButton;
        private System.Windows.Forms.Button calloutButton;
        private System.Windows.Forms.Button ellipseButton;
        private System.Windows.Forms.Button lineButton;
        private System.Windows.Forms.Button freedrawButton;
        private Dundas.Charting.DundadEditor.Text3D tipText;
        private Dundas.Charting.DundadEditor.FilteredPropertyGrid grid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox selectedAnnotation;
        private Dundas.Charting.DundadEditor.Button3D removeButton;
    }
}
