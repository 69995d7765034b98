using System.Collections;

namespace Jalnora.ReverseEngineering.Data.Database
{
	/// <summary>
	/// The rows of a DataTable.
	/// </summary>
	public class DataRowCollection : CollectionBase
	{
		public void Add(DataRow row)
		{
			List.Add(row);
		}

		public DataRow this[int index]
		{
			get { return (DataRow)List[index]; }
		}
	}
}
