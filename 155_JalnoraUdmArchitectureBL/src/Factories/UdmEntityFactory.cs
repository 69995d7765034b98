using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's UdmEntity objects over a UdmEntityData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class UdmEntityFactory : IUdmEntityFactory
	{
		public IUdmEntity CreateUdmEntity(UdmEntityData udmEntity)
		{
			return new UdmEntity(udmEntity);
		}

		public IUdmEntity CreateUdmEntity(IUdmEntity udmEntity)
		{
			return new UdmEntity(UdmEntityData.CreateUdmEntityData(udmEntity.GetUdmEntityData()));
		}

		public IUdmEntity CreateUdmEntity(EntityTypeKey type)
		{
			return new UdmEntity(UdmEntityData.CreateUdmEntityData(type));
		}

		public IUdmEntity CreateUdmEntity(IEntityType type)
		{
			UdmEntity result = new UdmEntity(UdmEntityData.CreateUdmEntityData(type.Key));
			result.Type = type;
			return result;
		}
	}
}
