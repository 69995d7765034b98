/*
 * Declares the contract for a model extending IKBObject, with a key, KB, int id, name and int
 * type. The parent model is exposed both as an object and as a key.
 */
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Common.Objects
{
    public interface IUdmModel : IKBObject
    {
        Jalnora.Common.Mode Mode { set; get; }
        void SetModeUnchanged();
        Jalnora.Udm.Architecture.Common.Keys.UdmModelKey Key { set; get; }
        string KB { set; get; }
        int Id { set; get; }
        string Name { set; get; }
        int Type { set; get; }
        /// <summary>
        /// ParentId holds an IUdmModel object, not an id. IsParentIdLoaded is read-only, and
        /// ParentIdKey carries the parent's key.
        /// </summary>
        Jalnora.Udm.Architecture.Common.Objects.IUdmModel ParentId { set; get; }
        bool IsParentIdLoaded { get; }
        Jalnora.Udm.Architecture.Common.DataObjects.UdmModelData GetUdmModelData();
        Jalnora.Udm.Architecture.Common.Keys.UdmModelKey ParentIdKey { set; get; }

    }
}
