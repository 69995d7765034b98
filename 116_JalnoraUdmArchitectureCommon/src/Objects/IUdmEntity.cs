/*
 * Declares the contract for an entity extending IKBObject, identified by a UdmEntityKey and an int
 * Id. Its type is given both as an EntityTypeKey and as an IEntityType object.
 */
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Common.Objects
{
    public interface IUdmEntity : IKBObject
    {
        Jalnora.Common.Mode Mode { set; get; }
        void SetModeUnchanged();
        Jalnora.Udm.Architecture.Common.Keys.UdmEntityKey Key { set; get; }
        Jalnora.Udm.Architecture.Common.Keys.EntityTypeKey TypeKey { set; get; }
        int Id { set; get; }
        Jalnora.Udm.Architecture.Common.Objects.IEntityType Type { set; get; }
        int LastVersionId { set; get; }
        /// <summary>
        /// GUID here is a string, unlike the System.Guid that IState uses.
        /// </summary>
        string GUID { set; get; }
        Jalnora.Udm.Architecture.Common.DataObjects.UdmEntityData GetUdmEntityData();
    }
}
