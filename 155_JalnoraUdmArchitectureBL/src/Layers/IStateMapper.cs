/*
 * Declares writes and lock handling for State rows. Lock methods take or release a StateData lock
 * for a model id and move a lock from one state to another. They also release all locks of a Guid
 * instance, and query current, model-level and per-object locks by connection string. The usual
 * single-row writes and validation follow.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes State rows of a storage layer.
	/// </summary>
	public interface IStateMapper
	{
		StateData GetLockData(StateData state, int modelId);
		void ReleaseLockData(StateData state, int modelId, bool ignoreModel);
		int ReleaseAllLocks(string connection, Guid instance);
		StateData SwitchLockData(StateData origin, StateData destination, int modelId);
		StateData GetCurrentModelLock(string connection, int modelId);
		StateData GetCurrentLock(string connection);
		List<StateData> AllLockedObjects(string connection, int modelId);
		bool IsLockedByMyself(string connection, Guid stateGuid);
		StateData GetCurrentObjectLock(string connection, string entityName, int modelId);
		/// <summary>
		/// Returns a bool and hands back a list of StateData through the out parameter.
		/// </summary>
		bool IsCurrentActive(string connection, int envVerId, bool isVersion, out List<StateData> currentStates);
		void Insert(List<StateData> datas);
		StateData Insert(StateData data);
		void Update(StateData data);
		void Delete(StateData data);
		bool Validate(StateData data);
		bool Validate(StateData data, OutputMessages output);
	}
}
