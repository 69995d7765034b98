/*
 * Forwards ModelEntityToTable writes, checks, deletes and copies to its mapper in BLMappers. The
 * object-based methods unwrap with GetModelEntityToTableData, while the delete and copy methods
 * pass only model and entity keys. The single-item Insert alone returns an object, built by
 * BLFactories from the mapper's result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.BL.Mappers;
using Jalnora.Udm.Architecture.BL.Factories;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Managers;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Managers
{
	/// <summary>
	/// Writes ModelEntityToTable objects through the storage layer's ModelEntityToTable mapper.
	/// </summary>
	public class ModelEntityToTableManager : IModelEntityToTableManager
	{
		public void Insert(List<IModelEntityToTable> list)
		{
			BLMappers.ModelEntityToTableMapper.Insert(list.Select(item => item.GetModelEntityToTableData()).ToList());
		}

		public IModelEntityToTable Insert(IModelEntityToTable modelEntityToTable)
		{
			return BLFactories.ModelEntityToTableFactory.CreateModelEntityToTable(BLMappers.ModelEntityToTableMapper.Insert(modelEntityToTable.GetModelEntityToTableData()));
		}

		public void Update(IModelEntityToTable modelEntityToTable)
		{
			BLMappers.ModelEntityToTableMapper.Update(modelEntityToTable.GetModelEntityToTableData());
		}

		public void Delete(IModelEntityToTable modelEntityToTable)
		{
			BLMappers.ModelEntityToTableMapper.Delete(modelEntityToTable.GetModelEntityToTableData());
		}

		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			BLMappers.ModelEntityToTableMapper.DeleteByUdmModel(udmModel);
		}

		public void DeleteByUdmModel_UdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			// Narrows DeleteByUdmModel to a single entity within that model. Both keys go to the
			// mapper in the order received.
			BLMappers.ModelEntityToTableMapper.DeleteByUdmModel_UdmEntity(udmModel, udmEntity);
		}

		public void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
			// Source model first, destination model second, passed through unchanged.
			BLMappers.ModelEntityToTableMapper.CopyByUdmModel(srcUdmModel, destUdmModel);
		}

		public void CopyByUdmModel_UdmEntity(UdmModelKey srcUdmModel, UdmEntityKey srcUdmEntity, UdmModelKey destUdmModel, UdmEntityKey destUdmEntity)
		{
			// The source and destination each carry their own model and entity key, so the copy
			// can land under a different entity as well as a different model. The four keys keep
			// their order.
			BLMappers.ModelEntityToTableMapper.CopyByUdmModel_UdmEntity(srcUdmModel, srcUdmEntity, destUdmModel, destUdmEntity);
		}

		public bool Validate(IModelEntityToTable modelEntityToTable)
		{
			return BLMappers.ModelEntityToTableMapper.Validate(modelEntityToTable.GetModelEntityToTableData());
		}

		public bool Validate(IModelEntityToTable modelEntityToTable, OutputMessages output)
		{
			return BLMappers.ModelEntityToTableMapper.Validate(modelEntityToTable.GetModelEntityToTableData(), output);
		}
	}
}
