/*
 * Typed list of DBAttribute built on CollectionBase, with access by position, by name (exact or
 * with a chosen StringComparison) and in-place replacement. Both name lookups scan in order and
 * return the first attribute whose Name matches, or null when none does.
 */
using System;
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.DB
{
	public class DBAttributeCollection : CollectionBase
	{
		#region Methods
		public void Add(DBAttribute attribute)
		{
			List.Add(attribute);
		}
		
		public void Insert(int pos, DBAttribute attribute)
		{
			List.Insert(pos, attribute);
		}
		
		public void Remove(DBAttribute attribute)
		{
			List.Remove(attribute);
		}

		public void AddRange(DBAttributeCollection attributes)
		{
			foreach (DBAttribute att in attributes)
			{
				List.Add(att);
			}
		}
		/// <summary>
		/// Gets the attribute at a given position on the list.
		/// </summary>
		public DBAttribute this[int index]
		{
			get {return (DBAttribute) this.List[index];} 
			set {this.List[index] = value;}
		}

		/// <summary>
		/// Gets the attribute corresponding to the given name.
		/// </summary>
		public DBAttribute this[string attributeName]
		{
			get 
			{
				foreach (DBAttribute att in List)
				{
					// Plain Equals is ordinal and case-sensitive, so "Code" does not find "CODE";
					// use the comparison overload for case-insensitive lookup.
					if (att.Name.Equals(attributeName))
						return att;
				}
				return null;
			}
		}

		public DBAttribute this[string attributeName, StringComparison comparisonType]
		{
			get 
			{
				foreach (DBAttribute att in List)
				{
					if (att.Name.Equals(attributeName, comparisonType))
						return att;
				}
				return null;
			}
		}
		#endregion
		
		public bool Contains (DBAttribute obj)
		{
			return List.Contains(obj);
		}
		
		/// <summary>
		/// Matches by reference, so it only finds that exact instance; the replacement goes in at
		/// the same index, keeping column order, and the method returns false when the instance is
		/// absent.
		/// </summary>
		public bool Replace(DBAttribute toReplace, DBAttribute replaceWith)
		{
			for (int i = 0; i < List.Count; i++)
			{
				DBAttribute attribute = this[i];
				if (attribute == toReplace)
				{
					// Removal shifts later items down one place, so inserting at i puts
					// replaceWith exactly where the old attribute was.
					Remove(attribute);
					Insert(i, replaceWith);
					return true;
				}
			}
			return false;
		}
	}
}
