using System;
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.DB
{
	/// <summary>
	/// Ordered list of indexes; Remove and Contains go through the list's own equality.
	/// </summary>
	public class DBIndexCollection : CollectionBase
	{
		#region Methods
		public void Add (DBIndex index)
		{
			List.Add(index);
		}

		public void Remove (DBIndex index)
		{
			List.Remove(index);
		}

		/// <summary>
		/// Gets the DBObject at a given position on the list.
		/// </summary>
		public DBIndex this[int index]
		{
			get {return (DBIndex) this.List[index];} 
			set {this.List[index] = value;}
		}

		public bool Contains (DBIndex index)
		{
			return List.Contains(index);
		}
		#endregion
	}
}
