/*
 * Typed CollectionBase list of GXForeignKey; Add rejects null, and the indexer casts each item
 * back.
 */
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXForeignKeyCollection : CollectionBase
	{
		public void Add(GXForeignKey fk)
		{
			List.Add(fk);
		}
		public GXForeignKey this[int index]
		{
			get
			{
				return ((GXForeignKey) List[index]);
			}
			set 
			{
				List[index] = value;
			}
		}
	}
}
