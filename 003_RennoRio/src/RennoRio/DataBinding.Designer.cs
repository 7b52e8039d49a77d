namespace RennoRio
{
    partial class DataBinding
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
            this.sources = new System.Windows.Forms.TabControl();
            this.sqlPage = new System.Windows.Forms.TabPage();
            this.accessPage = new System.Windows.Forms.TabPage();
            this.excelPage = new System.Windows.Forms.TabPage();
            this.csvPage = new System.Windows.Forms.TabPage();
            this.sources.SuspendLayout();
            this.SuspendLayout();
            // 
            // sources
            // 
            this.sources.Controls.Add(this.sqlPage);
            this.sources.Controls.Add(this.accessPage);
            this.sources.Controls.Add(this.excelPage);
            this.sources.Controls.Add(this.csvPage);
            this.sources.Location = new System.Drawing.Point(8, 8);
            this.sources.Name = "sources";
            this.sources.SelectedIndex = 0;
            this.sources.Size = new System.Drawing.Size(482, 490);
            this.sources.TabIndex = 0;
            // 
            // sqlPage
            // 
            this.sqlPage.BackColor = System.Drawing.Color.White;
            this.sqlPage.Location = new System.Drawing.Point(4, 22);
            this.sqlPage.Name = "sqlPage";
            this.sqlPage.Size = new System.Drawing.Size(474, 464);
            this.sqlPage.TabIndex = 0;
            this.sqlPage.Text = "SQL Server";
            // 
            // accessPage
            // 
            this.accessPage.BackColor = System.Drawing.Color.White;
            this.accessPage.Location = new System.Drawing.Point(4, 22);
            this.accessPage.Name = "accessPage";
            this.accessPage.Size = new System.Drawing.Size(474, 464);
            this.accessPage.TabIndex = 1;
            this.accessPage.Text = "Access";
            // 
            // excelPage
            // 
            this.excelPage.BackColor = System.Drawing.Color.White;
            this.excelPage.Location = new System.Drawing.Point(4, 22);
            this.excelPage.Name = "excelPage";
            this.excelPage.Size = new System.Drawing.Size(474, 464);
            this.excelPage.TabIndex = 2;
            this.excelPage.Text = "Excel";
            // 
            // csvPage
            // 
            this.csvPage.BackColor = System.Drawing.Color.White;
            this.csvPage.Location = new System.Drawing.Point(4, 22);
            this.csvPage.Name = "csvPage";
            this.csvPage.Size = new System.Drawing.Size(474, 464);
            this.csvPage.TabIndex = 3;
            this.csvPage.Text = "CSV";
            // 
            // DataBinding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::RennoRio.Properties.Resources.te_binding;
            this.ClientSize = new System.Drawing.Size(498, 506);
            this.Controls.Add(this.sources);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataBinding";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect to Data";
            this.sources.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl sources;
        private System.Windows.Forms.TabPage sqlPage;
        private System.Windows.Forms.TabPage accessPage;
        private System.Windows.Forms.TabPage excelPage;
        private System.Windows.Forms.TabPage csvPage;
    }
}
