/*
 * Builds EntityVersionComposition objects, each linking a component entity version to a compound
 * one. It can build one over given data, over data derived by CreateEntityVersionCompositionData
 * from another composition's data, from the two version keys, or from the two version objects.
 */
using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's EntityVersionComposition objects over a EntityVersionCompositionData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class EntityVersionCompositionFactory : IEntityVersionCompositionFactory
	{
		public IEntityVersionComposition CreateEntityVersionComposition(EntityVersionCompositionData entityVersionComposition)
		{
			return new EntityVersionComposition(entityVersionComposition);
		}

		public IEntityVersionComposition CreateEntityVersionComposition(IEntityVersionComposition entityVersionComposition)
		{
			return new EntityVersionComposition(EntityVersionCompositionData.CreateEntityVersionCompositionData(entityVersionComposition.GetEntityVersionCompositionData()));
		}

		public IEntityVersionComposition CreateEntityVersionComposition(EntityVersionKey componentEntityVersion, EntityVersionKey compoundEntityVersion)
		{
			// Component comes first and compound second, here and in the data call; both are
			// EntityVersionKey, so swapped arguments compile and silently reverse the link.
			return new EntityVersionComposition(EntityVersionCompositionData.CreateEntityVersionCompositionData(componentEntityVersion, compoundEntityVersion));
		}

		public IEntityVersionComposition CreateEntityVersionComposition(IEntityVersion componentEntityVersion, IEntityVersion compoundEntityVersion)
		{
			// Reads both Keys before setting ComponentEntityVersion and CompoundEntityVersion on
			// the result, which the key overload leaves unassigned here; a null version throws
			// NullReferenceException.
			EntityVersionComposition result = new EntityVersionComposition(EntityVersionCompositionData.CreateEntityVersionCompositionData(componentEntityVersion.Key, compoundEntityVersion.Key));
			result.ComponentEntityVersion = componentEntityVersion;
			result.CompoundEntityVersion = compoundEntityVersion;
			return result;
		}
	}
}
