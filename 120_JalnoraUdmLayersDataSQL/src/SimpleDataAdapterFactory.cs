/*
 * Hands out table adapters typed as their interfaces. No instance is kept, so two calls never
 * share an adapter or its state, and each caller owns the one it gets.
 */
using gxioSQL;

namespace Jalnora.Udm.Layers.Data.SQL
{
	/// <summary>
	/// The data-adapter factory of the current KB (Factories.GetDataAdapterFactory): a new adapter of
	/// each table on every call.
	/// </summary>
	public class SimpleDataAdapterFactory : IDataAdapterFactory
	{
		/// <summary>
		/// The entity type adapter, whose rows hold each type's last object id that
		/// UdmEntityMapper.SetId reads and raises.
		/// </summary>
		public IEntityTypeDataAdapter GetEntityTypeDataAdapter()
		{
			return new EntityTypeDataAdapter();
		}

		public IEntityVersionCompositionDataAdapter GetEntityVersionCompositionDataAdapter()
		{
			return new EntityVersionCompositionDataAdapter();
		}

		public IEntityVersionDataAdapter GetEntityVersionDataAdapter()
		{
			return new EntityVersionDataAdapter();
		}

		public IModelCrossReferenceDataAdapter GetModelCrossReferenceDataAdapter()
		{
			return new ModelCrossReferenceDataAdapter();
		}

		public IModelEntityOutputDataAdapter GetModelEntityOutputDataAdapter()
		{
			return new ModelEntityOutputDataAdapter();
		}

		public IModelEntityPropertyDataAdapter GetModelEntityPropertyDataAdapter()
		{
			return new ModelEntityPropertyDataAdapter();
		}

		public IModelEntityToTableDataAdapter GetModelEntityToTableDataAdapter()
		{
			return new ModelEntityToTableDataAdapter();
		}

		public IModelEntityVersionDataAdapter GetModelEntityVersionDataAdapter()
		{
			return new ModelEntityVersionDataAdapter();
		}

		public IStateDataAdapter GetStateDataAdapter()
		{
			return new StateDataAdapter();
		}

		public IUdmModelDataAdapter GetUdmModelDataAdapter()
		{
			return new UdmModelDataAdapter();
		}
	}
}
