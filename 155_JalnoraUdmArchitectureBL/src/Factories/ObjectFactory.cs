/*
 * Holds one instance of each business-layer factory and hands out the same instance on every
 * property read. All twelve are built by field initializers when the ObjectFactory is constructed,
 * so each ObjectFactory has its own set and none is created lazily. The readonly fields keep the
 * set fixed for the object's life.
 */
using Jalnora.Udm.Architecture.Common.Factories;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// The business layer's object factories, one of each, as Factories and BLFactories hand them out.
	/// </summary>
	public class ObjectFactory : IObjectFactory
	{
		/// <summary>
		/// The field types are the Common layer interfaces and the initializers choose the BL
		/// implementations, so swapping an implementation changes only its initializer line.
		/// </summary>
		readonly IUdmEntityFactory m_UdmEntityFactory = new UdmEntityFactory();
		readonly IEntityVersionFactory m_EntityVersionFactory = new EntityVersionFactory();
		/// <summary>
		/// The entity property, entity version, composition and model-entity factories keep no
		/// state of their own, so sharing one instance of each among callers changes no results.
		/// </summary>
		readonly IEntityPropertyFactory m_EntityPropertyFactory = new EntityPropertyFactory();
		readonly IEntityVersionCompositionFactory m_EntityVersionCompositionFactory = new EntityVersionCompositionFactory();
		readonly IUdmModelFactory m_UdmModelFactory = new UdmModelFactory();
		readonly IModelCrossReferenceFactory m_ModelCrossReferenceFactory = new ModelCrossReferenceFactory();
		readonly IModelEntityOutputFactory m_ModelEntityOutputFactory = new ModelEntityOutputFactory();
		readonly IModelEntityToTableFactory m_ModelEntityToTableFactory = new ModelEntityToTableFactory();
		readonly IModelEntityVersionFactory m_ModelEntityVersionFactory = new ModelEntityVersionFactory();
		readonly IModelEntityHistoryFactory m_ModelEntityHistoryFactory = new ModelEntityHistoryFactory();
		readonly IEntityTypeFactory m_EntityTypeFactory = new EntityTypeFactory();
		readonly IStateFactory m_StateFactory = new StateFactory();

		public IUdmEntityFactory UdmEntityFactory
		{
			get { return m_UdmEntityFactory; }
		}

		public IEntityVersionFactory EntityVersionFactory
		{
			get { return m_EntityVersionFactory; }
		}

		public IEntityPropertyFactory EntityPropertyFactory
		{
			get { return m_EntityPropertyFactory; }
		}

		public IEntityVersionCompositionFactory EntityVersionCompositionFactory
		{
			get { return m_EntityVersionCompositionFactory; }
		}

		public IUdmModelFactory UdmModelFactory
		{
			get { return m_UdmModelFactory; }
		}

		public IModelCrossReferenceFactory ModelCrossReferenceFactory
		{
			get { return m_ModelCrossReferenceFactory; }
		}

		public IModelEntityOutputFactory ModelEntityOutputFactory
		{
			get { return m_ModelEntityOutputFactory; }
		}

		public IModelEntityToTableFactory ModelEntityToTableFactory
		{
			get { return m_ModelEntityToTableFactory; }
		}

		public IModelEntityVersionFactory ModelEntityVersionFactory
		{
			get { return m_ModelEntityVersionFactory; }
		}

		public IModelEntityHistoryFactory ModelEntityHistoryFactory
		{
			get { return m_ModelEntityHistoryFactory; }
		}

		public IEntityTypeFactory EntityTypeFactory
		{
			get { return m_EntityTypeFactory; }
		}

		/// <summary>
		/// Like every property here, it returns the field itself, never a new factory.
		/// </summary>
		public IStateFactory StateFactory
		{
			get { return m_StateFactory; }
		}
	}
}
