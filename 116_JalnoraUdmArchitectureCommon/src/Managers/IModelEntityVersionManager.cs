/*
 * Write contract for IModelEntityVersion records. It covers single and batch insert, update,
 * delete and validation, plus deletes of all versions of a model or of one entity type within it,
 * and a whole-model copy.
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
	public interface IModelEntityVersionManager
	{
		void Insert(List<IModelEntityVersion> list);
		IModelEntityVersion Insert(IModelEntityVersion modelEntityVersion);
		void Update(IModelEntityVersion modelEntityVersion);
		void Delete(IModelEntityVersion modelEntityVersion);
		void DeleteByUdmModel(UdmModelKey udmModel);
		void DeleteByUdmModel_EntityType(UdmModelKey udmModel, EntityTypeKey entityType);
		/// <summary>
		/// Only a whole-model copy is declared; there is no entity-scoped copy.
		/// </summary>
		void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel);
		bool Validate(IModelEntityVersion modelEntityVersion);
		bool Validate(IModelEntityVersion modelEntityVersion, OutputMessages output);
	}
}
