/*
 * Wraps the object collection of a model and answers every IKBModelObjects query, and enumeration,
 * by passing it straight to that wrapped collection. Subclasses get a complete working collection
 * and override only the virtual members whose answers they need to change, reaching the unaltered
 * data through Base.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Helpers
{
	/// <summary>
	/// Abstract, so it is usable only through a subclass, even though it implements every interface
	/// member.
	/// </summary>
	public abstract class KBVirtualModelObjects : IKBModelObjects
	{
		/// <summary>
		/// Readonly, so a wrapper forwards to the same collection for its whole life.
		/// </summary>
		private readonly IKBModelObjects m_Base;
		/// <summary>
		/// Lets a subclass override delegate to the original data without calling back into its own
		/// overrides.
		/// </summary>
		protected IKBModelObjects Base
		{
			get { return m_Base; }
		}

		/// <summary>
		/// Copies the other wrapper's underlying collection, not the wrapper itself, so the new
		/// instance forwards to the same base data and none of fromModel's overrides apply to it;
		/// wrappers do not stack.
		/// </summary>
		protected KBVirtualModelObjects(KBVirtualModelObjects fromModel)
		{
			m_Base = fromModel.m_Base;
		}

		/// <summary>
		/// Reads baseModel.Objects once, at construction.
		/// </summary>
		protected KBVirtualModelObjects(KBModel baseModel)
		{
			m_Base = baseModel.Objects;
		}

		#region IKBModelObjects Members

		/// <summary>
		/// Like every member in this region, passes its arguments unchanged and returns the wrapped
		/// result; out parameters are set by the wrapped call.
		/// </summary>
		public virtual KBObject Get(EntityKey key)
		{
			return m_Base.Get(key);
		}

		public virtual KBObject Get(Guid type, QualifiedName name)
		{
			return m_Base.Get(type, name);
		}

		public virtual KBObject Get(String @namespace, QualifiedName name)
		{
			return m_Base.Get(@namespace, name);
		}

		public virtual KBObject Get(Guid guid)
		{
			return m_Base.Get(guid);
		}

		public virtual IEnumerable<KBObject> GetAll()
		{
			return m_Base.GetAll();
		}

		public virtual IEnumerable<KBObject> GetAll(Guid type)
		{
			return m_Base.GetAll(type);
		}

		/// <summary>
		/// The two ResolveName overloads differ only in the out type, ResolveResult or
		/// ResolveKeyResult, so overriding one leaves the other forwarding to the base.
		/// </summary>
		public virtual Boolean ResolveName(Module fromModule, Guid? type, String name, out ResolveResult result)
		{
			return m_Base.ResolveName(fromModule, type, name, out result);
		}

		public virtual bool ResolveByTypeName(Module fromModule, IEnumerable<Guid> types, String name, out ResolveResult result)
		{
			return m_Base.ResolveByTypeName(fromModule, types, name, out result);
		}

		public virtual Boolean ResolveName(Module fromModule, Guid? type, String name, out ResolveKeyResult result)
		{
			return m_Base.ResolveName(fromModule, type, name, out result);
		}

		public virtual IEnumerable<KBObject> GetByName(String @namespace, Guid? type, String name)
		{
			return m_Base.GetByName(@namespace, type, name);
		}

		public virtual IEnumerable<KBObject> GetByPartialName(Guid type, String partialName)
		{
			return m_Base.GetByPartialName(type, partialName);
		}

		public virtual IEnumerable<KBObject> GetByPartialName(IEnumerable<String> namespaces, String partialName)
		{
			return m_Base.GetByPartialName(namespaces, partialName);
		}

		public virtual IEnumerable<KBObject> GetByPropertyValue(String propName, Object propValue)
		{
			return m_Base.GetByPropertyValue(propName, propValue);
		}

		public virtual IEnumerable<KBObject> GetByComposition(Guid type, Guid keysType, IEnumerable<int> keys)
		{
			return m_Base.GetByComposition(type, keysType, keys);
		}

		public virtual bool Exists(Guid type, int id)
		{
			return m_Base.Exists(type, id);
		}

		public virtual bool Exists(Guid type, QualifiedName name)
		{
			return m_Base.Exists(type, name);
		}

		public virtual EntityKey GetKey(Guid type, QualifiedName name)
		{
			return m_Base.GetKey(type, name);
		}

		public virtual EntityKey GetKey(String @namespace, QualifiedName name)
		{
			return m_Base.GetKey(@namespace, name);
		}

		public virtual EntityKey GetKey(Guid guid)
		{
			return m_Base.GetKey(guid);
		}

		public virtual EntityKey GetNextKey(EntityKey fromKey)
		{
			return m_Base.GetNextKey(fromKey);
		}

		public virtual EntityKey GetCompoundKey(EntityKey key)
		{
			return m_Base.GetCompoundKey(key);
		}

		public virtual EntityKey GetRootCompoundKey(EntityKey key, Guid ofType)
		{
			return m_Base.GetRootCompoundKey(key, ofType);
		}

		public virtual KBObjectNameKey GetName(EntityKey key)
		{
			return m_Base.GetName(key);
		}

		public virtual IEnumerable<EntityKey> GetKeys()
		{
			return m_Base.GetKeys();
		}

		public virtual IEnumerable<EntityKey> GetKeys(Guid type)
		{
			return m_Base.GetKeys(type);
		}

		public virtual IEnumerable<EntityKey> GetKeysByName(string @namespace, Guid? type, string name)
		{
			return m_Base.GetKeysByName(@namespace, type, name);
		}

		///<summary>
		/// Return the keys of the elements that have been modified from a given timestamp
		///</summary>
		public virtual IEnumerable<EntityKey> GetKeys(DateTime fromTimestamp)
		{
			return m_Base.GetKeys(fromTimestamp);
		}

		///<summary>
		/// Return the keys of an specified number of objects that have been modified from a given timestamp.
		/// <param name="fromTimestamp">Starting timestamp used to get the objects sorted in ascending order</param>
		/// <param name="count">Objects count</param>
		///</summary>
		public virtual IEnumerable<EntityKey> GetKeys(DateTime fromTimestamp, int count)
		{
			return m_Base.GetKeys(fromTimestamp, count);
		}

		///<summary>
		/// Return the keys of the elements that have been modified from a given timestamp in descending
		/// order.
		///</summary>
		public virtual IEnumerable<EntityKey> GetKeysDescending(DateTime fromTimestamp)
		{
			return m_Base.GetKeysDescending(fromTimestamp);
		}

		///<summary>
		/// Return the keys of an specified number of objects that have been modified from a given timestamp, in descending
		///order.
		/// <param name="fromTimestamp">Starting timestamp used to get the objects sorted in descending order</param>
		/// <param name="count">Objects count</param>
		///</summary>
		public virtual IEnumerable<EntityKey> GetKeysDescending(DateTime fromTimestamp, int count)
		{
			return m_Base.GetKeysDescending(fromTimestamp, count);
		}

		public virtual EntityKey GetParentKey(EntityKey childKey)
		{
			return m_Base.GetParentKey(childKey);
		}

		public virtual IEnumerable<KBObject> GetChildren(IKBObject parent)
		{
			return m_Base.GetChildren(parent);
		}

		public virtual IEnumerable<KBObject> GetChildren(IKBObject parent, Guid type)
		{
			return m_Base.GetChildren(parent, type);
		}

		public virtual IEnumerable<KBObject> GetAllChildren(IKBObject parent)
		{
			return m_Base.GetAllChildren(parent);
		}

		public virtual bool HasChildren(IKBObject parent)
		{
			return m_Base.HasChildren(parent);
		}

		public virtual KBObject GetVersion(EntityKey key, int version)
		{
			return m_Base.GetVersion(key, version);
		}

		/// <summary>
		/// Unlike its neighbours this overload is not virtual, so a subclass cannot change it and
		/// it always reads from the wrapped collection.
		/// </summary>
		public KBObject GetVersion(EntityKey key, DateTime timestamp, bool evenIfDeleted)
		{
			return m_Base.GetVersion(key, timestamp, evenIfDeleted);
		}

		public virtual IEnumerable<KBObject> GetVersions(EntityKey key)
		{
			return m_Base.GetVersions(key);
		}

		public virtual IEnumerable<KBObject> GetVersionsDesc(EntityKey key)
		{
			return m_Base.GetVersionsDesc(key);
		}

		public virtual Entity GetEntity(Guid type, int id)
		{
			return m_Base.GetEntity(type, id);
		}

		public virtual Entity GetEntity(Guid guid)
		{
			return m_Base.GetEntity(guid);
		}

		public virtual IEnumerable<Entity> GetEntities(Guid type, String name)
		{
			return m_Base.GetEntities(type, name);
		}

		public virtual IEnumerable<Entity> GetAllEntities(Guid type)
		{
			return m_Base.GetAllEntities(type);
		}

		/// <summary>
		/// The type argument is passed through, so the wrapped collection alone decides how value
		/// is filled and what the returned bool reports.
		/// </summary>
		public virtual bool GetPropertyValue<T>(EntityKey key, string propName, out T value)
		{
			return m_Base.GetPropertyValue<T>(key, propName, out value);
		}

		#endregion

		#region IEnumerable<KBObject> Members

		/// <summary>
		/// Enumeration forwards separately, so overriding GetAll does not change what a foreach
		/// yields unless this method is overridden too.
		/// </summary>
		public virtual IEnumerator<KBObject> GetEnumerator()
		{
			return m_Base.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Calls the wrapped collection directly rather than the virtual GetEnumerator above, so an
		/// override of that method does not reach code that enumerates through the non-generic
		/// IEnumerable.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return m_Base.GetEnumerator();
		}

		#endregion

	}
}
