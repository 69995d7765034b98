/*
 * Wraps IEntityVersionCompositionProvider lookups from BLProviders, building each
 * IEntityVersionComposition through Create. Lookups by the component or compound side, as entity
 * version or as entity, and by KB return deferred Select sequences. The matching HasRows methods
 * call the same provider method and answer with Any, without building objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Udm.Architecture.BL.Factories;
using Jalnora.Udm.Architecture.BL.Providers;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Loaders;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Loaders
{
	/// <summary>
	/// Reads EntityVersionComposition objects through the storage layer's EntityVersionComposition provider; each comes back unchanged.
	/// </summary>
	public class EntityVersionCompositionLoader : IEntityVersionCompositionLoader
	{
		/// <summary>
		/// Static and stateless, so it serves both Get and every Select. The factory is reached
		/// only for non-null data.
		/// </summary>
		static IEntityVersionComposition Create(EntityVersionCompositionData data)
		{
			if (data == null)
				return null;
			IEntityVersionComposition result = BLFactories.EntityVersionCompositionFactory.CreateEntityVersionComposition(data);
			result.SetModeUnchanged();
			return result;
		}

		public IEntityVersionComposition Get(EntityVersionCompositionKey entityVersionCompositionKey)
		{
			return Create(BLProviders.EntityVersionCompositionProvider.Get(entityVersionCompositionKey));
		}

		public IEnumerable<IEntityVersionComposition> GetByComponentEntityVersion(EntityVersionKey componentEntityVersion)
		{
			// Results are built on enumeration, not here; a caller that enumerates twice gets
			// distinct objects for the same rows.
			return BLProviders.EntityVersionCompositionProvider.GetByComponentEntityVersion(componentEntityVersion).Select(Create);
		}

		public IEnumerable<IEntityVersionComposition> GetByCompoundEntityVersion(EntityVersionKey compoundEntityVersion)
		{
			return BLProviders.EntityVersionCompositionProvider.GetByCompoundEntityVersion(compoundEntityVersion).Select(Create);
		}

		public bool HasRowsCompoundEntityVersion(EntityVersionKey compoundEntityVersion)
		{
			// Issues its own provider call rather than reusing an earlier GetBy result. Any stops
			// at the first row and creates no object.
			return BLProviders.EntityVersionCompositionProvider.GetByCompoundEntityVersion(compoundEntityVersion).Any();
		}

		public IEnumerable<IEntityVersionComposition> GetByComponentEntity(UdmEntityKey componentEntity)
		{
			return BLProviders.EntityVersionCompositionProvider.GetByComponentEntity(componentEntity).Select(Create);
		}

		public bool HasRowsComponentEntity(UdmEntityKey componentEntity)
		{
			return BLProviders.EntityVersionCompositionProvider.GetByComponentEntity(componentEntity).Any();
		}

		public IEnumerable<IEntityVersionComposition> GetByCompoundEntity(UdmEntityKey compoundEntity)
		{
			return BLProviders.EntityVersionCompositionProvider.GetByCompoundEntity(compoundEntity).Select(Create);
		}

		public bool HasRowsCompoundEntity(UdmEntityKey compoundEntity)
		{
			return BLProviders.EntityVersionCompositionProvider.GetByCompoundEntity(compoundEntity).Any();
		}

		public IEnumerable<IEntityVersionComposition> GetByKB(string kB)
		{
			// Spans a whole KB, so enumerating may create many objects; HasRowsKB answers
			// existence without creating any.
			return BLProviders.EntityVersionCompositionProvider.GetByKB(kB).Select(Create);
		}

		public bool HasRowsKB(string kB)
		{
			return BLProviders.EntityVersionCompositionProvider.GetByKB(kB).Any();
		}
	}
}
