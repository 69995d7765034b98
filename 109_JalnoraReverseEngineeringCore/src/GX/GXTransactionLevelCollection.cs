/*
 * Typed CollectionBase list of GXTransactionLevel, used both for a transaction's levels and for
 * each level's children; null items are rejected.
 */
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXTransactionLevelCollection : CollectionBase
	{
		public GXTransactionLevelCollection()
		{
		}
		public void Add(GXTransactionLevel level)
		{
			List.Add (level);
		}
		public GXTransactionLevel this[int index]
		{
			get
			{
				return ((GXTransactionLevel) List[index]);
			}
			set
			{
				List[index] = value;
			}
		}		
	}
}
