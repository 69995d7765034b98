/*
 * Groups one factory per domain object type behind read-only properties, so a caller holding one
 * IObjectFactory can reach all twelve creators. ILoaderFactory lists the same twelve types, in the
 * same order, for loading.
 */
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.Common.Factories
{
    public interface IObjectFactory
    {
		IUdmEntityFactory UdmEntityFactory { get; }
		IEntityVersionFactory EntityVersionFactory { get; }
		IEntityPropertyFactory EntityPropertyFactory { get; }
		IEntityVersionCompositionFactory EntityVersionCompositionFactory { get; }
		IUdmModelFactory UdmModelFactory { get; }
		IModelCrossReferenceFactory ModelCrossReferenceFactory { get; }
		IModelEntityOutputFactory ModelEntityOutputFactory { get; }
		IModelEntityToTableFactory ModelEntityToTableFactory { get; }
		IModelEntityVersionFactory ModelEntityVersionFactory { get; }
		IModelEntityHistoryFactory ModelEntityHistoryFactory { get; }
		IEntityTypeFactory EntityTypeFactory { get; }
		IStateFactory StateFactory { get; }
    }
}
