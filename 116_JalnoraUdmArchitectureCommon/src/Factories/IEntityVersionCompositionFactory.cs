using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Factories
{
	/// <summary>
	/// Each pair-taking overload expects the component first and the compound second, so swapping
	/// them reverses the relationship.
	/// </summary>
	public interface IEntityVersionCompositionFactory
	{
		/// <summary>
		/// Creates an IEntityVersionComposition object.
		/// </summary>
		IEntityVersionComposition CreateEntityVersionComposition(EntityVersionCompositionData entityVersionComposition);

		/// <summary>
		/// Creates an IEntityVersionComposition object.
		/// </summary>
		IEntityVersionComposition CreateEntityVersionComposition(IEntityVersionComposition entityVersionComposition);

		/// <summary>
		/// Creates an IEntityVersionComposition object.
		/// </summary>
		IEntityVersionComposition CreateEntityVersionComposition(EntityVersionKey componentEntityVersion, EntityVersionKey compoundEntityVersion);

		/// <summary>
		/// Creates an IEntityVersionComposition object.
		/// </summary>
		IEntityVersionComposition CreateEntityVersionComposition(IEntityVersion componentEntityVersion, IEntityVersion compoundEntityVersion);
	}
}
