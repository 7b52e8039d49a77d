namespace RennoRio
{
    partial class Splash_Screen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.title = new System.Windows.Forms.PictureBox();
            this.newButton = new System.Windows.Forms.Button();
            this.libraryButton = new System.Windows.Forms.Button();
            this.xmlButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.BackColor = System.Drawing.Color.Transparent;
            this.title.Image = global::RennoRio.Properties.Resources.te_splash_text;
            this.title.Location = new System.Drawing.Point(20, 20);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(360, 60);
            this.title.TabStop = false;
            // 
            // newButton
            // 
            this.newButton.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.newButton.Image = global::RennoRio.Properties.Resources.te_splash_new;
            this.newButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.newButton.Location = new System.Drawing.Point(100, 95);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(200, 36);
            this.newButton.TabIndex = 0;
            this.newButton.Text = "New Chart";
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            this.newButton.MouseEnter += new System.EventHandler(this.newButton_MouseEnter);
            this.newButton.MouseLeave += new System.EventHandler(this.newButton_MouseLeave);
            // 
            // libraryButton
            // 
            this.libraryButton.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.libraryButton.Image = global::RennoRio.Properties.Resources.te_splash_load;
            this.libraryButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.libraryButton.Location = new System.Drawing.Point(100, 140);
            this.libraryButton.Name = "libraryButton";
            this.libraryButton.Size = new System.Drawing.Size(200, 36);
            this.libraryButton.TabIndex = 1;
            this.libraryButton.Text = "From Template Library";
            this.libraryButton.Click += new System.EventHandler(this.libraryButton_Click);
            this.libraryButton.MouseEnter += new System.EventHandler(this.libraryButton_MouseEnter);
            this.libraryButton.MouseLeave += new System.EventHandler(this.libraryButton_MouseLeave);
            // 
            // xmlButton
            // 
            this.xmlButton.Font = new System.Drawing.Font("Trebuchet MS", 9.75F);
            this.xmlButton.Image = global::RennoRio.Properties.Resources.te_splash_xml;
            this.xmlButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xmlButton.Location = new System.Drawing.Point(100, 185);
            this.xmlButton.Name = "xmlButton";
            this.xmlButton.Size = new System.Drawing.Size(200, 36);
            this.xmlButton.TabIndex = 2;
            this.xmlButton.Text = "Open XML File";
            this.xmlButton.Click += new System.EventHandler(this.xmlButton_Click);
            this.xmlButton.MouseEnter += new System.EventHandler(this.xmlButton_MouseEnter);
            this.xmlButton.MouseLeave += new System.EventHandler(this.xmlButton_MouseLeave);
            // 
            // Splash_Screen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(157)))), ((int)(((byte)(206)))));
            this.BackgroundImage = global::RennoRio.Properties.Resources.splash;
            this.ClientSize = new System.Drawing.Size(400, 245);
            this.Controls.Add(this.title);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.libraryButton);
            this.Controls.Add(this.xmlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Splash_Screen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chart Builder";
            ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox title;
        private System.Windows.Forms.Button newButton;
        private System.Windows.Forms.Button libraryButton;
        private System.Windows.Forms.Button xmlButton;
    }
}
