using System.Collections;
using System.Collections.Specialized;

namespace Jalnora.ReverseEngineering.Data.Database
{
	/// <summary>
	/// One row of catalog information: column values by column name, in the order they were added.
	/// </summary>
	public class DataRow
	{
		private OrderedDictionary columns = new OrderedDictionary();

		public void AddColumn(string name, object value)
		{
			columns[name] = value;
		}

		/// <summary>
		/// The value of a column, or an empty string when the row has no such column or it is null.
		/// </summary>
		public object this[string name]
		{
			get
			{
				object value = columns.Contains(name) ? columns[name] : null;
				return value == null || value is System.DBNull ? "" : value;
			}
		}

		public ICollection ColumnNames
		{
			get { return columns.Keys; }
		}
	}
}
