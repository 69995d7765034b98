/*
 * Acts as a static access point for the manager objects: one IManagerFactory is stored via
 * Factory, and every other property asks that stored factory for its matching manager at the
 * moment it is read. Factory has to be set before first use, and since nothing is copied out,
 * swapping it affects all subsequent lookups.
 */
using Jalnora.Udm.Architecture.Common.Managers;


namespace Jalnora.Udm.Architecture.BL.Managers
{
   public class BLManagers
    {
        /// <summary>
        /// Shared static state, null until assigned, read by every manager property below.
        /// </summary>
        private static IManagerFactory m_ConcreteFactory;
        /// <summary>
        /// Stores the value as given, null included; no check is made.
        /// </summary>
        public static IManagerFactory Factory
        {
            get { return m_ConcreteFactory; }
            set { m_ConcreteFactory = value; }
        }

		public static IUdmEntityManager UdmEntityManager
		{
			// Dereferences Factory each time, so it throws NullReferenceException while Factory is
			// null, as do the other eleven properties.
			get { return BLManagers.Factory.UdmEntityManager; }
		}
		
		public static IEntityVersionManager EntityVersionManager
		{
			get { return BLManagers.Factory.EntityVersionManager; }
		}
		
		public static IEntityPropertyManager EntityPropertyManager
		{
			get { return BLManagers.Factory.EntityPropertyManager; }
		}
		
		public static IEntityVersionCompositionManager EntityVersionCompositionManager
		{
			get { return BLManagers.Factory.EntityVersionCompositionManager; }
		}
		
		public static IUdmModelManager UdmModelManager
		{
			get { return BLManagers.Factory.UdmModelManager; }
		}
		
		public static IModelCrossReferenceManager ModelCrossReferenceManager
		{
			get { return BLManagers.Factory.ModelCrossReferenceManager; }
		}

		public static IModelEntityOutputManager ModelEntityOutputManager
		{
			get { return BLManagers.Factory.ModelEntityOutputManager; }
		}
		
		public static IModelEntityToTableManager ModelEntityToTableManager
		{
			get { return BLManagers.Factory.ModelEntityToTableManager; }
		}
		
		public static IModelEntityVersionManager ModelEntityVersionManager
		{
			get { return BLManagers.Factory.ModelEntityVersionManager; }
		}
		
		public static IModelEntityHistoryManager ModelEntityHistoryManager
		{
			get { return BLManagers.Factory.ModelEntityHistoryManager; }
		}
		
		public static IEntityTypeManager EntityTypeManager
		{
			get { return BLManagers.Factory.EntityTypeManager; }
		}
		
		public static IStateManager StateManager
		{
			get { return BLManagers.Factory.StateManager; }
		}
		
    }
}
