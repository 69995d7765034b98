/*
 * Builds one instance of each loader when the factory is constructed and hands that same instance
 * back from every getter, so all callers of one factory share its loaders. Each field is readonly
 * and set by its initializer, so nothing is created lazily and no getter can return null.
 */
using Jalnora.Udm.Architecture.Common.Loaders;

namespace Jalnora.Udm.Architecture.BL.Loaders
{
	/// <summary>
	/// The business layer's loaders, one of each, as Loaders and BLLoaders hand them out.
	/// </summary>
	public class LoaderFactory : ILoaderFactory
	{
		/// <summary>
		/// Field initializers run before any constructor body, so all twelve loaders exist as soon
		/// as the factory does; a second factory gets its own, separate set.
		/// </summary>
		readonly IUdmEntityLoader m_UdmEntityLoader = new UdmEntityLoader();
		readonly IEntityVersionLoader m_EntityVersionLoader = new EntityVersionLoader();
		readonly IEntityPropertyLoader m_EntityPropertyLoader = new EntityPropertyLoader();
		readonly IEntityVersionCompositionLoader m_EntityVersionCompositionLoader = new EntityVersionCompositionLoader();
		readonly IUdmModelLoader m_UdmModelLoader = new UdmModelLoader();
		readonly IModelCrossReferenceLoader m_ModelCrossReferenceLoader = new ModelCrossReferenceLoader();
		readonly IModelEntityOutputLoader m_ModelEntityOutputLoader = new ModelEntityOutputLoader();
		readonly IModelEntityToTableLoader m_ModelEntityToTableLoader = new ModelEntityToTableLoader();
		readonly IModelEntityVersionLoader m_ModelEntityVersionLoader = new ModelEntityVersionLoader();
		readonly IModelEntityHistoryLoader m_ModelEntityHistoryLoader = new ModelEntityHistoryLoader();
		readonly IEntityTypeLoader m_EntityTypeLoader = new EntityTypeLoader();
		readonly IStateLoader m_StateLoader = new StateLoader();

		/// <summary>
		/// UdmEntityLoader has no instance fields, so one shared instance gives every caller the
		/// same results a fresh one would.
		/// </summary>
		public IUdmEntityLoader UdmEntityLoader
		{
			get { return m_UdmEntityLoader; }
		}

		public IEntityVersionLoader EntityVersionLoader
		{
			get { return m_EntityVersionLoader; }
		}

		public IEntityPropertyLoader EntityPropertyLoader
		{
			get { return m_EntityPropertyLoader; }
		}

		public IEntityVersionCompositionLoader EntityVersionCompositionLoader
		{
			get { return m_EntityVersionCompositionLoader; }
		}

		public IUdmModelLoader UdmModelLoader
		{
			get { return m_UdmModelLoader; }
		}

		public IModelCrossReferenceLoader ModelCrossReferenceLoader
		{
			get { return m_ModelCrossReferenceLoader; }
		}

		public IModelEntityOutputLoader ModelEntityOutputLoader
		{
			get { return m_ModelEntityOutputLoader; }
		}

		public IModelEntityToTableLoader ModelEntityToTableLoader
		{
			get { return m_ModelEntityToTableLoader; }
		}

		public IModelEntityVersionLoader ModelEntityVersionLoader
		{
			get { return m_ModelEntityVersionLoader; }
		}

		public IModelEntityHistoryLoader ModelEntityHistoryLoader
		{
			get { return m_ModelEntityHistoryLoader; }
		}

		public IEntityTypeLoader EntityTypeLoader
		{
			get { return m_EntityTypeLoader; }
		}

		/// <summary>
		/// StateLoader has no instance fields either and reads everything through BLProviders, so
		/// this getter can hand the same object to any number of callers.
		/// </summary>
		public IStateLoader StateLoader
		{
			get { return m_StateLoader; }
		}
	}
}
