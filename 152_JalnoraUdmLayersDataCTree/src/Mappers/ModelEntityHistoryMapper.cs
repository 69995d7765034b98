/*
 * Reads and writes model entity history records by passing each call straight to
 * GXIOModelEntityHistoryWrapper, which holds the read cursor. GetByKB walks the records for one KB
 * lazily, so the wrapper is touched only as the caller enumerates. The static Mappers and
 * Providers are shared by every instance.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Layers.Data.CTree;
using GXIOWrapper;
using Jalnora.Udm.Layers.Data.CTree.Providers;
using Jalnora.Udm.Layers.Data.CTree.Structures;

#endregion

namespace Jalnora.Udm.Layers.Data.CTree.Mappers
{
	public class ModelEntityHistoryMapper : MarshalByRefObject
	{
		private static CTreeMappers m_mappers = new CTreeMappers();
		private static CTreeProviders m_providers = new CTreeProviders();

		internal static CTreeMappers Mappers
		{
			get
			{
				return m_mappers;
			}
		}

		internal static CTreeProviders Providers
		{
			get
			{
				return m_providers;
			}
		}

		internal static int GetNextHistoryEntryId(ModelEntityHistoryKey key)
		{
			return GXIOModelEntityHistoryWrapper.GetNextId(key);
		}

		#region Public Operations

		public ModelEntityHistoryData Insert(ModelEntityHistoryData data)
		{
			// Returns the same object it was given, not a copy read back from storage.
			GXIOModelEntityHistoryWrapper.Insert(data);
			return data;
		}

		public void Delete(ModelEntityHistoryData data)
		{
			GXIOModelEntityHistoryWrapper.Delete(data);
		}

		public void Update(ModelEntityHistoryData data)
		{
			GXIOModelEntityHistoryWrapper.Update(data);
		}

		public bool Validate(ModelEntityHistoryData data)
		{
			// Messages gathered here are thrown away, so callers that need them use the
			// two-argument overload.
			OutputMessages output = new OutputMessages();

			return Validate(data, output);
		}

		public bool Validate(ModelEntityHistoryData data,
							 OutputMessages output)
		{
			return true;
		}

		public ModelEntityHistoryData Get(ModelEntityHistoryKey key)
		{
			ModelEntityHistoryData data = GXIOModelEntityHistoryWrapper.Get(key);

			return data;
		}

		public IEnumerable<ModelEntityHistoryData> GetByKB(string kB)
		{
			#region Get ModelEntityHistories

			ModelEntityHistoryData entry = GXIOModelEntityHistoryWrapper.OnReadFirstKB(kB);

			// Nothing runs until enumeration begins; the loop ends when the wrapper returns null.
			while (entry != null)
			{
				// The caller's code runs during the yield and may move the wrapper's cursor, so
				// restoring this position lets OnReadNextKB resume after this entry.
				GXIOModelEntityHistoryWrapper.GXIOModelEntityHistoryWrapperPosition currentPosition = GXIOModelEntityHistoryWrapper.SavePosition(entry);
				yield return entry;
				GXIOModelEntityHistoryWrapper.RestorePosition(currentPosition);
				entry = GXIOModelEntityHistoryWrapper.OnReadNextKB(kB);
			}

			#endregion
		}

		#endregion
	}
}
