using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Factories
{
	/// <summary>
	/// Overloads build a property from stored data, from an existing property, from keys, or from
	/// loaded objects. The key and object forms both need a model, an entity and a property id.
	/// </summary>
	public interface IEntityPropertyFactory
	{
		/// <summary>
		/// Creates an IEntityProperty object.
		/// </summary>
		IEntityProperty CreateEntityProperty(EntityPropertyData entityProperty);

		/// <summary>
		/// Creates an IEntityProperty object.
		/// </summary>
		IEntityProperty CreateEntityProperty(IEntityProperty entityProperty);

		/// <summary>
		/// Creates an IEntityProperty object.
		/// </summary>
		IEntityProperty CreateEntityProperty(UdmModelKey udmModel, UdmEntityKey udmEntity, int propertyId);

		/// <summary>
		/// Creates an IEntityProperty object.
		/// </summary>
		IEntityProperty CreateEntityProperty(IUdmModel udmModel, IUdmEntity udmEntity, int propertyId);
	}
}
