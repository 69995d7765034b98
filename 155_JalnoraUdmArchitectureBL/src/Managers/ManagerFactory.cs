/*
 * Holds one instance of each business-layer manager and exposes it through a read-only property,
 * so every caller that goes through the same factory shares that instance. All twelve are created
 * eagerly, in field order, when the factory is constructed, and none is replaced afterwards.
 */
using Jalnora.Udm.Architecture.Common.Managers;

namespace Jalnora.Udm.Architecture.BL.Managers
{
	/// <summary>
	/// The business layer's managers, one of each, as Managers and BLManagers hand them out.
	/// </summary>
	public class ManagerFactory : IManagerFactory
	{
		/// <summary>
		/// The fields are readonly and filled by their initializers, so each property returns the
		/// same object for the factory's whole lifetime. If any manager's constructor threw,
		/// constructing the factory would fail as a whole. EntityTypeManager, EntityVersionManager
		/// and the other managers made only of forwarding methods keep no fields of their own, so
		/// sharing one carries no state between callers.
		/// </summary>
		readonly IUdmEntityManager m_UdmEntityManager = new UdmEntityManager();
		readonly IEntityVersionManager m_EntityVersionManager = new EntityVersionManager();
		readonly IEntityPropertyManager m_EntityPropertyManager = new EntityPropertyManager();
		readonly IEntityVersionCompositionManager m_EntityVersionCompositionManager = new EntityVersionCompositionManager();
		readonly IUdmModelManager m_UdmModelManager = new UdmModelManager();
		readonly IModelCrossReferenceManager m_ModelCrossReferenceManager = new ModelCrossReferenceManager();
		readonly IModelEntityOutputManager m_ModelEntityOutputManager = new ModelEntityOutputManager();
		readonly IModelEntityToTableManager m_ModelEntityToTableManager = new ModelEntityToTableManager();
		readonly IModelEntityVersionManager m_ModelEntityVersionManager = new ModelEntityVersionManager();
		readonly IModelEntityHistoryManager m_ModelEntityHistoryManager = new ModelEntityHistoryManager();
		readonly IEntityTypeManager m_EntityTypeManager = new EntityTypeManager();
		readonly IStateManager m_StateManager = new StateManager();

		public IUdmEntityManager UdmEntityManager
		{
			get { return m_UdmEntityManager; }
		}

		public IEntityVersionManager EntityVersionManager
		{
			get { return m_EntityVersionManager; }
		}

		public IEntityPropertyManager EntityPropertyManager
		{
			get { return m_EntityPropertyManager; }
		}

		public IEntityVersionCompositionManager EntityVersionCompositionManager
		{
			get { return m_EntityVersionCompositionManager; }
		}

		public IUdmModelManager UdmModelManager
		{
			get { return m_UdmModelManager; }
		}

		public IModelCrossReferenceManager ModelCrossReferenceManager
		{
			get { return m_ModelCrossReferenceManager; }
		}

		public IModelEntityOutputManager ModelEntityOutputManager
		{
			get { return m_ModelEntityOutputManager; }
		}

		public IModelEntityToTableManager ModelEntityToTableManager
		{
			get { return m_ModelEntityToTableManager; }
		}

		public IModelEntityVersionManager ModelEntityVersionManager
		{
			get { return m_ModelEntityVersionManager; }
		}

		public IModelEntityHistoryManager ModelEntityHistoryManager
		{
			get { return m_ModelEntityHistoryManager; }
		}

		public IEntityTypeManager EntityTypeManager
		{
			get { return m_EntityTypeManager; }
		}

		public IStateManager StateManager
		{
			get { return m_StateManager; }
		}
	}
}
