/*
 * Wraps a model's object collection so that chosen objects appear under new names. Setup installs
 * the wrapper as the model's Objects and points the old collection back at the model. m_Renames
 * maps keys to new names, and m_RenamesByName inverts it for name lookups. Name lookups try
 * renamed keys first, then fall back to the inner collection while hiding any renamed key, so an
 * object is no longer found under its old name. Objects fetched by key or guid get the new name
 * written into them, and most other members forward unchanged to the inner collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Packages.Comparer.BL.Model;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Packages.Comparer.BL.Helpers
{
    internal class RenamesModelObjects : IKBModelObjects, IEnumerable<KBObject>, IKBModelObjectsConfiguration, IKBModelObjectsCacheConfiguration
	{
		/// <summary>
		/// Model handed to KBObjectNameKey and ObjectNameResolver; in Clone this is the model
		/// passed in, not the original one.
		/// </summary>
		private readonly KBModel m_FactoryModel;
		private readonly IKBModelObjects m_Objects;
		/// <summary>
		/// A key's presence here both supplies its new name and hides it from inner-collection
		/// results under its old name.
		/// </summary>
		private readonly IDictionary<EntityKey, string> m_Renames;
		/// <summary>
		/// Reverse index from new name to keys; one name can map to several keys of different types
		/// or modules.
		/// </summary>
		private readonly MultiDictionary<string, EntityKey> m_RenamesByName;
		/// <summary>
		/// Enclosing module key for each renamed key, which GetName reads through the indexer, so
		/// every renamed key needs an entry there.
		/// </summary>
		private readonly IDictionary<EntityKey, EntityKey> m_Modules;

		private RenamesModelObjects(KBModel factoryModel, IKBModelObjects objects, IDictionary<EntityKey, string> renames, IDictionary<EntityKey, EntityKey> modules)
		{
			m_FactoryModel = factoryModel;
			m_Objects = objects;
			m_Renames = renames;
			m_Modules = modules;
			m_RenamesByName = new MultiDictionary<string, EntityKey>();

			// The index is filled once here, so entries added to renames later reach m_Renames but
			// not m_RenamesByName.
			foreach (KeyValuePair<EntityKey, string> kv in renames)
				m_RenamesByName.Add(kv.Value, kv.Key);
		}

		public static void Setup(KBModel factoryModel, IDictionary<EntityKey, string> renames, IDictionary<EntityKey, EntityKey> parents)
		{
			// The old collection must be captured before the swap, because it stays the inner
			// store for every forwarded call.
			IKBModelObjects oldObjects = factoryModel.Objects;

			factoryModel.Objects = new RenamesModelObjects(factoryModel, oldObjects, renames, parents);
			((IKBModelObjectsConfiguration)oldObjects).SetObjectFactoryModel(factoryModel);
		}

		#region IKBModelObjectsDetailConfiguration Members

		void IKBModelObjectsConfiguration.SetObjectFactoryModel(KBModel model)
		{
			// Forwarded only when the inner collection supports configuration; otherwise the call
			// does nothing.
			IKBModelObjectsConfiguration conf = m_Objects as IKBModelObjectsConfiguration;

			if (conf != null)
				conf.SetObjectFactoryModel(model);
		}

		void IKBModelObjectsConfiguration.SetObjectFactoryGuid(Guid guid)
		{
			IKBModelObjectsConfiguration conf = m_Objects as IKBModelObjectsConfiguration;

			if (conf != null)
				conf.SetObjectFactoryGuid(guid);
		}

		void IKBModelObjectsConfiguration.ResetObjectFactoryModel()
		{
			IKBModelObjectsConfiguration conf = m_Objects as IKBModelObjectsConfiguration;

			if (conf != null)
				conf.ResetObjectFactoryModel();
		}

		#endregion

		#region IKBModelObjectsCacheDetailConfiguration Members

		void IKBModelObjectsCacheConfiguration.ResetCaches()
		{
			// The inner collection is tested for IKBModelObjectsConfiguration but then cast to the
			// cache interface, so it must implement both or the cast throws.
			IKBModelObjectsConfiguration conf = m_Objects as IKBModelObjectsConfiguration;

			if (conf != null)
				((IKBModelObjectsCacheConfiguration)conf).ResetCaches();
		}

		void IKBModelObjectsCacheConfiguration.RemoveFromCaches(KBObject obj)
		{
			IKBModelObjectsCacheConfiguration conf = m_Objects as IKBModelObjectsCacheConfiguration;

			if (conf != null)
				conf.RemoveFromCaches(obj);
		}

		void IKBModelObjectsCacheConfiguration.Invalidate(KBObject obj)
		{
			IKBModelObjectsCacheConfiguration conf = m_Objects as IKBModelObjectsCacheConfiguration;

			if (conf != null)
				conf.Invalidate(obj);
		}

		#endregion

		#region IKBModelObjectsConfiguration Members

		/// <summary>
		/// The clone shares the same rename and module dictionaries; the inner collection is cloned
		/// when it can be, else the same instance is reused.
		/// </summary>
		IKBModelObjects IKBModelObjectsConfiguration.Clone(KBModel factoryModel)
		{
			IKBModelObjectsConfiguration conf = m_Objects as IKBModelObjectsConfiguration;

			if (conf != null)
				return new RenamesModelObjects(factoryModel, conf.Clone(factoryModel), m_Renames, m_Modules);

			return new RenamesModelObjects(factoryModel, m_Objects, m_Renames, m_Modules);
		}

		#endregion

		#region IKBModelObjects Members

		public KBObject Get(EntityKey key)
		{
			return ApplyRename(m_Objects.Get(key));
		}

		public KBObject Get(Guid type, QualifiedName name)
		{
			// The index is keyed only on ObjectName, so each candidate is fetched (already
			// renamed) and its full QualifiedName compared to rule out same-named objects in other
			// modules.
			KBObject obj = (from key in m_RenamesByName[name.ObjectName]
							where key.Type == type
							select new { key, o = Get(key) } into c
							where !c.o.IsNull() && c.o.QualifiedName == name
							select c.o
						   ).FirstOrDefault();

			if (!obj.IsNull())
				return obj;

			// If K is renamed from Customer to Client, asking for Client succeeds above, while
			// asking for Customer reaches the inner store, finds K and returns null here.
			obj = m_Objects.Get(type, name);
			if (!obj.IsNull() && m_Renames.ContainsKey(obj.Key))
				return null;

			return obj;
		}

		public KBObject Get(string @namespace, QualifiedName name)
		{
			// Same as the type overload, but candidates are kept when their type's descriptor
			// namespace matches; the cast requires a KBComposableEntityDescriptor.
			KBObject obj = (from key in m_RenamesByName[name.ObjectName]
							where ((KBComposableEntityDescriptor)PackageManager.Manager.GetKBObjectDescriptor(key.Type)).Namespace == @namespace
							select new { key, o = Get(key) } into c
							where !c.o.IsNull() && c.o.QualifiedName == name
							select c.o
						   ).FirstOrDefault();

			if (!obj.IsNull())
				return obj;

			obj = m_Objects.Get(@namespace, name);
			if (!obj.IsNull() && m_Renames.ContainsKey(obj.Key))
				return null;

			return obj;
		}

		public KBObject Get(Guid guid)
		{
			return ApplyRename(m_Objects.Get(guid));
		}

		#endregion

		#region IGetables Members

		IEnumerable<KBObject> IKBModelObjects.GetAll()
		{
			// Lazy: each object is renamed only as the sequence is enumerated.
			return from obj in m_Objects.GetAll() select ApplyRename(obj);
		}

		IEnumerable<KBObject> IKBModelObjects.GetAll(Guid type)
		{
			return from obj in m_Objects.GetAll(type) select ApplyRename(obj);
		}

		IEnumerable<KBObject> IKBModelObjects.GetByPropertyValue(string propName, object propValue)
		{
			return from obj in m_Objects.GetByPropertyValue(propName, propValue) select ApplyRename(obj);
		}

		public IEnumerable<KBObject> GetByPartialName(Guid type, string partialName)
		{
			return from obj in m_Objects.GetByPartialName(type, partialName) select ApplyRename(obj);
		}

		public IEnumerable<KBObject> GetByPartialName(IEnumerable<string> namespaces, string partialName)
		{
			return from obj in m_Objects.GetByPartialName(namespaces, partialName) select ApplyRename(obj);
		}

		public bool Exists(Guid type, int id)
		{
			// Checks ids only in the inner store, so renames have no effect here, unlike the name
			// overload below, which sees new names and hides old ones.
			return m_Objects.Exists(type, id);
		}

		public bool Exists(Guid type, QualifiedName name)
		{
			return !Get(type, name).IsNull();
		}
		#endregion

		#region IRetrievables Members

		public EntityKey GetKey(Guid type, QualifiedName name)
		{
			return GetKey(Get(type, name));
		}

		public EntityKey GetKey(string @namespace, QualifiedName name)
		{
			return GetKey(Get(@namespace, name));
		}

		private static EntityKey GetKey(KBObject obj)
		{
			return obj.IsNull() ? null : obj.Key;
		}

		public EntityKey GetKey(Guid guid)
		{
			return m_Objects.GetKey(guid);
		}

		public EntityKey GetNextKey(EntityKey fromKey)
		{
			return m_Objects.GetNextKey(fromKey);
		}

		public EntityKey GetCompoundKey(EntityKey key)
		{
			return m_Objects.GetCompoundKey(key);
		}

		public EntityKey GetRootCompoundKey(EntityKey key, Guid ofType)
		{
			return m_Objects.GetRootCompoundKey(key, ofType);
		}

		#endregion

		/// <summary>
		/// Builds a dotted qualified name by walking from the object up through its enclosing
		/// modules and pushing each name. Renamed keys take their name from m_Renames and their
		/// parent from m_Modules. Other keys take their name from the fetched object, then move to
		/// its module, stopping at the root module. For an object Orders in non-root module Sales
		/// whose parent is the root, the stack holds Orders, Sales and pops to "Sales.Orders".
		/// </summary>
		public KBObjectNameKey GetName(EntityKey key)
		{
			Guid type = key.Type;
			Stack<string> names = new Stack<string>();
			string name;
            KBObject o;
            Module m;

			while (!EntityKey.IsNullOrEmpty(key))
			{
				if (m_Renames.TryGetValue(key, out name))
				{
					key = m_Modules[key];
				}
				else
				{
					o = Get(key);
					name = o.Name;

					// Types using a global name end the walk after their own name, without module
					// prefixes.
					if (ObjectModuleHelper.UsesGlobalName(key.Type))
					{
						key = EntityKey.Empty;
					}
					else
					{
						m = o.Module;
						key = m.IsRoot ? EntityKey.Empty : m.Key;
					}
				}

				names.Push(name);
			}

			// Reached only when the starting key is null or empty.
			if (!names.Any())
				return null;

			// A single name needs no separator, so it is used as is.
			if (names.Count == 1)
				return new KBObjectNameKey(m_FactoryModel, type, new QualifiedName(type, names.Peek()));

			StringBuilder nsb = new StringBuilder();
			string sep = string.Empty;
			while (names.Any())
			{
				nsb.Append(sep);
				nsb.Append(names.Pop());
				sep = ".";
			}
			return new KBObjectNameKey(m_FactoryModel, type, new QualifiedName(type, nsb.ToString()));
		}

		#region IKeysGetables Members

		public IEnumerable<EntityKey> GetKeys()
		{
			return m_Objects.GetKeys();
		}

		public IEnumerable<EntityKey> GetKeys(Guid type)
		{
			return m_Objects.GetKeys(type);
		}

		public IEnumerable<EntityKey> GetKeys(DateTime fromTimestamp)
		{
			return m_Objects.GetKeys(fromTimestamp);
		}

		public IEnumerable<EntityKey> GetKeys(DateTime fromTimestamp, int count)
		{
			return m_Objects.GetKeys(fromTimestamp, count);
		}

		public IEnumerable<EntityKey> GetKeysDescending(DateTime fromTimestamp)
		{
			return m_Objects.GetKeysDescending(fromTimestamp);
		}

		public IEnumerable<EntityKey> GetKeysDescending(DateTime fromTimestamp, int count)
		{
			return m_Objects.GetKeysDescending(fromTimestamp, count);
		}

		#endregion

		#region IParenthoodable Members

		public EntityKey GetParentKey(EntityKey childKey)
		{
			return m_Objects.GetParentKey(childKey);
		}

		public IEnumerable<KBObject> GetChildren(IKBObject parent)
		{
			return m_Objects.GetChildren(parent);
		}

		public IEnumerable<KBObject> GetChildren(IKBObject parent, Guid type)
		{
			return m_Objects.GetChildren(parent, type);
		}

		public IEnumerable<KBObject> GetAllChildren(IKBObject parent)
		{
			return m_Objects.GetAllChildren(parent);
		}

		public bool HasChildren(IKBObject parent)
		{
			return m_Objects.HasChildren(parent);
		}

		#endregion

		#region IVersionables Members

		KBObject IKBModelObjects.GetVersion(EntityKey key, int version)
		{
			return m_Objects.GetVersion(key, version);
		}

		KBObject IKBModelObjects.GetVersion(EntityKey key, DateTime timestamp, bool evenIfDeleted)
		{
			return m_Objects.GetVersion(key, timestamp, evenIfDeleted);
		}

		IEnumerable<KBObject> IKBModelObjects.GetVersions(EntityKey key)
		{
			return m_Objects.GetVersions(key);
		}

		IEnumerable<KBObject> IKBModelObjects.GetVersionsDesc(EntityKey key)
		{
			return m_Objects.GetVersionsDesc(key);
		}

		#endregion

		#region IEntitiesRetrievables Members

		public Entity GetEntity(Guid type, int id)
		{
			return ApplyRename(m_Objects.GetEntity(type, id));
		}

		public Entity GetEntity(Guid guid)
		{
			return ApplyRename(m_Objects.GetEntity(guid));
		}

		#endregion

		#region IEntitiesGetables Members

		public IEnumerable<Entity> GetEntities(Guid type, string name)
		{
			// Renamed entities whose new name and type match come first, then inner entities found
			// by name, minus any renamed key whose old name still matches.
			return (from key in m_RenamesByName[name] where key.Type == type
					select GetEntity(key.Type, key.Id) into entity
					where entity != null
					select entity) // by rename
			  .Concat(m_Objects.GetEntities(type, name).Where(entity => !m_Renames.ContainsKey(entity.Key))); // by name
		}

		IEnumerable<Entity> IKBModelObjects.GetAllEntities(Guid type)
		{
			return m_Objects.GetAllEntities(type);
		}

		#endregion

		public IEnumerable<KBObject> GetByComposition(Guid type, Guid keysType, IEnumerable<int> keys)
		{
			return m_Objects.GetByComposition(type, keysType, keys);
		}

		public bool GetPropertyValue<T>(EntityKey key, string propName, out T value)
		{
			return m_Objects.GetPropertyValue<T>(key, propName, out value);
		}

		#region IEnumerable<KBObject> Members

		public IEnumerator<KBObject> GetEnumerator()
		{
			// Enumeration goes through the renaming GetAll, so objects come out with their new
			// names.
			return ((IKBModelObjects)this).GetAll().GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		/// <summary>
		/// Writes the new name into the fetched entity with SilentSetPropertyValue, skipping the
		/// call when the entity is null, not renamed, or already carries that name.
		/// </summary>
		private TEntity ApplyRename<TEntity>(TEntity entity) where TEntity : Entity
		{
			string name;
			if (entity != null && m_Renames.TryGetValue(entity.Key, out name) && entity.Name != name)
			{
				entity.SilentSetPropertyValue("Name", name);
			}

			return entity;
		}

		#region IResolvables Members

		public bool ResolveName(Module fromModule, Guid? type, string name, out ResolveResult result)
		{
			// Resolution is delegated to ObjectNameResolver with the factory model rather than
			// with the inner collection.
			return ObjectNameResolver.Resolve(m_FactoryModel, fromModule, type, name, out result);
		}

		public bool ResolveByTypeName(Module fromModule, IEnumerable<Guid> types, string name, out ResolveResult result)
		{
			return ObjectNameResolver.ResolvePossibleTypes(m_FactoryModel, fromModule, types, name, out result);
		}

		#endregion

		#region IResolvesKeys Members

		public bool ResolveName(Module fromModule, Guid? type, string name, out ResolveKeyResult result)
		{
			return ObjectNameResolver.Resolve(m_FactoryModel, fromModule, type, name, out result);
		}

		public IEnumerable<KBObject> GetByName(string @namespace, Guid? type, string name)
		{
			// The method group binds to Get(EntityKey), so items found through the rename index
			// are returned renamed.
			return GetItemsByName(@namespace, type, name,
								  m_Objects.GetByName(@namespace, type, name),
								  Get,
								  o => o.Key);
		}

		public IEnumerable<EntityKey> GetKeysByName(string @namespace, Guid? type, string name)
		{
			return GetItemsByName(@namespace, type, name,
								  m_Objects.GetKeysByName(@namespace, type, name),
								  key => key,
								  key => key);
		}

		#endregion

		/// <summary>
		/// Merges items for renamed keys whose new name matches with the base items, dropping base
		/// items whose key is renamed. A type filter takes precedence over the namespace filter,
		/// and with neither, every key renamed to that name is used. Items the lookup function
		/// returns as null are skipped, and the result is lazy.
		/// </summary>
		private IEnumerable<TItem> GetItemsByName<TItem>(string @namespace, Guid? type, string name, IEnumerable<TItem> baseItemsByName, Func<EntityKey, TItem> itemFromKey, Func<TItem, EntityKey> keyFromItem)
			where TItem:class
		{

			IEnumerable<EntityKey> query = m_RenamesByName[name];
			if (type != null)
			{
				query = query.Where(key => key.Type == type);
			}
			else if (!string.IsNullOrEmpty(@namespace))
			{
				query = query.Where(key => ((KBComposableEntityDescriptor)KBObjectDescriptor.Get(key.Type)).Namespace == @namespace);
			}

			IEnumerable<TItem> ret = (from key in query
									  let item = itemFromKey(key)
									  where !ReferenceEquals(item, null)
									  select item
					  ).Concat(
						from item in baseItemsByName
						where !m_Renames.ContainsKey(keyFromItem(item))
						select item);

			return ret;
		}
	}
}
