/*
 * Maps model entities to table rows by reading BLProviders.ModelEntityToTableProvider and wrapping
 * each row as an IModelEntityToTable marked unchanged. Lists are returned as deferred Selects,
 * single lookups as an object or null, and each HasRows method repeats its query to test for any
 * row.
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
	/// Reads ModelEntityToTable objects through the storage layer's ModelEntityToTable provider; each comes back unchanged.
	/// </summary>
	public class ModelEntityToTableLoader : IModelEntityToTableLoader
	{
		/// <summary>
		/// The null check lets Get return null for a missing key; every object built here leaves in
		/// unchanged mode.
		/// </summary>
		static IModelEntityToTable Create(ModelEntityToTableData data)
		{
			if (data == null)
				return null;
			IModelEntityToTable result = BLFactories.ModelEntityToTableFactory.CreateModelEntityToTable(data);
			result.SetModeUnchanged();
			return result;
		}

		public IModelEntityToTable Get(ModelEntityToTableKey modelEntityToTableKey)
		{
			return Create(BLProviders.ModelEntityToTableProvider.Get(modelEntityToTableKey));
		}

		public IEnumerable<IModelEntityToTable> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			return BLProviders.ModelEntityToTableProvider.GetByUdmModelUdmEntity(udmModel, udmEntity).Select(Create);
		}

		public IEnumerable<IModelEntityToTable> GetByUdmModel_TableId_TablePK(UdmModelKey udmModel, int tableId, string tablePK)
		{
			// tablePK is a string and tableId an int, both forwarded as given; no trimming or
			// parsing happens here.
			return BLProviders.ModelEntityToTableProvider.GetByUdmModel_TableId_TablePK(udmModel, tableId, tablePK).Select(Create);
		}

		public bool HasRowsUdmModel_TableId_TablePK(UdmModelKey udmModel, int tableId, string tablePK)
		{
			return BLProviders.ModelEntityToTableProvider.GetByUdmModel_TableId_TablePK(udmModel, tableId, tablePK).Any();
		}

		public IEnumerable<IModelEntityToTable> GetByKB(string kB)
		{
			return BLProviders.ModelEntityToTableProvider.GetByKB(kB).Select(Create);
		}

		public bool HasRowsKB(string kB)
		{
			// Any only checks for a first row, so this never runs the factory.
			return BLProviders.ModelEntityToTableProvider.GetByKB(kB).Any();
		}
	}
}
