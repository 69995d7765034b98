/*
 * Typed collection of EntityPropertyData items that can be put into key order.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.CTreeKeys;
using Jalnora.Udm.Architecture.Common.CTreeDataObjects;

namespace Jalnora.Udm.Architecture.Common.DataCollections
{
	[Serializable]
	public class EntityPropertyDataCollection :
		BaseCollection<EntityPropertyData>
	{
		/// <summary>
		/// Reorders the items by comparing their keys with the key's own CompareTo.
		/// </summary>
		public void SortByKey()
		{
			Sort(delegate(EntityPropertyData x, EntityPropertyData y)
			{
				return (x.Key.CompareTo(y.Key));
			}
				);
		}
	}
}
