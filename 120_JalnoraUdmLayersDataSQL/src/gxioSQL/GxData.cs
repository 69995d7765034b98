using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace gxioSQL
{
	/// <summary>
	/// Commands of the generated data classes on the calling thread's KB connection, enlisted in its
	/// open transaction. Values go in as parameters @p0, @p1 … in the order given.
	/// </summary>
	internal static class GxCommands
	{
		internal static IDbCommand Create(string sql, IEnumerable<object> values)
		{
			IDbConnection connection = VallevanConnection.Instance.GetVallevanConnection();
			IDbCommand command = connection.CreateCommand();
			command.CommandText = sql;
			command.Transaction = VallevanTransaction.GetCurrentTransaction(connection);
			int i = 0;
			foreach (object value in values)
			{
				IDbDataParameter parameter = command.CreateParameter();
				parameter.ParameterName = "@p" + i++;
				// A date before the store's first day (DateTime.MinValue: no date yet, e.g. a model never committed) is
				// that first day, the earliest the store holds.
				bool beforeFirstDay = value is DateTime && (DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				parameter.Value = beforeFirstDay ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : value ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		internal static string Where(IList<string> columns, int first)
		{
			return Where(columns, first, null);
		}

		internal static string Where(IList<string> columns, int first, string alias)
		{
			string prefix = alias == null ? string.Empty : alias + ".";
			return string.Join(" AND ", columns.Select((c, i) => prefix + "[" + c + "] = @p" + (first + i)));
		}

		internal static string Quote(string column)
		{
			return "[" + column + "]";
		}
	}

	/// <summary>
	/// A typed table of a generated data set: rows by position and the row count.
	/// </summary>
	public abstract class GxDataTable<TRow> : DataTable where TRow : DataRow
	{
		protected GxDataTable(string tableName) : base(tableName)
		{
		}

		public int Count
		{
			get { return Rows.Count; }
		}

		public TRow this[int index]
		{
			get { return (TRow)Rows[index]; }
		}

		protected override Type GetRowType()
		{
			return typeof(TRow);
		}
	}

	/// <summary>
	/// Fills a generated data set's table by key and writes its changes back: added rows are
	/// inserted (a column the table numbers itself gets the number it was given), changed rows
	/// updated and deleted rows deleted, each found by its original key.
	/// </summary>
	public abstract class GxDataAdapter
	{
		protected abstract string TableName { get; }
		protected abstract string[] KeyColumns { get; }

		protected virtual string IdentityColumn
		{
			get { return null; }
		}

		protected void FillWhere(DataSet dataSet, string[] columns, params object[] values)
		{
			string sql = "SELECT * FROM " + GxCommands.Quote(TableName) + (columns.Length > 0 ? " WHERE " + GxCommands.Where(columns, 0) : string.Empty);
			using (IDbCommand command = GxCommands.Create(sql, values))
			using (IDataReader reader = command.ExecuteReader())
			{
				DataTable table = dataSet.Tables[TableName];
				while (reader.Read())
				{
					DataRow row = table.NewRow();
					foreach (DataColumn column in table.Columns)
						row[column] = reader[column.ColumnName];
					table.Rows.Add(row);
					row.AcceptChanges();
				}
			}
		}

		protected void UpdateTable(DataSet dataSet)
		{
			DataTable table = dataSet.Tables[TableName];
			foreach (DataRow row in table.Rows.Cast<DataRow>().ToList())
			{
				try
				{
					switch (row.RowState)
					{
						case DataRowState.Added:
							Insert(table, row);
							break;
						case DataRowState.Modified:
							Update(table, row);
							break;
						case DataRowState.Deleted:
							using (IDbCommand command = GxCommands.Create("DELETE FROM " + GxCommands.Quote(TableName) + " WHERE " + GxCommands.Where(KeyColumns, 0), KeyColumns.Select(k => row[k, DataRowVersion.Original])))
								command.ExecuteNonQuery();
							break;
					}
				}
				catch (System.Data.SqlClient.SqlException e) when (e.Number == 2627 || e.Number == 2601)
				{
					throw new Vallevan.DuplicateKeyException(e.Message, e);
				}
			}
			table.AcceptChanges();
		}

		void Insert(DataTable table, DataRow row)
		{
			List<string> columns = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c != IdentityColumn).ToList();
			string sql = "INSERT INTO " + GxCommands.Quote(TableName) + " (" + string.Join(", ", columns.Select(GxCommands.Quote)) + ") VALUES (" +
				string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
			if (IdentityColumn != null)
				sql += "; SELECT SCOPE_IDENTITY()";
			using (IDbCommand command = GxCommands.Create(sql, columns.Select(c => row[c])))
			{
				if (IdentityColumn == null)
				{
					command.ExecuteNonQuery();
					return;
				}
				DataColumn identity = table.Columns[IdentityColumn];
				bool readOnly = identity.ReadOnly;
				identity.ReadOnly = false;
				row[identity] = Convert.ChangeType(command.ExecuteScalar(), identity.DataType);
				identity.ReadOnly = readOnly;
			}
		}

		void Update(DataTable table, DataRow row)
		{
			List<string> columns = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => !KeyColumns.Contains(c)).ToList();
			string sql = "UPDATE " + GxCommands.Quote(TableName) + " SET " + string.Join(", ", columns.Select((c, i) => GxCommands.Quote(c) + " = @p" + i)) +
				" WHERE " + GxCommands.Where(KeyColumns, columns.Count);
			using (IDbCommand command = GxCommands.Create(sql, columns.Select(c => row[c]).Concat(KeyColumns.Select(k => row[k, DataRowVersion.Original]))))
				command.ExecuteNonQuery();
		}
	}

	/// <summary>
	/// Reads a table's rows by columns (the OpenBy… methods of the generated readers) and deletes them
	/// the same way; the reader it handed out is closed when it is disposed.
	/// </summary>
	public abstract class GxDataReader : IDisposable
	{
		IDataReader m_Reader;

		protected abstract string TableName { get; }

		protected virtual string Select
		{
			get { return "SELECT * FROM " + GxCommands.Quote(TableName); }
		}

		/// <summary>
		/// The name the Select gives the table, when it joins others.
		/// </summary>
		protected virtual string Alias
		{
			get { return null; }
		}

		protected IDataReader OpenWhere(string[] columns, params object[] values)
		{
			return OpenQuery(Select + (columns.Length > 0 ? " WHERE " + GxCommands.Where(columns, 0, Alias) : string.Empty), values);
		}

		/// <summary>
		/// The rows are read in full before they are handed out, so the caller may run other
		/// commands on the thread's connection (and in its transaction) while it goes through them.
		/// </summary>
		protected IDataReader OpenQuery(string sql, params object[] values)
		{
			Close();
			DataTable rows = new DataTable(TableName);
			using (IDbCommand command = GxCommands.Create(sql, values))
			using (IDataReader reader = command.ExecuteReader())
				rows.Load(reader);
			m_Reader = rows.CreateDataReader();
			return m_Reader;
		}

		protected int DeleteWhere(string[] columns, params object[] values)
		{
			using (IDbCommand command = GxCommands.Create("DELETE FROM " + GxCommands.Quote(TableName) + " WHERE " + GxCommands.Where(columns, 0), values))
				return command.ExecuteNonQuery();
		}

		public IDataReader Open()
		{
			return OpenWhere(new string[0]);
		}

		void Close()
		{
			if (m_Reader != null && !m_Reader.IsClosed)
				m_Reader.Close();
			m_Reader = null;
		}

		public void Dispose()
		{
			Close();
		}
	}

	/// <summary>
	/// Inserts the rows of a data table into the table named TableName on the given connection
	/// (the mappers' list inserts). Columns the table numbers itself are left to it.
	/// </summary>
	public class SqlGxDataAdapter
	{
		public string TableName { get; set; }
		public DataTable DataTable { get; set; }
		/// <summary>The KB the rows go to (its location).</summary>
		public string Connection { get; set; }

		public void ExecuteInsert(IDbConnection connection)
		{
			Insert(connection, VallevanTransaction.GetCurrentTransaction(connection), null);
		}

		/// <summary>
		/// The rows go in inside the given transaction, each command waiting at most timeout seconds.
		/// </summary>
		public void ExecuteInsert(IDbConnection connection, IDbTransaction transaction, int timeout)
		{
			Insert(connection, transaction, timeout);
		}

		void Insert(IDbConnection connection, IDbTransaction transaction, int? timeout)
		{
			List<DataColumn> columns = DataTable.Columns.Cast<DataColumn>().Where(c => !c.AutoIncrement).ToList();
			string sql = "INSERT INTO " + GxCommands.Quote(TableName) + " (" + string.Join(", ", columns.Select(c => GxCommands.Quote(c.ColumnName))) + ") VALUES (" +
				string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
			foreach (DataRow row in DataTable.Rows)
			{
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = sql;
					command.Transaction = transaction;
					if (timeout.HasValue)
						command.CommandTimeout = timeout.Value;
					for (int i = 0; i < columns.Count; i++)
					{
						IDbDataParameter parameter = command.CreateParameter();
						parameter.ParameterName = "@p" + i;
						parameter.Value = row[columns[i]];
						command.Parameters.Add(parameter);
					}
					command.ExecuteNonQuery();
				}
			}
		}
	}

	/// <summary>
	/// SQL Server's datetime starts at 1 January 1753: earlier dates are stored as that day and read
	/// back as DateTime.MinValue.
	/// </summary>
	public static class DateTimeHelper
	{
		static readonly DateTime s_Min = new DateTime(1753, 1, 1);

		public static DateTime EnsureRange(DateTime value)
		{
			return value < s_Min ? s_Min : value;
		}

		public static DateTime EnsureRange(DateTime? value)
		{
			return EnsureRange(value ?? DateTime.MinValue);
		}

		public static DateTime ToDateTime(DateTime value)
		{
			return value <= s_Min ? DateTime.MinValue : value;
		}

		public static DateTime ToDateTime(object value)
		{
			return value is DateTime ? ToDateTime((DateTime)value) : DateTime.MinValue;
		}
	}

	/// <summary>
	/// Columns of a reader's row by name; a null column reads as the type's default.
	/// </summary>
	public static class DataReaderExtensions
	{
		static object Value(IDataReader reader, string name)
		{
			object value = reader[name];
			return value == DBNull.Value ? null : value;
		}

		public static int GetInt32(this IDataReader reader, string name)
		{
			object value = Value(reader, name);
			return value == null ? 0 : Convert.ToInt32(value);
		}

		public static string GetString(this IDataReader reader, string name)
		{
			object value = Value(reader, name);
			return value == null ? null : Convert.ToString(value);
		}

		public static DateTime GetDateTime(this IDataReader reader, string name)
		{
			object value = Value(reader, name);
			return value == null ? DateTime.MinValue : (DateTime)value;
		}

		public static bool GetBoolean(this IDataReader reader, string name)
		{
			object value = Value(reader, name);
			return value != null && Convert.ToBoolean(value);
		}

		public static Guid GetGuid(this IDataReader reader, string name)
		{
			object value = Value(reader, name);
			return value == null ? Guid.Empty : (value is Guid ? (Guid)value : new Guid(value.ToString()));
		}

		public static Jalnora.Common.BinaryStream GetBlob(this IDataReader reader, string name)
		{
			return Jalnora.Common.BinaryStream.FromBytes(Value(reader, name) as byte[] ?? new byte[0]);
		}
	}
}
