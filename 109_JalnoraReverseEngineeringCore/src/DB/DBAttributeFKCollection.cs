using System;
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.DB
{
	public class DBAttributeFKCollection : CollectionBase
	{
		#region Methods
		public void Add (DBAttributeFK fk)
		{
			List.Add(fk);
		}

		public void AddRange(DBAttributeFKCollection fks)
		{
			foreach (DBAttributeFK fk in fks)
			{
				List.Add(fk);
			}
		}

		/// <summary>
		/// Gets the foregin key at a given position on the list.
		/// </summary>
		public DBAttributeFK this[int index]
		{
			get {return (DBAttributeFK) this.List[index];} 
			set {this.List[index] = value;}
		}

		#endregion
		
		/// <summary>
		/// Returns the first FK with the given id, or null; the callers dereference the result
		/// without checking.
		/// </summary>
		public DBAttributeFK GetById (string id)
		{
			foreach (DBAttributeFK fk in List)
			{
				if (fk.Id.Equals(id))
					return fk;			
			}
			return null;
		}

		/// <summary>
		/// Gets a collection of foreign keys by a given table name. Used when we want to know which of
		/// the foreign keys for an attribute joins two given tables.
		/// </summary>
		public DBAttributeFKCollection this[string fkTableName]
		{
			get 
			{
				DBAttributeFKCollection fks = new DBAttributeFKCollection();
				foreach (DBAttributeFK fk in List)
				{
					if (fk.FKTableName.Equals(fkTableName))
						fks.Add(fk);
				}
				return fks;
			}
		}

		/// <summary>
		/// Distinct referenced table names, in first-seen order.
		/// </summary>
		public ArrayList RelatedTables
		{
			get
			{
				ArrayList tables = new ArrayList();
				foreach (DBAttributeFK fk in List)
				{
					if (!tables.Contains(fk.FKTableName))
						tables.Add(fk.FKTableName);
				}
				return tables;
			}
		}
	}
}
