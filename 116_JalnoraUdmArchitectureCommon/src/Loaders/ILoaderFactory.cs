/*
 * Exposes one read-only loader per domain object type, so a caller holding one ILoaderFactory can
 * reach every query interface. It lists the same twelve types, in the same order, as
 * IObjectFactory does for creation.
 */
namespace Jalnora.Udm.Architecture.Common.Loaders
{
    public interface ILoaderFactory
    {
		IUdmEntityLoader UdmEntityLoader { get; }
		IEntityVersionLoader EntityVersionLoader { get; }
		IEntityPropertyLoader EntityPropertyLoader { get; }
		IEntityVersionCompositionLoader EntityVersionCompositionLoader { get; }
		IUdmModelLoader UdmModelLoader { get; }
		IModelCrossReferenceLoader ModelCrossReferenceLoader { get; }
		IModelEntityOutputLoader ModelEntityOutputLoader { get; }
		IModelEntityToTableLoader ModelEntityToTableLoader { get; }
		IModelEntityVersionLoader ModelEntityVersionLoader { get; }
		IModelEntityHistoryLoader ModelEntityHistoryLoader { get; }
		IEntityTypeLoader EntityTypeLoader { get; }
		IStateLoader StateLoader { get; }
	}
}
