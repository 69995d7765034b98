/*
 * Forwards ModelCrossReference writes, checks, deletes and copies to its mapper in BLMappers. The
 * object-based methods unwrap the business object with GetModelCrossReferenceData. The key-based
 * deletes and copies pass model and entity keys straight through and build no objects. Only the
 * single-item Insert returns an object, which BLFactories creates from the mapper's result.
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
	/// Writes ModelCrossReference objects through the storage layer's ModelCrossReference mapper.
	/// </summary>
	public class ModelCrossReferenceManager : IModelCrossReferenceManager
	{
		public void Insert(List<IModelCrossReference> list)
		{
			BLMappers.ModelCrossReferenceMapper.Insert(list.Select(item => item.GetModelCrossReferenceData()).ToList());
		}

		public IModelCrossReference Insert(IModelCrossReference modelCrossReference)
		{
			// The returned object wraps the mapper's result and is not the argument. A null
			// argument throws NullReferenceException before the mapper is called.
			return BLFactories.ModelCrossReferenceFactory.CreateModelCrossReference(BLMappers.ModelCrossReferenceMapper.Insert(modelCrossReference.GetModelCrossReferenceData()));
		}

		public void Update(IModelCrossReference modelCrossReference)
		{
			BLMappers.ModelCrossReferenceMapper.Update(modelCrossReference.GetModelCrossReferenceData());
		}

		public void Delete(IModelCrossReference modelCrossReference)
		{
			BLMappers.ModelCrossReferenceMapper.Delete(modelCrossReference.GetModelCrossReferenceData());
		}

		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			BLMappers.ModelCrossReferenceMapper.DeleteByUdmModel(udmModel);
		}

		public void DeleteByUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity)
		{
			// Narrows DeleteByUdmModel to one model plus one target entity.
			// DeleteByUdmModel_FromEntity below is the same narrowing for the source entity. Both
			// pass their two keys on in the order received.
			BLMappers.ModelCrossReferenceMapper.DeleteByUdmModel_ToEntity(udmModel, toEntity);
		}

		public void DeleteByUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity)
		{
			BLMappers.ModelCrossReferenceMapper.DeleteByUdmModel_FromEntity(udmModel, fromEntity);
		}

		public void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
			// The keys go on in the order received, source first and destination second. Swapping
			// them at the call site swaps the direction of the copy.
			BLMappers.ModelCrossReferenceMapper.CopyByUdmModel(srcUdmModel, destUdmModel);
		}

		public void CopyByUdmModel_FromEntity(UdmModelKey srcUdmModel, UdmEntityKey srcFromEntity, UdmModelKey destUdmModel, UdmEntityKey destFromEntity)
		{
			// The destination model and entity are given separately from the source pair, so both
			// may differ from the source ones. All four keys are passed to the mapper in the order
			// received.
			BLMappers.ModelCrossReferenceMapper.CopyByUdmModel_FromEntity(srcUdmModel, srcFromEntity, destUdmModel, destFromEntity);
		}

		public bool Validate(IModelCrossReference modelCrossReference)
		{
			return BLMappers.ModelCrossReferenceMapper.Validate(modelCrossReference.GetModelCrossReferenceData());
		}

		public bool Validate(IModelCrossReference modelCrossReference, OutputMessages output)
		{
			return BLMappers.ModelCrossReferenceMapper.Validate(modelCrossReference.GetModelCrossReferenceData(), output);
		}
	}
}
