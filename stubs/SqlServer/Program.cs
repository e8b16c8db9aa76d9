// A stand-in for Microsoft SQL Server, for the tests and the example; it is not SQL Server. It
// speaks the part of TDS 7.4 that Mono's SqlConnection and LINQ to SQL use (login, SQL batches,
// sp_executesql, begin, commit and rollback) and runs the SQL on SQLite through Mono.Data.Sqlite.
// Start: SqlServer.exe PORT SCHEMA.sql
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
	public static class Program
	{
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		static readonly Encoding Ansi = Encoding.GetEncoding(1252);
		static readonly DateTime Epoch = new DateTime(1900, 1, 1);
		static string file;

		public static void Main(string[] args)
		{
			Start(int.Parse(args[0]), args[1]);
			Console.WriteLine("SQL Server stand-in listening on loopback port " + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>Makes a fresh database from the schema and serves it; returns the port (0 picks a free one).</summary>
		public static int Start(int port, string schema)
		{
			file = Path.GetTempFileName();
			using (var c = Open())
				new SqliteCommand(Rewrite(File.ReadAllText(schema)), c).ExecuteNonQuery();
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(() => { while (true) { var tcp = listener.AcceptTcpClient(); new Thread(() => Serve(tcp)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		static SqliteConnection Open()
		{
			var c = new SqliteConnection("Data Source=" + file + ";Default Timeout=30");
			c.Open();
			return c;
		}

		static void Serve(TcpClient tcp)
		{
			using (tcp)
			using (var db = Open())
			{
				var stream = tcp.GetStream();
				byte type;
				byte[] m;
				while ((m = Receive(stream, out type)) != null)
				{
					var o = new MemoryStream();
					var w = new BinaryWriter(o, Encoding.Unicode);
					int headers = m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0;
					if (type == 0x12)
						// PRELOGIN: version 10.0, encryption not supported
						w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 10, 0, 0, 0, 0, 0, 2 });
					else if (type == 0x10)
					{
						// The login is accepted without checking the user name or password, unlike
						// SQL Server, which rejects a login whose credentials it can't verify.
						Token(w, 0xE3, e => { e.Write((byte)7); e.Write((byte)5); e.Write(Collation); e.Write((byte)0); });
						Token(w, 0xAD, e => { e.Write((byte)1); e.Write(new byte[] { 0x74, 0, 0, 4 }); Name(e, "SqlServer"); e.Write(new byte[] { 10, 0, 0, 0 }); });
						Done(w, 0, 0);
					}
					else if (type == 0x01)
						Run(db, w, Encoding.Unicode.GetString(m, headers, m.Length - headers), new Dictionary<string, object>());
					else if (type == 0x03)
						Call(db, w, new BinaryReader(new MemoryStream(m, headers, m.Length - headers), Encoding.Unicode));
					else if (type == 0x0E)
					{
						// transaction manager: 5 begin, 7 commit, 8 rollback
						int request = BitConverter.ToInt16(m, headers);
						try { new SqliteCommand(request == 5 ? "BEGIN" : request == 7 ? "COMMIT" : "ROLLBACK", db).ExecuteNonQuery(); }
						catch (SqliteException) { }
						Token(w, 0xE3, e =>
						{
							e.Write((byte)(request == 5 ? 8 : request == 7 ? 9 : 10));
							if (request != 5) e.Write((byte)0);
							e.Write((byte)8);
							e.Write(1L);
							if (request == 5) e.Write((byte)0);
						});
						Done(w, 0, 0);
					}
					Send(stream, o.ToArray());
				}
			}
		}

		/// <summary>sp_executesql: @stmt, @params, then the values.</summary>
		static void Call(SqliteConnection db, BinaryWriter w, BinaryReader r)
		{
			if (r.ReadUInt16() == 0xFFFF) r.ReadUInt16();
			r.ReadUInt16();
			string stmt = null;
			var values = new Dictionary<string, object>();
			try
			{
				while (r.BaseStream.Position < r.BaseStream.Length)
				{
					string name = new string(r.ReadChars(r.ReadByte()));
					r.ReadByte();
					object value = Value(r);
					if (stmt == null) stmt = (string)value;
					else values[name] = value;
				}
			}
			catch (NotSupportedException e)
			{
				Error(w, e.Message);
				return;
			}
			Run(db, w, stmt, values);
		}

		static object Value(BinaryReader r)
		{
			byte type = r.ReadByte();
			if (type == 0x26 || type == 0x6F)
			{
				r.ReadByte();
				int length = r.ReadByte();
				if (length == 0) return DBNull.Value;
				if (type == 0x26) return r.ReadInt32();
				return Epoch.AddDays(r.ReadInt32()).AddMilliseconds((int)(r.ReadInt32() * 10.0 / 3 + 0.5));
			}
			// Only int, datetime and the two character types are read as parameters, and any other
			// type ends the call with an error, whereas SQL Server accepts types such as bit or
			// decimal.
			if (type != 0xE7 && type != 0xA7) throw new NotSupportedException("The stand-in takes no parameter of TDS type " + type);
			r.ReadUInt16();
			r.ReadBytes(5);
			int size = r.ReadUInt16();
			if (size == 0xFFFF) return DBNull.Value;
			return (type == 0xE7 ? Encoding.Unicode : Ansi).GetString(r.ReadBytes(size));
		}

		/// <summary>Runs each statement of the text on SQLite and writes its results.</summary>
		static void Run(SqliteConnection db, BinaryWriter w, string text, Dictionary<string, object> values)
		{
			int last = -1;
			try
			{
				// The text is split into statements at blank lines and each runs on its own,
				// whereas SQL Server runs a batch as one T-SQL text and gives blank lines no
				// meaning.
				foreach (string part in Regex.Split(Rewrite(text), @"\r?\n\s*\r?\n"))
				{
					if (part.Trim() == "") continue;
					var top = Regex.Match(part, @"^\s*SELECT TOP \((\d+)\) (.*)$", RegexOptions.Singleline);
					using (var cmd = new SqliteCommand(top.Success ? "SELECT " + top.Groups[2].Value + " LIMIT " + top.Groups[1].Value : part, db))
					{
						foreach (var v in values)
							if (Regex.IsMatch(part, Regex.Escape(v.Key) + @"\b")) cmd.Parameters.AddWithValue(v.Key, v.Value);
						using (var reader = cmd.ExecuteReader())
						{
							// SQLite's change count is stale after anything but INSERT, UPDATE or DELETE
							bool dml = Regex.IsMatch(part, @"^\s*(INSERT|UPDATE|DELETE)\b", RegexOptions.IgnoreCase);
							long count = reader.FieldCount > 0 ? Rows(w, reader) : reader.RecordsAffected;
							last = (int)w.BaseStream.Position + 1;
							Done(w, reader.FieldCount > 0 || dml ? 0x11 : 0x01, count);
						}
					}
				}
			}
			catch (SqliteException e)
			{
				Error(w, e.Message);
				return;
			}
			if (last < 0) Done(w, 0, 0);
			else ((MemoryStream)w.BaseStream).GetBuffer()[last] &= 0xFE;
		}

		/// <summary>COLMETADATA and ROW tokens: int as INTN(4), datetime as DATETIMN(8), the rest as NVARCHAR.</summary>
		static long Rows(BinaryWriter w, SqliteDataReader reader)
		{
			var rows = new List<object[]>();
			while (reader.Read())
			{
				var row = new object[reader.FieldCount];
				reader.GetValues(row);
				rows.Add(row);
			}
			var kinds = new char[reader.FieldCount];
			w.Write((byte)0x81);
			w.Write((short)kinds.Length);
			for (int i = 0; i < kinds.Length; i++)
			{
				string declared = reader.GetDataTypeName(i).ToUpperInvariant();
				object sample = rows.Count > 0 ? rows[0][i] : null;
				// Columns that are neither integer nor date go back as NVARCHAR text, while SQL
				// Server describes each column by its own type.
				kinds[i] = declared.Contains("INT") || sample is long || sample is int ? 'i' : declared.Contains("DATE") || sample is DateTime ? 'd' : 's';
				w.Write(0);
				w.Write((short)1);
				if (kinds[i] == 'i') w.Write(new byte[] { 0x26, 4 });
				else if (kinds[i] == 'd') w.Write(new byte[] { 0x6F, 8 });
				else
				{
					w.Write((byte)0xE7);
					w.Write((short)8000);
					w.Write(Collation);
				}
				Name(w, reader.GetName(i));
			}
			foreach (var row in rows)
			{
				w.Write((byte)0xD1);
				for (int i = 0; i < row.Length; i++)
				{
					object v = row[i];
					if (v is DBNull) w.Write(kinds[i] == 's' ? new byte[] { 0xFF, 0xFF } : new byte[] { 0 });
					else if (kinds[i] == 'i')
					{
						w.Write((byte)4);
						w.Write(Convert.ToInt32(v));
					}
					else if (kinds[i] == 'd')
					{
						var d = Convert.ToDateTime(v);
						w.Write((byte)8);
						w.Write((d.Date - Epoch).Days);
						w.Write((int)(d.TimeOfDay.TotalMilliseconds * 0.3 + 0.5));
					}
					else
					{
						var b = Encoding.Unicode.GetBytes(Convert.ToString(v));
						w.Write((short)b.Length);
						w.Write(b);
					}
				}
			}
			return rows.Count;
		}

		/// <summary>The few rewrites that LINQ to SQL's T-SQL and the schema need on SQLite.</summary>
		static string Rewrite(string sql)
		{
			sql = Regex.Replace(sql, @"(\[dbo\]|dbo)\.", "");
			sql = sql.Replace("CONVERT(Int,SCOPE_IDENTITY())", "last_insert_rowid()");
			// SQLite fills in only its rowid column, an INTEGER PRIMARY KEY
			return Regex.Replace(sql, @"int IDENTITY\(1,1\)( NOT NULL)?( PRIMARY KEY)?", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
		}

		static void Error(BinaryWriter w, string message)
		{
			Token(w, 0xAA, e =>
			{
				// Every error is sent with number 50000 and severity 16, while SQL Server sends
				// the number and severity of the actual error.
				e.Write(50000);
				e.Write((byte)1);
				e.Write((byte)16);
				e.Write((short)message.Length);
				e.Write(message.ToCharArray());
				Name(e, "SqlServer");
				Name(e, "");
				e.Write(1);
			});
			Done(w, 0x02, 0);
		}

		static void Done(BinaryWriter w, int status, long count)
		{
			w.Write((byte)0xFD);
			w.Write((short)status);
			w.Write((short)0);
			w.Write(count);
		}

		static void Name(BinaryWriter w, string name)
		{
			w.Write((byte)name.Length);
			w.Write(name.ToCharArray());
		}

		static void Token(BinaryWriter w, byte type, Action<BinaryWriter> body)
		{
			var o = new MemoryStream();
			body(new BinaryWriter(o, Encoding.Unicode));
			w.Write(type);
			w.Write((short)o.Length);
			w.Write(o.ToArray());
		}

		static byte[] Receive(Stream s, out byte type)
		{
			var m = new MemoryStream();
			var header = new byte[8];
			do
			{
				// status 0x09 (a reset of a pooled connection) is read as plain end of message
				if (!Fill(s, header)) { type = 0; return null; }
				var body = new byte[(header[2] << 8 | header[3]) - 8];
				if (!Fill(s, body)) { type = 0; return null; }
				m.Write(body, 0, body.Length);
			} while ((header[1] & 1) == 0);
			type = header[0];
			return m.ToArray();
		}

		static bool Fill(Stream s, byte[] b)
		{
			for (int n = 0, r; n < b.Length; n += r)
				if ((r = s.Read(b, n, b.Length - n)) <= 0) return false;
			return true;
		}

		/// <summary>Packets of type 4 of at most 4,096 bytes.</summary>
		static void Send(Stream s, byte[] d)
		{
			int i = 0;
			do
			{
				int n = Math.Min(4088, d.Length - i);
				var p = new byte[n + 8];
				p[0] = 4;
				p[1] = (byte)(i + n == d.Length ? 1 : 0);
				p[2] = (byte)((n + 8) >> 8);
				p[3] = (byte)(n + 8);
				p[6] = 1;
				Buffer.BlockCopy(d, i, p, 8, n);
				s.Write(p, 0, p.Length);
				i += n;
			} while (i < d.Length);
		}
	}
}
