/*
 * Builds EntityVersion objects over given data, over data derived from another version's data, or
 * over new data for an entity given by key or by object; only the object overload also sets
 * UdmEntity.
 */
using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's EntityVersion objects over a EntityVersionData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class EntityVersionFactory : IEntityVersionFactory
	{
		public IEntityVersion CreateEntityVersion(EntityVersionData entityVersion)
		{
			return new EntityVersion(entityVersion);
		}

		public IEntityVersion CreateEntityVersion(IEntityVersion entityVersion)
		{
			return new EntityVersion(EntityVersionData.CreateEntityVersionData(entityVersion.GetEntityVersionData()));
		}

		public IEntityVersion CreateEntityVersion(UdmEntityKey udmEntity)
		{
			return new EntityVersion(EntityVersionData.CreateEntityVersionData(udmEntity));
		}

		public IEntityVersion CreateEntityVersion(IUdmEntity udmEntity)
		{
			// udmEntity must not be null, since its Key is read before the result exists; the same
			// object is then stored as UdmEntity.
			EntityVersion result = new EntityVersion(EntityVersionData.CreateEntityVersionData(udmEntity.Key));
			result.UdmEntity = udmEntity;
			return result;
		}
	}
}
