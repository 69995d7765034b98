/*
 * Typed list of GXDVAttribute items built on CollectionBase; Add throws ArgumentNullException on
 * null, and the indexer casts each stored item back.
 */
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXDVAttributeCollection : CollectionBase
	{
		public GXDVAttributeCollection()
		{
		}
		public void Add(GXDVAttribute attribute)
		{
			List.Add(attribute);
		}
		public GXDVAttribute this[int index]
		{
			get
			{
				return ((GXDVAttribute) List[index]);
			}
			set
			{
				List[index] = value;
			}
		}
	}
}
