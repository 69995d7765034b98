/*
 * Keeps a list of IndexAttributeStruct items on top of CollectionBase, so Add, Insert and the
 * indexer take and return that type, while Count, Clear and RemoveAt come from the base class.
 */
using System.Collections;

namespace Jalnora.ReverseEngineering.Data
{
	/// <summary>
	/// Summary description for IndexAttributeStructCollection.
	/// </summary>
	public class IndexAttributeStructCollection : CollectionBase
	{
		public void Add(IndexAttributeStruct attributeStruct)
		{
			List.Add(attributeStruct);
		}

		public void AddRange(IndexAttributeStructCollection attributeStructs)
		{
			foreach(IndexAttributeStruct att in attributeStructs)
			{
				List.Add(att);
			}
		}

		public void Insert(int index, IndexAttributeStruct attributeStruct)
		{
			List.Insert(index, attributeStruct);
		}

		public IndexAttributeStruct this[int index]
		{
			get { return (IndexAttributeStruct) List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// Clears the list and adds the given number of plain object placeholders so that slots can
		/// then be assigned by index. Reading a slot through the indexer before it is assigned
		/// throws InvalidCastException, because the getter casts each item to IndexAttributeStruct.
		/// </summary>
		public void Initialize(int items)
		{
			List.Clear();
			for (int i=0; i<items; i++)
			{
				List.Add(new object());
			}
		}
	}
}
