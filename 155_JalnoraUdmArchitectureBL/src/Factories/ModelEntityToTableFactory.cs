/*
 * Builds ModelEntityToTable objects that map an entity in a model to a table id and tablePK. It
 * can build one over given data, over data derived from another mapping's data, from model and
 * entity keys, or from the objects.
 */
using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's ModelEntityToTable objects over a ModelEntityToTableData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class ModelEntityToTableFactory : IModelEntityToTableFactory
	{
		public IModelEntityToTable CreateModelEntityToTable(ModelEntityToTableData modelEntityToTable)
		{
			return new ModelEntityToTable(modelEntityToTable);
		}

		public IModelEntityToTable CreateModelEntityToTable(IModelEntityToTable modelEntityToTable)
		{
			return new ModelEntityToTable(ModelEntityToTableData.CreateModelEntityToTableData(modelEntityToTable.GetModelEntityToTableData()));
		}

		/// <summary>
		/// tableId and tablePK pass unchanged into CreateModelEntityToTableData, which receives
		/// them after the model and entity keys.
		/// </summary>
		public IModelEntityToTable CreateModelEntityToTable(UdmModelKey udmModel, UdmEntityKey udmEntity, int tableId, string tablePK)
		{
			return new ModelEntityToTable(ModelEntityToTableData.CreateModelEntityToTableData(udmModel, udmEntity, tableId, tablePK));
		}

		public IModelEntityToTable CreateModelEntityToTable(IUdmModel udmModel, IUdmEntity udmEntity, int tableId, string tablePK)
		{
			// Reads both Keys, builds the data, then sets UdmModel and UdmEntity on the result; a
			// null model or entity throws NullReferenceException.
			ModelEntityToTable result = new ModelEntityToTable(ModelEntityToTableData.CreateModelEntityToTableData(udmModel.Key, udmEntity.Key, tableId, tablePK));
			result.UdmModel = udmModel;
			result.UdmEntity = udmEntity;
			return result;
		}
	}
}
