/*
 * Declares the read side for EntityVersionComposition rows, which have a component side and a
 * compound side. Lookups go by the composition's own key, by either side's entity version, by
 * either side's entity, or by KB.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads EntityVersionComposition rows of a storage layer.
	/// </summary>
	public interface IEntityVersionCompositionProvider
	{
		EntityVersionCompositionData Get(EntityVersionCompositionKey entityVersionCompositionKey);
		IEnumerable<EntityVersionCompositionData> GetByComponentEntityVersion(EntityVersionKey componentEntityVersion);
		IEnumerable<EntityVersionCompositionData> GetByCompoundEntityVersion(EntityVersionKey compoundEntityVersion);
		IEnumerable<EntityVersionCompositionData> GetByComponentEntity(UdmEntityKey componentEntity);
		IEnumerable<EntityVersionCompositionData> GetByCompoundEntity(UdmEntityKey compoundEntity);
		IEnumerable<EntityVersionCompositionData> GetByKB(string kB);
	}
}
