/*
 * Declares the read side for ModelEntityToTable rows. Lookups go by key, by model and entity, and
 * by KB. They also go the other way, from a table id and a tablePK string back to the model's
 * rows.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads ModelEntityToTable rows of a storage layer.
	/// </summary>
	public interface IModelEntityToTableProvider
	{
		ModelEntityToTableData Get(ModelEntityToTableKey modelEntityToTableKey);
		IEnumerable<ModelEntityToTableData> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity);
		IEnumerable<ModelEntityToTableData> GetByUdmModel_TableId_TablePK(UdmModelKey udmModel, int tableId, string tablePK);
		IEnumerable<ModelEntityToTableData> GetByKB(string kB);
	}
}
