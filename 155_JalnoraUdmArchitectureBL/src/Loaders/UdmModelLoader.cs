/*
 * Loads Udm models through BLProviders.UdmModelProvider, wrapping each row with Create into an
 * IUdmModel marked unchanged; Get gives one model or null, and the kB queries give deferred
 * sequences.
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
	/// Reads UdmModel objects through the storage layer's UdmModel provider; each comes back unchanged.
	/// </summary>
	public class UdmModelLoader : IUdmModelLoader
	{
		static IUdmModel Create(UdmModelData data)
		{
			if (data == null)
				return null;
			IUdmModel result = BLFactories.UdmModelFactory.CreateUdmModel(data);
			result.SetModeUnchanged();
			return result;
		}

		public IUdmModel Get(UdmModelKey udmModelKey)
		{
			return Create(BLProviders.UdmModelProvider.Get(udmModelKey));
		}

		public IEnumerable<IUdmModel> GetByKB(string kB)
		{
			return BLProviders.UdmModelProvider.GetByKB(kB).Select(Create);
		}

		public IEnumerable<IUdmModel> GetByKB_ModelName(string kB, string modelName)
		{
			// The return type is a sequence, not one model, so a single kB and model name may
			// yield several models; HasRowsKB_ModelName runs this same query and only checks for a
			// first row.
			return BLProviders.UdmModelProvider.GetByKB_ModelName(kB, modelName).Select(Create);
		}

		public bool HasRowsKB_ModelName(string kB, string modelName)
		{
			return BLProviders.UdmModelProvider.GetByKB_ModelName(kB, modelName).Any();
		}
	}
}
