/*
 * Typed CollectionBase list of GXObject items.
 */
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXObjectCollection : CollectionBase
	{
		public GXObjectCollection()
		{
		}
		public void Add(GXObject gxObject)
		{
			List.Add(gxObject);
		}
		/// <summary>
		/// Copies the items of objs in order; objs must not be this collection itself, because
		/// adding to a list while enumerating it makes the enumerator throw.
		/// </summary>
		public void AddRange(GXObjectCollection objs)
		{
			foreach (GXObject obj in objs)
				List.Add(obj);
		}
		public GXObject this[int index]
		{
			get
			{
				return ((GXObject) List[index]);
			}
			set 
			{
				List[index] = value;
			}
		}
	}
}
