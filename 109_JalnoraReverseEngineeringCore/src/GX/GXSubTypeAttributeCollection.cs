/*
 * Typed CollectionBase list of GXSubTypeAttribute; null items are rejected when added.
 */
using System;
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXSubTypeAttributeCollection : CollectionBase
	{
		public GXSubTypeAttributeCollection()
		{
		}
		public void Add(GXSubTypeAttribute attribute)
		{
			List.Add (attribute);
		}
		/// <summary>
		/// Inserting at List.Count places the item at the end, the same place Add does, and it is
		/// validated the same way.
		/// </summary>
		public void Append(GXSubTypeAttribute attribute)
		{
			List.Insert (List.Count, attribute);
		}
		public GXSubTypeAttribute this[int index]
		{
			get
			{
				return ((GXSubTypeAttribute) List[index]);
			}
			set
			{
				List[index] = value;
			}
		}		
	}
}
