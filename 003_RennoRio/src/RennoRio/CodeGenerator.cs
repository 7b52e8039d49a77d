/*
 * Builds source text, in C# or VB, that loads a table or query from a SQL Server, Excel, CSV or
 * Access source and binds it to a chart named chart1, ready to paste into another project. A
 * generator is built around one data panel. Every getter reads that panel's state at the moment it
 * is called: connection string, tableList entry, X and Y column lists, X-axis checkbox and group
 * column. Ungrouped getters emit one reader pass and one series for each selected Y column.
 * Grouped getters emit a single cross-tab bind. No getter keeps state between calls, and each
 * returns its whole snippet as one string with \n line breaks.
 */
using System;
using System.Windows.Forms;
using Dundas.Charting.WinControl;


namespace RennoRio
{
    /// <summary>
    /// Each public getter casts the stored panel back to one concrete panel type, so only the
    /// getters that match the constructor's panel can be called. For example, a generator built
    /// from a CSVPanel throws InvalidCastException from getSQLGroupedData or
    /// getAccessUngroupedData.
    /// </summary>
    class CodeGenerator
    {
        //Private Variables
        private DbUserControl targetPanel = null;

        //Public Constructors
        public CodeGenerator(AccessPanel panel)
        {
            targetPanel = (DbUserControl)panel;
        }
        public CodeGenerator(CSVPanel panel)
        {
            targetPanel = (DbUserControl)panel;
        }
        public CodeGenerator(SQLPanel panel)
        {
            targetPanel = (DbUserControl)panel;
        }
        public CodeGenerator(ExcelPanel panel)
        {
            targetPanel = (DbUserControl)panel;
        }

        //Public Methods
        public string getSQLUngroupedDataVB(string query)
        {
            string code = "";
            SQLPanel panel = (SQLPanel)targetPanel;

            // The clear is emitted first so the pasted code replaces whatever series chart1
            // already holds before it adds its own.
            code += "' Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear()\n\n";

            code += "' Initialize the connection string in order to connect to the database \n";
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            connectionStringCode = connectionStringCode.Replace("\"", "\\\"");
            code = code + "Dim myConnectionString As String = \"" + connectionStringCode + "\"\n\n";

            code += "' Define the SQL query to use\n";
            // An empty query falls back to selecting every column of the tableList entry, with the
            // name in brackets so it stays one identifier even if it contains spaces. A null query
            // is not equal to "", so it takes the else branch, where concatenation turns it into
            // an empty literal.
            if (query=="")
            {
                code = code + "Dim mySelectQuery As String =\"SELECT * FROM [" + panel.tableList.Text + "]\"\n\n";
            }
            else
            {
                // Any non-empty query text is copied as typed between the quotes and becomes the
                // command text of the generated code.
                code = code + "Dim mySelectQuery As String =\"" + query.Replace("\"", "\"\"").Replace("\r\n", "\" & vbCrLf & \"").Replace("\n", "\" & vbLf & \"").Replace("\r", "\" & vbCr & \"") + "\"\n\n";
            }

            code += "' Create a database connection object using the connection string \n";
            code += "Dim myConnection As System.Data.SqlClient.SqlConnection =  New System.Data.SqlClient.SqlConnection(myConnectionString)\n\n";

            code += "' Create a database command on the connection using query \n";
            code += "Dim myCommand As System.Data.SqlClient.SqlCommand =  New System.Data.SqlClient.SqlCommand(mySelectQuery,myConnection)\n\n";

            code += "' Create a database reader\n";
            code += "Dim myReader As System.Data.SqlClient.SqlDataReader\n\n";

            // Variable suffixes start at the preview chart's current series count. For example,
            // with 2 series on panel.chart1 and columns A, B and C selected, the snippet declares
            // ser2, ser3 and ser4.
            int seriesVBCountTemp = panel.chart1.Series.Count;
            // Emits one block per selected Y column. If nothing is selected, the loop is skipped
            // and the snippet ends after the reader declaration with no series added.
            foreach (String yValue in panel.yAxisList.SelectedItems)
            {
                // The open is emitted inside the loop because each reader is created with
                // CommandBehavior.CloseConnection, so closing the previous pass's reader also
                // closed the connection.
                code += "' Open the connection\n";
                code += "myCommand.Connection.Open()\n\n";

                code += "'Add a new series\n";
                // The series name is computed by the generated code when it runs, from chart1's
                // own count at that moment, and does not depend on the numbered variable name
                // chosen here.
                code = code + "Dim ser" + seriesVBCountTemp + " As Dundas.Charting.WinControl.Series = new Dundas.Charting.WinControl.Series(\"Series\" & chart1.Series.Count)\n\n";
                code += "' Setup a database reader\n";
                // A fresh reader is needed for every column, since the previous column's bind has
                // already read all rows of the last one.
                code = code + "myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection)\n\n";

                code += "' Databind the new Series\n";
                // When the checkbox is unchecked, X values come from the xAxisList column and Y
                // from the current column. When it is checked, only the Y column is bound and no X
                // column is named.
                if (panel.xAxisCheck.Checked == false)
                {
                    code = code + "ser" + seriesVBCountTemp + ".Points.DataBindXY(myReader, \"" + panel.xAxisList.Text + "\", myReader, \"" + yValue + "\")\n\n";
                }
                else
                {
                    code = code + "ser" + seriesVBCountTemp + ".Points.DataBindY(myReader, \"" + yValue + "\")";
                }
                code += "' Add the series to the collection\n";
                code = code + "chart1.Series.Add(ser" + seriesVBCountTemp + ")\n\n";

                // With CloseConnection, closing the reader already closes the connection, and the
                // explicit close that follows leaves it closed either way, ready for the next
                // pass's open.
                code += "' Close the reader and the connection\n";
                code += "myReader.Close()\n";
                code += "myConnection.Close()\n\n";

                // Advances the suffix so that each column's series variable has a distinct name in
                // the single scope where the snippet is pasted.
                seriesVBCountTemp++;
            }
            return code;
        }

        /// <summary>
        /// C# counterpart of getSQLUngroupedDataVB. It emits the same sequence of statements and
        /// the same per-column loop, with C# declarations, semicolons and // comments in the output
        /// text.
        /// </summary>
        public string getSQLUngroupedData(string query)
        {
            string code = "";
            SQLPanel panel = (SQLPanel)targetPanel;

            code += "//Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear();\n\n";

            code += "// Initialize the connection string in order to connect to the database \n";
            // Backslashes are doubled before quotes are escaped. In the reverse order, the
            // backslash added before each quote would itself be doubled and end the literal early.
            // For example, .\SQLEXPRESS becomes .\\SQLEXPRESS in the C# literal, which reads back
            // as the original.
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            connectionStringCode = connectionStringCode.Replace("\"", "\\\"");
            code = code + "string myConnectionString = \"" + connectionStringCode + "\";\n\n";

            code += "// Define the SQL query to use\n";
            // Uses the same fallback as the VB version: "" selects all columns of the bracketed
            // tableList entry, and any other text becomes the command text unchanged.
            if (query == "")
            {
                code = code + "string mySelectQuery=\"SELECT * FROM [" + panel.tableList.Text + "]\";\n\n";
            }
            else
            {
                code = code + "string mySelectQuery=\"" + query.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\";\n\n";
            }

            code += "// Create a database connection object using the connection string \n";
            code += "System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection(myConnectionString);\n\n";

            code += "// Create a database command on the connection using query \n";
            code += "System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(mySelectQuery, myConnection);\n\n";

            code += "// Create a database reader\n";
            code += "System.Data.SqlClient.SqlDataReader myReader;\n\n";

            // Numbering starts from the preview chart's series count. An empty preview chart
            // therefore gives ser0, ser1 and so on.
            int seriesCountTemp = panel.chart1.Series.Count;
            foreach (String yValue in panel.yAxisList.SelectedItems)
            {
                code += "// Open the connection\n";
                // Opening a connection that is already open throws, so this open must stay paired
                // with the reader close at the end of the same pass.
                code += "myCommand.Connection.Open();\n\n";

                code += "//Add a new series\n";
                code = code + "Dundas.Charting.WinControl.Series ser" + seriesCountTemp + " = new Dundas.Charting.WinControl.Series(\"Series\" + chart1.Series.Count);\n\n";
                code += "// Setup a database reader\n";
                // A data reader is forward-only, so every column gets its own ExecuteReader on the
                // shared command instead of reusing the previous reader.
                code = code + "myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);\n\n";

                code += "//Databind the new Series\n";
                // Chooses between DataBindXY, with X from the xAxisList column and Y from the
                // current column, and DataBindY with the current column alone when the checkbox is
                // checked.
                if (panel.xAxisCheck.Checked == false)
                {
                    code = code + "ser" + seriesCountTemp + ".Points.DataBindXY(myReader, \"" + panel.xAxisList.Text + "\", myReader, \"" + yValue + "\");\n\n";
                }
                else
                {
                    code = code + "ser" + seriesCountTemp + ".Points.DataBindY(myReader, \"" + yValue + "\");";
                }
                code += "//Add the series to the collection\n";
                code = code + "chart1.Series.Add(ser" + seriesCountTemp + ");\n\n";

                code += "// Close the reader and the connection\n";
                code += "myReader.Close();\n";
                code += "myConnection.Close();\n\n";

                // Keeps each declared ser variable unique. Reusing a suffix would make the pasted
                // C# declare the same local twice and fail to compile.
                seriesCountTemp++;
            }
            return code;
        }

        /// <summary>
        /// Emits VB for a SQL Server source where series come from the values of one group column,
        /// not from each selected Y column. There is a single connection open, a single reader and
        /// one cross-tab bind.
        /// </summary>
        public string getSQLGroupedDataVB(string query)
        {
            string code = "";
            SQLPanel panel = (SQLPanel)targetPanel;

            code += "' Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear()\n\n";

            code += "' Initialize the connection string in order to connect to the database \n";
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            connectionStringCode = connectionStringCode.Replace("\"", "\\\"");
            code = code + "Dim myConnectionString As String = \"" + connectionStringCode + "\"\n\n";

            code += "' Define the SQL query to use\n";
            // Empty-query fallback as in the ungrouped getters: all columns of the bracketed
            // tableList entry are selected.
            if (query == "")
            {
                code = code + "Dim mySelectQuery As String =\"SELECT * FROM [" + panel.tableList.Text + "]\"\n\n";
            }
            else
            {
                code = code + "Dim mySelectQuery As String =\"" + query.Replace("\"", "\"\"").Replace("\r\n", "\" & vbCrLf & \"").Replace("\n", "\" & vbLf & \"").Replace("\r", "\" & vbCr & \"") + "\"\n\n";
            }

            code += "' Create a database connection object using the connection string \n";
            code += "Dim myConnection As System.Data.SqlClient.SqlConnection =  New System.Data.SqlClient.SqlConnection(myConnectionString)\n\n";

            code += "' Create a database command on the connection using query \n";
            code += "Dim myCommand As System.Data.SqlClient.SqlCommand =  New System.Data.SqlClient.SqlCommand(mySelectQuery,myConnection)\n\n";

            code += "' Open the connection to the database \n";
            // Only one pass over the data is needed here, so the open is emitted once, outside any
            // loop, and the reader follows at once with CloseConnection.
            code += "myCommand.Connection.Open()\n\n";

            code += "' Create a database reader\n";
            code += "Dim myReader As System.Data.SqlClient.SqlDataReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection)\n\n";

            code += "' Databind the chart\n";
            // DataBindCrossTab creates one series for each distinct value in the groupList column,
            // taking X from the xAxisList column and Y from the name in yAxisList.Text. The empty
            // last argument binds no further point properties. For example, a group column holding
            // North and South yields two series. The X-axis checkbox is not consulted, so an X
            // column is always named.
            code = code + "chart1.DataBindCrossTab(myReader, \"" + panel.groupList.Text + "\", \"" + panel.xAxisList.Text + "\", \"" + panel.yAxisList.Text + "\", \"\")\n\n";

            code += "' Close the reader and the connection\n";
            code += "myReader.Close()\n";
            code += "myConnection.Close()\n";
            return code;
        }

        /// <summary>
        /// C# version of getSQLGroupedDataVB, with the same single open, single reader and
        /// cross-tab bind.
        /// </summary>
        public string getSQLGroupedData(string query)
        {
            string code = "";
            SQLPanel panel = (SQLPanel)targetPanel;

            code += "//Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear();\n\n";

            code += "// Initialize the connection string in order to connect to the database \n";
            // Same escaping order as in getSQLUngroupedData: backslashes are doubled first, then
            // each quote gets a backslash, so the literal round-trips.
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            connectionStringCode = connectionStringCode.Replace("\"", "\\\"");
            code = code + "string myConnectionString = \"" + connectionStringCode + "\";\n\n";

            code += "// Define the SQL query to use\n";
            // "" falls back to SELECT * over the bracketed tableList entry, and anything else is
            // used as typed.
            if (query == "")
            {
                code = code + "string mySelectQuery=\"SELECT * FROM [" + panel.tableList.Text + "]\";\n\n";
            }
            else
            {
                code = code + "string mySelectQuery=\"" + query.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\";\n\n";
            }

            code += "// Create a database connection object using the connection string \n";
            code += "System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection(myConnectionString);\n\n";

            code += "// Create a database command on the connection using query \n";
            code += "System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand(mySelectQuery, myConnection);\n\n";

            code += "// Open the connection to the database \n";
            // Opened once, because the single cross-tab bind reads the reader through only one
            // time.
            code += "myCommand.Connection.Open();\n\n";

            code += "// Create a database reader\n";
            code += "System.Data.SqlClient.SqlDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);\n\n";

            code += "// Databind the chart\n";
            // Only yAxisList.Text is passed, so a single Y column name reaches the cross-tab bind
            // even if the list holds several selections.
            code = code + "chart1.DataBindCrossTab(myReader, \"" + panel.groupList.Text + "\", \"" + panel.xAxisList.Text + "\", \"" + panel.yAxisList.Text + "\", \"\");\n\n";

            code += "// Close the reader and the connection\n";
            code += "myReader.Close();\n";
            code += "myConnection.Close();\n";
            return code;
        }

        /// <summary>
        /// Emits C# for the Excel panel with one series per selected Y column. There is no query
        /// argument here, and OleDb classes are emitted in place of SqlClient ones.
        /// </summary>
        public string getExcelUngroupedData()
        {
            string code = "";
            ExcelPanel panel = (ExcelPanel)targetPanel;

            code += "//Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear();\n\n";

            code += "// Initialize the connection string in order to connect to the database \n";
            // Same C# escaping as the SQL getters. Doubling backslashes first keeps each added
            // quote escape from being doubled again.
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            connectionStringCode = connectionStringCode.Replace("\"", "\\\"");
            code = code + "string myConnectionString = \"" + connectionStringCode + "\";\n\n";

            code += "// Define the SQL query to use\n";
            // Always SELECT * over the bracketed tableList entry. This source has no custom query
            // path.
            code = code + "string mySelectQuery=\"SELECT * FROM [" + panel.tableList.Text + "]\";\n\n";

            code += "// Create a database connection object using the connection string \n";
            code += "System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(myConnectionString);\n\n";

            code += "// Create a database command on the connection using query \n";
            code += "System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection);\n\n";

            code += "// Create a database reader\n";
            code += "System.Data.OleDb.OleDbDataReader myReader;\n\n";

            // Suffixes begin at the preview chart's series count, so with one existing series the
            // first variable is ser1.
            int seriesCountTemp = panel.chart1.Series.Count;

            // No selected Y columns means no loop body, so the snippet ends after the reader
            // declaration.
            foreach (String yValue in panel.yAxisList.SelectedItems)
            {
                code += "// Open the connection\n";
                // Re-emitted for each column because the prior reader's close also closed the
                // connection through CloseConnection.
                code += "myCommand.Connection.Open();\n\n";

                code += "//Add a new series\n";
                code = code + "Dundas.Charting.WinControl.Series ser" + seriesCountTemp + " = new Dundas.Charting.WinControl.Series(\"Series\" + chart1.Series.Count);\n\n";
                code += "// Setup a database reader\n";
                // Each column needs a new reader from the same command, since the previous one has
                // been read to the end.
                code = code + "myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);\n\n";

                code += "//Databind the new Series\n";
                // Unchecked binds both X, from xAxisList, and Y. Checked binds Y only.
                if (panel.xAxisCheck.Checked == false)
                {
                    code = code + "ser" + seriesCountTemp + ".Points.DataBindXY(myReader, \"" + panel.xAxisList.Text + "\", myReader, \"" + yValue + "\");\n\n";
                }
                else
                {
                    code = code + "ser" + seriesCountTemp + ".Points.DataBindY(myReader, \"" + yValue + "\");";
                }
                code += "//Add the series to the collection\n";
                code = code + "chart1.Series.Add(ser" + seriesCountTemp + ");\n\n";

                code += "// Close the reader and the connection\n";
                code += "myReader.Close();\n";
                code += "myConnection.Close();\n";

                // Keeps ser variable names distinct across columns in the pasted code.
                seriesCountTemp++;
            }
            return code;
        }

        /// <summary>
        /// VB version of getExcelUngroupedData, with the same fixed query and per-column OleDb
        /// loop.
        /// </summary>
        public string getExcelUngroupedDataVB()
        {
            string code = "";
            ExcelPanel panel = (ExcelPanel)targetPanel;

            code += "' Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear()\n\n";

            code += "' Initialize the connection string in order to connect to the database \n";
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            // In a VB string literal a quote is written as two quotes, so each " in the connection
            // string is doubled. For example, Extended Properties="Excel 8.0" becomes Extended
            // Properties=""Excel 8.0"".
            connectionStringCode = connectionStringCode.Replace("\"", "\"\"");
            code = code + "Dim myConnectionString As String = \"" + connectionStringCode + "\"\n\n";

            code += "' Define the SQL query to use\n";
            // Fixed SELECT * over the bracketed tableList entry, since there is no query
            // parameter.
            code = code + "Dim mySelectQuery As String = \"SELECT * FROM [" + panel.tableList.Text + "]\"\n\n";

            code += "' Create a database connection object using the connection string \n";
            code += "Dim myConnection As System.Data.OleDb.OleDbConnection =  New System.Data.OleDb.OleDbConnection(myConnectionString)\n\n";

            code += "' Create a database command on the connection using query \n";
            code += "Dim myCommand As System.Data.OleDb.OleDbCommand =  New System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection)\n\n";

            code += "' Create a database reader\n";
            code += "Dim myReader As System.Data.OleDb.OleDbDataReader\n\n";

            // Numbering from the preview chart's series count, incremented once per column below.
            int seriesVBCountTemp = panel.chart1.Series.Count;
            foreach (String yValue in panel.yAxisList.SelectedItems)
            {
                code += "' Open the connection\n";
                // Reopened on every pass because the previous reader's close closed it.
                code += "myCommand.Connection.Open()\n\n";

                code += "' Add a new series\n";
                code = code + "Dim ser" + seriesVBCountTemp + " As Dundas.Charting.WinControl.Series =  New Dundas.Charting.WinControl.Series(\"Series\" & chart1.Series.Count)\n\n";

                code += "' Setup a database reader\n";
                code = code + "myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection)\n\n";

                code += "' Databind the new Series\n";
                // The X-axis checkbox picks DataBindXY with the xAxisList column, or DataBindY
                // with only the current Y column.
                if (panel.xAxisCheck.Checked == false)
                {
                    code = code + "ser" + seriesVBCountTemp + ".Points.DataBindXY(myReader, \"" + panel.xAxisList.Text + "\", myReader, \"" + yValue + "\")\n\n";
                }
                else
                {
                    code = code + "ser" + seriesVBCountTemp + ".Points.DataBindY(myReader, \"" + yValue + "\")";
                }
                code += "' Add the series to the collection\n";
                code = code + "chart1.Series.Add(ser" + seriesVBCountTemp + ")\n\n";

                code += "' Close the reader and the connection\n";
                code += "myReader.Close()\n";
                code += "myConnection.Close()\n\n";

                // Advances the suffix so that each Dim in the pasted VB names a new variable.
                seriesVBCountTemp++;
            }
            return code;
        }

        /// <summary>
        /// Emits C# for the Excel panel with a single cross-tab bind, where series come from the
        /// groupList column's distinct values.
        /// </summary>
        public string getExcelGroupedData()
        {
            string code = "";
            ExcelPanel panel = (ExcelPanel)targetPanel;

            code += "//Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear();\n\n";

            code += "// Initialize the connection string in order to connect to the database \n";
            // Doubling backslashes before escaping quotes keeps the generated literal equal to the
            // panel's connection string.
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            connectionStringCode = connectionStringCode.Replace("\"", "\\\"");
            code = code + "string myConnectionString = \"" + connectionStringCode + "\";\n\n";

            code += "// Define the SQL query to use\n";
            code = code + "string mySelectQuery=\"SELECT * FROM [" + panel.tableList.Text + "]\";\n\n";

            code += "// Create a database connection object using the connection string \n";
            code += "System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(myConnectionString);\n\n";

            code += "// Create a database command on the connection using query \n";
            code += "System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection);\n\n";

            code += "// Open the connection to the database \n";
            // A single open suffices because only one reader is created and read once.
            code += "myCommand.Connection.Open();\n\n";

            code += "// Create a database reader\n";
            code += "System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);\n\n";

            code += "// Databind the chart\n";
            // Binds X from xAxisList and Y from yAxisList.Text, with one series per group value.
            // The empty final argument adds no other bound properties.
            code = code + "chart1.DataBindCrossTab(myReader, \"" + panel.groupList.Text + "\", \"" + panel.xAxisList.Text + "\", \"" + panel.yAxisList.Text + "\", \"\");\n\n";

            code += "// Close the reader and the connection\n";
            code += "myReader.Close();\n";
            code += "myConnection.Close();\n";
            return code;
        }

        /// <summary>
        /// VB version of getExcelGroupedData.
        /// </summary>
        public string getExcelGroupedDataVB()
        {
            string code = "";
            ExcelPanel panel = (ExcelPanel)targetPanel;

            code += "' Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear()\n\n";

            code += "' Initialize the connection string in order to connect to the database \n";
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            // Quotes are doubled, which is how VB writes a quote inside a string literal.
            connectionStringCode = connectionStringCode.Replace("\"", "\"\"");
            code = code + "Dim myConnectionString As String = \"" + connectionStringCode + "\"\n\n";

            code += "' Define the SQL query to use\n";
            code = code + "Dim mySelectQuery As String = \"SELECT * FROM [" + panel.tableList.Text + "]\"\n\n";

            code += "' Create a database connection object using the connection string \n";
            code += "Dim myConnection As System.Data.OleDb.OleDbConnection =  New System.Data.OleDb.OleDbConnection(myConnectionString)\n\n";

            code += "' Create a database command on the connection using query \n";
            code += "Dim myCommand As System.Data.OleDb.OleDbCommand =  New System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection)\n\n";

            code += "' Open the connection to the database \n";
            // Opened once for the one reader that the cross-tab bind reads.
            code += "myCommand.Connection.Open()\n\n";

            code += "' Create a database reader\n";
            code += "Dim myReader As System.Data.OleDb.OleDbDataReader =  myCommand.ExecuteReader(CommandBehavior.CloseConnection)\n\n";

            code += "' Databind the chart\n";
            // Same cross-tab arguments as the C# version, in VB syntax without the trailing
            // semicolon.
            code = code + "chart1.DataBindCrossTab(myReader, \"" + panel.groupList.Text + "\", \"" + panel.xAxisList.Text + "\", \"" + panel.yAxisList.Text + "\", \"\")\n\n";

            code += "' Close the reader and the connection\n";
            code += "myReader.Close()\n";
            code += "myConnection.Close()\n";
            return code;
        }

        /// <summary>
        /// Emits C# for the CSV panel. It follows the same steps as the Excel C# getter but reads
        /// CSVPanel's connection string and tableList entry through OleDb.
        /// </summary>
        public string getCsvUngroupedData()
        {
            string code = "";
            CSVPanel panel = (CSVPanel)targetPanel;

            code += "//Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear();\n\n";

            code += "// Initialize the connection string in order to connect to the database \n";
            // Backslashes are doubled before quotes get their backslash, so a quote escape is
            // never doubled again.
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            connectionStringCode = connectionStringCode.Replace("\"", "\\\"");
            code = code + "string myConnectionString = \"" + connectionStringCode + "\";\n\n";

            code += "// Define the SQL query to use\n";
            // Always all columns of the bracketed tableList entry. The CSV path takes no custom
            // query.
            code = code + "string mySelectQuery=\"SELECT * FROM [" + panel.tableList.Text + "]\";\n\n";

            code += "// Create a database connection object using the connection string \n";
            code += "System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(myConnectionString);\n\n";

            code += "// Create a database command on the connection using query \n";
            code += "System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection);\n\n";

            code += "// Create a database reader\n";
            code += "System.Data.OleDb.OleDbDataReader myReader;\n\n";

            // Starting suffix from the preview chart. For example, 3 existing series and 2
            // selected columns give ser3 and ser4.
            int seriesCountTemp = panel.chart1.Series.Count;

            foreach (String yValue in panel.yAxisList.SelectedItems)
            {
                code += "// Open the connection\n";
                // Each pass opens the connection again, since CloseConnection on the previous
                // reader closed it.
                code += "myCommand.Connection.Open();\n\n";

                code += "//Add a new series\n";
                code = code + "Dundas.Charting.WinControl.Series ser" + seriesCountTemp + " = new Dundas.Charting.WinControl.Series(\"Series\" + chart1.Series.Count);\n\n";

                code += "// Setup a database reader\n";
                // A new forward-only reader per column, because the earlier one has already been
                // read to its end.
                code = code + "myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);\n\n";

                code += "//Databind the new Series\n";
                // Unchecked binds X from the xAxisList column together with the current Y column.
                // Checked binds the Y column alone.
                if (panel.xAxisCheck.Checked == false)
                {
                    code = code + "ser" + seriesCountTemp + ".Points.DataBindXY(myReader, \"" + panel.xAxisList.Text + "\", myReader, \"" + yValue + "\");\n\n";
                }
                else
                {
                    code = code + "ser" + seriesCountTemp + ".Points.DataBindY(myReader, \"" + yValue + "\");";
                }

                code += "//Add the series to the collection\n";
                code = code + "chart1.Series.Add(ser" + seriesCountTemp + ");\n\n";

                code += "// Close the reader and the connection\n";
                code += "myReader.Close();\n";
                code += "myConnection.Close();\n";

                // Keeps each emitted ser variable unique within the pasted block.
                seriesCountTemp++;
            }
            return code;
        }

        /// <summary>
        /// VB version of getCsvUngroupedData.
        /// </summary>
        public string getCsvUngroupedDataVB()
        {
            string code = "";
            CSVPanel panel = (CSVPanel)targetPanel;

            code += "' Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear()\n\n";

            code += "' Initialize the connection string in order to connect to the database \n";
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            // Doubles each quote, the VB way of writing a quote inside a string literal.
            connectionStringCode = connectionStringCode.Replace("\"", "\"\"");
            code = code + "Dim myConnectionString As String = \"" + connectionStringCode + "\"\n\n";

            code += "' Define the SQL query to use\n";
            code = code + "Dim mySelectQuery As String = \"SELECT * FROM [" + panel.tableList.Text + "]\"\n\n";

            code += "' Create a database connection object using the connection string \n";
            code += "Dim myConnection As System.Data.OleDb.OleDbConnection =  New System.Data.OleDb.OleDbConnection(myConnectionString)\n\n";

            code += "' Create a database command on the connection using query \n";
            code += "Dim myCommand As System.Data.OleDb.OleDbCommand =  New System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection)\n\n";

            code += "' Create a database reader\n";
            code += "Dim myReader As System.Data.OleDb.OleDbDataReader\n\n";

            int seriesVBCountTemp = panel.chart1.Series.Count;
            // One block per selected column. With an empty selection no series code is emitted.
            foreach (String yValue in panel.yAxisList.SelectedItems)
            {
                code += "' Open the connection\n";
                // Opened on every pass because the previous reader's close ended the connection.
                code += "myCommand.Connection.Open()\n\n";

                code += "' Add a new series\n";
                code = code + "Dim ser" + seriesVBCountTemp + " As Dundas.Charting.WinControl.Series =  New Dundas.Charting.WinControl.Series(\"Series\" & chart1.Series.Count)\n\n";

                code += "' Setup a database reader\n";
                code = code + "myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection)\n\n";

                code += "' Databind the new Series\n";
                // Same X-axis choice as the C# version: XY binding with the xAxisList column, or Y
                // only when checked.
                if (panel.xAxisCheck.Checked == false)
                {
                    code = code + "ser" + seriesVBCountTemp + ".Points.DataBindXY(myReader, \"" + panel.xAxisList.Text + "\", myReader, \"" + yValue + "\")\n\n";
                }
                else
                {
                    code = code + "ser" + seriesVBCountTemp + ".Points.DataBindY(myReader, \"" + yValue + "\")";
                }
                code += "' Add the series to the collection\n";
                code = code + "chart1.Series.Add(ser" + seriesVBCountTemp + ")\n\n";

                code += "' Close the reader and the connection\n";
                code += "myReader.Close()\n";
                code += "myConnection.Close()\n\n";

                seriesVBCountTemp++;
            }
            return code;
        }

        /// <summary>
        /// Emits C# for the CSV panel with one cross-tab bind, making series from the groupList
        /// column's values.
        /// </summary>
        public string getCsvGroupedData()
        {
            string code = "";
            CSVPanel panel = (CSVPanel)targetPanel;

            code += "//Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear();\n\n";

            code += "// Initialize the connection string in order to connect to the database \n";
            // Same escaping order as the other C# getters: backslashes first, then quotes.
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            connectionStringCode = connectionStringCode.Replace("\"", "\\\"");
            code = code + "string myConnectionString = \"" + connectionStringCode + "\";\n\n";

            code += "// Define the SQL query to use\n";
            code = code + "string mySelectQuery=\"SELECT * FROM [" + panel.tableList.Text + "]\";\n\n";

            code += "// Create a database connection object using the connection string \n";
            code += "System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(myConnectionString);\n\n";

            code += "// Create a database command on the connection using query \n";
            code += "System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection);\n\n";

            code += "// Open the connection to the database \n";
            // A single open, since only one reader is executed.
            code += "myCommand.Connection.Open();\n\n";

            code += "// Create a database reader\n";
            code += "System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);\n\n";

            code += "// Databind the chart\n";
            // The group column sets how many series are made, one per distinct value. X and Y come
            // from xAxisList and yAxisList.Text.
            code = code + "chart1.DataBindCrossTab(myReader, \"" + panel.groupList.Text + "\", \"" + panel.xAxisList.Text + "\", \"" + panel.yAxisList.Text + "\", \"\");\n\n";

            code += "// Close the reader and the connection\n";
            code += "myReader.Close();\n";
            code += "myConnection.Close();\n";
            return code;
        }

        /// <summary>
        /// VB version of getCsvGroupedData.
        /// </summary>
        public string getCsvGroupedDataVB()
        {
            string code = "";
            CSVPanel panel = (CSVPanel)targetPanel;

            code += "' Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear()\n\n";

            code += "' Initialize the connection string in order to connect to the database \n";
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            // Each quote is doubled to form a valid VB string literal.
            connectionStringCode = connectionStringCode.Replace("\"", "\"\"");
            code = code + "Dim myConnectionString As String = \"" + connectionStringCode + "\"\n\n";

            code += "' Define the SQL query to use\n";
            code = code + "Dim mySelectQuery As String = \"SELECT * FROM [" + panel.tableList.Text + "]\"\n\n";

            code += "' Create a database connection object using the connection string \n";
            code += "Dim myConnection As System.Data.OleDb.OleDbConnection =  New System.Data.OleDb.OleDbConnection(myConnectionString)\n\n";

            code += "' Create a database command on the connection using query \n";
            code += "Dim myCommand As System.Data.OleDb.OleDbCommand =  New System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection)\n\n";

            code += "' Open the connection to the database \n";
            code += "myCommand.Connection.Open()\n\n";

            code += "' Create a database reader\n";
            code += "Dim myReader As System.Data.OleDb.OleDbDataReader =  myCommand.ExecuteReader(CommandBehavior.CloseConnection)\n\n";

            code += "' Databind the chart\n";
            // Cross-tab bind in VB, with the same three column names and an empty list of other
            // fields.
            code = code + "chart1.DataBindCrossTab(myReader, \"" + panel.groupList.Text + "\", \"" + panel.xAxisList.Text + "\", \"" + panel.yAxisList.Text + "\", \"\")\n\n";

            code += "' Close the reader and the connection\n";
            code += "myReader.Close()\n";
            code += "myConnection.Close()\n";
            return code;
        }

        /// <summary>
        /// Emits C# for the Access panel with one series per selected Y column. The connection
        /// string goes into a verbatim literal instead of being escaped.
        /// </summary>
        public string getAccessUngroupedData()
        {
            string code = "";
            AccessPanel panel = (AccessPanel)targetPanel;

            code += "//Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear();\n\n";

            code += "// Initialize the connection string in order to connect to the database \n";
            // The @ prefix makes the generated literal verbatim, so backslashes in a file path
            // stay single. For example, C:\data\db.mdb appears exactly as it does in the panel.
            code = code + "string myConnectionString = @\"" + panel.connectionString + "\";\n\n";

            code += "// Define the SQL query to use\n";
            // The tableList entry follows FROM as shown, with no brackets around it.
            code = code + "string mySelectQuery=\"SELECT * FROM " + panel.tableList.Text + "\";\n\n";

            code += "// Create a database connection object using the connection string \n";
            code += "System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(myConnectionString);\n\n";

            code += "// Create a database command on the connection using query \n";
            code += "System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection);\n\n";

            code += "// Create a database reader\n";
            code += "System.Data.OleDb.OleDbDataReader myReader;\n\n";

            // Suffix numbering starts at the preview chart's series count.
            int seriesCountTemp = panel.chart1.Series.Count;

            foreach (String yValue in panel.yAxisList.SelectedItems)
            {
                code += "// Open the connection\n";
                // The connection is reopened per column because CloseConnection on the prior
                // reader closed it.
                code += "myCommand.Connection.Open();\n\n";

                code += "//Add a new series\n";
                code = code + "Dundas.Charting.WinControl.Series ser" + seriesCountTemp + " = new Dundas.Charting.WinControl.Series(\"Series\" + chart1.Series.Count);\n\n";
                code += "// Setup a database reader\n";
                // A fresh reader each pass, since a data reader cannot be rewound.
                code = code + "myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);\n\n";

                code += "//Databind the new Series\n";
                // The checkbox chooses DataBindXY with the xAxisList column, or DataBindY when
                // checked.
                if (panel.xAxisCheck.Checked == false)
                {
                    code = code + "ser" + seriesCountTemp + ".Points.DataBindXY(myReader, \"" + panel.xAxisList.Text + "\", myReader, \"" + yValue + "\");\n\n";
                }
                else
                {
                    code = code + "ser" + seriesCountTemp + ".Points.DataBindY(myReader, \"" + yValue + "\");";
                }
                code += "//Add the series to the collection\n";
                code = code + "chart1.Series.Add(ser" + seriesCountTemp + ");\n\n";

                code += "// Close the reader and the connection\n";
                code += "myReader.Close();\n";
                code += "myConnection.Close();\n";

                // Ensures each column's series variable has its own name.
                seriesCountTemp++;
            }
            return code;
        }

        /// <summary>
        /// VB version of getAccessUngroupedData. Unlike the C# Access getter, it builds a regular
        /// quoted literal, not a verbatim one.
        /// </summary>
        public string getAccessUngroupedDataVB()
        {
            string code = "";
            AccessPanel panel = (AccessPanel)targetPanel;

            code += "' Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear()\n\n";

            code += "' Initialize the connection string in order to connect to the database \n";
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            // Quotes are doubled, the VB form of a quote inside a string literal.
            connectionStringCode = connectionStringCode.Replace("\"", "\"\"");
            code = code + "Dim myConnectionString As String = \"" + connectionStringCode + "\"\n\n";

            code += "' Define the SQL query to use\n";
            // Here the tableList entry is enclosed in brackets after FROM.
            code = code + "Dim mySelectQuery As String = \"SELECT * FROM [" + panel.tableList.Text + "]\"\n\n";

            code += "' Create a database connection object using the connection string \n";
            code += "Dim myConnection As System.Data.OleDb.OleDbConnection =  New System.Data.OleDb.OleDbConnection(myConnectionString)\n\n";

            code += "' Create a database command on the connection using query \n";
            code += "Dim myCommand As System.Data.OleDb.OleDbCommand =  New System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection)\n\n";

            code += "' Create a database reader\n";
            code += "Dim myReader As System.Data.OleDb.OleDbDataReader\n\n";

            int seriesVBCountTemp = panel.chart1.Series.Count;
            // One series block per selected Y column, numbered from the preview chart's count.
            foreach (String yValue in panel.yAxisList.SelectedItems)
            {
                code += "' Open the connection\n";
                // Opened again each pass because the earlier reader's close ended the connection.
                code += "myCommand.Connection.Open()\n\n";

                code += "' Add a new series\n";
                code = code + "Dim ser" + seriesVBCountTemp + " As Dundas.Charting.WinControl.Series =  New Dundas.Charting.WinControl.Series(\"Series\" & chart1.Series.Count)\n\n";

                code += "' Setup a database reader\n";
                code = code + "myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection)\n\n";

                code += "' Databind the new Series\n";
                // XY binding with the xAxisList column when unchecked, Y-only binding when
                // checked.
                if (panel.xAxisCheck.Checked == false)
                {
                    code = code + "ser" + seriesVBCountTemp + ".Points.DataBindXY(myReader, \"" + panel.xAxisList.Text + "\", myReader, \"" + yValue + "\")\n\n";
                }
                else
                {
                    code = code + "ser" + seriesVBCountTemp + ".Points.DataBindY(myReader, \"" + yValue + "\")";
                }
                code += "' Add the series to the collection\n";
                code = code + "chart1.Series.Add(ser" + seriesVBCountTemp + ")\n\n";

                code += "' Close the reader and the connection\n";
                code += "myReader.Close()\n";
                code += "myConnection.Close()\n\n";

                seriesVBCountTemp++;
            }
            return code;
        }

        /// <summary>
        /// Emits C# for the Access panel with a single cross-tab bind. As in
        /// getAccessUngroupedData, the connection string is verbatim and the table name has no
        /// brackets.
        /// </summary>
        public string getAccessGroupedData()
        {
            string code = "";
            AccessPanel panel = (AccessPanel)targetPanel;

            code += "//Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear();\n\n";

            code += "// Initialize the connection string in order to connect to the database \n";
            // Verbatim literal, so the connection string's backslashes are pasted unchanged.
            code = code + "string myConnectionString = @\"" + panel.connectionString + "\";\n\n";

            code += "// Define the SQL query to use\n";
            code = code + "string mySelectQuery=\"SELECT * FROM " + panel.tableList.Text + "\";\n\n";

            code += "// Create a database connection object using the connection string \n";
            code += "System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(myConnectionString);\n\n";

            code += "// Create a database command on the connection using query \n";
            code += "System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection);\n\n";

            code += "// Open the connection to the database \n";
            // A single open, since only one reader is executed for the cross-tab bind.
            code += "myCommand.Connection.Open();\n\n";

            code += "// Create a database reader\n";
            code += "System.Data.OleDb.OleDbDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);\n\n";

            code += "// Databind the chart\n";
            // Series come from the groupList column's distinct values, with X and Y from xAxisList
            // and yAxisList.Text. The checkbox plays no part.
            code = code + "chart1.DataBindCrossTab(myReader, \"" + panel.groupList.Text + "\", \"" + panel.xAxisList.Text + "\", \"" + panel.yAxisList.Text + "\", \"\");\n\n";

            code += "// Close the reader and the connection\n";
            code += "myReader.Close();\n";
            code += "myConnection.Close();\n";
            return code;
        }

        /// <summary>
        /// VB version of getAccessGroupedData, with a regular literal and a bracketed table name.
        /// </summary>
        public string getAccessGroupedDataVB()
        {
            string code = "";
            AccessPanel panel = (AccessPanel)targetPanel;

            code += "' Clear any preexisting series (REMOVE this if you want to keep series that were already added to the chart)\n";
            code += "chart1.Series.Clear()\n\n";

            code += "' Initialize the connection string in order to connect to the database \n";
            string connectionStringCode = panel.connectionString.Replace("\\", "\\\\");
            // Quotes are doubled to form a valid VB string literal.
            connectionStringCode = connectionStringCode.Replace("\"", "\"\"");
            code = code + "Dim myConnectionString As String = \"" + connectionStringCode + "\"\n\n";

            code += "' Define the SQL query to use\n";
            code = code + "Dim mySelectQuery As String = \"SELECT * FROM [" + panel.tableList.Text + "]\"\n\n";

            code += "' Create a database connection object using the connection string \n";
            code += "Dim myConnection As System.Data.OleDb.OleDbConnection =  New System.Data.OleDb.OleDbConnection(myConnectionString)\n\n";

            code += "' Create a database command on the connection using query \n";
            code += "Dim myCommand As System.Data.OleDb.OleDbCommand =  New System.Data.OleDb.OleDbCommand(mySelectQuery, myConnection)\n\n";

            code += "' Open the connection to the database \n";
            // Opened once for the single reader that feeds the cross-tab bind.
            code += "myCommand.Connection.Open()\n\n";

            code += "' Create a database reader\n";
            code += "Dim myReader As System.Data.OleDb.OleDbDataReader =  myCommand.ExecuteReader(CommandBehavior.CloseConnection)\n\n";

            code += "' Databind the chart\n";
            // Same cross-tab call as the C# Access getter, producing one series per distinct group
            // value.
            code = code + "chart1.DataBindCrossTab(myReader, \"" + panel.groupList.Text + "\", \"" + panel.xAxisList.Text + "\", \"" + panel.yAxisList.Text + "\", \"\")\n\n";

            code += "' Close the reader and the connection\n";
            code += "myReader.Close()\n";
            code += "myConnection.Close()\n";
            return code;
        }
    }
}
