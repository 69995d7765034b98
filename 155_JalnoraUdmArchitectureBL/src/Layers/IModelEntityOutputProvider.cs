/*
 * Declares the read side for ModelEntityOutput rows. Lookups start from a UdmModel and add, in
 * turn, an output type id, an output timestamp, and an entity type id with an entity id. Others go
 * by model and entity version, by KB, or by the row's own key.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads ModelEntityOutput rows of a storage layer.
	/// </summary>
	public interface IModelEntityOutputProvider
	{
		ModelEntityOutputData Get(ModelEntityOutputKey modelEntityOutputKey);
		IEnumerable<ModelEntityOutputData> GetByUdmModelEntityVersion(UdmModelKey udmModel, EntityVersionKey entityVersion);
		IEnumerable<ModelEntityOutputData> GetByKB(string kB);
		IEnumerable<ModelEntityOutputData> GetByUdmModel(UdmModelKey udmModel);
		IEnumerable<ModelEntityOutputData> GetByUdmModel_OutputTypeId(UdmModelKey udmModel, int outputTypeId);
		IEnumerable<ModelEntityOutputData> GetByUdmModel_OutputTypeId_OutputTimestamp(UdmModelKey udmModel, int outputTypeId, System.DateTime outputTimestamp);
		/// <summary>
		/// Identifies the entity by plain int type and entity ids rather than by a UdmEntityKey.
		/// </summary>
		IEnumerable<ModelEntityOutputData> GetByUdmModel_OutputTypeId_EntityTypeId_EntityId_OutputTimestamp(UdmModelKey udmModel, int outputTypeId, int entityTypeId, int entityId, System.DateTime outputTimestamp);
	}
}
