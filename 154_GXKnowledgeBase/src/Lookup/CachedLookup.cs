/*
 * Turns knowledge-base query rows into GXObject instances and caches them by id key and by name
 * key, so repeated lookups share one instance without another query. Subclasses supply the
 * single-object query text and the row-to-object mapping. InternalGetById and InternalGetByName
 * check their cache, and otherwise run one query through RetrieveObject. InternalLoadList swaps
 * freshly read objects for cached ones, and InitializeLookup empties both caches.
 */
using System;
using System.Collections.Specialized;

namespace GXKnowledgeBase.Lookup
{
	internal abstract class CachedLookup : BaseLookup
	{
		private HybridDictionary m_CacheById;
		private HybridDictionary m_CacheByName;
		private bool m_UseCacheById = true;
		private bool m_UseCacheByName = true;

		internal CachedLookup(KnowledgeBase kb) : base(kb)
		{
			m_CacheById = new HybridDictionary();
			m_CacheByName = new HybridDictionary();
			SetCacheUse(true, true);
		}

		protected void SetCacheUse(bool useCacheId, bool useCacheName)
		{
			m_UseCacheById = useCacheId;
			m_UseCacheByName = useCacheName;
		}

		public override void InitializeLookup()
		{
			base.InitializeLookup();
			ClearCache();
		}

		private void ClearCache()
		{
			m_CacheById.Clear();
			m_CacheByName.Clear();
		}
		
		protected GXObject InternalGetById(GXObjectIdKey key)
		{
			// A miss, or a disabled id cache, runs a query. If no row comes back, null is
			// returned, and since AddToCache ignores null, the next call queries again.
			if (m_UseCacheById &&  m_CacheById.Contains(key))
			{
				return (GXObject)m_CacheById[key];
			}
			else
			{
				GXObject obj = RetrieveObject(GetRetrieveByIdString(key));
				AddToCache(obj);
				return obj;
			}
		}

		protected GXObject InternalGetByName(GXObjectNameKey key)
		{
			
			if (m_UseCacheByName && m_CacheByName.Contains(key))
			{
				return (GXObject)m_CacheByName[key];
			}
			else
			{
				GXObject obj = RetrieveObject(GetRetrieveByNameString(key));
				AddToCache(obj);
				return obj;
			}
		}

		protected GXObjectList InternalGetList(KnowledgeBaseQuery query)
		{
			return InternalGetList(query, null, null);
		}

		internal delegate bool ListQueryFilter(KnowledgeBaseQuery query);
		internal delegate bool ListObjectFilter(GXObject obj);
		protected GXObjectList InternalGetList(KnowledgeBaseQuery query, ListQueryFilter queryFilter, 
			ListObjectFilter objFilter)
		{
			GXObjectList list = new GXObjectList();
			InternalLoadList(query, list, queryFilter, objFilter);
			return list;
		}

		/// <summary>
		/// Rows are read to the end of the query, which the caller owns and disposes. queryFilter
		/// sees the raw row before an object is built, and objFilter sees the built object.
		/// </summary>
		protected void InternalLoadList(KnowledgeBaseQuery query, GXObjectList list, 
			ListQueryFilter queryFilter, ListObjectFilter objFilter)
		{
			while (query.Read())
			{
				if (queryFilter == null || queryFilter(query))
				{
					GXObject obj = RetrieveData(query);
					if (objFilter == null || objFilter(obj))
					{
						// Returning the cached instance keeps one object per key, so changes made
						// to an object fetched earlier stay visible through the list.
						GXObject copy = GetCopyFromCache(obj);
						if (copy != null)
						{
							list.Add(copy);
							obj = null;
						}
						else
						{
							AddToCache(obj);
							list.Add(obj);
						}
					}
				}
			}
		}

		private GXObject RetrieveObject(string queryString)
		{
			using (KnowledgeBaseQuery query = m_KB.ExecuteQuery(queryString))
			{
				if (query.Read())
				{
					return RetrieveData(query);
				}
			}
			return null;
		}

		private void AddToCache(GXObject obj)
		{
			// Both caches are filled only when the name cache is enabled. An object whose name key
			// is already cached is not stored again under its id either.
			if (obj != null && m_UseCacheByName)
			{
				GXObjectNameKey nameKey = obj.GetNameKey();

				if (!m_CacheByName.Contains(nameKey))
				{
					m_CacheById[obj.GetIdKey()] = obj;
					m_CacheByName[nameKey] = obj;
				}
			}
		}

		private GXObject GetCopyFromCache(GXObject obj)
		{
			GXObject result = null;
			if (m_UseCacheById)
			{
				result = (GXObject)m_CacheById[obj.GetIdKey()];
			}
			else if (m_UseCacheByName)
			{
				result = (GXObject)m_CacheByName[obj.GetNameKey()];
			}
			return result;
		}

		internal int CacheSize
		{
			get
			{
				return Math.Max(m_CacheById.Count, m_CacheByName.Count);
			}
		}

		protected string GetQueryString(string table, string condition)
		{
			// A null or empty condition yields a plain SELECT over the whole table.
			if (condition != null && condition != string.Empty)
			{
				return string.Format("SELECT * FROM {0} WHERE {1}", table, condition);
			}
			else
			{
				return string.Format("SELECT * FROM {0}", table);
			}
		}

		protected abstract string GetRetrieveByIdString(GXObjectIdKey key);
		protected abstract string GetRetrieveByNameString(GXObjectNameKey key);
		protected abstract GXObject RetrieveData(KnowledgeBaseQuery query);
	}
}
