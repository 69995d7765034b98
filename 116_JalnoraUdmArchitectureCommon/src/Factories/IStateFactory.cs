/*
 * Declares how IState objects are created: from a data record, from another instance, or from a kB
 * string and a name.
 */
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Common.Factories
{
    public interface IStateFactory
    {
		IState CreateState(StateData state);
		IState CreateState(IState state);
		IState CreateState(string kB, string name);
    }
}
