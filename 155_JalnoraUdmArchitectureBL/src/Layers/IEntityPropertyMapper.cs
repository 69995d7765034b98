/*
 * Declares the storage writes for entity property rows: insert of one row or a list, update,
 * delete, deletes scoped to a model or to one entity in it, copies of those scopes between models,
 * and validation.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes EntityProperty rows of a storage layer.
	/// </summary>
	public interface IEntityPropertyMapper
	{
		void Insert(List<EntityPropertyData> datas);
		EntityPropertyData Insert(EntityPropertyData data);
		void Update(EntityPropertyData data);
		void Delete(EntityPropertyData data);
		void DeleteByUdmModel(UdmModelKey udmModel);
		void DeleteByUdmModel_UdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity);
		void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel);
		/// <summary>
		/// The source model and entity come before the destination model and entity.
		/// </summary>
		void CopyByUdmModel_UdmEntity(UdmModelKey srcUdmModel, UdmEntityKey srcUdmEntity, UdmModelKey destUdmModel, UdmEntityKey destUdmEntity);
		bool Validate(EntityPropertyData data);
		bool Validate(EntityPropertyData data, OutputMessages output);
	}
}
