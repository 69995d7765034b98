/*
 * Builds ModelEntityOutput objects that tie an entity version in a model to an output type id and
 * version. It can build one over given data, over data derived from another output's data, from
 * keys, or from model and entity version objects.
 */
using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's ModelEntityOutput objects over a ModelEntityOutputData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class ModelEntityOutputFactory : IModelEntityOutputFactory
	{
		public IModelEntityOutput CreateModelEntityOutput(ModelEntityOutputData modelEntityOutput)
		{
			return new ModelEntityOutput(modelEntityOutput);
		}

		public IModelEntityOutput CreateModelEntityOutput(IModelEntityOutput modelEntityOutput)
		{
			return new ModelEntityOutput(ModelEntityOutputData.CreateModelEntityOutputData(modelEntityOutput.GetModelEntityOutputData()));
		}

		/// <summary>
		/// Unlike most sibling factories, the entity is given as an EntityVersionKey, not a
		/// UdmEntityKey; outputTypeId and outputTypeVersion pass through unchanged.
		/// </summary>
		public IModelEntityOutput CreateModelEntityOutput(UdmModelKey udmModel, EntityVersionKey entityVersion, int outputTypeId, int outputTypeVersion)
		{
			return new ModelEntityOutput(ModelEntityOutputData.CreateModelEntityOutputData(udmModel, entityVersion, outputTypeId, outputTypeVersion));
		}

		public IModelEntityOutput CreateModelEntityOutput(IUdmModel udmModel, IEntityVersion entityVersion, int outputTypeId, int outputTypeVersion)
		{
			// Also stores the model and entity version objects on the result after reading their
			// Keys.
			ModelEntityOutput result = new ModelEntityOutput(ModelEntityOutputData.CreateModelEntityOutputData(udmModel.Key, entityVersion.Key, outputTypeId, outputTypeVersion));
			result.UdmModel = udmModel;
			result.EntityVersion = entityVersion;
			return result;
		}
	}
}
