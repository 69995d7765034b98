using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's EntityType objects over a EntityTypeData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class EntityTypeFactory : IEntityTypeFactory
	{
		public IEntityType CreateEntityType(EntityTypeData entityType)
		{
			return new EntityType(entityType);
		}

		public IEntityType CreateEntityType(IEntityType entityType)
		{
			return new EntityType(EntityTypeData.CreateEntityTypeData(entityType.GetEntityTypeData()));
		}

		public IEntityType CreateEntityType(string kB)
		{
			return new EntityType(EntityTypeData.CreateEntityTypeData(kB));
		}
	}
}
