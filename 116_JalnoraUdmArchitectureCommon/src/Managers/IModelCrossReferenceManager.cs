/*
 * Write contract for IModelCrossReference records, each linking a from-entity to a to-entity
 * inside one model. Besides single and batch insert, update, delete and validation, it can delete
 * every reference of a model or those on either end of an entity, and copy references between
 * models.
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
	public interface IModelCrossReferenceManager
	{
		void Insert(List<IModelCrossReference> list);
		IModelCrossReference Insert(IModelCrossReference modelCrossReference);
		void Update(IModelCrossReference modelCrossReference);
		void Delete(IModelCrossReference modelCrossReference);
		void DeleteByUdmModel(UdmModelKey udmModel);
		void DeleteByUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity);
		void DeleteByUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity);
		void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel);
		/// <summary>
		/// The entity-scoped copy takes only from-entity keys; unlike the deletes above, there is
		/// no to-entity variant.
		/// </summary>
		void CopyByUdmModel_FromEntity(UdmModelKey srcUdmModel, UdmEntityKey srcFromEntity, UdmModelKey destUdmModel, UdmEntityKey destFromEntity);
		bool Validate(IModelCrossReference modelCrossReference);
		bool Validate(IModelCrossReference modelCrossReference, OutputMessages output);
	}
}
