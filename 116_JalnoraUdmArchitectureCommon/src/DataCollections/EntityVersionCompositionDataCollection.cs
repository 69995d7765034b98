/*
 * A serializable collection of EntityVersionCompositionData. Its SortByKey reorders the items by
 * comparing their Key values with CompareTo, so the smallest key comes first.
 */
using System;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Common.DataCollections
{
	[Serializable]
	public class EntityVersionCompositionDataCollection : BaseCollection<EntityVersionCompositionData>
	{
		public void SortByKey()
		{
			this.Sort(delegate(EntityVersionCompositionData x, EntityVersionCompositionData y)
				{
					return x.Key.CompareTo(y.Key);
				});
		}
	}
}
