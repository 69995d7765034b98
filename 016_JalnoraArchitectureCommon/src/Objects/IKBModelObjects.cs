/*
 * Declares the untyped lookup contract over a model's stored objects. They can be addressed by
 * EntityKey, by Guid, by type plus qualified name, or by namespace plus qualified name. Besides
 * whole objects it exposes keys alone, names, parent and child links, compound keys, historical
 * versions and raw Entity records, so a caller can choose how much to load. It also enumerates as
 * KBObject. Its Resolve methods report success as a bool and put the details in an out parameter.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	public interface IKBModelObjects : IEnumerable<KBObject>
	{
		KBObject Get (EntityKey key);
		KBObject Get (Guid type, QualifiedName name);
		KBObject Get (string @namespace, QualifiedName name);
		KBObject Get (Guid guid);

		IEnumerable<KBObject> GetAll ();
		IEnumerable<KBObject> GetAll (Guid type);

		IEnumerable<KBObject> GetByComposition (Guid type, Guid keysType, IEnumerable<int> keys);

		bool GetPropertyValue<T> (EntityKey key, string propName, out T value);

		/// <summary>
		/// The type is nullable, so a caller can pass no type; this overload and the later
		/// ResolveName differ only in the kind of out result they fill.
		/// </summary>
		bool ResolveName (Module fromModule, Guid? type, string name, out ResolveResult result);
		bool ResolveByTypeName (Module fromModule, IEnumerable<Guid> type, string name, out ResolveResult result);
		bool ResolveName (Module fromModule, Guid? type, string name, out ResolveKeyResult result);
		IEnumerable<KBObject> GetByName (string @namespace, Guid? type, string name);
		IEnumerable<EntityKey> GetKeysByName (string @namespace, Guid? type, string name);
		IEnumerable<KBObject> GetByPartialName (Guid type, string partialName);
		IEnumerable<KBObject> GetByPartialName (IEnumerable<string> namespaces, string partialName);
		IEnumerable<KBObject> GetByPropertyValue (string propName, object propValue);

		bool Exists (Guid type, int id);
		bool Exists (Guid type, QualifiedName name);

		EntityKey GetKey (Guid type, QualifiedName name);
		EntityKey GetKey (string @namespace, QualifiedName name);
		EntityKey GetKey (Guid guid);

		EntityKey GetNextKey (EntityKey fromKey);
		EntityKey GetCompoundKey (EntityKey key);
		EntityKey GetRootCompoundKey (EntityKey key, Guid ofType);

		KBObjectNameKey GetName(EntityKey key);

		IEnumerable<EntityKey> GetKeys();
		IEnumerable<EntityKey> GetKeys(Guid type);
		IEnumerable<EntityKey> GetKeys(DateTime fromTimestamp);
		/// <summary>
		/// Each timestamp overload has a twin that also takes a count, and the Descending pair
		/// below mirrors both.
		/// </summary>
		IEnumerable<EntityKey> GetKeys(DateTime fromTimestamp, int count);
		IEnumerable<EntityKey> GetKeysDescending(DateTime fromTimestamp);
		IEnumerable<EntityKey> GetKeysDescending(DateTime fromTimestamp, int count);

		EntityKey GetParentKey(EntityKey key);
		IEnumerable<KBObject> GetChildren (IKBObject parent);
		IEnumerable<KBObject> GetChildren (IKBObject parent, Guid type);
		IEnumerable<KBObject> GetAllChildren (IKBObject parent);
		bool HasChildren (IKBObject parent);

		KBObject GetVersion (EntityKey key, int version);
		/// <summary>
		/// Unlike the version-number overload, this one selects by timestamp and carries an
		/// evenIfDeleted flag.
		/// </summary>
		KBObject GetVersion (EntityKey key, DateTime timestamp, bool evenIfDeleted);
		IEnumerable<KBObject> GetVersions (EntityKey key);
		IEnumerable<KBObject> GetVersionsDesc (EntityKey key);

		Entity GetEntity (Guid type, int id);
		Entity GetEntity (Guid guid);

		IEnumerable<Entity> GetEntities (Guid type, string name);
		IEnumerable<Entity> GetAllEntities (Guid type);
	}
}
