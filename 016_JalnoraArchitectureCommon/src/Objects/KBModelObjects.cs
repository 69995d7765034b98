/*
 * Gives a typed view of one model's object store, limited to objects of TKBObject. Every call goes
 * through the model's Objects collection, and most pass the GUID of TKBObject as the type key.
 * Results are narrowed to TKBObject in one of three ways. Single lookups use as, which gives null
 * on a mismatch. Sequences use Cast, which throws on a mismatch once enumerated. Property searches
 * use OfType, which drops mismatches. Sequences are deferred, so the store is queried only when
 * they are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public class KBModelObjects<TKBObject> : IKBModelObjects<TKBObject> where TKBObject : KBObject
	{
		private readonly KBModel m_Model;
		private readonly Guid m_Type;

		public KBModelObjects(KBModel model)
		{
			m_Model = model;
			// The type's GUID is the type key for lookups in the store.
			m_Type = typeof(TKBObject).GUID;
		}

		/// <summary>
		/// Read from the model on each access, not captured at construction.
		/// </summary>
		private IKBModelObjects Objects
		{
			get { return m_Model.Objects; }
		}

		#region IKBObjects<TKBObject> Members

		public IEnumerable<TKBObject> GetAll()
		{
			return CastObjects(Objects.GetKeys(m_Type).Select(key => Objects.Get(key)));
		}

		public TKBObject Get(int id)
		{
			return (Objects.Get(m_Type, id) as TKBObject);
		}

		public TKBObject Get(QualifiedName name)
		{
			return (Objects.Get(m_Type, name) as TKBObject);
		}

		/// <summary>
		/// A GUID lookup passes no type key, so an object of another type comes back as null.
		/// </summary>
		public TKBObject Get(Guid guid)
		{
			return (Objects.Get(guid) as TKBObject);
		}

		public bool ResolveName(Module fromModule, string name, out ResolveResult result)
		{
			return Objects.ResolveName(fromModule, m_Type, name, out result);
		}

		public bool Exists(QualifiedName name)
		{
			return Objects.Exists(m_Type, name);
		}

		/// <summary>
		/// The type and keys type come from the caller, not from TKBObject, so any result that
		/// isn't a TKBObject throws during enumeration.
		/// </summary>
		public IEnumerable<TKBObject> GetByComposition(Guid type, Guid keysType, IEnumerable<int> keys)
		{
			return Objects.GetByComposition(type, keysType, keys).Cast<TKBObject>();
		}
		
		public void GetPropertyValue<T>(EntityKey key, string propName, out T value)
		{
			Objects.GetPropertyValue(key, propName, out value);
		}

		public IEnumerable<TKBObject> GetByName(string name)
		{
			return CastObjects(Objects.GetByName(null, m_Type, name));
		}

		public IEnumerable<TKBObject> GetByPartialName(string partialName)
		{
			return CastObjects(Objects.GetByPartialName(m_Type, partialName));
		}

		/// <summary>
		/// The property search spans all types, so results are filtered rather than cast.
		/// </summary>
		public IEnumerable<TKBObject> GetByPropertyValue(string propName, object propValue)
		{
			return FilterObjects(Objects.GetByPropertyValue(propName, propValue));
		}

		public EntityKey GetKey(QualifiedName name)
		{
			return Objects.GetKey(m_Type, name);
		}

		public IEnumerable<EntityKey> GetKeys()
		{
			return Objects.GetKeys(m_Type);
		}

		public IEnumerable<EntityKey> GetKeysByName(string name)
		{
			return Objects.GetKeysByName(null, m_Type, name);
		}

		public TKBObject GetVersion(int id, int version)
		{
			// The key is built for TKBObject from the bare id.
			EntityKey key = EntityKey.CreateKey<TKBObject>(id);
			return (Objects.GetVersion(key, version) as TKBObject);
		}

		#endregion

		#region IEnumerable<TKBObject> Members

		public IEnumerator<TKBObject> GetEnumerator()
		{
			return GetAll().GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetAll().GetEnumerator();
		}

		#endregion

		private static IEnumerable<TKBObject> CastObjects(IEnumerable<KBObject> objs)
		{
			return objs.Cast<TKBObject>();
		}

		private static IEnumerable<TKBObject> FilterObjects(IEnumerable<KBObject> objs)
		{
			return objs.OfType<TKBObject>();
		}
	}
}
