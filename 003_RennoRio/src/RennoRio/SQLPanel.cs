/*
 * Lets the user connect to a SQL Server, then either pick a database and table (simple mode) or
 * type a query (advanced mode), choose X, Y and group columns, and bind the result to a temporary
 * chart. Connect opens the shared SqlDataConnection and fills the lists. Picking a database writes
 * its Initial Catalog into connectionString and reloads the tables, and picking a table reloads
 * the column lists. connectionString is kept in step with the server box and the connection string
 * dialog, and query readers use it. Databind reads the data into a throwaway chart, closes the
 * host form and opens BindingWindow to map those series onto chart1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using Dundas.Charting;
using Dundas.Charting.DundadEditor;
using Dundas.Charting.WinControl;
using static RennoRio.DataInterface;

namespace RennoRio
{
	/// <summary>
	/// Panel for binding chart data from a SQL Server source.
	/// </summary>
	public class SQLPanel : DbUserControl
	{
		private System.ComponentModel.IContainer components;
		private Button3D cancelButton;
		private Button3D dataBindButton;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel basicPanel;
		private System.Windows.Forms.Label label1;
		private Button3D openButton;
		private System.Windows.Forms.TextBox serverName;
		private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private Button3D customConnectionString;
		public System.Windows.Forms.CheckBox groupCheck;
		public System.Windows.Forms.CheckBox xAxisCheck;
		public System.Windows.Forms.ListBox groupList;
		public System.Windows.Forms.ListBox yAxisList;
		public System.Windows.Forms.ListBox xAxisList;
		public System.Windows.Forms.ListBox tableList;
		public System.Windows.Forms.ListBox databaseList;
        private System.Windows.Forms.RadioButton simpleCheck;
        private System.Windows.Forms.RadioButton advancedCheck;
        private System.Windows.Forms.Panel advancedPanel;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox sqlQuery;

        protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupCheck = new System.Windows.Forms.CheckBox();
            this.xAxisCheck = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupList = new System.Windows.Forms.ListBox();
            this.yAxisList = new System.Windows.Forms.ListBox();
            this.xAxisList = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.basicPanel = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.databaseList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tableList = new System.Windows.Forms.ListBox();
            this.serverName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.customConnectionString = new Dundas.Charting.DundadEditor.Button3D();
            this.cancelButton = new Dundas.Charting.DundadEditor.Button3D();
            this.dataBindButton = new Dundas.Charting.DundadEditor.Button3D();
            this.openButton = new Dundas.Charting.DundadEditor.Button3D();
            this.simpleCheck = new System.Windows.Forms.RadioButton();
            this.advancedCheck = new System.Windows.Forms.RadioButton();
            this.advancedPanel = new System.Windows.Forms.Panel();
            this.sqlQuery = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.basicPanel.SuspendLayout();
            this.advancedPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupCheck);
            this.panel2.Controls.Add(this.xAxisCheck);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.groupList);
            this.panel2.Controls.Add(this.yAxisList);
            this.panel2.Controls.Add(this.xAxisList);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(8, 203);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(459, 191);
            this.panel2.TabIndex = 17;
            // 
            // groupCheck
            // 
            this.groupCheck.AutoSize = true;
            this.groupCheck.Checked = true;
            this.groupCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.groupCheck.Location = new System.Drawing.Point(342, 134);
            this.groupCheck.Name = "groupCheck";
            this.groupCheck.Size = new System.Drawing.Size(87, 17);
            this.groupCheck.TabIndex = 8;
            this.groupCheck.Text = "Not Grouped";
            this.groupCheck.UseVisualStyleBackColor = true;
            this.groupCheck.CheckedChanged += new System.EventHandler(this.groupCheck_CheckedChanged);
            // 
            // xAxisCheck
            // 
            this.xAxisCheck.AutoSize = true;
            this.xAxisCheck.Location = new System.Drawing.Point(32, 134);
            this.xAxisCheck.Name = "xAxisCheck";
            this.xAxisCheck.Size = new System.Drawing.Size(80, 17);
            this.xAxisCheck.TabIndex = 7;
            this.xAxisCheck.Text = "No X-Value";
            this.xAxisCheck.UseVisualStyleBackColor = true;
            this.xAxisCheck.CheckedChanged += new System.EventHandler(this.xAxisCheck_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(157, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(147, 28);
            this.label5.TabIndex = 6;
            this.label5.Text = "You can select multiple columns for your AxisY Field";
            // 
            // groupList
            // 
            this.groupList.Enabled = false;
            this.groupList.FormattingEnabled = true;
            this.groupList.Location = new System.Drawing.Point(324, 33);
            this.groupList.Name = "groupList";
            this.groupList.Size = new System.Drawing.Size(120, 95);
            this.groupList.TabIndex = 5;
            // 
            // yAxisList
            // 
            this.yAxisList.FormattingEnabled = true;
            this.yAxisList.Location = new System.Drawing.Point(169, 33);
            this.yAxisList.Name = "yAxisList";
            this.yAxisList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.yAxisList.Size = new System.Drawing.Size(120, 95);
            this.yAxisList.TabIndex = 4;
            // 
            // xAxisList
            // 
            this.xAxisList.FormattingEnabled = true;
            this.xAxisList.Location = new System.Drawing.Point(12, 33);
            this.xAxisList.Name = "xAxisList";
            this.xAxisList.Size = new System.Drawing.Size(122, 95);
            this.xAxisList.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(348, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Group Field:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(195, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "AxisY Field:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "AxisX Field:";
            // 
            // basicPanel
            // 
            this.basicPanel.Controls.Add(this.label8);
            this.basicPanel.Controls.Add(this.databaseList);
            this.basicPanel.Controls.Add(this.label1);
            this.basicPanel.Controls.Add(this.tableList);
            this.basicPanel.Location = new System.Drawing.Point(6, 74);
            this.basicPanel.Name = "basicPanel";
            this.basicPanel.Size = new System.Drawing.Size(461, 130);
            this.basicPanel.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, -2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "Select the Database:";
            // 
            // databaseList
            // 
            this.databaseList.FormattingEnabled = true;
            this.databaseList.Location = new System.Drawing.Point(14, 14);
            this.databaseList.Name = "databaseList";
            this.databaseList.Size = new System.Drawing.Size(197, 108);
            this.databaseList.TabIndex = 4;
            this.databaseList.SelectedIndexChanged += new System.EventHandler(this.databaseList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(218, -2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Select the Table:";
            // 
            // tableList
            // 
            this.tableList.FormattingEnabled = true;
            this.tableList.Location = new System.Drawing.Point(219, 14);
            this.tableList.Name = "tableList";
            this.tableList.Size = new System.Drawing.Size(227, 108);
            this.tableList.TabIndex = 2;
            this.tableList.SelectedIndexChanged += new System.EventHandler(this.tableList_SelectedIndexChanged);
            // 
            // serverName
            // 
            this.serverName.Location = new System.Drawing.Point(20, 35);
            this.serverName.Name = "serverName";
            this.serverName.Size = new System.Drawing.Size(100, 20);
            this.serverName.TabIndex = 20;
            this.serverName.Text = "localhost";
            this.serverName.TextChanged += new System.EventHandler(this.serverName_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "ServerName";
            // 
            // customConnectionString
            // 
            this.customConnectionString.BackColor = System.Drawing.Color.Gainsboro;
            this.customConnectionString.Location = new System.Drawing.Point(227, 35);
            this.customConnectionString.Name = "customConnectionString";
            this.customConnectionString.ParentBackColor = System.Drawing.Color.White;
            this.customConnectionString.Size = new System.Drawing.Size(124, 23);
            this.customConnectionString.TabIndex = 23;
            this.customConnectionString.Text = "Edit Connection String";
            this.customConnectionString.UseVisualStyleBackColor = false;
            this.customConnectionString.Click += new System.EventHandler(this.customConnectionString_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.LightGray;
            this.cancelButton.Location = new System.Drawing.Point(238, 417);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.ParentBackColor = System.Drawing.Color.White;
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 19;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // dataBindButton
            // 
            this.dataBindButton.BackColor = System.Drawing.Color.LightGray;
            this.dataBindButton.Location = new System.Drawing.Point(157, 417);
            this.dataBindButton.Name = "dataBindButton";
            this.dataBindButton.ParentBackColor = System.Drawing.Color.White;
            this.dataBindButton.Size = new System.Drawing.Size(75, 23);
            this.dataBindButton.TabIndex = 18;
            this.dataBindButton.Text = "Databind";
            this.dataBindButton.UseVisualStyleBackColor = false;
            this.dataBindButton.Click += new System.EventHandler(this.dataBindButton_Click);
            // 
            // openButton
            // 
            this.openButton.BackColor = System.Drawing.Color.Gainsboro;
            this.openButton.Location = new System.Drawing.Point(127, 35);
            this.openButton.Name = "openButton";
            this.openButton.ParentBackColor = System.Drawing.Color.White;
            this.openButton.Size = new System.Drawing.Size(92, 23);
            this.openButton.TabIndex = 14;
            this.openButton.Text = "Connect";
            this.openButton.UseVisualStyleBackColor = false;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // simpleCheck
            // 
            this.simpleCheck.AutoSize = true;
            this.simpleCheck.Checked = true;
            this.simpleCheck.Location = new System.Drawing.Point(364, 27);
            this.simpleCheck.Name = "simpleCheck";
            this.simpleCheck.Size = new System.Drawing.Size(56, 17);
            this.simpleCheck.TabIndex = 24;
            this.simpleCheck.TabStop = true;
            this.simpleCheck.Text = "Simple";
            this.simpleCheck.UseVisualStyleBackColor = true;
            this.simpleCheck.CheckedChanged += new System.EventHandler(this.simpleCheck_CheckedChanged);
            // 
            // advancedCheck
            // 
            this.advancedCheck.AutoSize = true;
            this.advancedCheck.Location = new System.Drawing.Point(364, 44);
            this.advancedCheck.Name = "advancedCheck";
            this.advancedCheck.Size = new System.Drawing.Size(74, 17);
            this.advancedCheck.TabIndex = 25;
            this.advancedCheck.Text = "Advanced";
            this.advancedCheck.UseVisualStyleBackColor = true;
            // 
            // advancedPanel
            // 
            this.advancedPanel.Controls.Add(this.sqlQuery);
            this.advancedPanel.Controls.Add(this.label7);
            this.advancedPanel.Location = new System.Drawing.Point(6, 74);
            this.advancedPanel.Name = "advancedPanel";
            this.advancedPanel.Size = new System.Drawing.Size(446, 123);
            this.advancedPanel.TabIndex = 17;
            this.advancedPanel.Visible = false;
            // 
            // sqlQuery
            // 
            this.sqlQuery.Location = new System.Drawing.Point(9, 15);
            this.sqlQuery.Multiline = true;
            this.sqlQuery.Name = "sqlQuery";
            this.sqlQuery.Size = new System.Drawing.Size(434, 105);
            this.sqlQuery.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, -2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Sql Query";
            // 
            // SQLPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.advancedCheck);
            this.Controls.Add(this.simpleCheck);
            this.Controls.Add(this.customConnectionString);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.serverName);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.dataBindButton);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.basicPanel);
            this.Controls.Add(this.advancedPanel);
            this.Name = "SQLPanel";
            this.Size = new System.Drawing.Size(470, 460);
            this.Load += new System.EventHandler(this.SQLPanel_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.basicPanel.ResumeLayout(false);
            this.basicPanel.PerformLayout();
            this.advancedPanel.ResumeLayout(false);
            this.advancedPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        /// <summary>
        /// One connection object shared by every handler below, so Connect has to succeed before
        /// the database, table or bind handlers can read through it.
        /// </summary>
        private SQLConnection SqlDataConnection = new SQLConnection();
        
        /// <summary>
		/// Assigns the Chart to a Class Field
		/// </summary>
        public SQLPanel(Chart chart)
        {
            // Controls must exist before any handler runs. chart1 is the chart being edited, and
            // it receives data only through BindingWindow in dataBindButton_Click.
            InitializeComponent();
            chart1 = chart;
        }

        /// <summary>
        /// In advanced mode tableList is emptied first, so no table stays selected, because an
        /// empty table name is what makes dataBindButton_Click run the typed query instead of
        /// reading a table.
        /// </summary>
        private void openButton_Click(object sender, EventArgs e)
        {
            //clear the table text in advanced mode
            if(advancedCheck.Checked)
                tableList.DataSource = null;

            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder(connectionString);

            try
            {
                //If conn string is empty, use values entered by user
                if (conn.ConnectionString == "")
                {
                    // No connection string yet, so Windows authentication against the server box
                    // is used.
                    conn.IntegratedSecurity = true;
                    conn.DataSource = serverName.Text;
                }

                //Open connection and assign connection string
                SqlDataConnection.SetConnectionString(conn.ConnectionString);
                SqlDataConnection.OpenConnection();
                // Stored only after OpenConnection returns, so a failed connect leaves the
                // previous string in place.
                connectionString = conn.ConnectionString;

                //Populates List Box With Databases 
                if (simpleCheck.Checked)
                    databaseList.DataSource = SqlDataConnection.GetDatabases();

                // In simple mode, binding databaseList normally selects its first item. Its
                // SelectedIndexChanged handler then sets the database and fills tableList, which
                // in turn fills the column lists.
                isBound = true;
                // The code generator gets an empty query in simple mode and the typed query in
                // advanced mode.
                EditingForm.databindingCode = new CodeGenerator(this).getSQLUngroupedData((simpleCheck.Checked) ? ("") : (sqlQuery.Text));

                if (!(simpleCheck.Checked))
                {
                    // Column choices come from the shape of the query's result rather than from a
                    // table.
                    Fields fields = SqlDataConnection.GetFieldsFromQuery(sqlQuery.Text);
                    xAxisList.DataSource = fields.xFields;
                    yAxisList.DataSource = fields.yFields;
                    groupList.DataSource = fields.groupFields;
                }
                else
                {
                    Fields fields= SqlDataConnection.GetFields(tableList.Text);

                    //Assigns DataSources to list boxes
                    xAxisList.DataSource = fields.xFields;
                    yAxisList.DataSource = fields.yFields;
                    groupList.DataSource = fields.groupFields;
                }
            }
            catch (Exception ex)
            {
                // Any failure shows the message and clears all five lists, so no columns from an
                // earlier connection stay selectable.
                DialogBox dlgBox = new DialogBox(DialogBox.DialogType.Custom);
                dlgBox.customErrorText = ex.Message;
                dlgBox.ShowDialog();

                databaseList.DataSource = null;
                tableList.DataSource = null;
                xAxisList.DataSource = null;
                yAxisList.DataSource = null;
                groupList.DataSource = null;
            }
        }

        /// <summary>
        /// Runs when the user picks a table and also when tableList's DataSource is replaced,
        /// refilling the three column lists from that table.
        /// </summary>
        private void tableList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //Populates List Boxes With Fields From Table Selected

                Fields fields = SqlDataConnection.GetFields(tableList.Text);

                xAxisList.DataSource = fields.xFields;
                yAxisList.DataSource = fields.yFields;
                groupList.DataSource = fields.groupFields;
            }
                    
            catch(Exception ex)
            {
                DialogBox dlgBox = new DialogBox(DialogBox.DialogType.Custom);
                dlgBox.customErrorText = ex.Message;
                dlgBox.ShowDialog();
                return;
            }
        }

        private void dataBindButton_Click(object sender, EventArgs e)
        {
            try
            {
                //Create A Temporary Chart to handle databinding
                Chart chart = new Chart();
                chart.ChartAreas.Add("Default");

                DataBind temp;
                // An empty table name means advanced mode, so the query runs with
                // connectionString, which carries the chosen Initial Catalog. Otherwise the whole
                // selected table is read.
                if(tableList.Text == string.Empty)
                    temp = new DataBind(chart, SqlDataConnection.GetReader(sqlQuery.Text, connectionString));
                else
                    temp = new DataBind(chart, SqlDataConnection.GetReader(tableList.Text));

                //Grouped Data
                if (!groupCheck.Checked)
                {
                    // groupCheck reads "Not Grouped", so an unchecked box means grouped binding.
                    temp.GroupedDatabind(xAxisList, yAxisList, groupList);
                }

                //Ungrouped Data. Optional X-Values.
                else
                {
                    // Each selected Y column gets a fresh reader because a data reader can be read
                    // only once, front to back. For example, three selected columns run the query
                    // three times.
                    foreach (string item in yAxisList.SelectedItems)
                    {
                        if (tableList.Text == string.Empty)
                            temp.SetDataSource(SqlDataConnection.GetReader(sqlQuery.Text, connectionString));
                        else
                            temp.SetDataSource(SqlDataConnection.GetReader(tableList.Text));
                        // xAxisCheck.Checked carries the "No X-Value" choice.
                        temp.UngroupedDatabind(xAxisList, item, xAxisCheck.Checked);
                    }
                }
                // The connection is closed before the host form goes away. BindingWindow works
                // only from the temporary chart and chart1.
                SqlDataConnection.CloseConnection();
                //Close Parent Form
                this.ParentForm.Close();

                //A temp chart is created, and databinded. The properties of this chart are transfered to the chart in use
                if (chart1.Series.Count > 0)
                {
                    // When chart1 has no series, the temporary series keep whatever type DataBind
                    // gave them.
                    foreach (Series series in chart.Series)
                        series.Type = chart1.Series[0].Type;
                }

                //Open Up Binding Window to display choices for assiging data points
                //Pass the Series Object to BindingWindow
                BindingWindow dlg = new BindingWindow(chart.Series, chart1, chart);
                // Modal, so this handler returns only after the binding window closes.
                dlg.ShowDialog();
            }

            catch (Exception ex)
            {
                DialogBox dlgBox = new DialogBox(DialogBox.DialogType.Custom);
                dlgBox.customErrorText = "An error occured while binding the data to the chart.  " + ex.Message;
                dlgBox.ShowDialog();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        /// <summary>
        /// Switches the shared connection to the chosen database and reloads its tables.
        /// </summary>
        private void databaseList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SqlDataConnection.SetDatabase(databaseList.Text);

                SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder(connectionString);
                // Queries in dataBindButton_Click open with connectionString, so the catalog is
                // written into it. For example, "Data Source=localhost;Integrated Security=True"
                // gains Initial Catalog set to the chosen name.
                conn.InitialCatalog = databaseList.Text;
                connectionString = conn.ToString();

                SqlDataConnection.SetConnectionString(conn.ConnectionString);
                // Replacing the DataSource raises tableList_SelectedIndexChanged, which refills
                // the column lists.
                tableList.DataSource = SqlDataConnection.GetTables(databaseList.Text);
            }

            catch (Exception ex)
            {
                DialogBox dlgBox = new DialogBox(DialogBox.DialogType.Custom);
                dlgBox.customErrorText = ex.Message;
                dlgBox.ShowDialog();
                return;
            }
        }

        private void groupCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling stays matched to the box because groupCheck starts checked with groupList
            // disabled. isGrouped is true exactly when the box is unchecked.
            groupList.Enabled = !groupList.Enabled;
            isGrouped = !(groupCheck.Checked);
        }

        private void xAxisCheck_CheckedChanged(object sender, EventArgs e)
        {
            // xAxisCheck starts unchecked with the list enabled, so each flip keeps the list
            // disabled exactly while "No X-Value" is checked.
            xAxisList.Enabled = !xAxisList.Enabled;
        }

        private void customConnectionString_Click(object sender, EventArgs e)
        {
            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder();
            // Null means neither the server box nor this dialog has set a string yet, so the
            // dialog is seeded from the server box with Windows authentication.
            if (connectionString == null)
            {
                conn["Data Source"] = serverName.Text;
                conn["integrated Security"] = true;
            }
            else
            {
                conn.ConnectionString = connectionString;
            }

            ConnectionStringBuilderPropertiesGrid connStrDialog = new ConnectionStringBuilderPropertiesGrid(conn.ConnectionString);
            connStrDialog.ShowDialog();

            SqlConnectionStringBuilder newConn = new SqlConnectionStringBuilder();
            newConn.ConnectionString = connStrDialog.connectionString;
            // Setting Text raises serverName_TextChanged, which sets Integrated Security to true;
            // the dialog's string replaces connectionString after it, so its login stays.
            serverName.Text = newConn.DataSource;
            connectionString = connStrDialog.connectionString;
        }

        /// <summary>
        /// Runs on every edit and keeps other keys such as Initial Catalog. The designer's
        /// "localhost" does not trigger it, because the handler is attached after Text is set.
        /// </summary>
        private void serverName_TextChanged(object sender, EventArgs e)
        {
            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder(connectionString);
            conn["Data Source"] = serverName.Text;
            conn["integrated Security"] = true;

            connectionString = conn.ConnectionString;
        }

        /// <summary>
        /// Only simpleCheck has a handler. Both radio buttons share this control, so checking
        /// Advanced unchecks Simple and raises it. The two panels sit at the same spot, so exactly
        /// one shows.
        /// </summary>
        private void simpleCheck_CheckedChanged(object sender, EventArgs e)
        {
            basicPanel.Visible = simpleCheck.Checked;
            advancedPanel.Visible = !simpleCheck.Checked;
        }

        private void SQLPanel_Load(object sender, EventArgs e)
        {

        }
    }
}
