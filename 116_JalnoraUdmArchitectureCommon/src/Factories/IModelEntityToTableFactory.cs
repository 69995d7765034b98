/*
 * Declares how IModelEntityToTable objects are created: from a data record, from another instance,
 * or from a model and entity paired with a table id and a table key.
 */
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Factories
{
    public interface IModelEntityToTableFactory
    {
		IModelEntityToTable CreateModelEntityToTable(ModelEntityToTableData modelEntityToTable);
		IModelEntityToTable CreateModelEntityToTable(IModelEntityToTable modelEntityToTable);
		/// <summary>
		/// tableId is an int and tablePK is a string.
		/// IModelEntityToTableLoader.GetByUdmModel_TableId_TablePK looks rows up by the same pair
		/// within a model.
		/// </summary>
		IModelEntityToTable CreateModelEntityToTable(UdmModelKey udmModel, UdmEntityKey udmEntity, int tableId, string tablePK);
		IModelEntityToTable CreateModelEntityToTable(IUdmModel udmModel, IUdmEntity udmEntity, int tableId, string tablePK);
    }
}
