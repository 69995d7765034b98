/*
 * Holds a single ILoaderFactory in a static field and offers each loader it supplies as a static
 * property that forwards to Factory on every read. Because no loader reference is kept here, code
 * must assign Factory before asking for any loader, and a later assignment redirects all following
 * reads to the new factory.
 */
using Jalnora.Udm.Architecture.Common.Loaders;




namespace Jalnora.Udm.Architecture.BL.Loaders
{
   public class BLLoaders
    {
        /// <summary>
        /// Process-wide and initially null; every property in this class depends on it.
        /// </summary>
        private static ILoaderFactory m_ConcreteFactory;
        /// <summary>
        /// No validation or synchronisation, so a reassignment is seen by the very next read on any
        /// thread that observes it.
        /// </summary>
        public static ILoaderFactory Factory
        {
            get { return m_ConcreteFactory; }
            set { m_ConcreteFactory = value; }
        }

		public static IUdmEntityLoader UdmEntityLoader
		{
			get { return BLLoaders.Factory.UdmEntityLoader; }
		}
		
		public static IEntityVersionLoader EntityVersionLoader
		{
			get { return BLLoaders.Factory.EntityVersionLoader; }
		}
		
		public static IEntityPropertyLoader EntityPropertyLoader
		{
			get { return BLLoaders.Factory.EntityPropertyLoader; }
		}
		
		public static IEntityVersionCompositionLoader EntityVersionCompositionLoader
		{
			get { return BLLoaders.Factory.EntityVersionCompositionLoader; }
		}
		
		public static IUdmModelLoader UdmModelLoader
		{
			get { return BLLoaders.Factory.UdmModelLoader; }
		}
		
		public static IModelCrossReferenceLoader ModelCrossReferenceLoader
		{
			get { return BLLoaders.Factory.ModelCrossReferenceLoader; }
		}

		public static IModelEntityOutputLoader ModelEntityOutputLoader
		{
			get { return BLLoaders.Factory.ModelEntityOutputLoader; }
		}
		
		public static IModelEntityToTableLoader ModelEntityToTableLoader
		{
			get { return BLLoaders.Factory.ModelEntityToTableLoader; }
		}
		
		public static IModelEntityVersionLoader ModelEntityVersionLoader
		{
			get { return BLLoaders.Factory.ModelEntityVersionLoader; }
		}
		
		public static IModelEntityHistoryLoader ModelEntityHistoryLoader
		{
			get { return BLLoaders.Factory.ModelEntityHistoryLoader; }
		}
		
		public static IEntityTypeLoader EntityTypeLoader
		{
			get { return BLLoaders.Factory.EntityTypeLoader; }
		}
		
		public static IStateLoader StateLoader
		{
			// Returns whatever the current factory hands back; reading it while Factory is null
			// throws NullReferenceException.
			get { return BLLoaders.Factory.StateLoader; }
		}
		
    }
}
