/*
 * Turns EntityPropertyData rows from the provider held by BLProviders into IEntityProperty objects
 * built by the BLFactories factory, always through Create. Sequence methods use a deferred Select,
 * so objects are built only when the caller enumerates, and anew on each enumeration. HasRows
 * methods test the provider's rows with Any and build no objects.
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
	/// Reads EntityProperty objects through the storage layer's EntityProperty provider; each comes back unchanged.
	/// </summary>
	public class EntityPropertyLoader : IEntityPropertyLoader
	{
		/// <summary>
		/// Shared by every lookup as the row-to-object step. A null row maps to null instead of
		/// reaching the factory, and null elements in a sequence pass through as null.
		/// </summary>
		static IEntityProperty Create(EntityPropertyData data)
		{
			if (data == null)
				return null;
			IEntityProperty result = BLFactories.EntityPropertyFactory.CreateEntityProperty(data);
			// The mode is set only after the factory has built the object, so every object handed
			// out by this loader starts in the unchanged mode.
			result.SetModeUnchanged();
			return result;
		}

		public IEntityProperty Get(EntityPropertyKey entityPropertyKey)
		{
			return Create(BLProviders.EntityPropertyProvider.Get(entityPropertyKey));
		}

		public IEnumerable<IEntityProperty> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			// Select is deferred: Create runs for each row only as the result is enumerated, and
			// enumerating twice builds two separate sets of objects.
			return BLProviders.EntityPropertyProvider.GetByUdmModelUdmEntity(udmModel, udmEntity).Select(Create);
		}

		public IEnumerable<IEntityProperty> GetByUdmModel(UdmModelKey udmModel)
		{
			return BLProviders.EntityPropertyProvider.GetByUdmModel(udmModel).Select(Create);
		}

		public bool HasRowsUdmModel(UdmModelKey udmModel)
		{
			// Any stops at the first row and creates no IEntityProperty. The answer is true
			// exactly when GetByUdmModel would yield at least one item, since Select keeps the row
			// count.
			return BLProviders.EntityPropertyProvider.GetByUdmModel(udmModel).Any();
		}

		public IEnumerable<IEntityProperty> GetByUdmModel_ModelEntityPropertyId(UdmModelKey udmModel, int modelEntityPropertyId)
		{
			return BLProviders.EntityPropertyProvider.GetByUdmModel_ModelEntityPropertyId(udmModel, modelEntityPropertyId).Select(Create);
		}

		public bool HasRowsUdmModel_ModelEntityPropertyId(UdmModelKey udmModel, int modelEntityPropertyId)
		{
			return BLProviders.EntityPropertyProvider.GetByUdmModel_ModelEntityPropertyId(udmModel, modelEntityPropertyId).Any();
		}

		public IEnumerable<IEntityProperty> GetByUdmModel_ModelEntityPropertyId_ModelEntityPropertyValueShort(UdmModelKey udmModel, int modelEntityPropertyId, string modelEntityPropertyValueShort)
		{
			return BLProviders.EntityPropertyProvider.GetByUdmModel_ModelEntityPropertyId_ModelEntityPropertyValueShort(udmModel, modelEntityPropertyId, modelEntityPropertyValueShort).Select(Create);
		}

		public bool HasRowsUdmModel_ModelEntityPropertyId_ModelEntityPropertyValueShort(UdmModelKey udmModel, int modelEntityPropertyId, string modelEntityPropertyValueShort)
		{
			return BLProviders.EntityPropertyProvider.GetByUdmModel_ModelEntityPropertyId_ModelEntityPropertyValueShort(udmModel, modelEntityPropertyId, modelEntityPropertyValueShort).Any();
		}

		public IEnumerable<IEntityProperty> GetByKB(string kB)
		{
			return BLProviders.EntityPropertyProvider.GetByKB(kB).Select(Create);
		}

		public bool HasRowsKB(string kB)
		{
			return BLProviders.EntityPropertyProvider.GetByKB(kB).Any();
		}
	}
}
