/*
 * Typed collection of EntityVersionCompositionData items that can be put into key order.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.CTreeKeys;
using Jalnora.Udm.Architecture.Common.CTreeDataObjects;

namespace Jalnora.Udm.Architecture.Common.DataCollections
{
	[Serializable]
	public class EntityVersionCompositionDataCollection :
		BaseCollection<EntityVersionCompositionData>
	{
		/// <summary>
		/// Reorders the items by comparing their composition keys with the key's own CompareTo.
		/// </summary>
		public void SortByKey()
		{
			Sort(delegate(EntityVersionCompositionData x, EntityVersionCompositionData y)
			{
				return (x.Key.CompareTo(y.Key));
			}
				);
		}
	}
}
