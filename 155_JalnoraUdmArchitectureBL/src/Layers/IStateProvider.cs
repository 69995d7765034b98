/*
 * Lookups of State data that a storage layer offers through IProviderFactory.StateProvider: one by
 * key, all of a KB, or a KB's filtered by IsRootOperation.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads State rows of a storage layer.
	/// </summary>
	public interface IStateProvider
	{
		StateData Get(StateKey stateKey);
		IEnumerable<StateData> GetByKB(string kB);
		IEnumerable<StateData> GetByKB_IsRootOperation(string kB, bool isRootOperation);
	}
}
