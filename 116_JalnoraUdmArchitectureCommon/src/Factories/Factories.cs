/*
 * A static lookup point for the object factories. A caller assigns one IObjectFactory to Factory,
 * and every other property forwards to the matching sub-factory of that stored instance. The
 * instance lives in a static field shared by all callers. Reading any forwarding property before
 * Factory is assigned throws NullReferenceException, so the assignment must come first.
 */
namespace Jalnora.Udm.Architecture.Common.Factories
{
	public class Factories
	{
		static IObjectFactory m_ConcreteFactory;

		public static IObjectFactory Factory
		{
			get { return m_ConcreteFactory; }
			set { m_ConcreteFactory = value; }
		}

		public static IUdmEntityFactory UdmEntityFactory
		{
			// Nothing is cached here: each read goes through Factory again, so reassigning Factory
			// changes what every later read of this and the other properties returns.
			get { return Factory.UdmEntityFactory; }
		}

		public static IEntityVersionFactory EntityVersionFactory
		{
			get { return Factory.EntityVersionFactory; }
		}

		public static IEntityPropertyFactory EntityPropertyFactory
		{
			get { return Factory.EntityPropertyFactory; }
		}

		public static IEntityVersionCompositionFactory EntityVersionCompositionFactory
		{
			get { return Factory.EntityVersionCompositionFactory; }
		}

		public static IUdmModelFactory UdmModelFactory
		{
			get { return Factory.UdmModelFactory; }
		}

		public static IModelCrossReferenceFactory ModelCrossReferenceFactory
		{
			get { return Factory.ModelCrossReferenceFactory; }
		}

		public static IModelEntityOutputFactory ModelEntityOutputFactory
		{
			get { return Factory.ModelEntityOutputFactory; }
		}

		public static IModelEntityToTableFactory ModelEntityToTableFactory
		{
			get { return Factory.ModelEntityToTableFactory; }
		}

		public static IModelEntityVersionFactory ModelEntityVersionFactory
		{
			get { return Factory.ModelEntityVersionFactory; }
		}

		public static IModelEntityHistoryFactory ModelEntityHistoryFactory
		{
			get { return Factory.ModelEntityHistoryFactory; }
		}

		public static IEntityTypeFactory EntityTypeFactory
		{
			get { return Factory.EntityTypeFactory; }
		}

		public static IStateFactory StateFactory
		{
			get { return Factory.StateFactory; }
		}
	}
}
