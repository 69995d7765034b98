/*
 * Hands out a new reader object on each call, for tables and for named queries alike, and keeps
 * none itself. Readers are therefore never shared between callers, and each caller closes the one
 * it gets, as the mappers here do in using blocks with readers they create. The return types are
 * the reader classes themselves, so the interface implemented here names these classes too.
 */
using gxioSQL;

namespace Jalnora.Udm.Layers.Data.SQL
{
	/// <summary>
	/// The data-reader factory of the current KB (Factories.GetDataReaderFactory): a new reader on
	/// every call.
	/// </summary>
	public class SimpleDataReaderFactory : Vallevan.IDataReaderFactory
	{
		public EntityTypeDataReader GetEntityTypeDataReader()
		{
			return new EntityTypeDataReader();
		}

		public EntityVersionCompositionDataReader GetEntityVersionCompositionDataReader()
		{
			return new EntityVersionCompositionDataReader();
		}

		public EntityVersionDataReader GetEntityVersionDataReader()
		{
			return new EntityVersionDataReader();
		}

		/// <summary>
		/// The readers named after a query rather than a table start here. They come back just as
		/// the table readers do, one new object per call.
		/// </summary>
		public GetByDescendingStartUdmModel_TimestampDataReader GetGetByDescendingStartUdmModel_TimestampDataReader()
		{
			return new GetByDescendingStartUdmModel_TimestampDataReader();
		}

		public GetByPartialEntityType_EntityVersionNameDataReader GetGetByPartialEntityType_EntityVersionNameDataReader()
		{
			return new GetByPartialEntityType_EntityVersionNameDataReader();
		}

		public GetByPartialUdmModel_EntityType_ModelEntityVersionNameDataReader GetGetByPartialUdmModel_EntityType_ModelEntityVersionNameDataReader()
		{
			return new GetByPartialUdmModel_EntityType_ModelEntityVersionNameDataReader();
		}

		public GetByPartialUdmModel_ModelEntityVersionNameDataReader GetGetByPartialUdmModel_ModelEntityVersionNameDataReader()
		{
			return new GetByPartialUdmModel_ModelEntityVersionNameDataReader();
		}

		public GetByStartModelEntityVersionDataReader GetGetByStartModelEntityVersionDataReader()
		{
			return new GetByStartModelEntityVersionDataReader();
		}

		public GetByStartUdmModel_TimestampDataReader GetGetByStartUdmModel_TimestampDataReader()
		{
			return new GetByStartUdmModel_TimestampDataReader();
		}

		/// <summary>
		/// As with every method here, calling twice gives two separate reader objects, so one can
		/// stay open while the other is used.
		/// </summary>
		public GetByUdmEntityDescendingVersionTimestampDataReader GetGetByUdmEntityDescendingVersionTimestampDataReader()
		{
			return new GetByUdmEntityDescendingVersionTimestampDataReader();
		}

		public GetByUdmModelFromUdmEntityLinkTypeDataReader GetGetByUdmModelFromUdmEntityLinkTypeDataReader()
		{
			return new GetByUdmModelFromUdmEntityLinkTypeDataReader();
		}

		public GetEntityVersionOrderByVersionDescDataReader GetGetEntityVersionOrderByVersionDescDataReader()
		{
			return new GetEntityVersionOrderByVersionDescDataReader();
		}

		public GetModelEntityOutputByModel_OutputTypeDataReader GetGetModelEntityOutputByModel_OutputTypeDataReader()
		{
			return new GetModelEntityOutputByModel_OutputTypeDataReader();
		}

		public GetModelEntityOutputByModel_OutputType_TimestampDataReader GetGetModelEntityOutputByModel_OutputType_TimestampDataReader()
		{
			return new GetModelEntityOutputByModel_OutputType_TimestampDataReader();
		}

		public GetModelEntityOutputByModel_OutputType_Timestamp_EntityTypeId_EntityIdDataReader GetGetModelEntityOutputByModel_OutputType_Timestamp_EntityTypeId_EntityIdDataReader()
		{
			return new GetModelEntityOutputByModel_OutputType_Timestamp_EntityTypeId_EntityIdDataReader();
		}

		public GetModelEntityVersionOrderByNameDataReader GetGetModelEntityVersionOrderByNameDataReader()
		{
			return new GetModelEntityVersionOrderByNameDataReader();
		}

		/// <summary>
		/// The methods run in alphabetical order of reader class, so the query readers sit between
		/// the EntityVersion and ModelCrossReference table readers.
		/// </summary>
		public ModelCrossReferenceDataReader GetModelCrossReferenceDataReader()
		{
			return new ModelCrossReferenceDataReader();
		}

		public ModelEntityOutputDataReader GetModelEntityOutputDataReader()
		{
			return new ModelEntityOutputDataReader();
		}

		public ModelEntityPropertyDataReader GetModelEntityPropertyDataReader()
		{
			return new ModelEntityPropertyDataReader();
		}

		public ModelEntityToTableDataReader GetModelEntityToTableDataReader()
		{
			return new ModelEntityToTableDataReader();
		}

		public ModelEntityVersionDataReader GetModelEntityVersionDataReader()
		{
			return new ModelEntityVersionDataReader();
		}

		public StateDataReader GetStateDataReader()
		{
			return new StateDataReader();
		}

		public UdmModelDataReader GetUdmModelDataReader()
		{
			return new UdmModelDataReader();
		}
	}
}
