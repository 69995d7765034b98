/*
 * Lets callers use the current thread's scoped cache through IKBObjectCache even when no scope
 * exists. Each member forwards to the owner found by ScopedModelObjectCache.TryGet; without one,
 * it returns null or does nothing. Because TryGet yields the owner, the explicit interface members
 * called here never reach a nested instance's missing cache.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Util;
using Jalnora.Common.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Cache
{
	public class ScopedModelObjectCacheManager : IKBObjectCache
	{
		#region IModelObjectCache Members

		public KBObject Get(KBModel model, Guid type, int id)
		{
			IKBObjectCache cache;
			if (!TryGetCache(out cache))
				return null;

			// A cached object is returned only if it belongs to the requested model, compared by
			// model Guid.
			return ReturnObject(model, cache.Get(model, type, id));
		}

		public IEnumerable<EntityKey> Get(KBModel model, string @namespace, Guid? type, string name)
		{
			IKBObjectCache cache;
			if (!TryGetCache(out cache))
				return null;

			// Key lists are passed through without the model check that single objects get.
			return cache.Get(model, @namespace, type, name);
		}

		public KBObject Get(KBModel model, Guid guid)
		{
			IKBObjectCache cache;
			if (!TryGetCache(out cache))
				return null;

			return ReturnObject(model, cache.Get(model, guid));
		}

		public void Store(KBObject obj)
		{
			IKBObjectCache cache;
			if (TryGetCache(out cache))
			{
				cache.Store(obj);
			}
		}

		public void Store(KBModel model, string @namespace, Guid? type, string name, IEnumerable<EntityKey> keys)
		{
			IKBObjectCache cache;
			if (TryGetCache(out cache))
			{
				cache.Store(model, @namespace, type, name, keys);
			}
		}

		public void UpdateTypeName(KBModel model, EntityKey objKey, string name)
		{
			IKBObjectCache cache;
			if (TryGetCache(out cache))
			{
				cache.UpdateTypeName(model, objKey, name);
			}
		}

		public void Delete(KBObject obj)
		{
			ScopedModelObjectCache cache;
			// Calls InternalDelete directly, bypassing the delegation to the model's cache
			// configuration that ScopedModelObjectCache.Delete performs.
			if (ScopedModelObjectCache.TryGet(out cache))
			{
				cache.InternalDelete(obj);
			}
		}

		public void Invalidate(KBObject obj)
		{
			ScopedModelObjectCache cache;
			if (ScopedModelObjectCache.TryGet(out cache))
			{
				// Besides invalidating, this also passes the object's current Name to
				// UpdateTypeName for its key.
				cache.InternalInvalidate(obj);
				((IKBObjectCache)cache).UpdateTypeName(obj.Model, obj.Key, obj.Name);
			}
		}
		public void Clear()
		{
			IKBObjectCache cache;
			if (TryGetCache(out cache))
			{
				cache.Clear();
			}
		}

		private static KBObject ReturnObject(KBModel model, KBObject obj)
		{
			// A null object per IsNull, an object without a model, a null requested model, or a
			// different model Guid all yield null.
			if (!obj.IsNull() && obj.Model != null && model != null && obj.Model.Guid == model.Guid)
				return obj;

			return null;
		}

		private static bool TryGetCache(out IKBObjectCache cache)
		{
			return ScopedModelObjectCache.TryGet(out cache);
		}

		#endregion IIModelObjectCache Members
	}
}
