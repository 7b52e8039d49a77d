namespace RennoRio
{
    partial class FieldInfoControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FieldName = new System.Windows.Forms.TextBox();
            this.GivenName = new System.Windows.Forms.Label();
            this.FieldType = new System.Windows.Forms.ComboBox();
            this.exclude = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // FieldName
            // 
            this.FieldName.Location = new System.Drawing.Point(128, 2);
            this.FieldName.Name = "FieldName";
            this.FieldName.Size = new System.Drawing.Size(123, 20);
            this.FieldName.TabIndex = 0;
            // 
            // GivenName
            // 
            this.GivenName.AutoSize = true;
            this.GivenName.Location = new System.Drawing.Point(3, 6);
            this.GivenName.Name = "GivenName";
            this.GivenName.Size = new System.Drawing.Size(35, 13);
            this.GivenName.TabIndex = 1;
            this.GivenName.Text = "label1";
            // 
            // FieldType
            // 
            this.FieldType.FormattingEnabled = true;
            this.FieldType.Items.AddRange(new object[] {
            "integer",
            "smallint",
            "real",
            "numeric",
            "decimal",
            "float",
            "varchar",
            "date",
            "time",
            "timestamp"});
            this.FieldType.Location = new System.Drawing.Point(255, 2);
            this.FieldType.Name = "FieldType";
            this.FieldType.Size = new System.Drawing.Size(121, 21);
            this.FieldType.TabIndex = 1;
            // 
            // exclude
            // 
            this.exclude.AutoSize = true;
            this.exclude.Location = new System.Drawing.Point(390, 4);
            this.exclude.Name = "exclude";
            this.exclude.Size = new System.Drawing.Size(89, 17);
            this.exclude.TabIndex = 2;
            this.exclude.Text = "Exclude Field";
            this.exclude.UseVisualStyleBackColor = true;
            // 
            // FieldInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.exclude);
            this.Controls.Add(this.FieldType);
            this.Controls.Add(this.GivenName);
            this.Controls.Add(this.FieldName);
            this.Name = "FieldInfoControl";
            this.Size = new System.Drawing.Size(736, 25);
            this.Load += new System.EventHandler(this.FieldInfoControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox FieldName;
        public System.Windows.Forms.Label GivenName;
        public System.Windows.Forms.ComboBox FieldType;
        public System.Windows.Forms.CheckBox exclude;
    }
}
