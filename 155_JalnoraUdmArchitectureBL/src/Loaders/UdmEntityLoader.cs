/*
 * Loads Udm entities through BLProviders.UdmEntityProvider, building each IUdmEntity with
 * BLFactories and marking it unchanged in the private Create helper. The start-entity and
 * kB-with-guid lookups return one row, so their HasRows forms test the provider result against
 * null. The kB and type queries return sequences, and HasRowsKB uses Any.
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
	/// Reads UdmEntity objects through the storage layer's UdmEntity provider; each comes back unchanged.
	/// </summary>
	public class UdmEntityLoader : IUdmEntityLoader
	{
		static IUdmEntity Create(UdmEntityData data)
		{
			if (data == null)
				return null;
			IUdmEntity result = BLFactories.UdmEntityFactory.CreateUdmEntity(data);
			result.SetModeUnchanged();
			return result;
		}

		public IUdmEntity Get(UdmEntityKey udmEntityKey)
		{
			return Create(BLProviders.UdmEntityProvider.Get(udmEntityKey));
		}

		public IEnumerable<IUdmEntity> GetByType(EntityTypeKey type)
		{
			// GetByType has no HasRows partner; Any on its result answers the same question while
			// building at most one object.
			return BLProviders.UdmEntityProvider.GetByType(type).Select(Create);
		}

		public IUdmEntity GetByStartEntity(UdmEntityKey startEntity)
		{
			return Create(BLProviders.UdmEntityProvider.GetByStartEntity(startEntity));
		}

		public bool HasRowsStartEntity(UdmEntityKey startEntity)
		{
			return BLProviders.UdmEntityProvider.GetByStartEntity(startEntity) != null;
		}

		public IUdmEntity GetByKB_EntityGuid(string kB, string entityGuid)
		{
			// entityGuid is a string forwarded unparsed, so its format and case are matched
			// however the provider matches them.
			return Create(BLProviders.UdmEntityProvider.GetByKB_EntityGuid(kB, entityGuid));
		}

		public bool HasRowsKB_EntityGuid(string kB, string entityGuid)
		{
			return BLProviders.UdmEntityProvider.GetByKB_EntityGuid(kB, entityGuid) != null;
		}

		public IEnumerable<IUdmEntity> GetByKB(string kB)
		{
			return BLProviders.UdmEntityProvider.GetByKB(kB).Select(Create);
		}

		public bool HasRowsKB(string kB)
		{
			return BLProviders.UdmEntityProvider.GetByKB(kB).Any();
		}
	}
}
