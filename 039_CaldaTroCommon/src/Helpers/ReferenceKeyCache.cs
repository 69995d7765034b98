using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.Common.Helpers
{
	/// <summary>
	/// Caches reference keys in both directions. m_RefCacheFrom maps a source key to its targets,
	/// and m_RefCacheTo maps a target key to its sources.
	/// </summary>
	public class ReferenceKeyCache
	{
		private readonly IDictionary<EntityKey, IList<EntityKey>> m_RefCacheFrom;
		private readonly IDictionary<EntityKey, IList<EntityKey>> m_RefCacheTo;
		private readonly KBModel m_Model;
		private bool m_FullLoaded;

		public ReferenceKeyCache(KBModel model)
		{
			m_RefCacheFrom = new Dictionary<EntityKey, IList<EntityKey>>();
			m_RefCacheTo = new Dictionary<EntityKey, IList<EntityKey>>();
			m_Model = model;
		}

		private IEnumerable<EntityKey> GetReferences(EntityKey key, IDictionary<EntityKey, IList<EntityKey>> refCache, Func<EntityKey, int, IEnumerable<EntityReference>> references, Func<EntityReference, EntityKey> loader)
		{
			IList<EntityKey> tos;
			if (!refCache.TryGetValue(key, out tos))
			{
				// After a full preload, a key missing from the cache has no references, so no
				// query is made and an empty list is returned.
				if (!m_FullLoaded)
				{
					// References whose resolved key has Id 0 are dropped.
					tos = references(key, 1).Select(r => new { refKey = loader(r), r }).Where(a => a.refKey.Id != 0).Select(a => a.refKey).ToList();
					refCache.Add(key, tos);
				}
			}
			return tos ?? Enumerable.Empty<EntityKey>();
		}

		/// <summary>The keys the given object references.</summary>
		public IEnumerable<EntityKey> GetReferencesFrom(EntityKey key)
		{
			return GetReferences(key, m_RefCacheFrom, m_Model.GetReferencesFrom, r => r.To);
		}

		/// <summary>The keys of the objects that reference the given one.</summary>
		public IEnumerable<EntityKey> GetReferencesTo(EntityKey key)
		{
			return GetReferences(key, m_RefCacheTo, m_Model.GetReferencesTo, r => r.From);
		}


		public void PreLoadReferences()
		{
			if (m_FullLoaded)
				return;

			// Keys are snapshotted before the load so that lists already filled on demand are not
			// appended to and duplicated.
			HashSet<EntityKey> keys1 = new HashSet<EntityKey>(m_RefCacheFrom.Keys);
			HashSet<EntityKey> keys2 = new HashSet<EntityKey>(m_RefCacheTo.Keys);
			// Loads every reference into attribute, domain and data selector types and into the
			// specifiable types, in one model query.
			foreach (EntityReference reference in m_Model.GetReferences(1, GetSpecifyChainReferences().Concat(KBObjectHelper.SpecifiableTypes), KnowledgeBase.GetKBObjectTypes()))
			{
				// Only references with both ends saved, meaning non-zero Ids, are cached.
				if (reference.From.Id != 0 && reference.To.Id != 0)
				{
					CheckAndLoad(m_RefCacheFrom, keys1, reference.From, reference.To);
					CheckAndLoad(m_RefCacheTo, keys2, reference.To, reference.From);
				}
			}
			m_FullLoaded = true;
		}

		private static void CheckAndLoad(IDictionary<EntityKey, IList<EntityKey>> refCache, ICollection<EntityKey> alreadyCachedKeys, EntityKey cahceKey, EntityKey cacheValue)
		{
			if (alreadyCachedKeys.Contains(cahceKey))
				return;
			IList<EntityKey> referencesCache;
			if (!refCache.TryGetValue(cahceKey, out referencesCache))
			{
				referencesCache = new List<EntityKey>();
				refCache.Add(cahceKey, referencesCache);
			}
			referencesCache.Add(cacheValue);
		}

		private static IEnumerable<Guid> GetSpecifyChainReferences()
		{
			yield return ObjClass.Attribute;
			yield return ObjClass.Domain;
			yield return ObjClass.DataSelector;
		}
	}
}
