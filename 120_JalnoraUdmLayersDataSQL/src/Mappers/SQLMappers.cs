/*
 * Hands out the SQL mapper for each kind of UDM record through the mapper factory interface. Every
 * property getter builds a new mapper on each read, so callers never share an instance.
 */
using System;

using Jalnora.Udm.Architecture.Layers.Mappers;


namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// MarshalByRefObject lets a caller in another application domain reach the factory through a
	/// proxy instead of a copy.
	/// </summary>
	public class SQLMappers : MarshalByRefObject, IMapperFactory
	{
		public SQLMappers()
		{
		}
			#region IMapperFactory Members

		public Architecture.Layers.Mappers.IUdmEntityMapper UdmEntityMapper
		{
			get { return new UdmEntityMapper(); }
		}

		public Architecture.Layers.Mappers.IEntityVersionMapper EntityVersionMapper
		{
			// The same EntityVersionMapper class is what SQLProviders returns as the version
			// provider, so one type covers both writes and reads.
			get { return new EntityVersionMapper(); }
		}

		public Architecture.Layers.Mappers.IEntityPropertyMapper EntityPropertyMapper
		{
			get { return new EntityPropertyMapper(); }
		}

		public Architecture.Layers.Mappers.IEntityVersionCompositionMapper EntityVersionCompositionMapper
		{
			get { return new EntityVersionCompositionMapper(); }
		}

		public Architecture.Layers.Mappers.IUdmModelMapper UdmModelMapper
		{
			get { return new UdmModelMapper(); }
		}

		public Architecture.Layers.Mappers.IModelCrossReferenceMapper ModelCrossReferenceMapper
		{
			get { return new ModelCrossReferenceMapper(); }
		}

		public Architecture.Layers.Mappers.IModelEntityOutputMapper ModelEntityOutputMapper
		{
			get { return new ModelEntityOutputMapper(); }
		}

		public Jalnora.Udm.Architecture.Layers.Mappers.IModelEntityToTableMapper ModelEntityToTableMapper
		{
			get { return new ModelEntityToTableMapper(); }
		}

		public Architecture.Layers.Mappers.IModelEntityVersionMapper ModelEntityVersionMapper
		{
			get { return new ModelEntityVersionMapper(); }
		}

		public Architecture.Layers.Mappers.IModelEntityHistoryMapper ModelEntityHistoryMapper
		{
			get { return new ModelEntityHistoryMapper(); }
		}

		public Architecture.Layers.Mappers.IEntityTypeMapper EntityTypeMapper
		{
			get { return new EntityTypeMapper(); }
		}

		public Architecture.Layers.Mappers.IStateMapper StateMapper
		{
			get { return new StateMapper(); }
		}

		#endregion
	}
}
