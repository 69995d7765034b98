/*
 * Keeps a single IProviderFactory in a static field and exposes each provider it creates through a
 * static property that consults Factory on every read. Since no provider is held here, Factory
 * must be set before any provider is requested, and assigning a different factory later changes
 * what all subsequent reads return.
 */
using Jalnora.Udm.Architecture.Layers.Providers;


namespace Jalnora.Udm.Architecture.BL.Providers
{
   public class BLProviders
    {
        /// <summary>
        /// Process-wide, starts null, and backs every provider property in this class.
        /// </summary>
        private static IProviderFactory m_ConcreteFactory;
        /// <summary>
        /// Assigns without validating or locking, so null is accepted and breaks all properties
        /// below.
        /// </summary>
        public static IProviderFactory Factory
        {
            get { return m_ConcreteFactory; }
            set { m_ConcreteFactory = value; }
        }

		public static IUdmEntityProvider UdmEntityProvider
		{
			get { return BLProviders.Factory.UdmEntityProvider; }
		}
		
		public static IEntityVersionProvider EntityVersionProvider
		{
			get { return BLProviders.Factory.EntityVersionProvider; }
		}
		
		public static IEntityPropertyProvider EntityPropertyProvider
		{
			get { return BLProviders.Factory.EntityPropertyProvider; }
		}
		
		public static IEntityVersionCompositionProvider EntityVersionCompositionProvider
		{
			get { return BLProviders.Factory.EntityVersionCompositionProvider; }
		}
		
		public static IUdmModelProvider UdmModelProvider
		{
			get { return BLProviders.Factory.UdmModelProvider; }
		}
		
		public static IModelCrossReferenceProvider ModelCrossReferenceProvider
		{
			get { return BLProviders.Factory.ModelCrossReferenceProvider; }
		}

		public static IModelEntityOutputProvider ModelEntityOutputProvider
		{
			get { return BLProviders.Factory.ModelEntityOutputProvider; }
		}
		
		public static IModelEntityToTableProvider ModelEntityToTableProvider
		{
			get { return BLProviders.Factory.ModelEntityToTableProvider; }
		}
		
		public static IModelEntityVersionProvider ModelEntityVersionProvider
		{
			get { return BLProviders.Factory.ModelEntityVersionProvider; }
		}
		
		public static IModelEntityHistoryProvider ModelEntityHistoryProvider
		{
			get { return BLProviders.Factory.ModelEntityHistoryProvider; }
		}
		
		public static IEntityTypeProvider EntityTypeProvider
		{
			get { return BLProviders.Factory.EntityTypeProvider; }
		}
		
		public static IStateProvider StateProvider
		{
			// Like the other eleven properties, this throws NullReferenceException when read
			// before Factory is assigned.
			get { return BLProviders.Factory.StateProvider; }
		}
		
    }
}
