/*
 * Declares the write side for ModelEntityToTable rows. It offers single-row writes and deletes by
 * UdmModel or by model and entity. It also offers copies of a whole model's rows or one entity's
 * rows into another model and entity, and validation.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes ModelEntityToTable rows of a storage layer.
	/// </summary>
	public interface IModelEntityToTableMapper
	{
		void Insert(List<ModelEntityToTableData> datas);
		ModelEntityToTableData Insert(ModelEntityToTableData data);
		void Update(ModelEntityToTableData data);
		void Delete(ModelEntityToTableData data);
		void DeleteByUdmModel(UdmModelKey udmModel);
		void DeleteByUdmModel_UdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity);
		void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel);
		/// <summary>
		/// Source and destination entity are passed separately, so rows can be copied onto a
		/// different entity.
		/// </summary>
		void CopyByUdmModel_UdmEntity(UdmModelKey srcUdmModel, UdmEntityKey srcUdmEntity, UdmModelKey destUdmModel, UdmEntityKey destUdmEntity);
		bool Validate(ModelEntityToTableData data);
		bool Validate(ModelEntityToTableData data, OutputMessages output);
	}
}
