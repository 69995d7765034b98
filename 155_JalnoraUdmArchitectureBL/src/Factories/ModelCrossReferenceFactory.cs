/*
 * Builds ModelCrossReference objects, each a link between two entities within a model with a link
 * type and detail id. It can build one over given data, over data derived from another reference's
 * data, from keys, or from model and entity objects.
 */
using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's ModelCrossReference objects over a ModelCrossReferenceData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class ModelCrossReferenceFactory : IModelCrossReferenceFactory
	{
		public IModelCrossReference CreateModelCrossReference(ModelCrossReferenceData modelCrossReference)
		{
			return new ModelCrossReference(modelCrossReference);
		}

		public IModelCrossReference CreateModelCrossReference(IModelCrossReference modelCrossReference)
		{
			return new ModelCrossReference(ModelCrossReferenceData.CreateModelCrossReferenceData(modelCrossReference.GetModelCrossReferenceData()));
		}

		/// <summary>
		/// toEntity comes before fromEntity in both overloads; both are UdmEntityKey, so the
		/// compiler does not catch them swapped. linkType and linkTypeDetailId pass through
		/// unchanged.
		/// </summary>
		public IModelCrossReference CreateModelCrossReference(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity, int linkType, int linkTypeDetailId)
		{
			return new ModelCrossReference(ModelCrossReferenceData.CreateModelCrossReferenceData(udmModel, toEntity, fromEntity, linkType, linkTypeDetailId));
		}

		public IModelCrossReference CreateModelCrossReference(IUdmModel udmModel, IUdmEntity toEntity, IUdmEntity fromEntity, int linkType, int linkTypeDetailId)
		{
			// Also sets UdmModel, ToEntity and FromEntity on the result from the given objects;
			// any null argument throws NullReferenceException at its Key.
			ModelCrossReference result = new ModelCrossReference(ModelCrossReferenceData.CreateModelCrossReferenceData(udmModel.Key, toEntity.Key, fromEntity.Key, linkType, linkTypeDetailId));
			result.UdmModel = udmModel;
			result.ToEntity = toEntity;
			result.FromEntity = fromEntity;
			return result;
		}
	}
}
