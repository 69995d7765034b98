/*
 * Typed collection of EntityTypeData items that can be put into key order.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.CTreeKeys;
using Jalnora.Udm.Architecture.Common.CTreeDataObjects;

namespace Jalnora.Udm.Architecture.Common.DataCollections
{
	[Serializable]
	public class EntityTypeDataCollection :
		BaseCollection<EntityTypeData>
	{
		/// <summary>
		/// Reorders the items by comparing their keys with the key's CompareTo.
		/// </summary>
		public void SortByKey()
		{
			Sort(delegate(EntityTypeData x, EntityTypeData y)
			{
				return (x.Key.CompareTo(y.Key));
			}
				);
		}
	}
}
