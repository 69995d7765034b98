/*
 * Builds ModelEntityHistory objects for an entity in a model: over given data, over data derived
 * through CreateModelEntityHistoryData from another history's data, from model and entity keys, or
 * from the model and entity objects themselves.
 */
using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's ModelEntityHistory objects over a ModelEntityHistoryData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class ModelEntityHistoryFactory : IModelEntityHistoryFactory
	{
		public IModelEntityHistory CreateModelEntityHistory(ModelEntityHistoryData modelEntityHistory)
		{
			return new ModelEntityHistory(modelEntityHistory);
		}

		public IModelEntityHistory CreateModelEntityHistory(IModelEntityHistory modelEntityHistory)
		{
			return new ModelEntityHistory(ModelEntityHistoryData.CreateModelEntityHistoryData(modelEntityHistory.GetModelEntityHistoryData()));
		}

		public IModelEntityHistory CreateModelEntityHistory(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			return new ModelEntityHistory(ModelEntityHistoryData.CreateModelEntityHistoryData(udmModel, udmEntity));
		}

		public IModelEntityHistory CreateModelEntityHistory(IUdmModel udmModel, IUdmEntity udmEntity)
		{
			// Builds the data from both Keys first, then sets UdmModel and UdmEntity on the
			// result, which the key overload does not assign here; null arguments throw
			// NullReferenceException.
			ModelEntityHistory result = new ModelEntityHistory(ModelEntityHistoryData.CreateModelEntityHistoryData(udmModel.Key, udmEntity.Key));
			result.UdmModel = udmModel;
			result.UdmEntity = udmEntity;
			return result;
		}
	}
}
