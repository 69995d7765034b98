/*
 * Serves KB objects as they stood at a fixed timestamp. A single lookup reads the entity for the
 * model, type and id at m_Timestamp, builds a KBObject from it, and keeps it in one of two caches
 * chosen by the type's descriptor. Name searches go through a scoped cache of key lists. On a miss
 * they scan the entities of one type, or recurse over the descriptor types when no type is given.
 * Children and GetAll start from the base or current entity lists and swap each item for its
 * timestamped version, dropping items that have none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Udm.Framework;

namespace Jalnora.Layers.BL.Loaders
{
	public class KBModelVersionObjects : KBVirtualModelObjects
	{
		// Fields...
		private readonly KBModel m_Model;
		private readonly DateTime m_Timestamp;

		private readonly IKBObjectCache m_ScopedCache;
		private readonly IKBObjectCache m_SingleInstanceCache;

		/// <summary>
		/// Guards both the object caches and the name-key cache. A key-list fill calls Get while
		/// holding it, which works because a C# lock is reentrant on the same thread.
		/// </summary>
		private readonly object m_LockCacheOperation;

		public KBModelVersionObjects(KBModel baseModel, DateTime timestamp) : base(baseModel)
		{
			m_Model = baseModel;
			m_Timestamp = timestamp;

			m_ScopedCache = new ScopedModelObjectCacheManager();
			m_SingleInstanceCache = new SingleInstanceModelObjectCache(CacheOptions.Default);

			m_LockCacheOperation = new object();
		}

		public override KBObject Get(EntityKey key)
		{
			// A null key is passed on to the base class rather than dereferenced here.
			if (key == null)
				return base.Get(null);

			return Get(key.Type, key.Id);
		}

		private KBObject Get(Guid type, int id)
		{
			KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(type);
			if (descriptor == null)
				return null;

			KBObject obj;
			lock (m_LockCacheOperation)
			{
				// The descriptor chooses the cache. Only non-null loads are stored, so an object
				// missing at this timestamp is read from the store again on every call.
				IKBObjectCache storage = (descriptor.CacheType == ObjectCacheType.SingleInstance) ? m_SingleInstanceCache : m_ScopedCache;
				// First, try to retrive it from the cache...
				obj = storage.Get(Model, type, id);
				if (obj.IsNull())
				{
					obj = LoadKBObject(GetEntity(type, id));
					if (!obj.IsNull())
						storage.Store(obj);
				}
			}

			return obj;
		}
		
		public override KBObject Get(Guid guid)
		{
			// A GUID lookup skips the caches and builds a new object on each call.
			return LoadKBObject(KB.GetEntityByModelGuidTimestamp(Model, guid, m_Timestamp, false));
		}
		
		public override bool Exists(Guid type, int id)
		{
			// This goes through the cached path, so a true result also leaves the object cached.
			return Get(type, id) != null;
		}

		public override EntityKey GetKey(Guid guid)
		{
			KBObject obj = Get(guid);
			if (obj == null)
				return null;

			return obj.Key;
		}

		public override Entity GetEntity(Guid type, int id)
		{
			return KB.GetEntityByModelTypeIdTimestamp(Model, type, id, m_Timestamp, false);
		}

		public override KBObjectNameKey GetName(EntityKey key)
		{
			KBObject obj = Get(key);

			if (!obj.IsNull())
				return new KBObjectNameKey(obj);

			return null;
		}

		public override IEnumerable<KBObject> GetChildren(IKBObject parent)
		{
			return 
				base.GetChildren(parent)
					.Select(child => new { child, versionChild = Get(child.Key) })
					.Where(h => (h.versionChild != null))
					.Select(h => h.versionChild);
		}

		public override IEnumerable<EntityKey> GetKeysByName(string @namespace, Guid? type, string name)
		{
			foreach (EntityKey key in GetByName(@namespace, type, name).Select(obj => obj.Key))
				yield return key;
		}

		private static bool IsKBObject(Guid entityType)
		{
			return PackageManager.Manager != null && PackageManager.Manager.IsKBObject(entityType);
		}

		private IEnumerable<EntityKey> GetStoredKeysByName(string @namespace, Guid? type, string name, out List<KBObject> objects)
		{
			// Observad que inicializamos el objeto DESPUES del lock: no sólo es mas logico si no también
			// es mas eficiente en cuanto a cache, porque si se ha llamado a este metodo es porque estamos en
			// un caso en el que no se ha cacheado el resultado de la busqueda, y por tanto estos valores
			// no serán usados. Lo ideal sería que siempre dejase un objeto en caché la primera vez que
			// se accede a este método, pero esto sólo funciona si GetCachedKeysByName devuelve este valor,
			// y en el caso de que estas objects estén en caché devolvería null.
			objects = new List<KBObject>();
			if (type != null)
			{
				if (IsKBObject(type.Value))
				{
					HashSet<Guid> checkedGuids = new HashSet<Guid>();
					foreach (Entity entity in KB.GetEntityByTypeName(type.Value, name))
					{
						// Several entities may share one GUID. Only the first one seen at or
						// before m_Timestamp is loaded, and the loaded object's own name must
						// still match, ignoring case.
						if (!checkedGuids.Contains(entity.Guid) &&
							entity.Timestamp <= m_Timestamp)
						{
							KBObject obj = Get(entity.Key);
							if (obj != null && string.Compare(name, obj.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
								objects.Add(obj);

							checkedGuids.Add(entity.Guid);
						}
					}
				}
			}
			else
			{
				IEnumerable<Guid> types;
				// With no type, every descriptor type is searched, or only those in the namespace.
				// Each search goes through GetByName, so each per-type result gets its own cache
				// entry.
				if (!String.IsNullOrEmpty(@namespace))
					types =
						PackageManager.Manager.GetKBObjectDescriptors()
									  .Where(desc => desc.Namespace == @namespace)
									  .Select(desc => desc.Id)
									  .Distinct();
				else
					types =
						PackageManager.Manager.GetKBObjectDescriptors()
									  .Select(desc => desc.Id)
									  .Distinct();

				foreach (Guid _type in types)
					objects.AddRange(GetByName(null, _type, name));
			}

			return objects.Select(obj => obj.Key).ToList();
		}

		private IEnumerable<EntityKey> GetCachedKeysByName(string @namespace, Guid? type, string name, ref List<KBObject> objects)
		{
			if (name == null)
				throw new ArgumentNullException("name");

			lock (m_LockCacheOperation)
			{
				IEnumerable<EntityKey> keys = m_ScopedCache.Get(Model, @namespace, type, name);
				if (keys == null)
				{
					// objects is assigned only on a miss. That tells GetByName it can return the
					// objects just loaded instead of resolving the keys again.
					keys = GetStoredKeysByName(@namespace, type, name, out objects);
					m_ScopedCache.Store(Model, @namespace, type, name, keys);
				}
				return keys;
			}
		}

		public override IEnumerable<KBObject> GetByName(string @namespace, Guid? type, string name)
		{
			List<KBObject> objects = null;
			IEnumerable<EntityKey> keys = GetCachedKeysByName(@namespace, type, name, ref objects);
			// On a cache hit objects stays null, so each key is resolved lazily through Get.
			if (objects == null)
				return keys.Select(key => Get(key));
			else
				return objects;
		}

		public override KBObject Get(Guid type, QualifiedName name)
		{
			// Candidates are found by the unqualified object name and then matched on the full
			// qualified name. The first match wins.
			foreach (KBObject obj in GetByName(null, type, name.ObjectName))
			{
				if (obj.QualifiedName == name)
					return obj;
			}
			return null;
		}

		public override IEnumerable<KBObject> GetChildren(IKBObject parent, Guid type)
		{
			return GetChildren(parent).Where(child => child.Type == type);
		}

		public override IEnumerable<EntityKey> GetKeys(Guid type)
		{
			return GetAll(type).Select(obj => obj.Key);
		}
		
		public override IEnumerable<KBObject> GetAll(Guid type)
		{
			return KB.GetEntitiesByType(type)
				.Select(candidate => new { candidate, oldRevision = Get(candidate.Key) })
				.Where(h => (!h.oldRevision.IsNull()) && h.oldRevision.Timestamp <= m_Timestamp)
				.Select(h => h.oldRevision);
		}

		public override bool GetPropertyValue<T>(EntityKey key, string propName, out T value)
		{
			KBObject obj = Get(key);
			if (!obj.IsNull())
			{
				Common.Properties.Property p = obj.GetProperty(propName);
				// A property at its default value counts as unset: the method returns false with
				// default(T). The cast throws if the stored value is not a T.
				if (p != null && !p.IsDefault)
				{
					value = (T)p.Value;
					return true;
				}
			}
			value = default(T);
			return false;
		}

		// Private helper properties...
		private KBModel Model
		{
			get { return m_Model; }
		}

		private KnowledgeBase KB
		{
			get { return Model.KB; }
		}

		private KBObject LoadKBObject(Entity entity)
		{
			if (entity == null)
				return null;

			// If the created object IsNull, loading is skipped and that object is returned as is.
			KBObject obj = KBObject.Create(Model, entity.Type);

			if (!obj.IsNull())
				Entity.LoadFrom<KBObject>(obj, entity);

			return obj;
		}
	}
}
