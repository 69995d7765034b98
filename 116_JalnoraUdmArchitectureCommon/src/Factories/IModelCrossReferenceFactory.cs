/*
 * Declares how IModelCrossReference objects are created: from a data record, from another
 * instance, or from a model plus a to-entity and a from-entity, given either as keys or as loaded
 * objects.
 */
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Factories
{
    public interface IModelCrossReferenceFactory
    {
		IModelCrossReference CreateModelCrossReference(ModelCrossReferenceData modelCrossReference);
		IModelCrossReference CreateModelCrossReference(IModelCrossReference modelCrossReference);
		/// <summary>
		/// The to-entity comes before the from-entity, the same order IModelCrossReferenceLoader
		/// uses in GetByUdmModelToEntityFromEntity.
		/// </summary>
		IModelCrossReference CreateModelCrossReference(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity, int linkType, int linkTypeDetailId);
		IModelCrossReference CreateModelCrossReference(IUdmModel udmModel, IUdmEntity toEntity, IUdmEntity fromEntity, int linkType, int linkTypeDetailId);
    }
}
