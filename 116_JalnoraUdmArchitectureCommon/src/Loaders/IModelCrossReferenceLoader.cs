/*
 * Read-side contract for IModelCrossReference records, each of which ties a model to a to-entity
 * and a from-entity. Lookups go by key, by the full model, to and from triple, by model alone or
 * with one side, by model with from-entity and link type, or by kB. Every list query except the
 * triple lookup has a HasRows partner taking the same arguments.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Loaders
{
    public interface IModelCrossReferenceLoader
    {
        //Get functions by key
	    IModelCrossReference Get(ModelCrossReferenceKey modelCrossReferenceKey);

        //Get Functions by index
	    IEnumerable<IModelCrossReference> GetByUdmModelToEntityFromEntity(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity);
	    IEnumerable<IModelCrossReference> GetByUdmModel(UdmModelKey udmModel);
	    bool HasRowsUdmModel(UdmModelKey udmModel);
	    IEnumerable<IModelCrossReference> GetByUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity);
	    bool HasRowsUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity);
	    IEnumerable<IModelCrossReference> GetByUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity);
	    bool HasRowsUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity);
	    /// <summary>
	    /// linkType is the same Int32 that the CreateModelCrossReference overloads accept. No query
	    /// filters by to-entity together with link type.
	    /// </summary>
	    IEnumerable<IModelCrossReference> GetByUdmModel_FromEntity_LinkType(UdmModelKey udmModel, UdmEntityKey fromEntity, System.Int32 linkType);
	    bool HasRowsUdmModel_FromEntity_LinkType(UdmModelKey udmModel, UdmEntityKey fromEntity, System.Int32 linkType);
	    IEnumerable<IModelCrossReference> GetByKB(System.String kB);
	    bool HasRowsKB(System.String kB);}
}
