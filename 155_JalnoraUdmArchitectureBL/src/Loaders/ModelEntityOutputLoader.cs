/*
 * Loads model entity output rows from BLProviders.ModelEntityOutputProvider and converts each,
 * through the private Create helper, into an IModelEntityOutput marked unchanged. Get returns one
 * object or null. The GetBy methods return deferred sequences whose objects are built anew on each
 * enumeration, and the HasRows methods run the same provider query and test it with Any. No state
 * is kept between calls, so every call reaches the provider again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Udm.Architecture.BL.Factories;
using Jalnora.Udm.Architecture.BL.Providers;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Loaders;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Loaders
{
	/// <summary>
	/// Reads ModelEntityOutput objects through the storage layer's ModelEntityOutput provider; each comes back unchanged.
	/// </summary>
	public class ModelEntityOutputLoader : IModelEntityOutputLoader
	{
		/// <summary>
		/// Returns null for null data, which Get passes through for a key with no row;
		/// Select(Create) also turns a null element from the provider into a null entry.
		/// </summary>
		static IModelEntityOutput Create(ModelEntityOutputData data)
		{
			if (data == null)
				return null;
			IModelEntityOutput result = BLFactories.ModelEntityOutputFactory.CreateModelEntityOutput(data);
			result.SetModeUnchanged();
			return result;
		}

		public IModelEntityOutput Get(ModelEntityOutputKey modelEntityOutputKey)
		{
			return Create(BLProviders.ModelEntityOutputProvider.Get(modelEntityOutputKey));
		}

		public IEnumerable<IModelEntityOutput> GetByUdmModelEntityVersion(UdmModelKey udmModel, EntityVersionKey entityVersion)
		{
			// Filters on a model key and an EntityVersionKey; this pair has no HasRows method, so
			// callers who need only existence can use Any on the result.
			return BLProviders.ModelEntityOutputProvider.GetByUdmModelEntityVersion(udmModel, entityVersion).Select(Create);
		}

		public IEnumerable<IModelEntityOutput> GetByKB(string kB)
		{
			return BLProviders.ModelEntityOutputProvider.GetByKB(kB).Select(Create);
		}

		public bool HasRowsKB(string kB)
		{
			return BLProviders.ModelEntityOutputProvider.GetByKB(kB).Any();
		}

		public IEnumerable<IModelEntityOutput> GetByUdmModel(UdmModelKey udmModel)
		{
			return BLProviders.ModelEntityOutputProvider.GetByUdmModel(udmModel).Select(Create);
		}

		public bool HasRowsUdmModel(UdmModelKey udmModel)
		{
			return BLProviders.ModelEntityOutputProvider.GetByUdmModel(udmModel).Any();
		}

		public IEnumerable<IModelEntityOutput> GetByUdmModel_OutputTypeId(UdmModelKey udmModel, int outputTypeId)
		{
			return BLProviders.ModelEntityOutputProvider.GetByUdmModel_OutputTypeId(udmModel, outputTypeId).Select(Create);
		}

		public bool HasRowsUdmModel_OutputTypeId(UdmModelKey udmModel, int outputTypeId)
		{
			return BLProviders.ModelEntityOutputProvider.GetByUdmModel_OutputTypeId(udmModel, outputTypeId).Any();
		}

		public IEnumerable<IModelEntityOutput> GetByUdmModel_OutputTypeId_OutputTimestamp(UdmModelKey udmModel, int outputTypeId, System.DateTime outputTimestamp)
		{
			return BLProviders.ModelEntityOutputProvider.GetByUdmModel_OutputTypeId_OutputTimestamp(udmModel, outputTypeId, outputTimestamp).Select(Create);
		}

		public bool HasRowsUdmModel_OutputTypeId_OutputTimestamp(UdmModelKey udmModel, int outputTypeId, System.DateTime outputTimestamp)
		{
			return BLProviders.ModelEntityOutputProvider.GetByUdmModel_OutputTypeId_OutputTimestamp(udmModel, outputTypeId, outputTimestamp).Any();
		}

		public IEnumerable<IModelEntityOutput> GetByUdmModel_OutputTypeId_EntityTypeId_EntityId_OutputTimestamp(UdmModelKey udmModel, int outputTypeId, int entityTypeId, int entityId, System.DateTime outputTimestamp)
		{
			// entityTypeId and entityId are both ints forwarded in this order, so swapping them at
			// a call site still compiles but queries other rows.
			return BLProviders.ModelEntityOutputProvider.GetByUdmModel_OutputTypeId_EntityTypeId_EntityId_OutputTimestamp(udmModel, outputTypeId, entityTypeId, entityId, outputTimestamp).Select(Create);
		}

		public bool HasRowsUdmModel_OutputTypeId_EntityTypeId_EntityId_OutputTimestamp(UdmModelKey udmModel, int outputTypeId, int entityTypeId, int entityId, System.DateTime outputTimestamp)
		{
			// Builds no objects; Any ends the enumeration after the first row.
			return BLProviders.ModelEntityOutputProvider.GetByUdmModel_OutputTypeId_EntityTypeId_EntityId_OutputTimestamp(udmModel, outputTypeId, entityTypeId, entityId, outputTimestamp).Any();
		}
	}
}
