/*
 * Declares how IUdmEntity objects are created. Besides the data-record and instance overloads, a
 * new entity needs only its entity type, given as a key or as an IEntityType.
 */
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Factories
{
    public interface IUdmEntityFactory
    {
		IUdmEntity CreateUdmEntity(UdmEntityData udmEntity);
		IUdmEntity CreateUdmEntity(IUdmEntity udmEntity);
		IUdmEntity CreateUdmEntity(EntityTypeKey type);
		IUdmEntity CreateUdmEntity(IEntityType type);
    }
}
