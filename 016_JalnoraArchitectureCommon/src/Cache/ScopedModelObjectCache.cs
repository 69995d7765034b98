/*
 * Provides a per-thread object cache whose lifetime follows nestable using-blocks. The first
 * instance on a thread owns the underlying SingleInstanceModelObjectCache and registers itself in
 * a thread-static field. Instances created while it lives only push their options onto the owner's
 * stack and pop them on Dispose. Each relevant push or pop merges the whole stack into new options
 * for the underlying cache, so scopes must be disposed innermost first.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Cache
{
	public class ScopedModelObjectCache : IKBObjectCache, IDisposable
	{
		private readonly CacheOptions m_Options;
		private readonly Stack<CacheOptions> m_StackOptions;
		/// <summary>
		/// Has no entry for the owner's own options. For each nested push it records whether
		/// options were recomputed, so the matching pop does the same.
		/// </summary>
		private readonly Stack<bool> m_ProcessOptionsOnPop;

		[ThreadStatic]
		private static ScopedModelObjectCache m_CurrentThreadCache;
		private readonly SingleInstanceModelObjectCache m_Cache;

		public ScopedModelObjectCache() : this(CacheOptions.Default)
		{
		}

		public ScopedModelObjectCache(CacheOptions options)
		{
			if (options == null)
				throw new ArgumentNullException("options");

			m_Options = options;

			ScopedModelObjectCache cache;
			// A scope already exists on this thread, so this instance stays nested with m_Cache
			// null. Its explicit IKBObjectCache members therefore throw.
			if (TryGet(out cache))
			{
				cache.PushOptions(m_Options);
				return;
			}

			// Overwrites the size in the caller's own options object before it becomes the bottom
			// of the stack.
			if (options.MaximumSize == -1)
				options.MaximumSize = CacheOptions.DefaultCacheLimit;

			m_StackOptions = new Stack<CacheOptions>();
			m_ProcessOptionsOnPop = new Stack<bool>();
			m_StackOptions.Push(m_Options);

			m_Cache = new SingleInstanceModelObjectCache(m_Options);

			m_CurrentThreadCache = this;
		}

		private static SingleInstanceModelObjectCache CurrentCache
		{
			get
			{
				// Always resolves to the thread's owner, so Clear, InternalDelete and
				// InternalInvalidate also work when called on nested instances.
				ScopedModelObjectCache cache = m_CurrentThreadCache;
				if (cache == null || cache.m_Cache == null)
					throw new InvalidOperationException(Messages.ScopedCacheNoCurrent);

				return cache.m_Cache;
			}
		}

		internal static bool TryGet(out ScopedModelObjectCache cache)
		{
			cache = m_CurrentThreadCache;
			return cache != null;
		}

		internal static bool TryGet(out IKBObjectCache cache)
		{
			ScopedModelObjectCache scopedCache = null;
			try
			{
				return TryGet(out scopedCache);
			}
			finally
			{
				cache = scopedCache;
			}
		}

		private bool IsCurrent
		{
			get
			{
				IKBObjectCache cache;
				return ScopedModelObjectCache.TryGet(out cache) && cache == this;
			}
		}

		private void PushOptions(CacheOptions options)
		{
			m_StackOptions.Push(options);
			// Recomputation is skipped only when the pushed options came from CacheOptions.Default
			// and the owner's size equals the configured limit.
			bool processOption = !options.IsDefault || m_Options.MaximumSize != CacheOptions.DefaultCacheLimit;
			m_ProcessOptionsOnPop.Push(processOption);
			if (processOption)
				UpdateCacheOptions();
		}

		private void PopOptions(CacheOptions options)
		{
			// Pops the top entry whatever options are passed in.
			m_StackOptions.Pop();
			bool processOption = m_ProcessOptionsOnPop.Pop();
			if (processOption)
				UpdateCacheOptions();
		}

		private void UpdateCacheOptions()
		{
			if (m_Cache == null)
				throw new InvalidOperationException(Messages.ScopedCacheInvalidContext);

			CacheOptions currentOptions = new CacheOptions();
			int maxSize = -1;
			// Enumeration runs from the innermost scope outward. The size takes each larger value
			// until it reaches 0 and then stays there: for example 500, -1, 100 gives 500; -1, 0,
			// 100 gives 0; and 50, 0, 100 gives 100.
			foreach (CacheOptions cacheOptions in m_StackOptions)
			{
				// Adding in reverse order to prioritize cache options defined on the innermost scope.
				currentOptions.AddKeepCachedObjects(cacheOptions.KeepCachedObjects);
				currentOptions.AddExcludeObjects(cacheOptions.ExcludeObjects);

				if (maxSize != 0 && cacheOptions.MaximumSize > maxSize)
					maxSize = cacheOptions.MaximumSize;
			}

			if (maxSize == -1)
				maxSize = CacheOptions.DefaultCacheLimit;

			currentOptions.MaximumSize = maxSize;
			// Only the innermost scope's reset flag counts.
			currentOptions.ResetCache = m_StackOptions.Peek().ResetCache;

			m_Cache.SetOptions(currentOptions);
		}

		public void Clear()
		{
			CurrentCache.Clear();
		}

		public void Delete(KBObject obj)
		{
			// When the model's object collection implements the cache-configuration interface,
			// removal is delegated to it; otherwise the object is dropped from this thread's
			// cache.
			IKBModelObjectsCacheConfiguration cacheConfiguration = obj.Model.Objects as IKBModelObjectsCacheConfiguration;
			if (cacheConfiguration != null)
			{
				cacheConfiguration.RemoveFromCaches(obj);
			}
			else
			{
				this.InternalDelete(obj);
			}
		}

		internal void InternalDelete(KBObject obj)
		{
			CurrentCache.Delete(obj);
		}

		public void Invalidate(KBObject obj)
		{
			IKBModelObjectsCacheConfiguration cacheConfiguration = obj.Model.Objects as IKBModelObjectsCacheConfiguration;
			if (cacheConfiguration != null)
			{
				cacheConfiguration.Invalidate(obj);
			}
			else
			{
				this.InternalInvalidate(obj);
			}
		}

		internal void InternalInvalidate(KBObject obj)
		{
			CurrentCache.Invalidate(obj);
		}

		#region IModelObjectCache Members

		KBObject IKBObjectCache.Get(KBModel model, Guid type, int id)
		{
			if (m_Cache == null)
				throw new InvalidOperationException(Messages.ScopedCacheInvalidContext);

			return m_Cache.Get(model, type, id);
		}

		IEnumerable<EntityKey> IKBObjectCache.Get(KBModel model, string @namespace, Guid? type, string name)
		{
			if (m_Cache == null)
				throw new InvalidOperationException(Messages.ScopedCacheInvalidContext);

			return m_Cache.Get(model, @namespace, type, name);
		}

		KBObject IKBObjectCache.Get(KBModel model, Guid guid)
		{
			if (m_Cache == null)
				throw new InvalidOperationException(Messages.ScopedCacheInvalidContext);

			return m_Cache.Get(model, guid);
		}

		void IKBObjectCache.Store(KBObject obj)
		{
			if (m_Cache == null)
				throw new InvalidOperationException(Messages.ScopedCacheInvalidContext);

			// Only single-object stores trigger enforcement of the maximum size; storing a key
			// list does not.
			m_Cache.Store(obj);
			m_Cache.EnsureMaximumSize();
		}

		void IKBObjectCache.Store(KBModel model, string @namespace, Guid? type, string name, IEnumerable<EntityKey> keys)
		{
			if (m_Cache == null)
				throw new InvalidOperationException(Messages.ScopedCacheInvalidContext);

			m_Cache.Store(model, @namespace, type, name, keys);
		}

		void IKBObjectCache.UpdateTypeName(KBModel model, EntityKey objKey, string name)
		{
			if (m_Cache == null)
				throw new InvalidOperationException(Messages.ScopedCacheInvalidContext);

			m_Cache.UpdateTypeName(model, objKey, name);
		}

		#endregion IModelObjectCache Members

		#region IDisposable Members

		public void Dispose()
		{
			ScopedModelObjectCache cache;
			// Throws when no scope is live on this thread, for example after the owner has been
			// disposed.
			if (!ScopedModelObjectCache.TryGet(out cache))
				throw new InvalidOperationException(Messages.ScopedCacheCannotDispose);

			// The owner clears its cache and ends caching on this thread.
			if (cache == this)
			{
				this.m_Cache.Clear();
				m_CurrentThreadCache = null;
			}
			else
			{
				cache.PopOptions(m_Options);
			}
		}

		#endregion IDisposable Members
	}
}
