/*
 * Forwards ModelEntityVersion writes, checks, deletes and copies to its mapper in BLMappers. The
 * object-based methods unwrap with GetModelEntityVersionData. The delete and copy methods work
 * from keys and build no objects, and the single-item Insert returns a business object made by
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
	/// Writes ModelEntityVersion objects through the storage layer's ModelEntityVersion mapper.
	/// </summary>
	public class ModelEntityVersionManager : IModelEntityVersionManager
	{
		public void Insert(List<IModelEntityVersion> list)
		{
			BLMappers.ModelEntityVersionMapper.Insert(list.Select(item => item.GetModelEntityVersionData()).ToList());
		}

		public IModelEntityVersion Insert(IModelEntityVersion modelEntityVersion)
		{
			return BLFactories.ModelEntityVersionFactory.CreateModelEntityVersion(BLMappers.ModelEntityVersionMapper.Insert(modelEntityVersion.GetModelEntityVersionData()));
		}

		public void Update(IModelEntityVersion modelEntityVersion)
		{
			BLMappers.ModelEntityVersionMapper.Update(modelEntityVersion.GetModelEntityVersionData());
		}

		public void Delete(IModelEntityVersion modelEntityVersion)
		{
			BLMappers.ModelEntityVersionMapper.Delete(modelEntityVersion.GetModelEntityVersionData());
		}

		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			BLMappers.ModelEntityVersionMapper.DeleteByUdmModel(udmModel);
		}

		public void DeleteByUdmModel_EntityType(UdmModelKey udmModel, EntityTypeKey entityType)
		{
			// Unlike the other managers' narrowed deletes, this one narrows by an EntityTypeKey
			// rather than an entity key.
			BLMappers.ModelEntityVersionMapper.DeleteByUdmModel_EntityType(udmModel, entityType);
		}

		public void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
			// Copies a whole model's rows by key, source first and destination second, without
			// loading any objects here.
			BLMappers.ModelEntityVersionMapper.CopyByUdmModel(srcUdmModel, destUdmModel);
		}

		public bool Validate(IModelEntityVersion modelEntityVersion)
		{
			return BLMappers.ModelEntityVersionMapper.Validate(modelEntityVersion.GetModelEntityVersionData());
		}

		public bool Validate(IModelEntityVersion modelEntityVersion, OutputMessages output)
		{
			return BLMappers.ModelEntityVersionMapper.Validate(modelEntityVersion.GetModelEntityVersionData(), output);
		}
	}
}
