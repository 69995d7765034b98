/*
 * Forwards ModelEntityHistory writes and checks to its mapper in BLMappers, unwrapping each
 * business object with GetModelEntityHistoryData. Only the single-item Insert returns an object,
 * built by BLFactories from the mapper's result. DeleteByUdmModel works from a model key alone.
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
	/// Writes ModelEntityHistory objects through the storage layer's ModelEntityHistory mapper.
	/// </summary>
	public class ModelEntityHistoryManager : IModelEntityHistoryManager
	{
		public void Insert(List<IModelEntityHistory> list)
		{
			BLMappers.ModelEntityHistoryMapper.Insert(list.Select(item => item.GetModelEntityHistoryData()).ToList());
		}

		public IModelEntityHistory Insert(IModelEntityHistory modelEntityHistory)
		{
			// The caller receives a new wrapper around the mapper's returned data, not the object
			// it passed in.
			return BLFactories.ModelEntityHistoryFactory.CreateModelEntityHistory(BLMappers.ModelEntityHistoryMapper.Insert(modelEntityHistory.GetModelEntityHistoryData()));
		}

		public void Update(IModelEntityHistory modelEntityHistory)
		{
			BLMappers.ModelEntityHistoryMapper.Update(modelEntityHistory.GetModelEntityHistoryData());
		}

		public void Delete(IModelEntityHistory modelEntityHistory)
		{
			BLMappers.ModelEntityHistoryMapper.Delete(modelEntityHistory.GetModelEntityHistoryData());
		}

		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			// Takes only the model key, so no history objects have to be loaded before they are
			// removed.
			BLMappers.ModelEntityHistoryMapper.DeleteByUdmModel(udmModel);
		}

		public bool Validate(IModelEntityHistory modelEntityHistory)
		{
			return BLMappers.ModelEntityHistoryMapper.Validate(modelEntityHistory.GetModelEntityHistoryData());
		}

		public bool Validate(IModelEntityHistory modelEntityHistory, OutputMessages output)
		{
			return BLMappers.ModelEntityHistoryMapper.Validate(modelEntityHistory.GetModelEntityHistoryData(), output);
		}
	}
}
