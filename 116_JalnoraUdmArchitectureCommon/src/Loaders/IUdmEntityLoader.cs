/*
 * Read contract for IUdmEntity objects, looked up by key, entity type, start entity, KB and entity
 * GUID pair, or KB alone. Get and GetByType have no HasRows counterpart, while the other three
 * lookups do.
 */
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;
namespace Jalnora.Udm.Architecture.Common.Loaders
{
	public interface IUdmEntityLoader
	{
		IUdmEntity Get(UdmEntityKey udmEntityKey);
		IEnumerable<IUdmEntity> GetByType(EntityTypeKey type);
		IUdmEntity GetByStartEntity(UdmEntityKey startEntity);
		bool HasRowsStartEntity(UdmEntityKey startEntity);
		IUdmEntity GetByKB_EntityGuid(string kB, string entityGuid);
		bool HasRowsKB_EntityGuid(string kB, string entityGuid);
		IEnumerable<IUdmEntity> GetByKB(string kB);
		bool HasRowsKB(string kB);
	}
}
