/*
 * Builds sample chart data and turns it into a static SQL query. Data is loaded into the preview
 * grid from a CSV file through the Jet text driver, from a SQL Server query, or from generated
 * columns added one at a time. The grid's DataTable, colCount and the fields list of
 * FieldInfoControl rows are shared state. Every load or added column clears and rebuilds the
 * fields list so there is one control per column, in column order. GenerateQuery_Click then walks
 * the grid rows and pairs each value with the control at the same position to emit one SELECT per
 * row joined by UNION ALL.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Data.SqlClient;
using System.Globalization;
namespace RennoRio
{
    /// <summary>
    /// Borderless form that the user drags by its background or title label and closes with a
    /// custom image button.
    /// </summary>
    public class StaticSqlScreen : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Dundas.Charting.DundadEditor.Button3D button1;
        private OpenFileDialog openFileDialog1;
        private DataGridView previewGrid;
        private Label label1;
        private PageSetupDialog pageSetupDialog1;
        private Panel panel1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private SelectableTextBox sqlQuery;
        private Dundas.Charting.DundadEditor.Button3D GenerateQuery;
        private ComboBox datasourceType;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label warning;
        private Label label6;
        private Button closeButton;
        private Dundas.Charting.DundadEditor.Button3D addFieldButton;
        private ComboBox datatypeselection;
        /// <summary>
        /// Rebuilt on each CSV load; its Data Source is the file's folder, and the file itself is
        /// queried as a table.
        /// </summary>
        private OleDbConnection connection;
        /// <summary>
        /// Number of columns in the grid's table. AddControls creates F1..F{colCount} controls from
        /// it, and generateData writes into column index colCount - 1, so it must be updated before
        /// either is called.
        /// </summary>
        private int colCount;

        string csvPath = string.Empty;
        string fileName = string.Empty;
        /// <summary>
        /// One control per grid column, indexed by column position; GenerateQuery_Click reads
        /// fields[i] for the i-th value of each row, so the list must stay in step with the table's
        /// columns.
        /// </summary>
        List<FieldInfoControl> fields = new List<FieldInfoControl>();

        public StaticSqlScreen()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TransparencyKey equals BackColor, so areas painted in that colour become see-through and
        /// the background image gives the form its visible shape.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaticSqlScreen));
            this.openFileDialog1 = new OpenFileDialog();
            this.previewGrid = new DataGridView();
            this.label1 = new Label();
            this.pageSetupDialog1 = new PageSetupDialog();
            this.panel1 = new Panel();
            this.warning = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.sqlQuery = new SelectableTextBox();
            this.datasourceType = new ComboBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.closeButton = new Button();
            this.datatypeselection = new ComboBox();
            this.addFieldButton = new Dundas.Charting.DundadEditor.Button3D();
            this.GenerateQuery = new Dundas.Charting.DundadEditor.Button3D();
            this.button1 = new Dundas.Charting.DundadEditor.Button3D();
            ((System.ComponentModel.ISupportInitialize)(this.previewGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // previewGrid
            // 
            this.previewGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.previewGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.previewGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.previewGrid.Location = new Point(1, 19);
            this.previewGrid.Name = "previewGrid";
            this.previewGrid.Size = new Size(740, 317);
            this.previewGrid.TabIndex = 1;
            this.previewGrid.DataError += new DataGridViewDataErrorEventHandler(this.previewGrid_DataError);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(74, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Data Preview:";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.warning);
            this.panel1.Location = new Point(12, 75);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(752, 149);
            this.panel1.TabIndex = 3;
            this.panel1.Scroll += new ScrollEventHandler(this.panel1_Scroll);
            // 
            // warning
            // 
            this.warning.AutoSize = true;
            this.warning.Location = new Point(285, 68);
            this.warning.Name = "warning";
            this.warning.Size = new Size(183, 13);
            this.warning.TabIndex = 0;
            this.warning.Text = "There are currently no fields available";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(12, 259);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(752, 365);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.Control;
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.previewGrid);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(744, 339);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Input Data";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.sqlQuery);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(744, 339);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "SQL Static Query";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // sqlQuery
            // 
            this.sqlQuery.Dock = DockStyle.Fill;
            this.sqlQuery.Location = new Point(3, 3);
            this.sqlQuery.Multiline = true;
            this.sqlQuery.Name = "sqlQuery";
            this.sqlQuery.ScrollBars = ScrollBars.Vertical;
            this.sqlQuery.Size = new Size(738, 333);
            this.sqlQuery.TabIndex = 0;
            // 
            // datasourceType
            // 
            this.datasourceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.datasourceType.FormattingEnabled = true;
            this.datasourceType.Items.AddRange(new object[] {
            "CSV File",
            "SQL Database"});
            this.datasourceType.Location = new Point(93, 27);
            this.datasourceType.Name = "datasourceType";
            this.datasourceType.Size = new Size(110, 21);
            this.datasourceType.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(12, 59);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Field Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(137, 59);
            this.label3.Name = "label3";
            this.label3.Size = new Size(119, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Field Name (to be used)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(265, 59);
            this.label4.Name = "label4";
            this.label4.Size = new Size(57, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Data Type";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(400, 59);
            this.label5.Name = "label5";
            this.label5.Size = new Size(43, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Visibility";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(311, 4);
            this.label6.Name = "label6";
            this.label6.Size = new Size(164, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "Static SQL Query Generator";
            this.label6.MouseMove += new MouseEventHandler(this.Templates_MouseMove);
            this.label6.MouseDown += new MouseEventHandler(this.Templates_MouseDown);
            this.label6.MouseUp += new MouseEventHandler(this.Templates_MouseUp);
            // 
            // closeButton
            // 
            this.closeButton.BackgroundImage = ((Image)(resources.GetObject("closeButton.BackgroundImage")));
            this.closeButton.BackgroundImageLayout = ImageLayout.Center;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = FlatStyle.Flat;
            this.closeButton.ForeColor = Color.LightSteelBlue;
            this.closeButton.Location = new Point(744, 4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(16, 15);
            this.closeButton.TabIndex = 14;
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.MouseLeave += new EventHandler(this.closeButton_MouseLeave);
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.closeButton.MouseDown += new MouseEventHandler(this.closeButton_MouseDown);
            this.closeButton.MouseEnter += new EventHandler(this.closeButton_MouseHover);
            // 
            // datatypeselection
            // 
            this.datatypeselection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.datatypeselection.FormattingEnabled = true;
            this.datatypeselection.Items.AddRange(new object[] {
            "Empty",
            "Longitude",
            "Latitude",
            "Per Minute",
            "Per Second",
            "Daily",
            "Monthly",
            "Yearly",
            "Countries",
            "Products",
            "Names",
            "Real",
            "Integer"});
            this.datatypeselection.Location = new Point(93, 230);
            this.datatypeselection.Name = "datatypeselection";
            this.datatypeselection.Size = new Size(110, 21);
            this.datatypeselection.TabIndex = 16;
            // 
            // addFieldButton
            // 
            this.addFieldButton.BackColor = Color.Gainsboro;
            this.addFieldButton.Location = new Point(12, 230);
            this.addFieldButton.Name = "addFieldButton";
            this.addFieldButton.ParentBackColor = Color.FromArgb(132, 157, 206);
            this.addFieldButton.Size = new Size(75, 23);
            this.addFieldButton.TabIndex = 15;
            this.addFieldButton.Text = "Add Field";
            this.addFieldButton.UseVisualStyleBackColor = false;
            this.addFieldButton.Click += new EventHandler(this.addFieldButton_Click);
            // 
            // GenerateQuery
            // 
            this.GenerateQuery.BackColor = Color.Gainsboro;
            this.GenerateQuery.Location = new Point(671, 29);
            this.GenerateQuery.Name = "GenerateQuery";
            this.GenerateQuery.ParentBackColor = Color.FromArgb(132, 157, 206);
            this.GenerateQuery.Size = new Size(93, 23);
            this.GenerateQuery.TabIndex = 3;
            this.GenerateQuery.Text = "Generate Query";
            this.GenerateQuery.UseVisualStyleBackColor = false;
            this.GenerateQuery.Click += new EventHandler(this.GenerateQuery_Click);
            // 
            // button1
            // 
            this.button1.BackColor = Color.Gainsboro;
            this.button1.Location = new Point(12, 27);
            this.button1.Name = "button1";
            this.button1.ParentBackColor = Color.FromArgb(132, 157, 206);
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Load Table";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.load_Click);
            // 
            // StaticSqlScreen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(132, 157, 206);
            this.BackgroundImage = RennoRio.Properties.Resources.iface780;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(779, 640);
            this.Controls.Add(this.datatypeselection);
            this.Controls.Add(this.addFieldButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.datasourceType);
            this.Controls.Add(this.GenerateQuery);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "StaticSqlScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "StaticSqlScreen";
            this.TransparencyKey = Color.FromArgb(132, 157, 206);
            this.Load += new EventHandler(this.StaticSqlScreen_Load);
            this.MouseUp += new MouseEventHandler(this.Templates_MouseUp);
            this.MouseDown += new MouseEventHandler(this.Templates_MouseDown);
            this.MouseMove += new MouseEventHandler(this.Templates_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.previewGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Selecting index 0 makes the combo texts "CSV File" and "Empty" from the start, which
        /// load_Click and addFieldButton_Click compare against.
        /// </summary>
        private void StaticSqlScreen_Load(object sender, EventArgs e)
        {
            datasourceType.SelectedIndex = 0;
            datatypeselection.SelectedIndex = 0;
        }

        private void closeButton_MouseHover(object sender, EventArgs e)
        {
            closeButton.BackgroundImage = RennoRio.Properties.Resources.WB_CloseUp;
        }

        private void closeButton_MouseLeave(object sender, EventArgs e)
        {
            closeButton.BackgroundImage = RennoRio.Properties.Resources.WB_Close;
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void closeButton_MouseDown(object sender, MouseEventArgs e)
        {
            closeButton.BackgroundImage = RennoRio.Properties.Resources.WB_CloseDown;
        }

        private void closeButton_MouseUp(object sender, MouseEventArgs e)
        {
            closeButton.BackgroundImage = RennoRio.Properties.Resources.WB_Close;
        }

        #region Move Form


        /// <summary>
        /// Point.Empty means no drag is in progress; a press stores the cursor offset inside the
        /// control that was pressed.
        /// </summary>
        private Point mouseDownPosition = new Point();

        private void Templates_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownPosition = new Point(e.X, e.Y);
        }

        private void Templates_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownPosition = Point.Empty;
        }

        /// <summary>
        /// Moves the form by the cursor's travel since the press. Example: pressed at (10,5),
        /// cursor now at (14,8), so the form moves 4 right and 3 down. This works for label6 as
        /// well, because the label moves along with the form.
        /// </summary>
        private void Templates_MouseMove(object sender, MouseEventArgs e)
        {
            if (!mouseDownPosition.IsEmpty)
            {
                Point p = new Point(Location.X, Location.Y);
                p.X -= mouseDownPosition.X - e.X;
                p.Y -= mouseDownPosition.Y - e.Y;
                Location = p;
            }
        }
        #endregion

        /// <summary>
        /// Loads the preview table from the chosen source and rebuilds the field controls. For SQL
        /// Database, the connection string and statement come from the SqlConnectionScreen dialog
        /// and only the first result table is shown. For CSV File, the folder and file name from
        /// the open dialog feed the Jet connection and loadPreviewGrid.
        /// </summary>
        private void load_Click(object sender, EventArgs e)
        {
            if (datasourceType.Text.Equals("SQL Database"))
            {
                SqlConnectionScreen sqlConnection = new SqlConnectionScreen();
                sqlConnection.ShowDialog();
                if (!sqlConnection.cancelled)
                {
                    SqlConnection conn = null;
                    try
                    {
                        conn = new SqlConnection(sqlConnection.connectionString.Text);

                        SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlConnection.sqlStatement.Text, conn);
                        conn.Open();
                        DataSet table = new DataSet();
                        dataAdapter.Fill(table);
                        DataView dataview = new DataView(table.Tables[0]);
                        // The grid receives a row-by-row copy of the first result table made by
                        // CreateTable.
                        previewGrid.DataSource = CreateTable(dataview);
                        conn.Close();
                        // Must be set before AddControls, which creates one control per column
                        // from this count.
                        colCount = table.Tables[0].Columns.Count;
                        // Clearing both the panel and the list first prevents the new controls
                        // from being appended after those of the previous table. This also removes
                        // the warning label from the panel.
                        panel1.Controls.Clear();
                        DisposeFields();
                        AddControls();
                        warning.Visible = false;
                    }
                    catch (Exception m)
                    {
                        MessageBox.Show(m.Message);
                    }
                    finally
                    {
                        if (conn != null)
                        {
                            conn.Dispose();
                        }
                    }
                }
            }
            else
            {
                openFileDialog1.Filter = "Csv files (*.csv)|*.csv|All files (*.*)|*.*";
                openFileDialog1.FileName = "";
                openFileDialog1.ShowDialog();
                // FileName was reset to an empty string above, so a cancelled dialog fails this
                // check and leaves the current data untouched.
                if (File.Exists(openFileDialog1.FileName))
                {
                    csvPath = openFileDialog1.FileName;
                    fileName = openFileDialog1.SafeFileName;
                    // Stripping the file name from the full path leaves the folder as Data Source,
                    // e.g. folder\sales.csv becomes folder\. HDR=No makes the first line a data
                    // row, not column names.
                    connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + openFileDialog1.FileName.Replace(openFileDialog1.SafeFileName, "") + ";" + "Extended Properties=\"Text;HDR=No;FMT=Delimited\"");
                    try
                    {
                        loadPreviewGrid();
                    }
                    catch (Exception m)
                    {
                        MessageBox.Show(m.Message);
                        return;
                    }
                    panel1.Controls.Clear();
                    DisposeFields();
                    AddControls();


                }
            }
        }

        /// <summary>
        /// Opens the Jet connection, selects every row of the CSV file, and shows the first table.
        /// colCount is taken from it for the following AddControls call.
        /// </summary>
        private void loadPreviewGrid()
        {
            connection.Open();
            try
            {
                // The file name is the table name; any ']' is doubled so the bracketed identifier
                // stays closed.
                OleDbCommand myCommand = new OleDbCommand("SELECT * FROM [" + fileName.Replace("]", "]]") + "]", connection);
                using (OleDbDataReader reader = myCommand.ExecuteReader())
                {
                    DataSet dataSet = GetDataSet(reader);
                    previewGrid.DataSource = dataSet.Tables[0];
                    colCount = dataSet.Tables[0].Columns.Count;
                }
            }
            finally
            {
                connection.Close();
            }
            warning.Visible = false;
        }

        /// <summary>
        /// Appends controls named F1..F{colCount} to fields and the panel, each 25 px below the
        /// previous one. Example: the third control sits at its default Y plus 50. Because it
        /// appends rather than replaces, callers clear fields and panel1 first.
        /// </summary>
        private void AddControls()
        {
            for (int i = 1; i <= colCount; i++)
            {
                fields.Add(new FieldInfoControl("F" + i));
            }
            int count = 0;
            foreach (FieldInfoControl  f in fields)
            {
                f.Location = new Point(f.Location.X, f.Location.Y + (25 * count));
                count++;
                panel1.Controls.Add(f);
            }
        }

        /// <summary>
        /// Copies every result set of the reader into its own DataTable, in order. Row-returning
        /// results get columns built from the schema's names and types. Results without a schema
        /// become a one-cell RowsAffected table. The do-while handles the current result before
        /// NextResult advances.
        /// </summary>
        private DataSet GetDataSet(OleDbDataReader reader)
        {
            DataSet sourceDataSet = new DataSet();
            do
            {
                // Get the schema of the query (i.e. INSERT, UPDATE. SELECT)
                DataTable schemaTable = reader.GetSchemaTable();
                DataTable valueTable = new DataTable();

                // The schemaTable will be null on INSERT, UPDATE statements
                // because the insert statement only returns records affected
                if (schemaTable != null)
                {
                    // Add rows to our generic table - grabbed from the schema
                    for (int index = 0; index < schemaTable.Rows.Count; index++)
                    {
                        DataRow s = schemaTable.Rows[index];
                        string columnName = (string)s["ColumnName"];
                        DataColumn column = new DataColumn(columnName, (Type)s["DataType"]);
                        valueTable.Columns.Add(column);
                    }

                    sourceDataSet.Tables.Add(valueTable);

                    // Now that we added our columns, naturally we need to add
                    // our data
                    while (reader.Read())
                    {
                        DataRow dataRow = valueTable.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            dataRow[i] = reader.GetValue(i);
                        }
                        valueTable.Rows.Add(dataRow);
                    }
                }
                else
                {
                    DataColumn column = new DataColumn("RowsAffected");
                    valueTable.Columns.Add(column);
                    sourceDataSet.Tables.Add(valueTable);
                    DataRow dataRow = valueTable.NewRow();
                    dataRow[0] = reader.RecordsAffected;
                    valueTable.Rows.Add(dataRow);
                }

            }
            while (reader.NextResult());
            return sourceDataSet;
        }

        /// <summary>
        /// Returns a detached copy of the view's rows with the same schema, copying values by
        /// column name. A null view throws ArgumentNullException.
        /// </summary>
        public DataTable CreateTable(DataView obDataView)
        {
            if (obDataView == null)
                throw new ArgumentNullException("DataView", "Invalid DataView object specified");

            DataTable obTable = obDataView.Table.Clone();

            int iColCount = 0;
            string[] astrColNames = new string[obTable.Columns.Count];

            foreach (DataColumn obColumn in obTable.Columns)
                astrColNames[iColCount++] = obColumn.ColumnName;

            foreach (DataRowView obRowView in obDataView)
            {
                DataRow obRow = obTable.NewRow();

                // If copying a value throws, the rest of that row is skipped, but the row is still
                // added with whatever values were set.
                try
                {
                    foreach (string strColName in astrColNames)
                        obRow[strColName] = obRowView[strColName];
                }

                catch (Exception)
                {
                   
                }
                obTable.Rows.Add(obRow);
            }
            return obTable;
        }

        /// <summary>
        /// Builds the query text from the grid table and switches to the SQL tab. Each row becomes
        /// a SELECT of literals, and rows after the first are prefixed with UNION ALL. Values use
        /// ToString with single quotes doubled, and columns whose control has exclude checked are
        /// skipped. Example: a row (Fish, 12) with types varchar and int and names Product and Qty
        /// gives Select 'Fish' as [Product], CAST('12' as int) as [Qty]. With no data source,
        /// nothing changes.
        /// </summary>
        private void GenerateQuery_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            if (previewGrid.DataSource != null)
            {
                DataTable table = (DataTable)previewGrid.DataSource;
                int count = 0;
                int colCounter = 0;
                foreach (DataRow r in table.Rows)
                {
                    if (count == 0)
                    {
                        sb.Append("Select ");

                    }
                    else
                    {
                        sb.Append("\r\nUNION ALL \r\nSelect ");
                        
                    }
                    foreach (object number in r.ItemArray)
                    {
                        string row = (number is DateTime ? number.ToString() : Convert.ToString(number, CultureInfo.InvariantCulture)).Replace("'", "''");
                        // colCounter is the value's position in the row and selects the matching
                        // control, so fields must hold at least as many entries as the table has
                        // columns.
                        if (!fields[colCounter].exclude.Checked)
                        {
                            // A comma goes before every column after position 0. If column 0 was
                            // excluded, the builder holds "Select , ", and the Replace turns it
                            // back into "Select ".
                            if (colCounter != 0)
                            {
                                sb.Append(", ");
                                sb.Replace("Select , ", "Select ");
                            }

                            // varchar values are emitted as quoted literals; every other type text
                            // is wrapped in CAST('value' as type).
                            if(fields[colCounter].FieldType.Text.Equals("varchar"))
                                sb.Append(string.Format("'{0}' as [{2}]", row, fields[colCounter].FieldType.Text, fields[colCounter].FieldName.Text));
                             else
                                sb.Append(string.Format("CAST('{0}' as {1}) as [{2}]", row, fields[colCounter].FieldType.Text, fields[colCounter].FieldName.Text));
                        }
                        colCounter += 1;
                        
                    }
                    
                   
                    // Reset for the next row so each row starts again at fields[0].
                    colCounter = 0;
                    count++;
                }
                sqlQuery.Text = sb.ToString();
                tabControl1.SelectedTab = tabControl1.TabPages[1];  
                sqlQuery.DeselectAll();
                
            }
        }

        private void panel1_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Adds one generated column of the type chosen in datatypeselection. With an existing
        /// table, the column is appended and filled. Otherwise NumberQuery asks for a row count and
        /// a new one-column table is created. In both cases the field controls are rebuilt for the
        /// new column count.
        /// </summary>
        private void addFieldButton_Click(object sender, EventArgs e)
        {
            if (previewGrid.DataSource != null)
            {
                DataTable table = (DataTable)previewGrid.DataSource;
                // Named after the next position, e.g. colCount 3 gives F4. colCount is raised
                // before generateData, which writes into index colCount - 1.
                string tempColName = "F" + (colCount + 1);
                // Columns.Add with only a name creates a string column, so generated dates and
                // numbers are stored as text.
                table.Columns.Add(tempColName);
                colCount += 1;
                generateData(datatypeselection.Text, ref table, tempColName);
            }
            else
            {
                NumberQuery numberDialog = new NumberQuery();
                numberDialog.ShowDialog();
                if (!numberDialog.cancelled)
                {
                    DataTable table = new DataTable();
                    string tempColName = "F" + (colCount + 1);
                    table.Columns.Add(tempColName);
                    // Empty-string rows give generateData rows to fill; a row count of zero yields
                    // an empty table.
                    for (int rows = 0; rows < numberDialog.rowCount; rows++)
                    {
                        table.Rows.Add("");
                    }
                    colCount += 1;
                    generateData(datatypeselection.Text, ref table, tempColName);
                    previewGrid.DataSource = table;
                }
            }
            panel1.Controls.Clear();
            DisposeFields();
                AddControls();
        }

        private void DisposeFields()
        {
            foreach (FieldInfoControl f in fields)
            {
                f.Dispose();
            }
            fields.Clear();
        }

        /// <summary>
        /// Fills column index colCount - 1, the column just added, in every row of the table. The
        /// row only changes when a whole array is assigned back to ItemArray, so each case copies
        /// the values, sets one slot and reassigns. count is the zero-based row index. An unmatched
        /// type, or Empty, leaves the column as the caller created it.
        /// </summary>
        private void generateData(string type, ref DataTable table, string columnName)
        {
            Random rand = new Random();
            int count = 0;
            switch (type)
            {
               case "Empty":

                    break;
                // Time series from now: row 0 gets now, row 1 now plus one minute, and so on. The
                // cases below step by a second, day, month or year in the same way.
                case "Per Minute":
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    ar[colCount -1] = DateTime.Now.AddMinutes(count);
                    r.ItemArray = ar;
                    count++;
                }
                break;
                case "Per Second":
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    ar[colCount -1] = DateTime.Now.AddSeconds(count);
                    r.ItemArray = ar;
                    count++;
                }
                break;
                case "Daily":
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    ar[colCount -1] = DateTime.Now.AddDays(count);
                    r.ItemArray = ar;
                    count++;
                }
                break;
                case "Monthly":
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    ar[colCount -1] = DateTime.Now.AddMonths(count);
                    r.ItemArray = ar;
                    count++;
                }
                break;
                case "Yearly":
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    ar[colCount -1] = DateTime.Now.AddYears(count);
                    r.ItemArray = ar;
                    count++;
                }
                break;
                // The first rows take the list in order, and later rows take random entries.
                // Example: 25 rows give the 20 products in order, then 5 random picks. Countries
                // and Names below work the same way.
                case "Products":
            
                string[] products = new string[] { "Fish", "Coffee", "Lumber", "Soil", "Water", "Petroleum", "Farming", "Poultry", "Uranium", "Nickel", "Iron", "Coal", "Cattle", "Wheat", "Natural Gas", "Salt", "Stone", "Gold", "Diamond", "Grain" };
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    if (count < products.Length)
                    {
                        ar[colCount - 1] = products[count];
                    }
                    else
                    {
                        ar[colCount - 1] = products[rand.Next(products.Length)];
                    }
                    r.ItemArray = ar;
                    count++;
                }
                break;
                case "Countries":

                string[] countries = new string[] { "Aitutaki", "Alderney", "Anguilla", "Antigua", "Ascension Island", "Australia", "Austria", "Bahamas", "Bangladesh", "Barbados", "Barbuda", "Belize", "Bermuda", "Bosnia", "Botswana", "Brunei", "Canada", "Cayman Islands", "Ceylon", "Christmas Islands", "Cook Islands", "Croatia", "Cyprus", "Dominica", "Falkland", "Fiji", "Gambia", "Ghana", "Great Britain", "Grenada", "Guyana", "India", "Ireland", "Isle of Man", "Jamaica", "Jersey", "Kenya", "Kiribati", "Lesotho", "Malawi", "Malaysia", "Maldives", "Malta", "Mauritius", "Montserrat", "Morocco", "Namibia", "Nauru", "New Zealand", "Nigeria", "Niue", "Norfolk Island", "Nyasaland", "Pakistan", "New Guinea", "Penrhyn Island", "Singapore", "South Africa", "St Helena", "St Kitts", "St Lucia", "Swaziland", "Taiwan", "Tokelau", "Trinidad and Tobago", "Tristan Da Cunha", "Turks and Caicos Islands", "Tuvalu", "Vanuatu", "Zambia" };
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    if (count < countries.Length)
                    {
                        ar[colCount - 1] = countries[count];
                    }
                    else
                    {
                        ar[colCount - 1] = countries[rand.Next(countries.Length)];
                    }
                    r.ItemArray = ar;
                    count++;
                }
                break;
                
                case "Names":

                string[] names = new string[] { "Iuma", "Chrush", "Cym", "Iyere", "Undch", "Queac", "Yraye", "Hayt", "Unts", "Qued", "Radgh", "Iendu", "Bliph", "Head", "Oyery", "Aetu", "Yeta", "Oeny", "Kah", "Yome", "Oeny", "Elds", "Any", "Tasl", "Ineu", "Isst", "Soch", "Draug", "Lers", "Iougho", "Erily", "Iwara", "Therl", "Haunt", "Ehate", "Oadi", "Darn", "Strieb", "Omory" };
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    if (count < names.Length)
                    {
                        ar[colCount - 1] = names[count];
                    }
                    else
                    {
                        ar[colCount - 1] = names[rand.Next(names.Length)];
                    }
                    r.ItemArray = ar;
                    count++;
                }
                break;
                // Whole numbers from 0 to 999.
                case "Integer":
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    ar[colCount - 1] = rand.Next(1000);
                    r.ItemArray = ar;
                    count++;
                }
                break;
                // A whole part from 0 to 999 plus a fraction from 0.00 to 1.00 in steps of 0.01,
                // so values run from 0 to 1000.00.
                case "Real":
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    ar[colCount - 1] = (rand.Next(1000) + (float)rand.Next(101) / 100).ToString(CultureInfo.InvariantCulture);
                    r.ItemArray = ar;
                    count++;
                }
                break;
                // 180 minus 0..359 gives -179..180, and the subtracted 0.00..1.00 fraction widens
                // this to -180.00..180.00.
                case "Longitude":
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    ar[colCount - 1] = (180 - rand.Next(360) - (float)rand.Next(101) / 100).ToString(CultureInfo.InvariantCulture);
                    r.ItemArray = ar;
                    count++;
                }
                break;
                // 90 minus 0..179 gives -89..90, and the subtracted fraction widens this to
                // -90.00..90.00.
                case "Latitude":
                foreach (DataRow r in table.Rows)
                {
                    object[] ar = new object[r.ItemArray.Length];
                    System.Array.Copy(r.ItemArray, ar, r.ItemArray.Length);
                    ar[colCount - 1] = (90 - rand.Next(180) - (float)rand.Next(101) / 100).ToString(CultureInfo.InvariantCulture);
                    r.ItemArray = ar;
                    count++;
                }
                break;
            }

        }

        /// <summary>
        /// Handling this event shows the app's invalid-input dialog in place of the grid's default
        /// error dialog when an edited cell value cannot be stored.
        /// </summary>
        private void previewGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DialogBox msg = new DialogBox(DialogBox.DialogType.InvalidInput);
            msg.ShowDialog();
        }
    }
}
