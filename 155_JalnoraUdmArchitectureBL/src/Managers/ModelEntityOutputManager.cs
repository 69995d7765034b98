/*
 * Serves ModelEntityOutput in two ways. The first five methods take a connection string and plain
 * ids and go straight to the mapper for bulk inserts and lookups, returning raw
 * ModelEntityOutputData or out values. The rest unwrap the business object with
 * GetModelEntityOutputData, and the single-item Insert rebuilds a business object through
 * BLFactories.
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
	/// Writes ModelEntityOutput objects through the storage layer's ModelEntityOutput mapper.
	/// </summary>
	public class ModelEntityOutputManager : IModelEntityOutputManager
	{
		public void BulkInsertBasedOn(string connection, int modelId, int outputTypeId, int newOutputTypeId, bool toVersionIndependent)
		{
			// The connection string and ids are passed through unchanged; the manager checks none
			// of them.
			BLMappers.ModelEntityOutputMapper.BulkInsertBasedOn(connection, modelId, outputTypeId, newOutputTypeId, toVersionIndependent);
		}

		public void BulkInsertModelEntityOutput(string connection, int modelId, IEnumerable<int> entityTypeIds, int outputTypeId, int outputTypeVersion, DateTime outputTimestamp, byte[] outputData, bool versionDependent)
		{
			// entityTypeIds is handed on without being enumerated here, so a lazy sequence is
			// first evaluated inside the mapper. outputData is passed on as the same array the
			// caller holds.
			BLMappers.ModelEntityOutputMapper.BulkInsertModelEntityOutput(connection, modelId, entityTypeIds, outputTypeId, outputTypeVersion, outputTimestamp, outputData, versionDependent);
		}

		public ModelEntityOutputData GetLastEntityOutput(string connection, int modelId, int outputTypeId, UdmEntityKey key)
		{
			// Unlike the single-item Insert below, this returns the mapper's data object as it is,
			// with no business object wrapped around it.
			return BLMappers.ModelEntityOutputMapper.GetLastEntityOutput(connection, modelId, outputTypeId, key);
		}

		public ModelEntityOutputData GetLastEntityOutputByEntityVersionId(string connection, int modelId, int outputTypeId, UdmEntityKey key)
		{
			return BLMappers.ModelEntityOutputMapper.GetLastEntityOutputByEntityVersionId(connection, modelId, outputTypeId, key);
		}

		public bool GetMaxEntityVersionId(string connection, int modelId, int outputTypeId, UdmEntityKey key, out int entityVersionId)
		{
			// Both the bool result and entityVersionId come from the mapper. Because
			// entityVersionId is an out parameter, the mapper call assigns it before this method
			// returns normally, whatever the result.
			return BLMappers.ModelEntityOutputMapper.GetMaxEntityVersionId(connection, modelId, outputTypeId, key, out entityVersionId);
		}

		public void Insert(List<IModelEntityOutput> list)
		{
			BLMappers.ModelEntityOutputMapper.Insert(list.Select(item => item.GetModelEntityOutputData()).ToList());
		}

		public IModelEntityOutput Insert(IModelEntityOutput modelEntityOutput)
		{
			return BLFactories.ModelEntityOutputFactory.CreateModelEntityOutput(BLMappers.ModelEntityOutputMapper.Insert(modelEntityOutput.GetModelEntityOutputData()));
		}

		public void Update(IModelEntityOutput modelEntityOutput)
		{
			BLMappers.ModelEntityOutputMapper.Update(modelEntityOutput.GetModelEntityOutputData());
		}

		public void Delete(IModelEntityOutput modelEntityOutput)
		{
			BLMappers.ModelEntityOutputMapper.Delete(modelEntityOutput.GetModelEntityOutputData());
		}

		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			BLMappers.ModelEntityOutputMapper.DeleteByUdmModel(udmModel);
		}

		public bool Validate(IModelEntityOutput modelEntityOutput)
		{
			return BLMappers.ModelEntityOutputMapper.Validate(modelEntityOutput.GetModelEntityOutputData());
		}

		public bool Validate(IModelEntityOutput modelEntityOutput, OutputMessages output)
		{
			return BLMappers.ModelEntityOutputMapper.Validate(modelEntityOutput.GetModelEntityOutputData(), output);
		}
	}
}
