/*
 * Declares a typed lookup contract over stored objects of one KBObject subtype, so callers get
 * TKBObject back without casting. Each object can be found by integer id, Guid or qualified name,
 * or scanned as a sequence of objects or of keys.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
namespace Jalnora.Architecture.Common.Objects
{
	public interface IKBModelObjects<TKBObject> : IEnumerable<TKBObject> where TKBObject : KBObject
	{
		TKBObject Get (int id);
		TKBObject Get (Guid guid);
		TKBObject Get (QualifiedName name);

		bool Exists (QualifiedName name);

		/// <summary>
		/// Success comes back as the bool, and the resolution details come back through the out
		/// parameter; the module to resolve from is passed first.
		/// </summary>
		bool ResolveName (Module fromModule, string name, out ResolveResult result);
		IEnumerable<TKBObject> GetAll ();
		IEnumerable<TKBObject> GetByName (string name);
		IEnumerable<TKBObject> GetByPartialName (string partialName);
		IEnumerable<TKBObject> GetByPropertyValue (string propName, object propValue);

		EntityKey GetKey (QualifiedName name);
		IEnumerable<EntityKey> GetKeysByName (string name);
		IEnumerable<EntityKey> GetKeys();

		TKBObject GetVersion (int id, int version);

		IEnumerable<TKBObject> GetByComposition (Guid type, Guid keysType, IEnumerable<int> keys);

		/// <summary>
		/// Unlike the untyped interface's GetPropertyValue, this one returns void, so the caller
		/// gets no bool telling whether a value was found.
		/// </summary>
		void GetPropertyValue<T> (EntityKey key, string propName, out T value);
	}
}
