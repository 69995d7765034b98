/*
 * Loads states from BLProviders.StateProvider. Get returns one state or null, and the GetByKB
 * methods wrap each row through Create into an IState marked unchanged. HasRowsKB_IsRootOperation
 * runs the same query as its GetBy partner and reports only whether a row came back.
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
	/// Reads State objects through the storage layer's State provider; each comes back unchanged.
	/// </summary>
	public class StateLoader : IStateLoader
	{
		/// <summary>
		/// Null data is returned as null, so a missing key reaches the caller as null and no
		/// factory call is made without data.
		/// </summary>
		static IState Create(StateData data)
		{
			if (data == null)
				return null;
			IState result = BLFactories.StateFactory.CreateState(data);
			result.SetModeUnchanged();
			return result;
		}

		public IState Get(StateKey stateKey)
		{
			return Create(BLProviders.StateProvider.Get(stateKey));
		}

		public IEnumerable<IState> GetByKB(string kB)
		{
			return BLProviders.StateProvider.GetByKB(kB).Select(Create);
		}

		public IEnumerable<IState> GetByKB_IsRootOperation(string kB, bool isRootOperation)
		{
			return BLProviders.StateProvider.GetByKB_IsRootOperation(kB, isRootOperation).Select(Create);
		}

		public bool HasRowsKB_IsRootOperation(string kB, bool isRootOperation)
		{
			return BLProviders.StateProvider.GetByKB_IsRootOperation(kB, isRootOperation).Any();
		}
	}
}
