/*
 * Lets a SQL Server connection string be edited field by field in a property grid. The constructor
 * stores the incoming string. Load parses it into a SqlConnectionStringBuilder and hands that to
 * the grid. Ok writes the builder's rebuilt string back into the public connectionString field and
 * closes the form, so callers read that field after the dialog ends. Closing the form any other
 * way leaves the original string unchanged.
 */
namespace RennoRio
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    /// <summary>
    /// A PropertyGrid for ConnectionStringBuilder
    /// </summary>
    public class ConnectionStringBuilderPropertiesGrid : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Button okButton;
        public string connectionString;
        public ConnectionStringBuilderPropertiesGrid(string cstring)
        {         
            this.InitializeComponent();
            this.connectionString = cstring;                
        }
        private void ConnectionStringBuilderPropertiesGrid_Load(object sender, EventArgs e)
        {
            // The builder constructor throws ArgumentException on a malformed string, and an empty
            // string gives a builder with every field at its default.
            SqlConnectionStringBuilder sb = 
                new SqlConnectionStringBuilder(this.connectionString);
            this.propertyGrid1.SelectedObject = sb;
        }
        private void okButton_Click(object sender, EventArgs e)
        {
            // ConnectionString is rebuilt from the grid's edited fields, so it reflects every
            // change made in the grid.
            this.connectionString = 
                ((SqlConnectionStringBuilder)(this.propertyGrid1.SelectedObject)).ConnectionString;
            this.Close();
        }
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Location = new System.Drawing.Point(0, -1);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(294, 430);
            this.propertyGrid1.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(110, 441);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // ConnectionStringBuilderPropertiesGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 476);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.propertyGrid1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionStringBuilderPropertiesGrid";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Connection String";
            this.Load += new System.EventHandler(this.ConnectionStringBuilderPropertiesGrid_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
