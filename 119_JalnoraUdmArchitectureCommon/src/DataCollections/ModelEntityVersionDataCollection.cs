/*
 * Typed collection of ModelEntityVersionData items that can be put into key order.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.CTreeKeys;
using Jalnora.Udm.Architecture.Common.CTreeDataObjects;

namespace Jalnora.Udm.Architecture.Common.DataCollections
{
	[Serializable]
	public class ModelEntityVersionDataCollection :
		BaseCollection<ModelEntityVersionData>
	{
		/// <summary>
		/// Reorders the items by comparing their keys with the key's own CompareTo method.
		/// </summary>
		public void SortByKey()
		{
			Sort(delegate(ModelEntityVersionData x, ModelEntityVersionData y)
			{
				return (x.Key.CompareTo(y.Key));
			}
				);
		}
	}
}
