/*
 * Read-side contract for IModelEntityOutput records, each tied to a model and an entity version.
 * Queries select by model and entity version, by kB, by model, or by model and output type,
 * optionally with an output timestamp or with entity type id, entity id and timestamp. Every list
 * query except GetByUdmModelEntityVersion has a HasRows partner.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Loaders
{
    public interface IModelEntityOutputLoader
    {
        //Get functions by key
	    IModelEntityOutput Get(ModelEntityOutputKey modelEntityOutputKey);

        //Get Functions by index
	    IEnumerable<IModelEntityOutput> GetByUdmModelEntityVersion(UdmModelKey udmModel, EntityVersionKey entityVersion);
	    IEnumerable<IModelEntityOutput> GetByKB(System.String kB);
	    bool HasRowsKB(System.String kB);
	    IEnumerable<IModelEntityOutput> GetByUdmModel(UdmModelKey udmModel);
	    bool HasRowsUdmModel(UdmModelKey udmModel);
	    IEnumerable<IModelEntityOutput> GetByUdmModel_OutputTypeId(UdmModelKey udmModel, System.Int32 outputTypeId);
	    bool HasRowsUdmModel_OutputTypeId(UdmModelKey udmModel, System.Int32 outputTypeId);
	    IEnumerable<IModelEntityOutput> GetByUdmModel_OutputTypeId_OutputTimestamp(UdmModelKey udmModel, System.Int32 outputTypeId, System.DateTime outputTimestamp);
	    bool HasRowsUdmModel_OutputTypeId_OutputTimestamp(UdmModelKey udmModel, System.Int32 outputTypeId, System.DateTime outputTimestamp);
	    /// <summary>
	    /// Here the entity is given as two Int32 ids, entityTypeId and entityId, rather than as an
	    /// EntityVersionKey, although IModelEntityOutputFactory builds these records from an entity
	    /// version.
	    /// </summary>
	    IEnumerable<IModelEntityOutput> GetByUdmModel_OutputTypeId_EntityTypeId_EntityId_OutputTimestamp(UdmModelKey udmModel, System.Int32 outputTypeId, System.Int32 entityTypeId, System.Int32 entityId, System.DateTime outputTimestamp);
	    bool HasRowsUdmModel_OutputTypeId_EntityTypeId_EntityId_OutputTimestamp(UdmModelKey udmModel, System.Int32 outputTypeId, System.Int32 entityTypeId, System.Int32 entityId, System.DateTime outputTimestamp);}
}
