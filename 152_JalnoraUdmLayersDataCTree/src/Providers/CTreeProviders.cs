/*
 * Exposes the same eleven mapper types as CTreeMappers under Provider names; each getter returns a
 * new mapper instance.
 */
using System;

using Jalnora.Udm.Layers.Data.CTree.Mappers;

namespace Jalnora.Udm.Layers.Data.CTree.Providers
{
    /// <summary>
    /// Has no fields, so the single static instance each mapper shares carries no state between
    /// callers. MarshalByRefObject lets it be used through a cross-domain proxy.
    /// </summary>
    public class CTreeProviders : MarshalByRefObject
    {
        public UdmEntityMapper UdmEntityProvider
        {
            get { return new UdmEntityMapper(); }
        }

        public EntityVersionMapper EntityVersionProvider
        {
            get { return new EntityVersionMapper(); }
        }

        public EntityPropertyMapper EntityPropertyProvider
        {
            get { return new EntityPropertyMapper(); }
        }

        public EntityVersionCompositionMapper EntityVersionCompositionProvider
        {
            get { return new EntityVersionCompositionMapper(); }
        }

        public UdmModelMapper UdmModelProvider
        {
            get { return new UdmModelMapper(); }
        }

        public ModelCrossReferenceMapper ModelCrossReferenceProvider
        {
            get { return new ModelCrossReferenceMapper(); }
        }

        public ModelEntityOutputMapper ModelEntityOutputProvider
        {
            get { return new ModelEntityOutputMapper(); }
        }

        public ModelEntityToTableMapper ModelEntityToTableProvider
        {
            get { return new ModelEntityToTableMapper(); }
        }

        public ModelEntityVersionMapper ModelEntityVersionProvider
        {
            get { return new ModelEntityVersionMapper(); }
        }

        public ModelEntityHistoryMapper ModelEntityHistoryProvider
        {
            get { return new ModelEntityHistoryMapper(); }
        }

        public EntityTypeMapper EntityTypeProvider
        {
            get { return new EntityTypeMapper(); }
        }
    }
}
