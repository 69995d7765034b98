/*
 * Hands out one data mapper per UDM table; every property access constructs a new mapper, so this
 * object keeps no state.
 */
using System;

namespace Jalnora.Udm.Layers.Data.CTree.Mappers
{
    /// <summary>
    /// Derives from MarshalByRefObject so callers in another application domain reach it through a
    /// proxy; the mappers it returns do the same. Each mapper class holds a static instance of this
    /// type, which causes no recursion because constructing it creates no mappers.
    /// </summary>
    public class CTreeMappers : MarshalByRefObject
    {
        public UdmEntityMapper UdmEntityMapper
        {
            get { return new UdmEntityMapper(); }
        }

        public EntityVersionMapper EntityVersionMapper
        {
            get { return new EntityVersionMapper(); }
        }

        public EntityPropertyMapper EntityPropertyMapper
        {
            get { return new EntityPropertyMapper(); }
        }

        public EntityVersionCompositionMapper EntityVersionCompositionMapper
        {
            get { return new EntityVersionCompositionMapper(); }
        }

        public UdmModelMapper UdmModelMapper
        {
            get { return new UdmModelMapper(); }
        }

        public ModelCrossReferenceMapper ModelCrossReferenceMapper
        {
            get { return new ModelCrossReferenceMapper(); }
        }

        public ModelEntityOutputMapper ModelEntityOutputMapper
        {
            get { return new ModelEntityOutputMapper(); }
        }

        public ModelEntityToTableMapper ModelEntityToTableMapper
        {
            get { return new ModelEntityToTableMapper(); }
        }

        public ModelEntityVersionMapper ModelEntityVersionMapper
        {
            get { return new ModelEntityVersionMapper(); }
        }

        public ModelEntityHistoryMapper ModelEntityHistoryMapper
        {
            get { return new ModelEntityHistoryMapper(); }
        }

        public EntityTypeMapper EntityTypeMapper
        {
            get { return new EntityTypeMapper(); }
        }
    }
}
