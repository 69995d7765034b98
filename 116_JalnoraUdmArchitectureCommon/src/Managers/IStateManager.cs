/*
 * Contract for IState records and for lock handling. Some lock members pass StateData values with
 * a model id, and others query by connection string for the current lock, all locked objects, or a
 * state GUID. The remaining members are the usual insert, update, delete and validation.
 */
using System;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Diagnostics.MetaValidations;
using Jalnora.Common.MetaModel;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Objects;
using System.Collections.Generic;
namespace Jalnora.Udm.Architecture.Common.Managers
{
	public interface IStateManager
	{
		StateData GetLockData(StateData state, int modelId);
		void ReleaseLockData(StateData state, int modelId, bool ignoreModel);
		/// <summary>
		/// Returns an int and takes an instance Guid, unlike ReleaseLockData above, which returns
		/// nothing.
		/// </summary>
		int ReleaseAllLocks(string connection, Guid instance);
		/// <summary>
		/// Takes both the origin and destination StateData and returns a StateData.
		/// </summary>
		StateData SwitchLockData(StateData origin, StateData destination, int modelId);
		StateData GetCurrentModelLock(string connection, int modelId);
		StateData GetCurrentLock(string connection);
		List<StateData> AllLockedObjects(string connection, int modelId);
		bool IsLockedByMyself(string connection, Guid stateGuid);
		StateData GetCurrentObjectLock(string connection, string entityName, int modelId);
		/// <summary>
		/// Results come back through the currentStates out list as well as the bool return value.
		/// </summary>
		bool IsCurrentActive(string connection, int envVerId, bool isVersion, out List<StateData> currentStates);
		void Insert(List<IState> list);
		IState Insert(IState state);
		void Update(IState state);
		void Delete(IState state);
		bool Validate(IState state);
		bool Validate(IState state, OutputMessages output);
	}
}
