// Stand-in for Microsoft SQL Server, for the editor's System.Data.SqlClient calls. It answers TDS 7.4
// on 127.0.0.1 (pre-login without encryption, SQL login as sa, SQL batches, sp_executesql RPCs) and
// runs the statements on SQLite, one file <database>.db per database in the data folder.
// Usage: mono SqlServerStandIn.exe PORT [DATA_FOLDER] [SA_PASSWORD]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
	class Program
	{
		internal static string DataDir, Password;

		static void Main(string[] args)
		{
			string exeDir = AppDomain.CurrentDomain.BaseDirectory;
			DataDir = args.Length > 1 ? args[1] : Path.Combine(exeDir, "data");
			Password = args.Length > 2 ? args[2] : "StandIn1";
			Directory.CreateDirectory(DataDir);
			// An empty folder gets the sample databases: each <name>.sql beside the program becomes <name>.db.
			if (Databases().Length == 0)
				foreach (string script in Directory.GetFiles(exeDir, "*.sql"))
					using (var db = new SqliteConnection("Data Source=" + Path.Combine(DataDir, Path.GetFileNameWithoutExtension(script) + ".db")))
					using (var cmd = new SqliteCommand(File.ReadAllText(script), db))
					{
						db.Open();
						cmd.ExecuteNonQuery();
					}
			var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
			listener.Start();
			Console.WriteLine("Listening on 127.0.0.1," + args[0] + ", databases in " + DataDir);
			while (true)
				new Thread(new Session(listener.AcceptTcpClient()).Run) { IsBackground = true }.Start();
		}

		internal static string[] Databases()
		{
			return Directory.GetFiles(DataDir, "*.db").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray();
		}

		/// <summary>The stored name of a database, matched without regard to case, or null.</summary>
		internal static string FindDatabase(string name)
		{
			return Databases().FirstOrDefault(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
		}
	}

	class Session
	{
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
		static readonly DateTime Epoch = new DateTime(1900, 1, 1);
		readonly TcpClient client;
		readonly Stream net;
		readonly MemoryStream buffer = new MemoryStream();
		readonly BinaryWriter w;
		SqliteConnection db;
		string dbName = "", loginDb;

		public Session(TcpClient client)
		{
			this.client = client;
			net = client.GetStream();
			w = new BinaryWriter(buffer, Encoding.Unicode);
		}

		public void Run()
		{
			try
			{
				byte type, status;
				byte[] m;
				while ((m = Read(out type, out status)) != null)
				{
					// A pooled connection taken again asks for a reset: back to the login database.
					if ((status & 0x18) != 0 && db != null && dbName != loginDb)
						Use(loginDb, false);
					bool goOn = true;
					if (type == 0x12)
						PreLogin();
					else if (type == 0x10)
						goOn = Login(m);
					else if (type == 0x01)
						Batch(Encoding.Unicode.GetString(m, BitConverter.ToInt32(m, 0), m.Length - BitConverter.ToInt32(m, 0)));
					else if (type == 0x03)
						Rpc(m);
					else if (type == 0x06)
						Done(0x0020, 0); // attention: everything was already sent, so only acknowledge
					else
					{
						Error(0, 20, "Unsupported TDS message type " + type);
						Done(0x0002, 0);
						goOn = false;
					}
					Flush();
					if (!goOn)
						break;
				}
			}
			catch (IOException) { }
			catch (Exception e) { Console.WriteLine(e); }
			finally
			{
				if (db != null)
					db.Dispose();
				client.Close();
			}
		}

		byte[] Read(out byte type, out byte status)
		{
			var msg = new MemoryStream();
			byte[] h = new byte[8];
			type = status = 0;
			do
			{
				if (!Fill(h))
					return null;
				type = h[0];
				status |= h[1];
				byte[] body = new byte[(h[2] << 8 | h[3]) - 8];
				if (!Fill(body))
					return null;
				msg.Write(body, 0, body.Length);
			} while ((h[1] & 1) == 0);
			return msg.ToArray();
		}

		bool Fill(byte[] b)
		{
			for (int n = 0, got; n < b.Length; n += got)
				if ((got = net.Read(b, n, b.Length - n)) <= 0)
					return false;
			return true;
		}

		/// <summary>Sends the written tokens as tabular-result packets of at most 4096 bytes.</summary>
		void Flush()
		{
			byte[] all = buffer.ToArray();
			buffer.SetLength(0);
			int at = 0;
			do
			{
				int n = Math.Min(4088, all.Length - at);
				byte[] p = new byte[n + 8];
				p[0] = 0x04;
				p[1] = (byte)(at + n == all.Length ? 1 : 0);
				p[2] = (byte)((n + 8) >> 8);
				p[3] = (byte)(n + 8);
				p[6] = 1;
				Array.Copy(all, at, p, 8, n);
				net.Write(p, 0, p.Length);
				at += n;
			} while (at < all.Length);
		}

		void PreLogin()
		{
			// VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then the option data.
			byte[] options = { 0, 1, 2, 3, 4 }, lengths = { 6, 1, 1, 0, 1 };
			int at = options.Length * 5 + 1;
			for (int i = 0; i < options.Length; i++)
			{
				w.Write(options[i]);
				w.Write(new byte[] { (byte)(at >> 8), (byte)at, 0, lengths[i] });
				at += lengths[i];
			}
			w.Write((byte)0xFF);
			w.Write(new byte[] { 11, 0, 0x0C, 0x1C, 0, 0, 2, 0, 0 });
		}

		bool Login(byte[] m)
		{
			Func<int, string> field = at => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
			string user = field(40), database = field(68);
			byte[] pw = new byte[BitConverter.ToUInt16(m, 46) * 2];
			Array.Copy(m, BitConverter.ToUInt16(m, 44), pw, 0, pw.Length);
			for (int i = 0; i < pw.Length; i++)
			{
				int b = pw[i] ^ 0xA5;
				pw[i] = (byte)((b << 4 | b >> 4) & 0xFF);
			}
			Console.WriteLine("login " + user + (database == "" ? "" : " to " + database));
			// Only the SQL login sa with the command-line password gets in, and integrated Windows
			// security, flagged by bit 0x80 of the second option byte, is refused, where SQL
			// Server can accept other logins and Windows authentication.
			if ((m[25] & 0x80) != 0 || user != "sa" || Encoding.Unicode.GetString(pw) != Program.Password)
			{
				Error(18456, 14, "Login failed for user '" + user + "'.");
				Done(0x0002, 0);
				return false;
			}
			// With no database named, the first file by case-insensitive name is used, where SQL
			// Server opens the login's default database.
			string name = database == "" ? Program.Databases().FirstOrDefault() : Program.FindDatabase(database);
			if (name == null)
			{
				Error(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
				Done(0x0002, 0);
				return false;
			}
			Use(loginDb = name, true);
			w.Write((byte)0xE3);
			w.Write((ushort)8);
			w.Write((byte)7);
			w.Write((byte)5);
			w.Write(Collation);
			w.Write((byte)0);
			Token(0xAD, () =>
			{
				w.Write((byte)1);
				w.Write(new byte[] { 0x74, 0, 0, 4 });
				BVarChar("SQL Server stand-in");
				w.Write(new byte[] { 11, 0, 0x0C, 0x1C });
			});
			Done(0, 0);
			return true;
		}

		/// <summary>Opens the database's SQLite file with the catalogue (INFORMATION_SCHEMA, master) beside it.</summary>
		void Use(string name, bool tell)
		{
			if (db != null)
				db.Dispose();
			db = new SqliteConnection("Data Source=" + Path.Combine(Program.DataDir, name + ".db"));
			db.Open();
			using (var cmd = new SqliteCommand(
				"ATTACH ':memory:' AS INFORMATION_SCHEMA; ATTACH ':memory:' AS master;" +
				"CREATE TABLE master.sysdatabases (name NVARCHAR(128), dbid INT, crdate DATETIME);" +
				"CREATE TABLE INFORMATION_SCHEMA.TABLES (TABLE_CATALOG NVARCHAR(128), TABLE_SCHEMA NVARCHAR(128), TABLE_NAME NVARCHAR(128), TABLE_TYPE NVARCHAR(10))", db))
				cmd.ExecuteNonQuery();
			if (tell)
				Token(0xE3, () =>
				{
					w.Write((byte)1);
					BVarChar(name);
					BVarChar(dbName);
				});
			dbName = name;
		}

		/// <summary>Fills the catalogue tables from the folder and from the current file's own schema.</summary>
		void RefreshCatalogue()
		{
			// Every table and view is listed under schema dbo whatever it was created as, unlike
			// SQL Server's catalogue, which keeps each object's real schema.
			using (var cmd = new SqliteCommand(
				"DELETE FROM master.sysdatabases; DELETE FROM INFORMATION_SCHEMA.TABLES;" +
				"INSERT INTO INFORMATION_SCHEMA.TABLES SELECT @cat, 'dbo', name, CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END" +
				" FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%'", db))
			{
				cmd.Parameters.AddWithValue("@cat", dbName);
				cmd.ExecuteNonQuery();
			}
			string[] names = Program.Databases();
			for (int i = 0; i < names.Length; i++)
				using (var cmd = new SqliteCommand("INSERT INTO master.sysdatabases VALUES (@n, @id, @d)", db))
				{
					cmd.Parameters.AddWithValue("@n", names[i]);
					cmd.Parameters.AddWithValue("@id", i + 1);
					cmd.Parameters.AddWithValue("@d", File.GetLastWriteTime(Path.Combine(Program.DataDir, names[i] + ".db")).ToString("yyyy-MM-dd HH:mm:ss"));
					cmd.ExecuteNonQuery();
				}
		}

		void Rpc(byte[] m)
		{
			int p = BitConverter.ToInt32(m, 0);
			int nameLength = BitConverter.ToUInt16(m, p);
			p += 2;
			string proc;
			if (nameLength == 0xFFFF)
			{
				proc = BitConverter.ToUInt16(m, p) == 10 ? "sp_executesql" : "#" + BitConverter.ToUInt16(m, p);
				p += 2;
			}
			else
			{
				proc = Encoding.Unicode.GetString(m, p, nameLength * 2);
				p += nameLength * 2;
			}
			p += 2;
			var values = new List<KeyValuePair<string, object>>();
			bool ok = true;
			try
			{
				while (p < m.Length && m[p] != 0x80 && m[p] != 0xFF)
				{
					string name = Encoding.Unicode.GetString(m, p + 1, m[p] * 2);
					p += 2 + m[p] * 2;
					values.Add(new KeyValuePair<string, object>(name, Value(m, ref p)));
				}
			}
			catch (NotSupportedException e)
			{
				Error(8016, 16, e.Message);
				ok = false;
			}
			Console.WriteLine("rpc " + proc + (values.Count > 0 ? ": " + values[0].Value : ""));
			ok = ok && Call(proc, values, 0xFF);
			w.Write((byte)0x79);
			w.Write(ok ? 0 : -6);
			Done((ushort)(ok ? 0 : 0x0002), 0, 0xFE);
		}

		/// <summary>Reads one RPC parameter value (type info, then data): the client's schema queries send NVARCHAR alone.</summary>
		static object Value(byte[] m, ref int p)
		{
			if (m[p] != 0xE7 || BitConverter.ToUInt16(m, p + 1) == 0xFFFF)
				throw new NotSupportedException("Parameters of TDS type 0x" + m[p].ToString("X2") + " are not supported.");
			int length = BitConverter.ToUInt16(m, p + 8);
			p += 10;
			if (length == 0xFFFF)
				return DBNull.Value;
			p += length;
			return Encoding.Unicode.GetString(m, p - length, length);
		}

		void Batch(string text)
		{
			Console.WriteLine("batch: " + text);
			Done((ushort)(Statements(text, null, 0xFD) ? 0 : 0x0002), 0);
		}

		bool Statements(string text, List<KeyValuePair<string, object>> parameters, byte done)
		{
			// Statements are told apart only by semicolons outside quotes and brackets, where SQL
			// Server needs no separator between most statements. The batch stops at the first
			// statement that fails.
			return Split(text).All(statement => Statement(statement, parameters, done));
		}

		/// <summary>
		/// One statement: USE, SET, IF OBJECT_ID(...) IS [NOT] NULL ... ELSE ..., EXEC of a procedure,
		/// or else SQL for SQLite.
		/// </summary>
		bool Statement(string statement, List<KeyValuePair<string, object>> parameters, byte done)
		{
			Match m;
			if ((m = Regex.Match(statement, @"^USE\s+\[?([^\]]+?)\]?$", RegexOptions.IgnoreCase)).Success)
			{
				string name = Program.FindDatabase(m.Groups[1].Value);
				if (name != null)
					Use(name, true);
				else
					Error(911, 16, "Database '" + m.Groups[1].Value + "' does not exist. Make sure that the name is entered correctly.");
				return name != null;
			}
			if (Regex.IsMatch(statement, @"^SET\s", RegexOptions.IgnoreCase))
				return true; // SET options have no SQLite counterpart
			if ((m = Regex.Match(statement, @"^IF\s+OBJECT_ID\s*\(\s*N?'([^']+)'\s*\)\s+IS\s+(NOT\s+)?NULL\s+(.+)$", RegexOptions.IgnoreCase | RegexOptions.Singleline)).Success)
			{
				string rest = m.Groups[3].Value;
				int split = Outside(rest).Where(i => i > 0 && char.IsWhiteSpace(rest[i - 1]) && ElseWord.IsMatch(rest, i)).DefaultIfEmpty(-1).First();
				bool exists;
				try
				{
					// Existence is tested by selecting from the name, so any table or view SQLite
					// can read counts, and only this form of IF is understood, where SQL Server's
					// OBJECT_ID looks the object up in its catalogue and IF takes any condition.
					using (var cmd = new SqliteCommand("SELECT * FROM " + Translate(m.Groups[1].Value) + " LIMIT 0", db))
						cmd.ExecuteReader().Dispose();
					exists = true;
				}
				catch (SqliteException)
				{
					exists = false;
				}
				string chosen = exists == m.Groups[2].Success ? (split < 0 ? rest : rest.Substring(0, split)) : (split < 0 ? "" : rest.Substring(split + 4));
				return chosen.Trim() == "" || Statement(chosen.Trim(), parameters, done);
			}
			if ((m = Regex.Match(statement, @"^EXEC(UTE)?\s+(\[?\w+\]?\.)*\[?(\w+)\]?(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline)).Success)
			{
				var args = new List<KeyValuePair<string, object>>();
				int end = 0;
				foreach (Match a in Regex.Matches(m.Groups[4].Value, @"\G\s*(?:(@\w+)\s*=\s*)?(N?'(?:[^']|'')*'|@\w+|[-+]?\d+(\.\d+)?|NULL)\s*(,|$)", RegexOptions.IgnoreCase))
				{
					string v = a.Groups[2].Value;
					int known = parameters == null ? -1 : parameters.FindIndex(p => string.Equals(p.Key, v, StringComparison.OrdinalIgnoreCase));
					if (v.StartsWith("@") && known < 0)
					{
						Error(137, 15, "Must declare the scalar variable \"" + v + "\".");
						return false;
					}
					args.Add(new KeyValuePair<string, object>(a.Groups[1].Value, known >= 0 ? parameters[known].Value
						: v.EndsWith("'") ? v.Substring(v.IndexOf('\'') + 1, v.Length - v.IndexOf('\'') - 2).Replace("''", "'")
						: v.ToUpperInvariant() == "NULL" ? DBNull.Value : a.Groups[3].Success ? (object)double.Parse(v, CultureInfo.InvariantCulture) : long.Parse(v)));
					end = a.Index + a.Length;
				}
				if (end < m.Groups[4].Value.Trim().Length)
				{
					Error(102, 15, "Incorrect syntax near '" + m.Groups[4].Value.Substring(end).Trim() + "'.");
					return false;
				}
				return Call(m.Groups[3].Value, args, done);
			}
			return Execute(Translate(statement), parameters, done);
		}

		/// <summary>sp_executesql: the statement, its declarations, then its parameters.</summary>
		bool Call(string proc, List<KeyValuePair<string, object>> args, byte done)
		{
			// No stored procedures exist besides sp_executesql, and its declaration string, the
			// second argument, is skipped unread, so parameters bind by name with whatever values
			// were sent, where SQL Server checks them against the declarations.
			proc = proc.Substring(proc.LastIndexOf('.') + 1).Trim('[', ']');
			if (string.Equals(proc, "sp_executesql", StringComparison.OrdinalIgnoreCase) && args.Count > 0)
				return Statements(args[0].Value.ToString(), args.Skip(2).ToList(), done);
			Error(2812, 16, "Could not find stored procedure '" + proc + "'.");
			return false;
		}

		/// <summary>Runs one statement on SQLite and writes its result set or row count, or the error.</summary>
		bool Execute(string sql, List<KeyValuePair<string, object>> parameters, byte done)
		{
			if (sql.IndexOf("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) >= 0 || sql.IndexOf("sysdatabases", StringComparison.OrdinalIgnoreCase) >= 0)
				RefreshCatalogue();
			long mark = buffer.Position;
			try
			{
				using (var cmd = new SqliteCommand(sql, db))
				{
					if (parameters != null)
						foreach (var p in parameters)
							cmd.Parameters.AddWithValue(p.Key, p.Value);
					using (var r = cmd.ExecuteReader())
					{
						if (r.FieldCount == 0)
						{
							Done((ushort)(r.RecordsAffected >= 0 ? 0x11 : 0x01), (ulong)Math.Max(r.RecordsAffected, 0), done);
							return true;
						}
						var rows = new List<object[]>();
						while (r.Read())
						{
							var row = new object[r.FieldCount];
							r.GetValues(row);
							rows.Add(row);
						}
						char[] kinds = new char[r.FieldCount];
						w.Write((byte)0x81);
						w.Write((ushort)r.FieldCount);
						for (int i = 0; i < r.FieldCount; i++)
						{
							kinds[i] = Kind(r.GetFieldType(i), r.GetDataTypeName(i), rows.Select(row => row[i]).Where(v => !(v is DBNull)).ToList());
							w.Write(0);
							w.Write((ushort)0x0009); // nullable, updatable unknown
							if (kinds[i] == 's')
							{
								w.Write((byte)0xE7);
								// Every string column is described as nvarchar of 8000 bytes,
								// where SQL Server reports the declared length.
								w.Write((ushort)8000);
								w.Write(Collation);
							}
							else
								w.Write(new byte[] { kinds[i] == 'f' ? (byte)0x6D : kinds[i] == 'b' ? (byte)0x68 : kinds[i] == 'd' ? (byte)0x6F : (byte)0x26, kinds[i] == 'i' ? (byte)4 : kinds[i] == 'b' ? (byte)1 : (byte)8 });
							BVarChar(r.GetName(i).Length > 128 ? r.GetName(i).Substring(0, 128) : r.GetName(i));
						}
						foreach (object[] row in rows)
						{
							w.Write((byte)0xD1);
							for (int i = 0; i < row.Length; i++)
								Write(kinds[i], row[i]);
						}
						Done(0x11, (ulong)rows.Count, done, 0xC1);
						return true;
					}
				}
			}
			catch (Exception e) when (e is SqliteException || e is FormatException || e is InvalidCastException || e is OverflowException)
			{
				buffer.SetLength(mark);
				string message = e.Message.Split('\n').Last().Trim();
				Match name = Regex.Match(message, "^no such (table|column): (.+)$");
				if (name.Success)
					Error(name.Groups[1].Value == "table" ? 208 : 207, 16, (name.Groups[1].Value == "table" ? "Invalid object name '" : "Invalid column name '") + name.Groups[2].Value + "'.");
				else
					Error(e is SqliteException ? 102 : 245, 16, message);
				return false;
			}
		}

		/// <summary>
		/// The TDS type of a column: i int, l bigint, f float, b bit, d datetime, s nvarchar. Declared
		/// columns keep their declared type; computed ones take the type their values share.
		/// </summary>
		static char Kind(Type type, string declared, List<object> values)
		{
			if (declared != "")
				return type == typeof(int) || type == typeof(short) || type == typeof(byte) ? 'i' : type == typeof(long) ? 'l'
					: type == typeof(double) || type == typeof(float) || type == typeof(decimal) ? 'f' : type == typeof(bool) ? 'b'
					: type == typeof(DateTime) ? 'd' : 's';
			if (values.Count == 0)
				return 's';
			if (values.All(v => v is long))
				return values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? 'i' : 'l';
			if (values.All(v => v is long || v is double))
				return 'f';
			if (values.All(v => v is string && Regex.IsMatch((string)v, @"^\d{4}-\d\d-\d\d( \d\d:\d\d(:\d\d(\.\d+)?)?)?$")))
				return 'd';
			return 's';
		}

		void Write(char kind, object v)
		{
			if (v is DBNull)
			{
				if (kind == 's')
					w.Write((ushort)0xFFFF);
				else
					w.Write((byte)0);
				return;
			}
			switch (kind)
			{
				case 'i': w.Write((byte)4); w.Write(Convert.ToInt32(v)); break;
				case 'l': w.Write((byte)8); w.Write(Convert.ToInt64(v)); break;
				case 'f': w.Write((byte)8); w.Write(Convert.ToDouble(v)); break;
				case 'b': w.Write((byte)1); w.Write(Convert.ToBoolean(v)); break;
				case 'd':
					DateTime d = v is DateTime ? (DateTime)v : DateTime.Parse((string)v, CultureInfo.InvariantCulture);
					w.Write((byte)8);
					w.Write((int)(d.Date - Epoch).TotalDays);
					w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
					break;
				default:
					byte[] s = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
					w.Write((ushort)s.Length);
					w.Write(s);
					break;
			}
		}

		/// <summary>Positions in the text outside quotes and brackets.</summary>
		static IEnumerable<int> Outside(string text)
		{
			char quote = '\0';
			for (int i = 0; i < text.Length; i++)
				if (quote != '\0')
					quote = text[i] == quote ? '\0' : quote;
				else if (text[i] == '\'' || text[i] == '"' || text[i] == '[')
					quote = text[i] == '[' ? ']' : text[i];
				else
					yield return i;
		}

		static readonly Regex ElseWord = new Regex(@"\GELSE\s", RegexOptions.IgnoreCase);

		/// <summary>Splits a batch at semicolons.</summary>
		static IEnumerable<string> Split(string text)
		{
			int start = 0;
			foreach (int end in Outside(text).Where(i => text[i] == ';').Concat(new[] { text.Length }))
			{
				string statement = text.Substring(start, end - start).Trim();
				if (statement != "")
					yield return statement;
				start = end < text.Length && text[end] == ';' ? end + 1 : end;
			}
		}

		/// <summary>
		/// The T-SQL that SQLite reads otherwise: N'' literals, dbo. and master.. prefixes, CAST to date
		/// and time types (kept as text) and SELECT TOP n (a LIMIT).
		/// </summary>
		static string Translate(string sql)
		{
			string[] parts = sql.Split('\'');
			for (int i = 0; i < parts.Length; i += 2)
			{
				string s = Regex.Replace(parts[i], @"(\[dbo\]|\bdbo)\s*\.", "", RegexOptions.IgnoreCase).Replace("..", ".");
				s = Regex.Replace(s, @"\bAS\s+(date|time|datetime|datetime2|smalldatetime|timestamp)\s*\)", "AS TEXT)", RegexOptions.IgnoreCase);
				parts[i] = i + 1 < parts.Length ? Regex.Replace(s, @"\bN$", "") : s;
			}
			sql = string.Join("'", parts);
			Match top = Regex.Match(sql, @"^SELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
			return top.Success ? "SELECT " + top.Groups[1].Value + sql.Substring(top.Length) + " LIMIT " + top.Groups[2].Value : sql;
		}

		void Token(byte token, Action body)
		{
			w.Write(token);
			long at = buffer.Position;
			w.Write((ushort)0);
			body();
			long end = buffer.Position;
			buffer.Position = at;
			w.Write((ushort)(end - at - 2));
			buffer.Position = end;
		}

		void BVarChar(string s)
		{
			w.Write((byte)s.Length);
			w.Write(Encoding.Unicode.GetBytes(s));
		}

		void Error(int number, byte severity, string message)
		{
			Console.WriteLine("error " + number + ": " + message);
			Token(0xAA, () =>
			{
				w.Write(number);
				w.Write((byte)1);
				w.Write(severity);
				w.Write((ushort)message.Length);
				w.Write(Encoding.Unicode.GetBytes(message));
				BVarChar("STANDIN");
				BVarChar("");
				w.Write(1);
			});
		}

		void Done(ushort status, ulong count, byte token = 0xFD, ushort command = 0)
		{
			w.Write(token);
			w.Write(status);
			w.Write(command); // 0xC1 SELECT: the client counts no rows affected for it
			w.Write(count);
		}
	}
}
