/*
 * Describes how a scoped object cache should behave: a maximum size, keys to exclude, keys to keep
 * cached, and a reset flag. Static factories build single-purpose options. ScopedModelObjectCache
 * stacks one instance per nested scope and merges them through the Add methods. A MaximumSize of
 * -1, set by Exclude and KeepCached, means the size is unspecified, so the merge takes it from
 * other scopes or from the configured limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Cache
{
	public class CacheOptions
	{
		private const string DEFAULT_CACHE_LIMIT = "ObjectsCacheLimit";

		private List<EntityKey> m_ExcludeObjects;
		private List<EntityKey> m_KeepCachedObjects;

		/// <summary>
		/// Shared by every thread and read from user settings only on first access, with 0 passed
		/// as the fallback.
		/// </summary>
		private static int? m_DefaultCacheLimit;

		internal static int DefaultCacheLimit
		{
			get
			{
				if (!m_DefaultCacheLimit.HasValue)
				{
					m_DefaultCacheLimit = ConfigurationHelper.GetUserSetting(DEFAULT_CACHE_LIMIT, 0);
				}
				return m_DefaultCacheLimit.GetValueOrDefault();
			}
		}

		internal static CacheOptions Default
		{
			// Builds a new instance on each call. The IsDefault flag lets
			// ScopedModelObjectCache.PushOptions skip recomputing merged options.
			get { return new CacheOptions() { IsDefault = true }; }
		}

		public CacheOptions()
		{
			this.MaximumSize = DefaultCacheLimit;
		}

		/// <summary>
		/// Copies the lists, so adding keys to the clone leaves this instance unchanged.
		/// </summary>
		internal CacheOptions Clone()
		{
			return new CacheOptions()
			{
				MaximumSize = MaximumSize,
				m_ExcludeObjects = m_ExcludeObjects != null ? new List<EntityKey>(m_ExcludeObjects) : null,
				m_KeepCachedObjects = m_KeepCachedObjects != null ? new List<EntityKey>(m_KeepCachedObjects) : null,
				ResetCache = this.ResetCache,
				IsDefault = this.IsDefault
			};
		}

		public static CacheOptions LimitSize(int size)
		{
			// Zero is accepted and only negatives are rejected, so this factory cannot produce the
			// -1 that the other factories use for an unspecified size.
			if (size < 0)
				throw new ArgumentOutOfRangeException("size", size, Messages.CacheOptions_InvalidSizeLimit);

			return new CacheOptions { MaximumSize = size };
		}

		public static CacheOptions Exclude(IEnumerable<KBObject> excludeObjects)
		{
			if (excludeObjects == null)
				throw new ArgumentNullException("excludeObjects");

			return new CacheOptions
			{
				MaximumSize = -1,
				m_ExcludeObjects = excludeObjects.Select(obj => obj.Key).ToList()
			};
		}

		public static CacheOptions Exclude(KBObject excludeObject)
		{
			return Exclude(new KBObject[] { excludeObject });
		}

		public static CacheOptions KeepCached(EntityKey keepCachedObjectKey)
		{
			if (keepCachedObjectKey == null)
				throw new ArgumentNullException("keepCachedObjectKey");

			return new CacheOptions
			{
				MaximumSize = -1,
				m_KeepCachedObjects = new List<EntityKey>() { keepCachedObjectKey }
			};
		}

		public int MaximumSize { get; set; }

		public bool ResetCache { get; set; }

		public IEnumerable<EntityKey> ExcludeObjects
		{
			get { return m_ExcludeObjects ?? Enumerable.Empty<EntityKey>(); }
		}

		public IEnumerable<EntityKey> KeepCachedObjects
		{
			get { return m_KeepCachedObjects ?? Enumerable.Empty<EntityKey>(); }
		}

		internal bool IsDefault { get; private set; }

		public void AddKeepCachedObjects(IEnumerable<EntityKey> keepCachedObjects)
		{
			AddObjects(keepCachedObjects, ref m_KeepCachedObjects);
		}

		public void AddExcludeObjects(IEnumerable<EntityKey> excludeObjects)
		{
			AddObjects(excludeObjects, ref m_ExcludeObjects);
		}

		/// <summary>
		/// The list is created only when keys yields at least one item, and only then is IsDefault
		/// cleared. Merging empty sources therefore keeps the property returning an empty sequence
		/// and leaves IsDefault as it was.
		/// </summary>
		private void AddObjects(IEnumerable<EntityKey> keys, ref List<EntityKey> list)
		{
			using (IEnumerator<EntityKey> enumerator = keys.GetEnumerator())
			{
				if (enumerator.MoveNext())
				{
					if (list == null)
					{
						list = new List<EntityKey>();
						this.IsDefault = false;
					}

					do
					{
						list.Add(enumerator.Current);
					} while (enumerator.MoveNext());
				}
			}
		}
	}
}
