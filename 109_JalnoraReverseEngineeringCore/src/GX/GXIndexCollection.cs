/*
 * Typed CollectionBase list of GXIndex, held by GXTable.Indexes; Add rejects null, and the indexer
 * casts each item back to GXIndex.
 */
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXIndexCollection : CollectionBase
	{
		public GXIndexCollection()
		{
		}
		public void Add(GXIndex index)
		{
			List.Add(index);
		}
		public GXIndex this[int index]
		{
			get
			{
				return ((GXIndex) List[index]);
			}
			set 
			{
				List[index] = value;
			}
		}
	}
}
