using System.Collections;

namespace Jalnora.ReverseEngineering.Data.Database
{
	/// <summary>
	/// The catalog information read from a database: one DataTable per catalog query.
	/// </summary>
	public class DataSet
	{
		private DataTableCollection tables = new DataTableCollection();

		public DataTableCollection Tables
		{
			get { return tables; }
		}
	}

	public class DataTableCollection : CollectionBase
	{
		public void Add(DataTable table)
		{
			List.Add(table);
		}

		/// <summary>
		/// The table of that name, or an empty one when the set has none.
		/// </summary>
		public DataTable this[string name]
		{
			get
			{
				foreach (DataTable table in List)
				{
					if (table.TableName.Equals(name))
						return table;
				}
				return new DataTable(name);
			}
		}
	}
}
