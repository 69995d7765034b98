/*
 * Declares the write side for ModelEntityVersion rows. It offers single and batch inserts, update
 * and delete. It also has bulk deletes by UdmModel or by model and entity type, a copy of a whole
 * model's rows into another model, and validation.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes ModelEntityVersion rows of a storage layer.
	/// </summary>
	public interface IModelEntityVersionMapper
	{
		void Insert(List<ModelEntityVersionData> datas);
		ModelEntityVersionData Insert(ModelEntityVersionData data);
		void Update(ModelEntityVersionData data);
		void Delete(ModelEntityVersionData data);
		void DeleteByUdmModel(UdmModelKey udmModel);
		void DeleteByUdmModel_EntityType(UdmModelKey udmModel, EntityTypeKey entityType);
		void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel);
		bool Validate(ModelEntityVersionData data);
		bool Validate(ModelEntityVersionData data, OutputMessages output);
	}
}
