/*
 * Declares writes for ModelEntityOutput rows, plus a few reads, that take a connection string and
 * int ids rather than keys. These cover bulk inserts, copying outputs from one output type id to
 * another, and finding the last output or the highest entity version id for an entity. The usual
 * single-row writes, a delete by UdmModel and validation follow.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes ModelEntityOutput rows of a storage layer.
	/// </summary>
	public interface IModelEntityOutputMapper
	{
		void BulkInsertBasedOn(string connection, int modelId, int outputTypeId, int newOutputTypeId, bool toVersionIndependent);
		void BulkInsertModelEntityOutput(string connection, int modelId, IEnumerable<int> entityTypeIds, int outputTypeId, int outputTypeVersion, DateTime outputTimestamp, byte[] outputData, bool versionDependent);
		ModelEntityOutputData GetLastEntityOutput(string connection, int modelId, int outputTypeId, UdmEntityKey key);
		ModelEntityOutputData GetLastEntityOutputByEntityVersionId(string connection, int modelId, int outputTypeId, UdmEntityKey key);
		/// <summary>
		/// Returns a bool and hands the id back through the out parameter.
		/// </summary>
		bool GetMaxEntityVersionId(string connection, int modelId, int outputTypeId, UdmEntityKey key, out int entityVersionId);
		void Insert(List<ModelEntityOutputData> datas);
		ModelEntityOutputData Insert(ModelEntityOutputData data);
		void Update(ModelEntityOutputData data);
		void Delete(ModelEntityOutputData data);
		void DeleteByUdmModel(UdmModelKey udmModel);
		bool Validate(ModelEntityOutputData data);
		bool Validate(ModelEntityOutputData data, OutputMessages output);
	}
}
