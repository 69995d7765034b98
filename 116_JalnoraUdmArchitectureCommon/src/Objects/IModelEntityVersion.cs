/*
 * Declares the contract for a version of an entity within a model, extending IKBObject. Model and
 * entity are each exposed as a key and as an object, and GetModelEntityVersionData returns the
 * record as a ModelEntityVersionData object.
 */
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Common.Objects
{
    public interface IModelEntityVersion : IKBObject
    {
        Jalnora.Common.Mode Mode { set; get; }
        void SetModeUnchanged();
        Jalnora.Udm.Architecture.Common.Keys.ModelEntityVersionKey Key { set; get; }
        Jalnora.Udm.Architecture.Common.Keys.UdmModelKey UdmModelKey { set; get; }
        Jalnora.Udm.Architecture.Common.Keys.UdmEntityKey UdmEntityKey { set; get; }
        Jalnora.Udm.Architecture.Common.Objects.IUdmModel UdmModel { set; get; }
        Jalnora.Udm.Architecture.Common.Objects.IUdmEntity UdmEntity { set; get; }
        int EntityVersionId { set; get; }
        System.DateTime Timestamp { set; get; }
        string Name { set; get; }
        string Description { set; get; }
        /// <summary>
        /// The parent entity type, parent entity and user are plain int ids, with no matching key
        /// or object property.
        /// </summary>
        int ModelParentEntityTypeId { set; get; }
        int ModelParentEntityId { set; get; }
        int ModelUserId { set; get; }
        Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityVersionData GetModelEntityVersionData();
    }
}
