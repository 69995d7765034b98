/*
 * Builds ModelEntityVersion objects for an entity within a model: over given data, over data
 * derived by CreateModelEntityVersionData from another's data, from model and entity keys, or from
 * model and entity objects.
 */
using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's ModelEntityVersion objects over a ModelEntityVersionData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class ModelEntityVersionFactory : IModelEntityVersionFactory
	{
		public IModelEntityVersion CreateModelEntityVersion(ModelEntityVersionData modelEntityVersion)
		{
			return new ModelEntityVersion(modelEntityVersion);
		}

		public IModelEntityVersion CreateModelEntityVersion(IModelEntityVersion modelEntityVersion)
		{
			// The other object is read only through GetModelEntityVersionData.
			return new ModelEntityVersion(ModelEntityVersionData.CreateModelEntityVersionData(modelEntityVersion.GetModelEntityVersionData()));
		}

		public IModelEntityVersion CreateModelEntityVersion(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			return new ModelEntityVersion(ModelEntityVersionData.CreateModelEntityVersionData(udmModel, udmEntity));
		}

		public IModelEntityVersion CreateModelEntityVersion(IUdmModel udmModel, IUdmEntity udmEntity)
		{
			// Takes the same parameters as the key overload but as objects: their Keys build the
			// data, and the objects are then stored as UdmModel and UdmEntity; nulls throw
			// NullReferenceException.
			ModelEntityVersion result = new ModelEntityVersion(ModelEntityVersionData.CreateModelEntityVersionData(udmModel.Key, udmEntity.Key));
			result.UdmModel = udmModel;
			result.UdmEntity = udmEntity;
			return result;
		}
	}
}
