using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Udm.Architecture.Common.DataObjects;

using Jalnora.Common.Helpers.Database;
using Jalnora.Common.Helpers.Database.Definition;
using Jalnora.Common.Helpers.Database.Loading;
using Jalnora.Common.Helpers.Database.Loading.WhereClauses;
using Jalnora.Common.Helpers.Database.Loading.Infos;

namespace Jalnora.Udm.Architecture.Common.Loaders
{
    /// <summary>
    /// This is the static facade for the Loader Factory.
    /// </summary>
    public class Loaders
    {
        /// <summary>
        /// The concrete factory provided for specific technology
        /// </summary>
        private static ILoaderFactory m_ConcreteFactory;
        /// <summary>
        /// Process-wide setting shared by every caller in the application domain. It must be
        /// assigned before any loader property below is read. Assigning it again sends all later
        /// calls to the new factory.
        /// </summary>
        public static ILoaderFactory Factory
        {
            // Returns null until a factory has been assigned.
            get { return m_ConcreteFactory; }
            // The value is not checked and the field is not locked. A thread reading loaders while
            // another sets this may get either the old or the new factory.
            set { m_ConcreteFactory = value; }
        }

        /// <summary>
        /// Static property that redirects to UdmEntityLoader for the specific concrete factory
        /// </summary>
        public static IUdmEntityLoader UdmEntityLoader
        {
            // Factory is read on every access and the loader is not kept here, so a null factory
            // throws NullReferenceException here and in each property below. Whether two reads
            // return the same loader instance depends on the factory.
            get { return Factory.UdmEntityLoader; }
        }
        /// <summary>
        /// Static property that redirects to EntityVersionLoader for the specific concrete factory
        /// </summary>
        public static IEntityVersionLoader EntityVersionLoader
        {
            get { return Factory.EntityVersionLoader; }
        }
        /// <summary>
        /// Static property that redirects to EntityPropertyLoader for the specific concrete factory
        /// </summary>
        public static IEntityPropertyLoader EntityPropertyLoader
        {
            get { return Factory.EntityPropertyLoader; }
        }
        /// <summary>
        /// Static property that redirects to EntityVersionCompositionLoader for the specific concrete factory
        /// </summary>
        public static IEntityVersionCompositionLoader EntityVersionCompositionLoader
        {
            get { return Factory.EntityVersionCompositionLoader; }
        }
        /// <summary>
        /// Static property that redirects to UdmModelLoader for the specific concrete factory
        /// </summary>
        public static IUdmModelLoader UdmModelLoader
        {
            get { return Factory.UdmModelLoader; }
        }
        /// <summary>
        /// Static property that redirects to ModelCrossReferenceLoader for the specific concrete factory
        /// </summary>
        public static IModelCrossReferenceLoader ModelCrossReferenceLoader
        {
            get { return Factory.ModelCrossReferenceLoader; }
        }
        /// <summary>
        /// Static property that redirects to ModelEntityOutputLoader for the specific concrete factory
        /// </summary>
        public static IModelEntityOutputLoader ModelEntityOutputLoader
        {
            get { return Factory.ModelEntityOutputLoader; }
        }
        /// <summary>
        /// Static property that redirects to ModelEntityToTableLoader for the specific concrete factory
        /// </summary>
        public static IModelEntityToTableLoader ModelEntityToTableLoader
        {
            get { return Factory.ModelEntityToTableLoader; }
        }
        /// <summary>
        /// Static property that redirects to ModelEntityVersionLoader for the specific concrete factory
        /// </summary>
        public static IModelEntityVersionLoader ModelEntityVersionLoader
        {
            get { return Factory.ModelEntityVersionLoader; }
        }
        /// <summary>
        /// Static property that redirects to ModelEntityHistoryLoader for the specific concrete factory
        /// </summary>
        public static IModelEntityHistoryLoader ModelEntityHistoryLoader
        {
            get { return Factory.ModelEntityHistoryLoader; }
        }
        /// <summary>
        /// Static property that redirects to EntityTypeLoader for the specific concrete factory
        /// </summary>
        public static IEntityTypeLoader EntityTypeLoader
        {
            get { return Factory.EntityTypeLoader; }
        }
        /// <summary>
        /// Static property that redirects to StateLoader for the specific concrete factory
        /// </summary>
        public static IStateLoader StateLoader
        {
            get { return Factory.StateLoader; }
        }

    }
}
