/*
 * Forwards lock and state calls to the State mapper in BLMappers. The lock methods pass StateData,
 * connection strings, model ids and Guids straight through and return the mapper's raw StateData,
 * lists, ints or bools. Insert, Update, Delete and Validate unwrap an IState with GetStateData,
 * and the single-item Insert rebuilds an IState through BLFactories.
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
	/// Writes State objects through the storage layer's State mapper.
	/// </summary>
	public class StateManager : IStateManager
	{
		public StateData GetLockData(StateData state, int modelId)
		{
			// The manager leaves the state argument as it is and returns the mapper's StateData.
			// Callers should read the returned value rather than the argument.
			return BLMappers.StateMapper.GetLockData(state, modelId);
		}

		public void ReleaseLockData(StateData state, int modelId, bool ignoreModel)
		{
			// ignoreModel is passed along with modelId, unchanged; this layer does not decide
			// which of them applies.
			BLMappers.StateMapper.ReleaseLockData(state, modelId, ignoreModel);
		}

		public int ReleaseAllLocks(string connection, Guid instance)
		{
			// Takes a connection string and an instance Guid rather than a StateData, and returns
			// the mapper's int as it is.
			return BLMappers.StateMapper.ReleaseAllLocks(connection, instance);
		}

		public StateData SwitchLockData(StateData origin, StateData destination, int modelId)
		{
			// origin and destination are passed in that order, and the returned StateData comes
			// from the mapper, not from either argument.
			return BLMappers.StateMapper.SwitchLockData(origin, destination, modelId);
		}

		public StateData GetCurrentModelLock(string connection, int modelId)
		{
			return BLMappers.StateMapper.GetCurrentModelLock(connection, modelId);
		}

		public StateData GetCurrentLock(string connection)
		{
			return BLMappers.StateMapper.GetCurrentLock(connection);
		}

		public List<StateData> AllLockedObjects(string connection, int modelId)
		{
			return BLMappers.StateMapper.AllLockedObjects(connection, modelId);
		}

		public bool IsLockedByMyself(string connection, Guid stateGuid)
		{
			return BLMappers.StateMapper.IsLockedByMyself(connection, stateGuid);
		}

		public StateData GetCurrentObjectLock(string connection, string entityName, int modelId)
		{
			return BLMappers.StateMapper.GetCurrentObjectLock(connection, entityName, modelId);
		}

		public bool IsCurrentActive(string connection, int envVerId, bool isVersion, out List<StateData> currentStates)
		{
			// currentStates is an out parameter, so the mapper call assigns it before a normal
			// return, whatever the bool result.
			return BLMappers.StateMapper.IsCurrentActive(connection, envVerId, isVersion, out currentStates);
		}

		public void Insert(List<IState> list)
		{
			BLMappers.StateMapper.Insert(list.Select(item => item.GetStateData()).ToList());
		}

		public IState Insert(IState state)
		{
			return BLFactories.StateFactory.CreateState(BLMappers.StateMapper.Insert(state.GetStateData()));
		}

		public void Update(IState state)
		{
			BLMappers.StateMapper.Update(state.GetStateData());
		}

		public void Delete(IState state)
		{
			BLMappers.StateMapper.Delete(state.GetStateData());
		}

		public bool Validate(IState state)
		{
			return BLMappers.StateMapper.Validate(state.GetStateData());
		}

		public bool Validate(IState state, OutputMessages output)
		{
			return BLMappers.StateMapper.Validate(state.GetStateData(), output);
		}
	}
}
