/*
 * Exposes one get-only property per manager interface, twelve in all, so every write-side manager
 * is reached from one object. Whether each property returns the same instance on every read is up
 * to the implementation.
 */
using Jalnora.Common.MetaModel;
namespace Jalnora.Udm.Architecture.Common.Managers
{
	public interface IManagerFactory
	{
		IUdmEntityManager UdmEntityManager { get; }
		IEntityVersionManager EntityVersionManager { get; }
		IEntityPropertyManager EntityPropertyManager { get; }
		IEntityVersionCompositionManager EntityVersionCompositionManager { get; }
		IUdmModelManager UdmModelManager { get; }
		IModelCrossReferenceManager ModelCrossReferenceManager { get; }
		IModelEntityOutputManager ModelEntityOutputManager { get; }
		IModelEntityToTableManager ModelEntityToTableManager { get; }
		IModelEntityVersionManager ModelEntityVersionManager { get; }
		IModelEntityHistoryManager ModelEntityHistoryManager { get; }
		IEntityTypeManager EntityTypeManager { get; }
		IStateManager StateManager { get; }
	}
}
