/*
 * Declares the write side for ModelCrossReference rows, which are scoped by a UdmModel and have a
 * from entity and a to entity. Besides single-row writes and validation, it offers deletes and
 * copies by model, and by model plus one side of the reference.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes ModelCrossReference rows of a storage layer.
	/// </summary>
	public interface IModelCrossReferenceMapper
	{
		void Insert(List<ModelCrossReferenceData> datas);
		ModelCrossReferenceData Insert(ModelCrossReferenceData data);
		void Update(ModelCrossReferenceData data);
		void Delete(ModelCrossReferenceData data);
		void DeleteByUdmModel(UdmModelKey udmModel);
		void DeleteByUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity);
		void DeleteByUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity);
		void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel);
		/// <summary>
		/// Takes a source and a destination for both the model and the from entity, so a copy can
		/// be retargeted to another entity as well as another model.
		/// </summary>
		void CopyByUdmModel_FromEntity(UdmModelKey srcUdmModel, UdmEntityKey srcFromEntity, UdmModelKey destUdmModel, UdmEntityKey destFromEntity);
		bool Validate(ModelCrossReferenceData data);
		bool Validate(ModelCrossReferenceData data, OutputMessages output);
	}
}
