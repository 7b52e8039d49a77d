/*
 * Reads table and column lists from Access, Excel or CSV files through OLE DB, or from SQL Server,
 * and binds the resulting data readers to chart series. A caller sets a file path or connection
 * string, opens the connection, lists tables and fields, then passes a reader from GetReader to a
 * DataBind. DataBind either adds one new series or cross-tabulates the data by a group field.
 * GetFields sorts the columns into X, Y and group lists, and the Y list keeps only non-string
 * columns. Most failures show a dialog with the message and return an empty result instead of
 * throwing.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using Microsoft.Win32;
using Dundas.Charting.WinControl;
using System.Collections;

namespace RennoRio
{
/// <summary>
/// Access to OLE DB and SQL Server data sources and data binding of charts.
/// </summary>
internal class DataInterface
{
	public DataInterface()
	{
		
	}

	/// <summary>
	/// Holds the target chart and the data to bind. SetDataSource replaces the data, so one
	/// instance can bind several readers in turn. GetQuery returns SQLQuery as it was set.
	/// </summary>
	public class DataBind
	{
		public string SQLQuery = "";
		Dundas.Charting.WinControl.Chart chartObj;
		System.Collections.IEnumerable dataSource;

		public DataBind(Dundas.Charting.WinControl.Chart chartObj, System.Collections.IEnumerable reader)
		{
			this.chartObj = chartObj;
			dataSource = reader;
		}


		/// <summary>
		/// Bound data from an X and Y axis that are grouped
		/// </summary>
		/// <param name="xAxisList">data for the X axis list box</param>
		/// <param name="yAxisList">data for the Y axis list box</param>
		/// <param name="groupList">data in the group list box</param>
		public void GroupedDatabind(ListBox xAxisList, ListBox yAxisList, ListBox groupList)
		{
			string yAxisAccumList = "";
			// Joins the selected Y fields into a comma list: Sales and Cost give "Sales,Cost,".
			// The caller must select at least one Y field, because the last character is then cut
			// off.
			foreach (string item in yAxisList.SelectedItems)
			{
				yAxisAccumList = yAxisAccumList + item + ",";
			}
			yAxisAccumList = yAxisAccumList.Remove(yAxisAccumList.Length-1, 1); // remove the final comma

			// groupList.Text names the field whose values group the data, and xAxisList.Text names
			// the X field.
			this.chartObj.DataBindCrossTab(this.dataSource, groupList.Text, xAxisList.Text, yAxisAccumList, "");
		}

		public string GetQuery()
		{
			return this.SQLQuery;
		}

		/// <summary>
		/// Bound data from an X and Y axis that are not grouped
		/// </summary>
		/// <param name="xAxisList">data for the X axis list box</param>
		/// <param name="yAxisList">data for the Y axis list box</param>
		/// <param name="containsXAxis">indicates wheter or not the X axis contains data</param>
		public void UngroupedDatabind(ListBox xAxisList, string yAxisList, bool containsXAxis)
		{
			Utility util = new Utility();
			// The series gets its name from Utility.getUniqueSeriesName and is added to the chart
			// only after its points are bound.
			Dundas.Charting.WinControl.Series newSeries = new Dundas.Charting.WinControl.Series(util.getUniqueSeriesName(chartObj));
			// When containsXAxis is false, X values come from the field named in xAxisList.Text
			// and Y values from yAxisList; when it is true, only Y values are bound. X and Y are
			// read from the same enumerable.
			if (!containsXAxis)
			{
				newSeries.Points.DataBindXY(this.dataSource, xAxisList.Text, this.dataSource, yAxisList);
			}
			else
			{
				newSeries.Points.DataBindY(this.dataSource, yAxisList);
			}
			this.chartObj.Series.Add(newSeries);
		}

		public void SetDataSource(System.Collections.IEnumerable reader)
		{
			this.dataSource = reader;
		}
	}

	/// <summary>
	/// A list of field names; Add accepts only strings.
	/// </summary>
	public class FieldCollection : System.Collections.CollectionBase
	{
		public void Add(string value) 
		{
      this.List.Add(value); 
		}
	}

	/// <summary>
	/// xFields and groupFields both list every column, and yFields lists only the columns that pass
	/// the type test. When GetFields fails it returns a default Fields, in which all three are
	/// null.
	/// </summary>
	public struct Fields
	{
		public FieldCollection xFields;
		public FieldCollection yFields;
		public FieldCollection groupFields;
	}

	public interface IDataConnection
	{
		void OpenConnection();
		void CloseConnection();
		Fields GetFields(string table);
	}

	public class OleDbConnectionHelper : IDataConnection
	{
		public enum OleDbType
		{
			MsAccess,
			Excel,
			CSV
		}
		/// <summary>
		/// The constructor always replaces this default.
		/// </summary>
		private OleDbType type = OleDbType.MsAccess;
		private string FilePath;
		internal string ConnectionString = "";
		private OleDbConnection Connection;
		private OleDbCommand myCommand;

		public OleDbConnectionHelper(OleDbType type)
		{
			this.type = type;
		}

		public void OpenConnection()
		{
			// SetFilePath must be called first, because the path is joined into the Jet provider
			// string. Excel sheets are read with the first row as headers (HDR=YES), and CSV files
			// with no header row (HDR=No). If opening fails, a dialog shows the message and
			// Connection may be left unopened.
			try
			{
				if (this.type == OleDbType.MsAccess)
					ConnectionString = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath;
				if (this.type == OleDbType.Excel)
					ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 8.0;HDR=YES\"";
				if (this.type == OleDbType.CSV)
					ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Text;HDR=No;FMT=Delimited\"";

				Connection = new OleDbConnection(ConnectionString);
				Connection.Open();
			}
			catch (Exception e)
			{
				DialogBox messageBox = new DialogBox(DialogBox.DialogType.Custom);
				messageBox.customErrorText = e.Message;
				messageBox.ShowDialog();
			}
		}

		public void CloseConnection()
		{
			// myCommand is assigned only in GetReader, so that method must have run before the
			// connection is closed.
			myCommand.Dispose();
			Connection.Close();
		}

		public void SetFilePath(string path)
		{
			FilePath = path;
		}

		public string[] GetTables()
		{
			string[] tables = new string[0];
			try
			{
				// The restriction values are catalog, schema, table name and table type. Only the
				// fourth is set, to "TABLE", so views and system tables are left out. Item 2 of
				// each row is the table name.
				DataTable schemaTable = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null, null, null, "TABLE"});
				tables = new string[schemaTable.Rows.Count];
				for (int i = 0; i < schemaTable.Rows.Count; i++)
				{
					tables[i] = schemaTable.Rows[i].ItemArray[2].ToString();
				}
			}
			catch (Exception e) 
			{
				DialogBox messageBox = new DialogBox(DialogBox.DialogType.Custom);
				messageBox.customErrorText = e.Message;
				messageBox.ShowDialog();
			}
			return tables;
		}

		public Fields GetFields(string table)
		{
			try
			{
				DataTable schemaTable = new DataTable();
				// The third restriction value limits the rows to columns of the named table, and
				// item 3 of each row is the column name.
				schemaTable = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] {null, null, table});

				Fields fields = new Fields();
				FieldCollection Fieldx = new FieldCollection();
				FieldCollection Fieldy = new FieldCollection();
				FieldCollection FieldGroup = new FieldCollection();

				// yFieldCandidates holds one entry per column. Entries set to "NA" are left out of
				// the Y list afterwards.
				string[] yFieldCandidates = new string[schemaTable.Rows.Count];

				for (int i = 0; i < schemaTable.Rows.Count; i++)
				{
					Fieldx.Add(schemaTable.Rows[i].ItemArray[3].ToString());
					// The type test is skipped for CSV, so every CSV column becomes a Y candidate.
					if (this.type != OleDbType.CSV)
					{
						if (schemaTable.Rows[i].ItemArray[11].ToString() != "130") // if it is a data type that isn't a string
							yFieldCandidates[i] = schemaTable.Rows[i].ItemArray[3].ToString(); 
						else
							yFieldCandidates[i] = "NA";
					}
					else
					{
						yFieldCandidates[i] = schemaTable.Rows[i].ItemArray[3].ToString(); 
					}
					FieldGroup.Add(schemaTable.Rows[i].ItemArray[3].ToString());

				}
				foreach (string tStr in yFieldCandidates)
				{
					if (tStr != "NA")
						Fieldy.Add(tStr);
				}
				fields.xFields = Fieldx;
				fields.yFields = Fieldy;
				fields.groupFields = FieldGroup;
				return fields;
			}
			catch
			{
				DialogBox messageBox = new DialogBox(DialogBox.DialogType.Custom);
				messageBox.customErrorText = "An error occured while getting the available fields";
				messageBox.ShowDialog();
				return new Fields();
			}
		}

		public System.Data.OleDb.OleDbDataReader GetReader (string table)
		{
			// The table name is wrapped in brackets and any ] inside it is doubled: Sheet1]
			// becomes [Sheet1]]]. A null name gives "[]". The reader is returned open, and the
			// command is kept so CloseConnection can dispose it.
			string queryString = "SELECT * FROM [" + (table == null ? table : table.Replace("]", "]]")) + "]";
			this.myCommand = new System.Data.OleDb.OleDbCommand(queryString, Connection);
			return myCommand.ExecuteReader();
		}
	}

	/// <summary>
	/// OpenConnection only constructs the SqlConnection. Each listing method opens and closes it
	/// itself, so the order is SetConnectionString, then OpenConnection, then the listing and
	/// reading methods.
	/// </summary>
	public class SQLConnection : IDataConnection
	{
		private string ConnectionString = "";
		SqlConnection Connection;
		private System.Data.SqlClient.SqlCommand myCommand;

		public void OpenConnection()
		{
			try
			{
				Connection = new SqlConnection(this.ConnectionString);
			}
			catch (Exception e) 
			{
				DialogBox messageBox = new DialogBox(DialogBox.DialogType.Custom);
				messageBox.customErrorText = e.Message;
				messageBox.ShowDialog();
			}
		}

		public void CloseConnection()
		{
			myCommand.Dispose();
			Connection.Close();
		}

		public void SetConnectionString (string connectionString)
		{
			ConnectionString = connectionString;
		}

		/// <summary>
		/// Wraps each part of a name in the form GetTables lists (table or schema.table) in brackets,
		/// doubling any ] inside it.
		/// </summary>
		private static string QuoteTableName(string table)
		{
			if (table == null)
				return table;
			string[] parts = table.Split(new char[] {'.'}, 2);
			for (int i = 0; i < parts.Length; i++)
				parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
			return string.Join(".", parts);
		}

		/// <summary>
		/// A null or empty name leaves the catalog as it was. The rebuilt string reaches Connection
		/// only when GetTables copies it there.
		/// </summary>
		public void SetDatabase (string database)
		{
			SqlConnectionStringBuilder tmpBuilder = new SqlConnectionStringBuilder(this.ConnectionString);
			if(!string.IsNullOrEmpty(database))
				tmpBuilder.InitialCatalog = database;
			this.ConnectionString = tmpBuilder.ConnectionString;
		}
		
		public string[] GetDatabases()
		{
			// Open runs outside the try block, so a failed open throws to the caller instead of
			// showing a dialog.
			Connection.Open();
			string[] Databases = new string[0];
			try
			{
				DataTable dt = Connection.GetSchema("DataBases");
				Databases = new string[dt.Rows.Count];
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					Databases[i] = dt.Rows[i].ItemArray[0].ToString();
				}
			}
			catch (Exception e) 
			{
				DialogBox messageBox = new DialogBox(DialogBox.DialogType.Custom);
				messageBox.customErrorText = e.Message;
				messageBox.ShowDialog();
			}
			finally
			{
				Connection.Close();
			}
			return Databases;
		}

		public string[] GetTables(string database)
		{
			string[] Tables = new string[0];
			try
			{
				// The stored string is copied in first, so a catalog chosen with SetDatabase takes
				// effect here.
				Connection.ConnectionString = this.ConnectionString;
				Connection.Open();
				DataTable dt = Connection.GetSchema("Tables");
				Tables = new string[dt.Rows.Count];
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					// Tables in the dbo schema keep their bare name; others get a schema prefix,
					// so Orders in the sales schema becomes sales.Orders.
					if (dt.Rows[i].ItemArray[1].ToString() == "dbo")
						Tables[i] = dt.Rows[i].ItemArray[2].ToString();
					else
						Tables[i] = dt.Rows[i].ItemArray[1].ToString() + "." + dt.Rows[i].ItemArray[2].ToString();
				}
			}
			catch (Exception e) 
			{
				DialogBox messageBox = new DialogBox(DialogBox.DialogType.Custom);
				messageBox.customErrorText = e.Message;
				messageBox.ShowDialog();
			}
			finally
			{
				Connection.Close();
			}
			return Tables;
		}

		public Fields GetFields(string table)
		{
			try
			{
				Connection.Open();
				DataTable schemaTable = new DataTable();

				// Any earlier command is disposed before it is replaced.
				if (myCommand != null)
					myCommand.Dispose();
				// The schema is read from a live reader over the whole table. Item 0 of each
				// schema row is the column name, and item 12 is its .NET type name.
				myCommand = new System.Data.SqlClient.SqlCommand("SELECT * FROM " + QuoteTableName(table), Connection);
				System.Data.SqlClient.SqlDataReader reader = myCommand.ExecuteReader();
				schemaTable = reader.GetSchemaTable();

				Fields fields = new Fields();
				FieldCollection Fieldx = new FieldCollection();
				FieldCollection Fieldy = new FieldCollection();
				FieldCollection FieldGroup = new FieldCollection();

				string[] yFieldCandidates = new string[schemaTable.Rows.Count];

				for (int i = 0; i < schemaTable.Rows.Count; i++)
				{
					Fieldx.Add(schemaTable.Rows[i].ItemArray[0].ToString());
					string type = schemaTable.Rows[i].ItemArray[12].ToString();
					if (!type.Equals("System.String"))
						yFieldCandidates[i] = schemaTable.Rows[i].ItemArray[0].ToString(); 
					else
						yFieldCandidates[i] = "NA";
					FieldGroup.Add(schemaTable.Rows[i].ItemArray[0].ToString());

				}
				foreach (string tStr in yFieldCandidates)
				{
					if (tStr != "NA")
						Fieldy.Add(tStr);
				}
				fields.xFields = Fieldx;
				fields.yFields = Fieldy;
				fields.groupFields = FieldGroup;
				return fields;
			}
			catch (Exception e)
			{
				DialogBox messageBox = new DialogBox(DialogBox.DialogType.Custom);
				messageBox.customErrorText = e.Message;
				messageBox.ShowDialog();
			}
			finally
			{
				Connection.Close();
			}
			return new Fields();
		}

		/// <summary>
		/// Works like GetFields, but the caller supplies the complete query text.
		/// </summary>
		public Fields GetFieldsFromQuery(string query)
		{
			try
			{
				Connection.Open();
				DataTable schemaTable = new DataTable();

				if (myCommand != null)
					myCommand.Dispose();
				myCommand = new System.Data.SqlClient.SqlCommand(query, Connection);
				System.Data.SqlClient.SqlDataReader reader = myCommand.ExecuteReader();
				schemaTable = reader.GetSchemaTable();

				Fields fields = new Fields();
				FieldCollection Fieldx = new FieldCollection();
				FieldCollection Fieldy = new FieldCollection();
				FieldCollection FieldGroup = new FieldCollection();

				string[] yFieldCandidates = new string[schemaTable.Rows.Count];

				for (int i = 0; i < schemaTable.Rows.Count; i++)
				{
					Fieldx.Add(schemaTable.Rows[i].ItemArray[0].ToString());
					string type = schemaTable.Rows[i].ItemArray[12].ToString();
					if (!type.Equals("System.String"))
						yFieldCandidates[i] = schemaTable.Rows[i].ItemArray[0].ToString(); 
					else
						yFieldCandidates[i] = "NA";
					FieldGroup.Add(schemaTable.Rows[i].ItemArray[0].ToString());

				}
				foreach (string tStr in yFieldCandidates)
				{
					if (tStr != "NA")
						Fieldy.Add(tStr);
				}
				fields.xFields = Fieldx;
				fields.yFields = Fieldy;
				fields.groupFields = FieldGroup;
				return fields;
			}
			catch (Exception e)
			{
				DialogBox messageBox = new DialogBox(DialogBox.DialogType.Custom);
				messageBox.customErrorText = e.Message;
				messageBox.ShowDialog();
			}
			finally
			{
				Connection.Close();
			}
			return new Fields();
		}

		public System.Data.SqlClient.SqlDataReader GetReader (string table)
		{
			// Any open connection is closed first, and the reader is returned with the connection
			// open. CloseConnection must be called once binding is finished.
			if (Connection.State == ConnectionState.Open)
				Connection.Close();
			Connection.Open();
			string queryString = "SELECT * FROM " + QuoteTableName(table);
			this.myCommand = new System.Data.SqlClient.SqlCommand(queryString, Connection);
			return myCommand.ExecuteReader();

		}

		public System.Data.SqlClient.SqlDataReader GetReader (string query, string connectionString)
		{
			if (this.Connection.State == ConnectionState.Open)
				this.Connection.Close();
			this.Connection.ConnectionString = connectionString;
			this.Connection.Open();
			string queryString = query;
			this.myCommand = new System.Data.SqlClient.SqlCommand(queryString, Connection);
			return myCommand.ExecuteReader();
		}

	}
}
}
