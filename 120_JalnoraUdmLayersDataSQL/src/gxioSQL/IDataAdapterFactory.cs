/*
 * Declares one getter per KB table, each returning that table's adapter behind its interface.
 * Callers can then fill and update through Fill and Update without naming the concrete adapters.
 */
namespace gxioSQL
{
	/// <summary>
	/// Makes the data adapters of the generated data classes (Factories.GetDataAdapterFactory).
	/// </summary>
	public interface IDataAdapterFactory
	{
		/// <summary>
		/// The IDX_ATRI, INDEX and MODEL adapters have no interface and are not listed here.
		/// </summary>
		IEntityTypeDataAdapter GetEntityTypeDataAdapter();
		IEntityVersionCompositionDataAdapter GetEntityVersionCompositionDataAdapter();
		IEntityVersionDataAdapter GetEntityVersionDataAdapter();
		IModelCrossReferenceDataAdapter GetModelCrossReferenceDataAdapter();
		IModelEntityOutputDataAdapter GetModelEntityOutputDataAdapter();
		IModelEntityPropertyDataAdapter GetModelEntityPropertyDataAdapter();
		IModelEntityToTableDataAdapter GetModelEntityToTableDataAdapter();
		IModelEntityVersionDataAdapter GetModelEntityVersionDataAdapter();
		IStateDataAdapter GetStateDataAdapter();
		IUdmModelDataAdapter GetUdmModelDataAdapter();
	}
}
