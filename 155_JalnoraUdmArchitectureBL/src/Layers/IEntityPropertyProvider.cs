/*
 * Declares the read side for EntityProperty rows. A lookup by the row's own key returns a single
 * EntityPropertyData. The other lookups return sequences: by model and entity, by model alone, by
 * model and property id, by model, property id and short value, or across a whole KB.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads EntityProperty rows of a storage layer.
	/// </summary>
	public interface IEntityPropertyProvider
	{
		EntityPropertyData Get(EntityPropertyKey entityPropertyKey);
		IEnumerable<EntityPropertyData> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity);
		IEnumerable<EntityPropertyData> GetByUdmModel(UdmModelKey udmModel);
		IEnumerable<EntityPropertyData> GetByUdmModel_ModelEntityPropertyId(UdmModelKey udmModel, int modelEntityPropertyId);
		IEnumerable<EntityPropertyData> GetByUdmModel_ModelEntityPropertyId_ModelEntityPropertyValueShort(UdmModelKey udmModel, int modelEntityPropertyId, string modelEntityPropertyValueShort);
		IEnumerable<EntityPropertyData> GetByKB(string kB);
	}
}
