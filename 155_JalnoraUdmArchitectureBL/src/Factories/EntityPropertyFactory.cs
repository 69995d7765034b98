/*
 * Builds EntityProperty objects in four ways: over given EntityPropertyData, over data that
 * CreateEntityPropertyData derives from another property's data, over data created from model and
 * entity keys with a property id, or from model and entity objects.
 */
using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's EntityProperty objects over a EntityPropertyData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class EntityPropertyFactory : IEntityPropertyFactory
	{
		public IEntityProperty CreateEntityProperty(EntityPropertyData entityProperty)
		{
			return new EntityProperty(entityProperty);
		}

		public IEntityProperty CreateEntityProperty(IEntityProperty entityProperty)
		{
			return new EntityProperty(EntityPropertyData.CreateEntityPropertyData(entityProperty.GetEntityPropertyData()));
		}

		public IEntityProperty CreateEntityProperty(UdmModelKey udmModel, UdmEntityKey udmEntity, int propertyId)
		{
			return new EntityProperty(EntityPropertyData.CreateEntityPropertyData(udmModel, udmEntity, propertyId));
		}

		public IEntityProperty CreateEntityProperty(IUdmModel udmModel, IUdmEntity udmEntity, int propertyId)
		{
			// Takes the keys from the objects, then also sets UdmModel and UdmEntity on the
			// result, which the key overload does not assign; a null argument throws
			// NullReferenceException at its Key.
			EntityProperty result = new EntityProperty(EntityPropertyData.CreateEntityPropertyData(udmModel.Key, udmEntity.Key, propertyId));
			result.UdmModel = udmModel;
			result.UdmEntity = udmEntity;
			return result;
		}
	}
}
