/*
 * A static lookup point for the managers. A caller assigns one IManagerFactory to Factory, and
 * every other property forwards to the matching manager of that stored instance. The instance
 * lives in a static field shared by all callers. Reading any forwarding property before Factory is
 * assigned throws NullReferenceException, so the assignment must come first.
 */
namespace Jalnora.Udm.Architecture.Common.Managers
{
	public class Managers
	{
		static IManagerFactory m_ConcreteFactory;

		public static IManagerFactory Factory
		{
			get { return m_ConcreteFactory; }
			set { m_ConcreteFactory = value; }
		}

		public static IUdmEntityManager UdmEntityManager
		{
			// Nothing is cached here: each read goes through Factory again, so reassigning Factory
			// changes what every later read of this and the other properties returns.
			get { return Factory.UdmEntityManager; }
		}

		public static IEntityVersionManager EntityVersionManager
		{
			get { return Factory.EntityVersionManager; }
		}

		public static IEntityPropertyManager EntityPropertyManager
		{
			get { return Factory.EntityPropertyManager; }
		}

		public static IEntityVersionCompositionManager EntityVersionCompositionManager
		{
			get { return Factory.EntityVersionCompositionManager; }
		}

		public static IUdmModelManager UdmModelManager
		{
			get { return Factory.UdmModelManager; }
		}

		public static IModelCrossReferenceManager ModelCrossReferenceManager
		{
			get { return Factory.ModelCrossReferenceManager; }
		}

		public static IModelEntityOutputManager ModelEntityOutputManager
		{
			get { return Factory.ModelEntityOutputManager; }
		}

		public static IModelEntityToTableManager ModelEntityToTableManager
		{
			get { return Factory.ModelEntityToTableManager; }
		}

		public static IModelEntityVersionManager ModelEntityVersionManager
		{
			get { return Factory.ModelEntityVersionManager; }
		}

		public static IModelEntityHistoryManager ModelEntityHistoryManager
		{
			get { return Factory.ModelEntityHistoryManager; }
		}

		public static IEntityTypeManager EntityTypeManager
		{
			get { return Factory.EntityTypeManager; }
		}

		public static IStateManager StateManager
		{
			get { return Factory.StateManager; }
		}
	}
}
