/*
 * Wraps IEntityTypeProvider lookups from BLProviders, turning each EntityTypeData into an
 * IEntityType from the BLFactories factory by way of Create. Single-row Get passes a null row
 * through as null. Sequence methods build objects lazily via Select, and HasRows methods only
 * check the raw rows with Any.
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
	/// Reads EntityType objects through the storage layer's EntityType provider; each comes back unchanged.
	/// </summary>
	public class EntityTypeLoader : IEntityTypeLoader
	{
		/// <summary>
		/// Returns null for null data, so a null row never reaches the factory.
		/// </summary>
		static IEntityType Create(EntityTypeData data)
		{
			if (data == null)
				return null;
			IEntityType result = BLFactories.EntityTypeFactory.CreateEntityType(data);
			result.SetModeUnchanged();
			return result;
		}

		public IEntityType Get(EntityTypeKey entityTypeKey)
		{
			return Create(BLProviders.EntityTypeProvider.Get(entityTypeKey));
		}

		public IEnumerable<IEntityType> GetByKB(string kB)
		{
			// Each enumeration of the result runs Create again for every row.
			return BLProviders.EntityTypeProvider.GetByKB(kB).Select(Create);
		}

		public IEnumerable<IEntityType> GetByKB_EntityTypeName(string kB, string entityTypeName)
		{
			return BLProviders.EntityTypeProvider.GetByKB_EntityTypeName(kB, entityTypeName).Select(Create);
		}

		public bool HasRowsKB_EntityTypeName(string kB, string entityTypeName)
		{
			return BLProviders.EntityTypeProvider.GetByKB_EntityTypeName(kB, entityTypeName).Any();
		}

		public IEnumerable<IEntityType> GetByKB_EntityTypeIsModelable(string kB, int entityTypeIsModelable)
		{
			return BLProviders.EntityTypeProvider.GetByKB_EntityTypeIsModelable(kB, entityTypeIsModelable).Select(Create);
		}

		/// <summary>
		/// Passes the same int flag to the same provider method as GetByKB_EntityTypeIsModelable,
		/// so the answer matches whether that method yields anything.
		/// </summary>
		public bool HasRowsKB_EntityTypeIsModelable(string kB, int entityTypeIsModelable)
		{
			return BLProviders.EntityTypeProvider.GetByKB_EntityTypeIsModelable(kB, entityTypeIsModelable).Any();
		}
	}
}
