namespace Jalnora.Architecture.Common.Cache
{
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;

using Jalnora.Udm.Framework;
using KeyList = System.Collections.Generic.List<Jalnora.Udm.Framework.EntityKey>;

/// <summary>
/// Provides a common interface for cached objects management.
/// </summary>
public interface IKBObjectCache
{
    /// <summary>
    /// Objects are found either by type Guid plus int id, or by their own Guid.
    /// </summary>
    KBObject Get(KBModel model, Guid type, int id);
    /// <summary>
    /// Name lookups return entity keys rather than objects, and the type may be null.
    /// </summary>
    IEnumerable<EntityKey> Get(KBModel model, string @namespace, Guid? type, string name);
    KBObject Get(KBModel model, Guid guid);
    void Invalidate(KBObject obj);
    void Delete(KBObject obj);
    void Store(KBObject obj);
    /// <summary>
    /// Counterpart of the key lookup: stores the key list under the same model, namespace, type and
    /// name.
    /// </summary>
    void Store(KBModel model, string @namespace, Guid? type, string name, IEnumerable<EntityKey> keys);
    void UpdateTypeName(KBModel model, EntityKey objKey, string name);
    void Clear();
}

/// <summary>
/// Provides any object with the ability to cache additional data.
/// </summary>
public interface IKBObjectCacheExtension
{
    /// <summary>
    /// Retrieve extra data from the object to cache
    /// </summary>
    /// <param name="kbObject">Object from which to retrieve the data.</param>
    /// <param name="cache">Dictionary to store the data.</param>
    void CacheExtraData(KBObject kbObject, IDictionary<string, object> cache);
}
}
