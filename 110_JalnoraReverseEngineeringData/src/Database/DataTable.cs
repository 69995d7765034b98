using System.Data;

namespace Jalnora.ReverseEngineering.Data.Database
{
	/// <summary>
	/// The rows that one catalog query returned, under the name the metadata writer looks for
	/// ("Tables", "Attributes", "PrimaryKeys" ...).
	/// </summary>
	public class DataTable
	{
		private string tableName;
		private DataRowCollection rows = new DataRowCollection();

		public DataTable() : this("")
		{
		}

		public DataTable(string name)
		{
			tableName = name;
		}

		public string TableName
		{
			get { return tableName; }
			set { tableName = value; }
		}

		public DataRowCollection Rows
		{
			get { return rows; }
		}

		/// <summary>
		/// Adds one row per record of the reader, with the reader's column names, and closes it.
		/// </summary>
		public void FillWith(IDataReader reader)
		{
			try
			{
				while (reader.Read())
				{
					DataRow row = new DataRow();
					for (int i = 0; i < reader.FieldCount; i++)
						row.AddColumn(reader.GetName(i).ToUpperInvariant(), reader.GetValue(i));
					rows.Add(row);
				}
			}
			finally
			{
				reader.Close();
			}
		}

		/// <summary>
		/// The rows whose columns equal the given values; the filter is "COLUMN=value;COLUMN=value".
		/// </summary>
		public DataRowCollection GetRowsByFilter(string filter)
		{
			DataRowCollection matching = new DataRowCollection();
			string[] conditions = filter.Split(';');
			foreach (DataRow row in rows)
			{
				bool matches = true;
				foreach (string condition in conditions)
				{
					int equals = condition.IndexOf('=');
					string column = condition.Substring(0, equals);
					string value = condition.Substring(equals + 1);
					if (!row[column].ToString().Trim().Equals(value))
					{
						matches = false;
						break;
					}
				}
				if (matches)
					matching.Add(row);
			}
			return matching;
		}
	}
}
