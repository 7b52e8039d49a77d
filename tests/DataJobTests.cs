// The data jobs of the main window against the SQL Server stand-in, which the fixture starts on a free
// loopback port with a fresh data folder (the sample database Sample).
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using RennoRio;
using Xunit;
using static Ui;

public class SqlServerStandIn : IDisposable
{
	readonly string dir = Path.Combine(Path.GetTempPath(), "sqlserver-" + Guid.NewGuid().ToString("N"));
	readonly Process server;
	public readonly string ConnectionString;

	public SqlServerStandIn()
	{
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "sqlserver", "SqlServerStandIn.exe");
		server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + dir + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
		server.StandardOutput.ReadLine(); // "Listening on …"
		server.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
		ConnectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=Sample;User ID=sa;Password=StandIn1";
	}

	public void Dispose()
	{
		server.Kill();
		server.WaitForExit();
		Directory.Delete(dir, true);
	}
}

public class DataJobTests : JobTests, IClassFixture<SqlServerStandIn>
{
	readonly SqlServerStandIn sql;

	public DataJobTests(SqlServerStandIn sql) { this.sql = sql; }

	// "Edit Connection String": the fields typed into the grid, then Ok.
	Func<Form, bool> ConnectionString(string password)
	{
		return f =>
		{
			if (!(f is ConnectionStringBuilderPropertiesGrid)) return false;
			SqlConnectionStringBuilder typed = new SqlConnectionStringBuilder(sql.ConnectionString);
			SqlConnectionStringBuilder fields = (SqlConnectionStringBuilder)((PropertyGrid)Get(f, "propertyGrid1")).SelectedObject;
			fields.DataSource = typed.DataSource;
			fields.InitialCatalog = typed.InitialCatalog;
			fields.IntegratedSecurity = false;
			fields.UserID = typed.UserID;
			fields.Password = password;
			Call(f, "okButton_Click", f, EventArgs.Empty);
			return true;
		};
	}

	static void Select(ListBox list, params string[] items)
	{
		list.ClearSelected();
		foreach (string item in items) list.SelectedItems.Add(item);
	}

	// Connect to Data: the SQL Server panel is given the connection through "Edit Connection String" and connects; then
	// the step chooses what to bind and presses Databind. The binding window is answered by bind.
	void ConnectToData(string password, Action<SQLPanel> choose, Action<BindingList[]> bind)
	{
		Answer(f =>
		{
			if (!(f is DataBinding)) return false;
			SQLPanel panel = Controls(f).OfType<SQLPanel>().Single();
			Call(panel, "customConnectionString_Click", panel, EventArgs.Empty);
			choose(panel);
			return true;
		}, ConnectionString(password), f =>
		{
			if (!(f is BindingWindow)) return false;
			bind((BindingList[])Get(f, "rows"));
			Call(f, "okButton_Click", f, EventArgs.Empty);
			return true;
		});
		Click("connectToDataToolStripMenuItem_Click");
		Chart.DrawToBitmap(new System.Drawing.Bitmap(Chart.Width, Chart.Height), new System.Drawing.Rectangle(0, 0, Chart.Width, Chart.Height));
	}

	static double[] X(Series s) { return s.Points.Cast<DataPoint>().Select(p => p.XValue).ToArray(); }
	static double[] Y(Series s) { return s.Points.Cast<DataPoint>().Select(p => p.YValues[0]).ToArray(); }

	// Simple mode: the Sample database and its Sales table, Amount over Year grouped by Region; in the binding window the
	// South series moves to a new area as a line, and the North series is deleted.
	[Fact]
	public void ConnectToDataBindsATableGroupedOntoTheChart()
	{
		ConnectToData("StandIn1", panel =>
		{
			Call(panel, "openButton_Click", panel, EventArgs.Empty);
			Assert.Equal(new[] { "Sample" }, (string[])panel.databaseList.DataSource);
			Assert.Equal(new[] { "Sales", "Products" }, (string[])panel.tableList.DataSource);
			panel.groupCheck.Checked = false;
			Select(panel.xAxisList, "Year");
			Select(panel.yAxisList, "Amount");
			Select(panel.groupList, "Region");
			Call(panel, "dataBindButton_Click", panel, EventArgs.Empty);
		}, rows =>
		{
			Assert.Equal(new[] { "North", "South" }, rows.Select(r => r.series.Name));
			rows[0].removeSeries.Checked = true;
			rows[1].chartArea.Text = "New Area";
			Call(rows[1], "chartArea_SelectionChangeCommitted", rows[1], EventArgs.Empty);
			rows[1].chartType.Text = "Line";
			Call(rows[1], "chartType_SelectionChangeCommitted", rows[1], EventArgs.Empty);
		});

		Assert.Equal(new[] { "Series0", "South" }, Chart.Series.Cast<Series>().Select(s => s.Name));
		Series south = Chart.Series["South"];
		Assert.Equal(new[] { 2006.0, 2006, 2007, 2007, 2008 }, X(south));
		Assert.Equal(new[] { 150, 95.25, 160.75, 102, 110.5 }, Y(south));
		Assert.Equal(SeriesChartType.Line, south.Type);
		Assert.NotEqual(Chart.Series["Series0"].ChartArea, south.ChartArea);
		Assert.NotNull(Chart.ChartAreas.FindByName(south.ChartArea));
	}

	// Advanced mode: a typed query, not grouped, X from a column; each Y column becomes a series of its own.
	[Fact]
	public void ConnectToDataBindsAQueryUngrouped()
	{
		ConnectToData("StandIn1", panel =>
		{
			((RadioButton)Get(panel, "advancedCheck")).Checked = true;
			panel.sqlQuery.Text = "SELECT Year, SUM(Amount) AS Total, COUNT(*) AS Sold FROM Sales WHERE Region = 'North' GROUP BY Year ORDER BY Year";
			Call(panel, "openButton_Click", panel, EventArgs.Empty);
			Select(panel.xAxisList, "Year");
			Select(panel.yAxisList, "Total", "Sold");
			Call(panel, "dataBindButton_Click", panel, EventArgs.Empty);
		}, rows => Assert.Equal(2, rows.Length));

		Series[] bound = Chart.Series.Cast<Series>().Skip(1).ToArray();
		Assert.Equal(new[] { 2006.0, 2007, 2008 }, X(bound[0]));
		Assert.Equal(new[] { 200.5, 223, 142 }, Y(bound[0]));
		Assert.Equal(new[] { 2.0, 2, 1 }, Y(bound[1]));
	}

	// "No X-Value": the Y column alone, the points indexed.
	[Fact]
	public void ConnectToDataBindsWithoutXValues()
	{
		ConnectToData("StandIn1", panel =>
		{
			Call(panel, "openButton_Click", panel, EventArgs.Empty);
			panel.tableList.SelectedItem = "Products";
			panel.xAxisCheck.Checked = true;
			Select(panel.yAxisList, "Price");
			Call(panel, "dataBindButton_Click", panel, EventArgs.Empty);
		}, rows => { });

		Series bound = Chart.Series[1];
		Assert.Equal(new[] { 1.2, 1.5 }, Y(bound));
		Assert.Equal(new[] { 0.0, 0 }, X(bound));
	}

	[Fact]
	public void ConnectToDataWithAWrongPasswordEndsInTheErrorDialog()
	{
		Answer(f =>
		{
			if (!(f is DataBinding)) return false;
			SQLPanel panel = Controls(f).OfType<SQLPanel>().Single();
			Call(panel, "customConnectionString_Click", panel, EventArgs.Empty);
			Call(panel, "openButton_Click", panel, EventArgs.Empty);
			Assert.Null(panel.databaseList.DataSource);
			Call(panel, "cancelButton_Click", panel, EventArgs.Empty);
			return true;
		}, ConnectionString("wrong"), Reply(false));
		Click("connectToDataToolStripMenuItem_Click");

		Assert.StartsWith("Login failed for user 'sa'.", Assert.Single(messages));
		Assert.Single(Chart.Series);
	}

	// Create Static Table from an SQL database: the statement's rows in the grid, one field row per column, and the query
	// that holds them.
	[Fact]
	public void CreateStaticTableFromASqlDatabaseGeneratesTheQuery()
	{
		string query = null;
		Answer(f =>
		{
			if (!(f is StaticSqlScreen)) return false;
			((ComboBox)Get(f, "datasourceType")).SelectedItem = "SQL Database";
			Call(f, "load_Click", f, EventArgs.Empty);
			FieldInfoControl[] fields = Controls(f).OfType<FieldInfoControl>().ToArray();
			Assert.Equal(3, fields.Length);
			fields[0].FieldName.Text = "Product";
			fields[1].FieldType.Text = "float";
			fields[2].exclude.Checked = true;
			Call(f, "GenerateQuery_Click", f, EventArgs.Empty);
			query = ((TextBox)Get(f, "sqlQuery")).Text;
			Call(f, "closeButton_Click", f, EventArgs.Empty);
			return true;
		}, f =>
		{
			if (!(f is SqlConnectionScreen)) return false;
			SqlConnectionScreen screen = (SqlConnectionScreen)f;
			screen.connectionString.Text = sql.ConnectionString;
			screen.sqlStatement.Text = "SELECT Product, Price, InStock FROM Products";
			Call(f, "okButton_Click", f, EventArgs.Empty);
			return true;
		});
		Click("createStaticTableToolStripMenuItem_Click");

		Assert.Equal("Select 'Apples' as [Product], CAST('1.2' as float) as [Field2]\r\nUNION ALL \r\nSelect 'Pears' as [Product], CAST('1.5' as float) as [Field2]", query);
	}

	// Generated rows: NumberQuery asks for the row count of the first field; a second field is added to the rows.
	[Fact]
	public void CreateStaticTableFromGeneratedRowsGeneratesTheQuery()
	{
		string query = null;
		form.Show();
		Answer(f =>
		{
			if (!(f is StaticSqlScreen)) return false;
			ComboBox type = (ComboBox)Get(f, "datatypeselection");
			type.SelectedItem = "Products";
			Call(f, "addFieldButton_Click", f, EventArgs.Empty);
			type.SelectedItem = "Integer";
			Call(f, "addFieldButton_Click", f, EventArgs.Empty);
			Assert.Equal(2, Controls(f).OfType<FieldInfoControl>().Count());
			Call(f, "GenerateQuery_Click", f, EventArgs.Empty);
			query = ((TextBox)Get(f, "sqlQuery")).Text;
			Call(f, "closeButton_Click", f, EventArgs.Empty);
			return true;
		}, f =>
		{
			if (!(f is NumberQuery)) return false;
			((NumericUpDown)Get(f, "rows")).Value = 3;
			Call(f, "okButton_Click", f, EventArgs.Empty);
			return true;
		});
		Click("createStaticTableToolStripMenuItem_Click");

		string[] rows = query.Split(new[] { "\r\nUNION ALL \r\n" }, StringSplitOptions.None);
		Assert.Equal(new[] { "Fish", "Coffee", "Lumber" }, rows.Select(r => r.Split('\'')[1]));
		Assert.All(rows, r => Assert.Matches("^Select '[A-Za-z]+' as \\[Field1\\], '[0-9]+' as \\[Field2\\]$", r));
		Assert.True(form.CanFocus);
	}
}
