/*
 * Hands out the read side of each record kind through the provider factory interface, returning
 * the same mapper classes that SQLMappers builds. A new instance is created on each property read,
 * so providers share no state.
 */
using System;

using Jalnora.Udm;
using Jalnora.Udm.Architecture.Layers.Providers;
using Jalnora.Udm.Layers.Data.SQL.Mappers;

namespace Jalnora.Udm.Layers.Data.SQL.Providers
{
	public class SQLProviders : MarshalByRefObject, IProviderFactory
	{
		#region IProviderFactory Members


		public IUdmEntityProvider UdmEntityProvider
		{
			get
			{
				// The mapper type is returned as the provider interface, which it also implements.
				return new UdmEntityMapper();
			}
		}

		public IEntityVersionProvider EntityVersionProvider
		{
			get
			{
				// Because EntityVersionMapper also implements IEntityVersionProvider, the read
				// queries come from the class that performs inserts and deletes.
				return new EntityVersionMapper();
			}
		}

		public IEntityPropertyProvider EntityPropertyProvider
		{
			get
			{
				return new EntityPropertyMapper();
			}
		}

		public IEntityVersionCompositionProvider EntityVersionCompositionProvider
		{
			get
			{
				return new EntityVersionCompositionMapper();
			}
		}

		public IUdmModelProvider UdmModelProvider
		{
			get
			{
				return new UdmModelMapper();
			}
		}

		public IModelCrossReferenceProvider ModelCrossReferenceProvider
		{
			get
			{
				return new ModelCrossReferenceMapper();
			}
		}

		public IModelEntityOutputProvider ModelEntityOutputProvider
		{
			get
			{
				return new ModelEntityOutputMapper();
			}
		}

		public IModelEntityToTableProvider ModelEntityToTableProvider
		{
			get
			{
				return new ModelEntityToTableMapper();
			}
		}

		public IModelEntityVersionProvider ModelEntityVersionProvider
		{
			get
			{
				return new ModelEntityVersionMapper();
			}
		}

		public IModelEntityHistoryProvider ModelEntityHistoryProvider
		{
			get
			{
				return new ModelEntityHistoryMapper();
			}
		}

		public IEntityTypeProvider EntityTypeProvider
		{
			get
			{
				return new EntityTypeMapper();
			}
		}

		public IStateProvider StateProvider
		{
			get
			{
				return new StateMapper();
			}
		}

		#endregion
	}
}
