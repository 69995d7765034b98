/*
 * Typed list of DBObject. Add appends without checking, while AddRange skips objects already
 * present and Remove(collection) removes only those present. Presence uses Equals, which DBObject,
 * DBTable and DBView do not override, so it means the same instance.
 */
using System;
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.DB
{
	public class DBObjectCollection : CollectionBase
	{
		#region Methods
		public void Add (DBObject obj)
		{
			List.Add(obj);
		}

		public void AddRange (DBObjectCollection objs)
		{			
			// Each check sees the items added earlier in this loop, so duplicates inside objs are
			// also skipped.
			foreach (DBObject o in objs)
			{
				if (!List.Contains(o))
					List.Add (o);
			}
		}

		public void Remove (DBObject obj)
		{
			List.Remove(obj);
		}

		public void Remove(DBObjectCollection objs)
		{
			foreach (DBObject o in objs)
			{
				if (List.Contains(o))
					List.Remove (o);
			}
		}

		/// <summary>
		/// Gets the DBObject at a given position on the list.
		/// </summary>
		public DBObject this[int index]
		{
			get {return (DBObject) this.List[index];} 
			set {this.List[index] = value;}
		}
		#endregion
		
		public bool Contains (DBObject obj)
		{
			return List.Contains(obj);
		}

	}
}
