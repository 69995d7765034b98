/*
 * Keeps one IObjectFactory in static state, assigned through Factory, and exposes each of its
 * factories as a static shortcut that reads Factory at call time. Nothing is cached or locked, so
 * Factory must be assigned before any shortcut is used, and reassigning it changes what every
 * later call returns.
 */
using Jalnora.Udm.Architecture.Common.Factories;


namespace Jalnora.Udm.Architecture.BL.Factories
{
   public class BLFactories
    {
        /// <summary>
        /// Shared by all callers in the process and null until the setter runs.
        /// </summary>
        private static IObjectFactory m_ConcreteFactory;
        /// <summary>
        /// Takes any value, null included, with no check; setting null makes every shortcut below
        /// fail.
        /// </summary>
        public static IObjectFactory Factory
        {
            get { return m_ConcreteFactory; }
            set { m_ConcreteFactory = value; }
        }

		public static IUdmEntityFactory UdmEntityFactory
		{
			// With Factory unset this throws NullReferenceException, as do the other eleven
			// shortcuts.
			get { return BLFactories.Factory.UdmEntityFactory; }
		}
		
		public static IEntityVersionFactory EntityVersionFactory
		{
			get { return BLFactories.Factory.EntityVersionFactory; }
		}
		
		public static IEntityPropertyFactory EntityPropertyFactory
		{
			get { return BLFactories.Factory.EntityPropertyFactory; }
		}
		
		public static IEntityVersionCompositionFactory EntityVersionCompositionFactory
		{
			get { return BLFactories.Factory.EntityVersionCompositionFactory; }
		}
		
		public static IUdmModelFactory UdmModelFactory
		{
			get { return BLFactories.Factory.UdmModelFactory; }
		}
		
		public static IModelCrossReferenceFactory ModelCrossReferenceFactory
		{
			get { return BLFactories.Factory.ModelCrossReferenceFactory; }
		}

		public static IModelEntityOutputFactory ModelEntityOutputFactory
		{
			get { return BLFactories.Factory.ModelEntityOutputFactory; }
		}
		
		public static IModelEntityToTableFactory ModelEntityToTableFactory
		{
			get { return BLFactories.Factory.ModelEntityToTableFactory; }
		}
		
		public static IModelEntityVersionFactory ModelEntityVersionFactory
		{
			get { return BLFactories.Factory.ModelEntityVersionFactory; }
		}
		
		public static IModelEntityHistoryFactory ModelEntityHistoryFactory
		{
			get { return BLFactories.Factory.ModelEntityHistoryFactory; }
		}
		
		public static IEntityTypeFactory EntityTypeFactory
		{
			get { return BLFactories.Factory.EntityTypeFactory; }
		}
		
		public static IStateFactory StateFactory
		{
			get { return BLFactories.Factory.StateFactory; }
		}
		
    }
}
