using Dundas.Charting.DundadEditor;

namespace RennoRio
{
    partial class SeriesQuery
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
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new Button3D();
            this.newAreaButton = new Button3D();
            this.replaceButton = new Button3D();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(30, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(262, 37);
            this.label1.TabIndex = 3;
            this.label1.Text = "The type chart can not be combined with any other chart type in a single chart ar" +
                "ea.";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);

            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.Silver;
            this.cancelButton.Location = new System.Drawing.Point(205, 72);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.button3D3_Click);
            // 
            // newAreaButton
            // 
            this.newAreaButton.BackColor = System.Drawing.Color.Silver;
            this.newAreaButton.Location = new System.Drawing.Point(124, 72);
            this.newAreaButton.Name = "newAreaButton";
            this.newAreaButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.newAreaButton.Size = new System.Drawing.Size(75, 23);
            this.newAreaButton.TabIndex = 1;
            this.newAreaButton.Text = "New Area";
            this.newAreaButton.UseVisualStyleBackColor = false;
            this.newAreaButton.Click += new System.EventHandler(this.newAreaButton_Click);
            // 
            // replaceButton
            // 
            this.replaceButton.BackColor = System.Drawing.Color.Silver;
            this.replaceButton.Location = new System.Drawing.Point(43, 72);
            this.replaceButton.Name = "replaceButton";
            this.replaceButton.ParentBackColor = System.Drawing.SystemColors.Control;
            this.replaceButton.Size = new System.Drawing.Size(75, 23);
            this.replaceButton.TabIndex = 0;
            this.replaceButton.Text = "Replace";
            this.replaceButton.UseVisualStyleBackColor = false;
            this.replaceButton.Click += new System.EventHandler(this.replaceButton_Click);
            // 
            // SeriesQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.BackgroundImage = global::RennoRio.Properties.Resources.te_query;
            this.ClientSize = new System.Drawing.Size(323, 118);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.newAreaButton);
            this.Controls.Add(this.replaceButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SeriesQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Query";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Templates_MouseDown);
            this.Load += new System.EventHandler(this.SeriesQuery_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Button3D replaceButton;
        private Button3D newAreaButton;
        private Button3D cancelButton;
        private System.Windows.Forms.Label label1;
    }
}
