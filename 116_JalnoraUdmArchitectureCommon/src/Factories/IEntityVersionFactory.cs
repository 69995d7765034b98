using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Factories
{
	/// <summary>
	/// Overloads build a version from stored data, by copying another version, or for an entity
	/// given either as a key or as a loaded object.
	/// </summary>
	public interface IEntityVersionFactory
	{
		/// <summary>
		/// Creates an IEntityVersion object.
		/// </summary>
		IEntityVersion CreateEntityVersion(EntityVersionData entityVersion);

		/// <summary>
		/// Creates an IEntityVersion object.
		/// </summary>
		IEntityVersion CreateEntityVersion(IEntityVersion entityVersion);

		/// <summary>
		/// Creates an IEntityVersion object.
		/// </summary>
		IEntityVersion CreateEntityVersion(UdmEntityKey udmEntity);

		/// <summary>
		/// Creates an IEntityVersion object.
		/// </summary>
		IEntityVersion CreateEntityVersion(IUdmEntity udmEntity);
	}
}
