using Jalnora.Udm.Architecture.BL.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Factories
{
	/// <summary>
	/// Creates the business layer's State objects over a StateData: from stored data, as a copy of
	/// another, or new.
	/// </summary>
	public class StateFactory : IStateFactory
	{
		public IState CreateState(StateData state)
		{
			return new State(state);
		}

		public IState CreateState(IState state)
		{
			StateData data = StateData.CreateStateData(state.KB, state.Name);
			StateData source = state.GetStateData();
			data.UserName = source.UserName;
			data.Guid = source.Guid;
			data.OwnerMachineName = source.OwnerMachineName;
			data.IsRootOperation = source.IsRootOperation;
			data.AdditionalInfo = source.AdditionalInfo;
			return new State(data);
		}

		public IState CreateState(string kB, string name)
		{
			return new State(StateData.CreateStateData(kB, name));
		}
	}
}
