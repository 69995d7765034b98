/*
 * Write contract for IModelEntityToTable records, with the same member set as the entity property
 * manager. It covers single and batch insert, update and delete, deletes by model or by model and
 * entity, copies by model or by model and entity, and validation.
 */
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Diagnostics.MetaValidations;
using Jalnora.Common.MetaModel;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;
using System.Collections.Generic;
namespace Jalnora.Udm.Architecture.Common.Managers
{
	public interface IModelEntityToTableManager
	{
		void Insert(List<IModelEntityToTable> list);
		IModelEntityToTable Insert(IModelEntityToTable modelEntityToTable);
		void Update(IModelEntityToTable modelEntityToTable);
		void Delete(IModelEntityToTable modelEntityToTable);
		void DeleteByUdmModel(UdmModelKey udmModel);
		void DeleteByUdmModel_UdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity);
		void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel);
		/// <summary>
		/// Source and destination entity keys are passed separately, so the copy may target a
		/// different entity.
		/// </summary>
		void CopyByUdmModel_UdmEntity(UdmModelKey srcUdmModel, UdmEntityKey srcUdmEntity, UdmModelKey destUdmModel, UdmEntityKey destUdmEntity);
		bool Validate(IModelEntityToTable modelEntityToTable);
		bool Validate(IModelEntityToTable modelEntityToTable, OutputMessages output);
	}
}
