using System.Collections;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Data.Query;

namespace Jalnora.ReverseEngineering.Core.DB
{
	/// <summary>
	/// Ordered list of foreign keys, with no duplicate check.
	/// </summary>
	public class DBForeignKeyCollection : CollectionBase
	{
		#region Methods
		public void Add (DBForeignKey fk)
		{
			List.Add(fk);
		}

		public void AddRange(DBForeignKeyCollection fks)
		{
			foreach (DBForeignKey fk in fks)
			{
				List.Add(fk);
			}
		}

		/// <summary>
		/// Gets the DBForeign key at a given position on the list.
		/// </summary>
		public DBForeignKey this[int index]
		{
			get {return (DBForeignKey) this.List[index];} 
			set {this.List[index] = value;}
		}
		#endregion
	}
}
