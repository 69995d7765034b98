/*
 * Declares the contract for a state record extending IKBObject, holding a StateKey plus plain
 * values: name, KB, user name, a Guid, owner machine name, a root-operation flag and additional
 * info. GetStateData returns these as a StateData object.
 */
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Common.Objects
{
    public interface IState : IKBObject
    {
        Jalnora.Common.Mode Mode { set; get; }
        void SetModeUnchanged();
        Jalnora.Udm.Architecture.Common.Keys.StateKey Key { set; get; }
        string Name { set; get; }
        string KB { set; get; }
        string UserName { set; get; }
        System.Guid Guid { set; get; }
        string OwnerMachineName { set; get; }
        bool IsRootOperation { set; get; }
        string AdditionalInfo { set; get; }
        Jalnora.Udm.Architecture.Common.DataObjects.StateData GetStateData();
    }
}
