/*
 * Declares the contract for an output record tied to a model and an entity version, extending
 * IKBObject. Each of those references appears twice, as a key and as an object, and
 * GetModelEntityOutputData returns the record as a ModelEntityOutputData object.
 */
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Common.Objects
{
    public interface IModelEntityOutput : IKBObject
    {
        Jalnora.Common.Mode Mode { set; get; }
        void SetModeUnchanged();
        Jalnora.Udm.Architecture.Common.Keys.ModelEntityOutputKey Key { set; get; }
        Jalnora.Udm.Architecture.Common.Keys.UdmModelKey UdmModelKey { set; get; }
        Jalnora.Udm.Architecture.Common.Keys.EntityVersionKey EntityVersionKey { set; get; }
        /// <summary>
        /// OutputTypeId and OutputTypeVersion are plain ints, so no key or object property pairs
        /// with them.
        /// </summary>
        int OutputTypeId { set; get; }
        int OutputTypeVersion { set; get; }
        Jalnora.Udm.Architecture.Common.Objects.IUdmModel UdmModel { set; get; }
        Jalnora.Udm.Architecture.Common.Objects.IEntityVersion EntityVersion { set; get; }
        System.DateTime OutputTimestamp { set; get; }
        Jalnora.Common.BinaryStream Data { set; get; }
        Jalnora.Udm.Architecture.Common.DataObjects.ModelEntityOutputData GetModelEntityOutputData();
    }
}
