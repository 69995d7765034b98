// Stand-in for the generated programs' runtime: the data layer (data stores, cursors, parameters).
// Written from what the generated code calls; it runs the cursors' SQL on MariaDB through MySql.Data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using GeneXus.Application;
using GeneXus.Data.NTier;
using MySql.Data.MySqlClient;

namespace GeneXus.Data
{
	/// <summary>How long a cursor's rows may be served from the cache: OFF reads the database each time.</summary>
	public static class GxCacheFrequency
	{
		public const int OFF = 0;
		public const int TIME_TO_TIME = 1;
		public const int HARDLY_EVER = 2;
	}

	public enum GXType { Int16, Int32, Int64, Number, Boolean, Byte, Char, NChar, VarChar, NVarChar, LongVarChar, Date, DateTime, UniqueIdentifier, VarBinary }

	[Flags]
	public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 1, GX_MASKDUPKEY = 2, GX_MASKNOTFOUND = 4, GX_MASKFOREIGNKEY = 8, GX_MASKKEEPLOCK = 16, GX_ROLLBACKSAVEPOINT = 32 }

	public interface IGxDataStore
	{
		string Name { get; }
		SmartCacheProvider SmartCacheProvider { get; }
		GeneXus.Data.ADO.GxDataStore Db { get; }
		void Commit();
		void Rollback();
		void Close();
	}

	/// <summary>Remembers when each table was last written, per data store.</summary>
	public class SmartCacheProvider
	{
		readonly Dictionary<string, DateTime> updated = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
		public void SetUpdated(string table) { updated[table] = DateTime.Now; }
		public DateTime LastUpdated(string table) { DateTime d; return updated.TryGetValue(table, out d) ? d : DateTime.MinValue; }
	}

	/// <summary>
	/// Turns the SQL text of a cursor into what MariaDB takes: the SQL Server dialect's
	/// ![x] and [x] quoting, TOP n, WITH (lock hints), OPTION (hints), SCOPE_IDENTITY() and
	/// ",FOR UPDATE OF ..." are rewritten, the GAM store's schema "gam." before a table is dropped, and
	/// every placeholder (?, @Name, :Name) becomes @pN, numbered in the order of the cursor's
	/// parameter list. Identifiers go in lower case (the GAM schema's table names are lower case,
	/// so they match whatever the server's lower_case_table_names); string literals are kept.
	/// The given text of the generated files is not touched.
	/// </summary>
	public static class SqlDialect
	{
		public static string ToMySql(string sql, IList<string> parameterNames, out List<int> order)
		{
			order = new List<int>();
			// CONVERT(type, constant[, style]) of a constant: MariaDB's CAST (the style of a date literal is its plain form).
			sql = System.Text.RegularExpressions.Regex.Replace(sql, @"\bconvert\(\s*(int|datetime|varbinary\(\d+\))\s*,\s*('[^']*'|-?[0-9]+)\s*(,\s*[0-9]+\s*)?\)",
				m => "CAST(" + m.Groups[2].Value + (m.Groups[1].Value.ToLowerInvariant() == "int" ? " AS SIGNED)" : m.Groups[1].Value.ToLowerInvariant() == "datetime" ? " AS DATETIME)" : " AS BINARY)"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			var sb = new StringBuilder(sql.Length + 16);
			bool forUpdate = false;
			int top = -1;
			int positional = 0;
			int i = 0;
			while (i < sql.Length)
			{
				char c = sql[i];
				if (c == '\'')
				{
					int j = i + 1;
					while (j < sql.Length && !(sql[j] == '\'' && (j + 1 >= sql.Length || sql[j + 1] != '\''))) j += sql[j] == '\'' ? 2 : 1;
					sb.Append(sql, i, Math.Min(j + 1, sql.Length) - i);
					i = j + 1;
					continue;
				}
				if (c == '`')
				{
					int j = sql.IndexOf('`', i + 1);
					if (j < 0) j = sql.Length - 1;
					sb.Append(sql.Substring(i, j + 1 - i).ToLowerInvariant());
					i = j + 1;
					continue;
				}
				if ((c == '!' && i + 1 < sql.Length && sql[i + 1] == '[') || c == '[')
				{
					int start = c == '!' ? i + 2 : i + 1;
					int j = sql.IndexOf(']', start);
					if (j > 0)
					{
						// The GAM store's SQL Server schema "gam": its tables are the store's own database here.
						if (sb.ToString().EndsWith("gam.") && EndsWithWord(sb, "gam.")) sb.Length -= 4;
						sb.Append('`').Append(sql.Substring(start, j - start).ToLowerInvariant()).Append('`');
						i = j + 1;
						continue;
					}
				}
				if (c == '.' && EndsWithWord(sb, "gam") && i + 1 < sql.Length && char.IsLetter(sql[i + 1]))
				{
					sb.Length -= 3; // the same schema before an unquoted table name (gam.Repository)
					i++;
					continue;
				}
				if (c == '?')
				{
					order.Add(positional++);
					sb.Append("@p").Append(order.Count);
					i++;
					continue;
				}
				if ((c == '@' || c == ':') && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_') && (i == 0 || !char.IsLetterOrDigit(sql[i - 1])))
				{
					int j = i + 1;
					while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_')) j++;
					string pname = sql.Substring(i + 1, j - i - 1);
					int idx = -1;
					if (parameterNames != null)
						for (int k = 0; k < parameterNames.Count; k++)
							if (string.Equals(parameterNames[k].TrimStart('@', ':'), pname, StringComparison.OrdinalIgnoreCase)) { idx = k; break; }
					if (idx < 0) idx = positional;
					positional++;
					order.Add(idx);
					sb.Append("@p").Append(order.Count);
					i = j;
					continue;
				}
				if (MatchWord(sql, i, "OPTION"))
				{
					int j = i + 6;
					while (j < sql.Length && char.IsWhiteSpace(sql[j])) j++;
					if (j < sql.Length && sql[j] == '(')
					{
						i = sql.IndexOf(')', j) + 1; // a query hint such as OPTION (FAST 1)
						continue;
					}
				}
				if (MatchWord(sql, i, "SCOPE_IDENTITY"))
				{
					sb.Append("LAST_INSERT_ID");
					i += "SCOPE_IDENTITY".Length;
					continue;
				}
				if (MatchWord(sql, i, "TOP") && top < 0 && EndsWithWord(sb, "SELECT"))
				{
					int j = i + 3;
					while (j < sql.Length && char.IsWhiteSpace(sql[j])) j++;
					int k = j;
					while (k < sql.Length && char.IsDigit(sql[k])) k++;
					if (k > j)
					{
						top = int.Parse(sql.Substring(j, k - j), CultureInfo.InvariantCulture);
						i = k;
						while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
						continue;
					}
				}
				if (MatchWord(sql, i, "WITH"))
				{
					int j = i + 4;
					while (j < sql.Length && char.IsWhiteSpace(sql[j])) j++;
					if (j < sql.Length && sql[j] == '(')
					{
						int k = sql.IndexOf(')', j);
						string hint = sql.Substring(j + 1, k - j - 1).ToUpperInvariant();
						if (hint.Contains("LOCK"))
						{
							if (hint.Contains("UPDLOCK") || hint.Contains("XLOCK")) forUpdate = true;
							i = k + 1;
							continue;
						}
					}
				}
				if (c == ',' || MatchWord(sql, i, "FOR"))
				{
					int j = c == ',' ? i + 1 : i;
					while (j < sql.Length && char.IsWhiteSpace(sql[j])) j++;
					if (MatchWord(sql, j, "FOR"))
					{
						int k = j + 3;
						while (k < sql.Length && char.IsWhiteSpace(sql[k])) k++;
						if (MatchWord(sql, k, "UPDATE"))
						{
							forUpdate = true;
							break; // the lock clause closes the statement: "FOR UPDATE [OF ...] [NOWAIT]"
						}
					}
				}
				if (!(char.IsWhiteSpace(c) && sb.Length > 0 && char.IsWhiteSpace(sb[sb.Length - 1])))
					sb.Append(char.ToLowerInvariant(c));
				i++;
			}
			string result = sb.ToString().TrimEnd();
			if (top >= 0) result += " LIMIT " + top.ToString(CultureInfo.InvariantCulture);
			if (forUpdate) result += " FOR UPDATE";
			return result;
		}

		static bool MatchWord(string s, int i, string word)
		{
			if (i + word.Length > s.Length) return false;
			if (string.Compare(s, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
			if (i > 0 && (char.IsLetterOrDigit(s[i - 1]) || s[i - 1] == '_' || s[i - 1] == '`')) return false;
			int e = i + word.Length;
			return e >= s.Length || !(char.IsLetterOrDigit(s[e]) || s[e] == '_');
		}

		static bool EndsWithWord(StringBuilder sb, string word)
		{
			string s = sb.ToString().TrimEnd();
			return s.EndsWith(word, StringComparison.OrdinalIgnoreCase) && (s.Length == word.Length || !char.IsLetterOrDigit(s[s.Length - word.Length - 1]));
		}
	}
}

namespace GeneXus.Data.ADO
{
	/// <summary>
	/// One named data store: a MariaDB connection opened on first use, with autocommit off so
	/// that CommitDataStores/RollbackDataStores end the unit of work.
	/// </summary>
	public partial class GxDataStore : IGxDataStore
	{
		readonly string name;
		string connectionString;
		MySqlConnection connection;
		readonly SmartCacheProvider cache = new SmartCacheProvider();

		public GxDataStore() : this("", null) { }

		public GxDataStore(string name, string connectionString)
		{
			this.name = name;
			this.connectionString = connectionString;
			Connection.Store = this;
		}

		public string Name => name;
		public SmartCacheProvider SmartCacheProvider => cache;
		public GxDataStore Db => this;
		public string ConnectionString => connectionString;

		/// <summary>The connection's settings as the programs see them.</summary>
		public GxConnection Connection { get; } = new GxConnection();

		public MySqlConnection DbConnection
		{
			get
			{
				if (connection == null || connection.State != ConnectionState.Open)
				{
					if (string.IsNullOrEmpty(connectionString))
						throw new InvalidOperationException("No connection is configured for data store '" + name + "' (setting Connection-" + name + ").");
					connection = new MySqlConnection(connectionString);
					connection.Open();
					Run("SET autocommit=0");
				}
				return connection;
			}
		}

		void Run(string sql)
		{
			using (var cmd = new MySqlCommand(sql, connection)) cmd.ExecuteNonQuery();
		}

		public void Commit() { if (connection != null && connection.State == ConnectionState.Open) Run("COMMIT"); }
		public void Rollback() { if (connection != null && connection.State == ConnectionState.Open) Run("ROLLBACK"); }

		public void Close()
		{
			if (connection == null) return;
			// The connection goes back to the pool as it came: nothing pending, autocommit on.
			try { Rollback(); Run("SET autocommit=1"); } catch (MySqlException) { }
			connection.Close();
			connection = null;
		}
	}

	/// <summary>
	/// Settings of a data store's connection. ShowPrompt says whether a failed connection asks
	/// the user for login data; programs here run unattended, so none is ever asked for.
	/// </summary>
	public partial class GxConnection
	{
		public int ShowPrompt { get; set; }
	}
}

namespace GeneXus.Data.NTier
{
	using GeneXus.Data.NTier.ADO;

	public static class DataStoreUtil
	{
		/// <summary>Registers the data stores the settings name (Connection-NAME) with the context.</summary>
		public static void LoadDataStores(IGxContext context)
		{
			context.GetDataStore("Default");
		}
	}

	public interface ICursor
	{
		string Name { get; }
	}

	public partial interface IFieldGetter
	{
		short getShort(int i);
		int getInt(int i);
		long getLong(int i);
		decimal getDecimal(int i);
		bool getBool(int i);
		string getString(int i, int size);
		string getVarchar(int i);
		string getLongVarchar(int i);
		DateTime getGXDateTime(int i);
		DateTime getGXDate(int i);
		string getBLOBFile(int i, string extension, string name);
		bool wasNull(int i);
		bool wasNull();
	}

	public interface IFieldSetter
	{
		void SetParameter(int i, short v);
		void SetParameter(int i, int v);
		void SetParameter(int i, long v);
		void SetParameter(int i, decimal v);
		void SetParameter(int i, bool v);
		void SetParameter(int i, string v);
		void SetParameter(int i, DateTime v);
		void SetParameter(int i, Guid v);
		void SetParameter(int i, byte[] v);
		void SetParameterChar(int i, string v);
		void SetParameterVChar(int i, string v);
		void SetParameterLVChar(int i, string v);
		void SetParameterDatetime(int i, DateTime v);
		void SetParameterDatetime(int i, DateTime v, bool precision);
		void SetParameterBlob(int i, string fileName, bool inDb);
		void setNull(int i, SqlDbType type);
		void setNull(int i, object type);
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors();
		void getResults(int cursor, IFieldGetter rslt, Object[] buf);
		void setParameters(int cursor, IFieldSetter stmt, Object[] parms);
	}

	/// <summary>
	/// Base of the generated SQL helpers. A helper that does not bind its own parameters gets
	/// them bound here in the order the caller passes them.
	/// </summary>
	public partial class DataStoreHelperBase
	{
		public virtual ICursor[] getCursors() { return new ICursor[0]; }
		public virtual void getResults(int cursor, IFieldGetter rslt, Object[] buf) { }

		/// <summary>
		/// Binds the values in order; a parameter that its definition marks Nullable takes two
		/// values, the null flag and the value.
		/// </summary>
		public virtual void setParameters(int cursor, IFieldSetter stmt, Object[] parms)
		{
			if (parms == null) return;
			var setter = (FieldSetter)stmt;
			Object[] defs = setter.Definitions;
			if (setter.Used != null)
			{
				// A dynamic statement's flags come first: bind the values of the used parameters.
				var values = new List<Object>();
				for (int k = 0; k < setter.Used.Length && setter.Used.Length + k < parms.Length; k++)
					if (setter.Used[k] == 0) values.Add(parms[setter.Used.Length + k]);
				parms = values.ToArray();
			}
			int p = 0;
			for (int i = 1; p < parms.Length; i++)
			{
				var def = defs != null && i - 1 < defs.Length ? defs[i - 1] as ParDef : null;
				if (def != null && def.Nullable && p + 1 < parms.Length && parms[p] is bool isNull)
				{
					setter.SetValue(i, isNull ? null : parms[p + 1]);
					p += 2;
				}
				else setter.SetValue(i, parms[p++]);
			}
		}

		public virtual Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints)
		{
			return null;
		}

		public virtual string getDataStoreName() { return "Default"; }
	}

	public interface IDataStoreProvider
	{
		void execute(int cursor);
		void execute(int cursor, Object[] parms);
		int getStatus(int cursor);
		void readNext(int cursor);
		void close(int cursor);
		void dynParam(int cursor, Object[] parms);
		void commit(string name);
		void rollback(string name);
	}

	/// <summary>
	/// Runs the cursors of one SQL helper on the data store the helper names, filling the
	/// caller's one-row buffers with each row read.
	/// </summary>
	public class DataStoreProvider : IDataStoreProvider
	{
		readonly IGxContext context;
		readonly IDataStoreHelper helper;
		readonly Object[][] buffers;
		readonly Cursor[] cursors;
		readonly Object[][] dynConstraints;

		public DataStoreProvider(IGxContext context, IDataStoreHelper helper, Object[][] buffers)
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			ICursor[] c = helper.getCursors();
			cursors = new Cursor[c.Length];
			for (int i = 0; i < c.Length; i++) cursors[i] = (Cursor)c[i];
			dynConstraints = new Object[c.Length][];
		}

		string DataStoreName
		{
			get
			{
				var b = helper as DataStoreHelperBase;
				return b != null ? b.getDataStoreName() : "Default";
			}
		}

		public void dynParam(int cursor, Object[] parms)
		{
			dynConstraints[cursor] = parms;
		}

		public void execute(int cursor) { execute(cursor, null); }

		public void execute(int cursor, Object[] parms)
		{
			Cursor c = cursors[cursor];
			var store = context.GetDataStore(DataStoreName).Db;
			string sql = c.Def.Sql;
			Object[] paramDefs = c.Def.Parameters;
			short[] usedFlags = null;
			if (dynConstraints[cursor] != null)
			{
				var b = helper as DataStoreHelperBase;
				Object[] dyn = b.getDynamicStatement(cursor, context, (Object[])dynConstraints[cursor][0]);
				sql = (string)dyn[0];
				// The second element tells which of the cursor's parameters the text uses (0 used,
				// 1 left out); the helper's setParameters reads these flags first, then the values,
				// and binds only the used ones, in order.
				if (dyn.Length > 1 && dyn[1] is short[] used)
				{
					var kept = new List<Object>();
					for (int k = 0; k < used.Length; k++)
						if (used[k] == 0 && paramDefs != null && k < paramDefs.Length)
							kept.Add(paramDefs[k]);
					paramDefs = kept.ToArray();
					var flagged = new List<Object>();
					foreach (short u in used) flagged.Add(u);
					if (parms != null) flagged.AddRange(parms);
					parms = flagged.ToArray();
					usedFlags = used;
				}
			}
			var names = new List<string>();
			if (paramDefs != null)
				foreach (var p in paramDefs) names.Add(ParDef.NameOf(p));
			List<int> order;
			string mysql = SqlDialect.ToMySql(sql, names, out order);
			var setter = new FieldSetter { Definitions = paramDefs, Used = usedFlags };
			if (parms != null && parms.Length > 0) helper.setParameters(cursor, setter, parms);
			using (var cmd = new MySqlCommand(mysql, store.DbConnection))
			{
				for (int k = 0; k < order.Count; k++)
					cmd.Parameters.AddWithValue("@p" + (k + 1), setter.Get(order[k] + 1));
				c.Run(cmd, this, cursor);
			}
		}

		internal void Fetch(int cursor, Object[] row)
		{
			helper.getResults(cursor, new FieldGetter(row), buffers != null && cursor < buffers.Length ? buffers[cursor] : null);
		}

		public int getStatus(int cursor) { return cursors[cursor].Status; }

		public void readNext(int cursor) { cursors[cursor].Next(this, cursor); }

		public void close(int cursor) { if (cursor < cursors.Length) cursors[cursor].Close(); }

		public void commit(string name) { context.CommitDataStores(name); }
		public void rollback(string name) { context.RollbackDataStores(name); }
	}

	/// <summary>Collects the values a helper binds, by 1-based position.</summary>
	public class FieldSetter : IFieldSetter
	{
		readonly Dictionary<int, object> values = new Dictionary<int, object>();

		/// <summary>The parameter definitions of the cursor being bound.</summary>
		public Object[] Definitions { get; set; }

		/// <summary>A dynamic statement's flags (0 used, 1 left out) that come before the values.</summary>
		public short[] Used { get; set; }

		public object Get(int i) { object v; return values.TryGetValue(i, out v) ? v : DBNull.Value; }

		internal void SetValue(int i, object v)
		{
			if (v is DateTime d) { SetParameterDatetime(i, d); return; }
			values[i] = v ?? DBNull.Value;
		}

		public void SetParameter(int i, short v) { values[i] = v; }
		public void SetParameter(int i, int v) { values[i] = v; }
		public void SetParameter(int i, long v) { values[i] = v; }
		public void SetParameter(int i, decimal v) { values[i] = v; }
		public void SetParameter(int i, bool v) { values[i] = v; }
		public void SetParameter(int i, string v) { values[i] = (object)v ?? DBNull.Value; }
		public void SetParameter(int i, DateTime v) { SetParameterDatetime(i, v); }
		public void SetParameter(int i, Guid v) { values[i] = v.ToString(); }
		public void SetParameter(int i, byte[] v) { values[i] = (object)v ?? DBNull.Value; }
		public void SetParameterChar(int i, string v) { SetParameter(i, v); }
		public void SetParameterVChar(int i, string v) { SetParameter(i, v); }
		public void SetParameterLVChar(int i, string v) { SetParameter(i, v); }
		// An empty date (DateTime.MinValue) is stored as NULL.
		public void SetParameterDatetime(int i, DateTime v) { values[i] = v == DateTime.MinValue ? (object)DBNull.Value : v; }
		public void SetParameterDatetime(int i, DateTime v, bool precision) { SetParameterDatetime(i, v); }
		public void SetParameterBlob(int i, string fileName, bool inDb)
		{
			values[i] = string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName) ? (object)DBNull.Value : System.IO.File.ReadAllBytes(fileName);
		}
		public void setNull(int i, SqlDbType type) { values[i] = DBNull.Value; }
		public void setNull(int i, object type) { values[i] = DBNull.Value; }
	}

	/// <summary>Reads one buffered row by 1-based column.</summary>
	public partial class FieldGetter : IFieldGetter
	{
		readonly Object[] row;
		int last;

		public FieldGetter(Object[] row) { this.row = row; }

		object V(int i)
		{
			last = i;
			object v = row[i - 1];
			return v is DBNull ? null : v;
		}

		public bool wasNull(int i) { return row[i - 1] == null || row[i - 1] is DBNull; }

		/// <summary>Whether the column read last was NULL.</summary>
		public bool wasNull() { return last > 0 && wasNull(last); }
		public short getShort(int i) { object v = V(i); return v == null ? (short)0 : Convert.ToInt16(v, CultureInfo.InvariantCulture); }
		public int getInt(int i) { object v = V(i); return v == null ? 0 : Convert.ToInt32(v, CultureInfo.InvariantCulture); }
		public long getLong(int i) { object v = V(i); return v == null ? 0 : Convert.ToInt64(v, CultureInfo.InvariantCulture); }
		public decimal getDecimal(int i) { object v = V(i); return v == null ? 0 : Convert.ToDecimal(v, CultureInfo.InvariantCulture); }
		public bool getBool(int i)
		{
			object v = V(i);
			if (v == null) return false;
			if (v is bool b) return b;
			if (v is string s) return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
			if (v is byte[] bytes) return bytes.Length > 0 && bytes[0] != 0;
			return Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0;
		}
		// Fixed-length character columns come back padded to their size, as the callers trim them.
		public string getString(int i, int size) { string s = getVarchar(i); return s.Length < size ? s.PadRight(size) : s; }
		public string getVarchar(int i)
		{
			object v = V(i);
			if (v == null) return "";
			if (v is byte[] b) return Encoding.UTF8.GetString(b);
			if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			return Convert.ToString(v, CultureInfo.InvariantCulture);
		}
		public string getLongVarchar(int i) { return getVarchar(i); }
		public DateTime getGXDateTime(int i)
		{
			object v = V(i);
			if (v == null) return DateTime.MinValue;
			if (v is MySql.Data.Types.MySqlDateTime m) return m.IsValidDateTime ? m.GetDateTime() : DateTime.MinValue;
			return Convert.ToDateTime(v, CultureInfo.InvariantCulture);
		}
		public DateTime getGXDate(int i) { DateTime d = getGXDateTime(i); return d == DateTime.MinValue ? d : d.Date; }
		public string getBLOBFile(int i, string extension, string name)
		{
			object v = V(i);
			if (v == null) return "";
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), (string.IsNullOrEmpty(name) ? Guid.NewGuid().ToString("N") : name) + "." + extension);
			System.IO.File.WriteAllBytes(path, v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString()));
			return path;
		}
	}

	/// <summary>A parameter of a cursor: name, type, length and decimals.</summary>
	public class ParDef
	{
		public ParDef(string name, GXType type, int length) : this(name, type, length, 0) { }

		public ParDef(string name, SqlDbType type, int length, int decimals)
		{
			Name = name; Length = length; Decimals = decimals;
		}

		public ParDef(string name, GXType type, int length, int decimals)
		{
			Name = name; Type = type; Length = length; Decimals = decimals;
		}

		public string Name { get; }
		public GXType Type { get; }
		public int Length { get; }
		public int Decimals { get; }
		public bool Nullable { get; set; }
		public bool InDB { get; set; }
		public bool Return { get; set; }

		internal static string NameOf(object p)
		{
			if (p is ParDef d) return d.Name;
			if (p is Object[] a && a.Length > 0) return Convert.ToString(a[0]);
			return "";
		}
	}
}

namespace GeneXus.Data.NTier.ADO
{
	using GeneXus.Data.NTier;

	/// <summary>One statement of a SQL helper: its name, text and parameter list.</summary>
	public class CursorDef
	{
		public CursorDef(string name, string sql, bool hasParams, GxErrorMask mask, bool hasNested, IDataStoreHelper helper, Object[] parameters, int blockSize, int cacheLevel, bool hasArrays, bool singleRow)
		{
			Name = name; Sql = sql; Mask = mask; Parameters = parameters;
		}

		public CursorDef(string name, string sql, bool hasParams, GxErrorMask mask, bool hasNested, IDataStoreHelper helper, Object[] parameters, int blockSize, int cacheLevel, bool hasArrays)
			: this(name, sql, hasParams, mask, hasNested, helper, parameters, blockSize, cacheLevel, hasArrays, false) { }

		public CursorDef(string name, string sql, bool hasParams, GxErrorMask mask, bool hasNested, IDataStoreHelper helper, int blockSize, int cacheLevel, bool hasArrays)
			: this(name, sql, hasParams, mask, hasNested, helper, null, blockSize, cacheLevel, hasArrays, false) { }

		public CursorDef(string name, string sql, GxErrorMask mask, Object[] parameters)
		{
			Name = name; Sql = sql; Mask = mask; Parameters = parameters;
		}

		public CursorDef(string name, string sql, GxErrorMask mask)
			: this(name, sql, mask, null) { }

		public string Name { get; }
		public string Sql { get; }
		public GxErrorMask Mask { get; }
		public Object[] Parameters { get; }
	}

	public class ForEachCursorDef : CursorDef
	{
		public ForEachCursorDef(string name, string sql, bool hasParams, GxErrorMask mask, bool hasNested, IDataStoreHelper helper, int blockSize, int cacheLevel, bool hasArrays)
			: base(name, sql, hasParams, mask, hasNested, helper, null, blockSize, cacheLevel, hasArrays, false) { }

		public ForEachCursorDef(string name, string sql, bool hasParams, GxErrorMask mask, bool hasNested, IDataStoreHelper helper, Object[] parameters, int blockSize, int cacheLevel, bool hasArrays)
			: base(name, sql, hasParams, mask, hasNested, helper, parameters, blockSize, cacheLevel, hasArrays, false) { }
	}

	public class UpdateCursorDef : CursorDef
	{
		public UpdateCursorDef(string name, string sql, GxErrorMask mask, Object[] parameters) : base(name, sql, mask, parameters) { }
		public UpdateCursorDef(string name, string sql, GxErrorMask mask) : base(name, sql, mask, null) { }
	}

	/// <summary>
	/// A cursor's run state. Status: 0 a row is there (or the statement ran), 101 no more rows,
	/// 1 duplicate key, 103 the row is locked.
	/// </summary>
	public abstract partial class Cursor : ICursor
	{
		protected Cursor(CursorDef def) { Def = def; Status = EOF; }

		public CursorDef Def { get; }
		public string Name => Def.Name;
		public int Status { get; protected set; }

		internal abstract void Run(MySqlCommand cmd, DataStoreProvider provider, int index);
		internal virtual void Next(DataStoreProvider provider, int index) { Status = EOF; }
		internal virtual void Close() { }

		protected static int StatusOf(MySqlException e)
		{
			switch (e.Number)
			{
				case 1062: return 1;               // duplicate key
				case 1205: case 1213: return 103;  // lock wait timeout, deadlock
				default: return -1;
			}
		}
	}

	/// <summary>A SELECT: all rows are read at execute (MariaDB connections hold one open reader).</summary>
	public class ForEachCursor : Cursor
	{
		List<Object[]> rows;
		int position;

		public ForEachCursor(CursorDef def) : base(def) { }

		internal override void Run(MySqlCommand cmd, DataStoreProvider provider, int index)
		{
			rows = new List<Object[]>();
			position = -1;
			try
			{
				using (var r = cmd.ExecuteReader())
					while (r.Read())
					{
						var row = new Object[r.FieldCount];
						for (int k = 0; k < row.Length; k++)
							row[k] = r.IsDBNull(k) ? null : ValueOf(r, k);
						rows.Add(row);
					}
			}
			catch (MySqlException e)
			{
				int s = StatusOf(e);
				if (s < 0) throw;
				Status = s;
				return;
			}
			Next(provider, index);
		}

		static object ValueOf(MySqlDataReader r, int k)
		{
			try { return r.GetValue(k); }
			catch (MySql.Data.Types.MySqlConversionException) { return null; } // zero dates
		}

		internal override void Next(DataStoreProvider provider, int index)
		{
			if (rows == null) { Status = EOF; return; }
			position++;
			if (position < rows.Count)
			{
				Status = 0;
				provider.Fetch(index, rows[position]);
			}
			else Status = EOF;
		}

		internal override void Close() { rows = null; }
	}

	/// <summary>An INSERT, UPDATE or DELETE (or any statement that returns no rows).</summary>
	public class UpdateCursor : Cursor
	{
		public UpdateCursor(CursorDef def) : base(def) { }

		public int RowsAffected { get; private set; }

		internal override void Run(MySqlCommand cmd, DataStoreProvider provider, int index)
		{
			try
			{
				RowsAffected = cmd.ExecuteNonQuery();
				Status = 0;
			}
			catch (MySqlException e)
			{
				int s = StatusOf(e);
				if (s < 0) throw;
				Status = s;
			}
		}
	}
}
