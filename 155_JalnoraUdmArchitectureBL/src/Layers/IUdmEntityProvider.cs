/*
 * Declares the read side for UdmEntity rows: sequences by entity type or by KB, and single-row
 * lookups by key, by start entity, or by KB plus an entity GUID string.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads UdmEntity rows of a storage layer.
	/// </summary>
	public interface IUdmEntityProvider
	{
		UdmEntityData Get(UdmEntityKey udmEntityKey);
		IEnumerable<UdmEntityData> GetByType(EntityTypeKey type);
		UdmEntityData GetByStartEntity(UdmEntityKey startEntity);
		UdmEntityData GetByKB_EntityGuid(string kB, string entityGuid);
		IEnumerable<UdmEntityData> GetByKB(string kB);
	}
}
