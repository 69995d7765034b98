using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.Common.Factories
{
	/// <summary>
	/// Overloads build a type from stored data, by copying another type, or new within a named
	/// knowledge base.
	/// </summary>
	public interface IEntityTypeFactory
	{
		/// <summary>
		/// Creates an IEntityType object initialized with EntityTypeData.
		/// </summary>
		IEntityType CreateEntityType(EntityTypeData entityType);

		/// <summary>
		/// Creates an IEntityType object from another IEntityType.
		/// </summary>
		IEntityType CreateEntityType(IEntityType entityType);

		/// <summary>
		/// Creates an IEntityType object in the given KB.
		/// </summary>
		IEntityType CreateEntityType(string kB);
	}
}
