/*
 * Write and query contract for model entity outputs. Alongside the usual IModelEntityOutput
 * insert, update, delete and validation, its first five members take a connection string and plain
 * int model and output type ids. They also work with ModelEntityOutputData rather than the object
 * interfaces.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Diagnostics.MetaValidations;
using Jalnora.Common.MetaModel;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;
using System.Collections.Generic;
namespace Jalnora.Udm.Architecture.Common.Managers
{
	public interface IModelEntityOutputManager
	{
		/// <summary>
		/// Takes both an existing and a new output type id together with a toVersionIndependent
		/// flag.
		/// </summary>
		void BulkInsertBasedOn(string connection, int modelId, int outputTypeId, int newOutputTypeId, bool toVersionIndependent);
		/// <summary>
		/// A single outputData byte array is passed together with a sequence of entity type ids in
		/// one call.
		/// </summary>
		void BulkInsertModelEntityOutput(string connection, int modelId, IEnumerable<int> entityTypeIds, int outputTypeId, int outputTypeVersion, DateTime outputTimestamp, byte[] outputData, bool versionDependent);
		ModelEntityOutputData GetLastEntityOutput(string connection, int modelId, int outputTypeId, UdmEntityKey key);
		/// <summary>
		/// Has the same parameters as GetLastEntityOutput; only the name indicates that this
		/// variant goes by entity version id.
		/// </summary>
		ModelEntityOutputData GetLastEntityOutputByEntityVersionId(string connection, int modelId, int outputTypeId, UdmEntityKey key);
		/// <summary>
		/// The id comes back through the out parameter, while the bool is the return value, a
		/// try-style shape.
		/// </summary>
		bool GetMaxEntityVersionId(string connection, int modelId, int outputTypeId, UdmEntityKey key, out int entityVersionId);
		void Insert(List<IModelEntityOutput> list);
		IModelEntityOutput Insert(IModelEntityOutput modelEntityOutput);
		void Update(IModelEntityOutput modelEntityOutput);
		void Delete(IModelEntityOutput modelEntityOutput);
		void DeleteByUdmModel(UdmModelKey udmModel);
		bool Validate(IModelEntityOutput modelEntityOutput);
		bool Validate(IModelEntityOutput modelEntityOutput, OutputMessages output);
	}
}
