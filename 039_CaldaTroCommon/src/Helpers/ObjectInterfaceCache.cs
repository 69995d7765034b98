/*
 * Records which entity keys an object's interface depends on, and detects whether a save changed
 * that interface. ObjectInterfaceCache builds an ObjectInterface (a timestamp plus dependency
 * keys) once per key, from the entity's stored independent output under the arguments 400 and 0.
 * When that output is missing or unreadable, it falls back to the object's own timestamp with no
 * dependencies. KBObjectInterfaceDescriptor takes a snapshot of interface-related stored property
 * values when it is created. HasChanged compares that snapshot with the current values. Both
 * methods use the same set of properties for each object type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Controls;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
	internal class ObjectInterfaceCache
	{
		/// <summary>
		/// Entries are never removed or refreshed, so a later change to an entity's stored output
		/// is not seen through the same cache instance.
		/// </summary>
		private readonly IDictionary<EntityKey, ObjectInterface> m_InterfaceCache;

		public ObjectInterfaceCache()
		{
			m_InterfaceCache = new Dictionary<EntityKey, ObjectInterface>();
		}
		/// <summary>
		/// Returns the cached interface for objKey, and builds it on the first request. The stored
		/// bytes are converted to a string and parsed as an entity key list within a descriptor
		/// context over the model.
		/// </summary>
		public ObjectInterface LoadObjectInterface(KBModel model, EntityKey objKey)
		{
			ObjectInterface result;
			if (!m_InterfaceCache.TryGetValue(objKey, out result))
			{
				try
				{
					byte[] barray;
					DateTime timestamp;
					if (Entity.LoadEntityIndependentOutput(model, objKey, 400, 0, out timestamp, out barray))
					{
						ITypeDescriptorContext pdContext = new TypeDescriptorContext(null, model);
						string entityKeyListAsString = Jalnora.Common.Helpers.Convert.ToString(barray);
						IEnumerable<EntityKey> dependencies = EntityKeyListConverter.ConvertFromString(entityKeyListAsString, pdContext);
						result = new ObjectInterface(timestamp, dependencies);
					}
				}
				catch { }

				// The fallback has no dependencies. Its timestamp is the object's own timestamp,
				// or the current UTC time when no object exists for the key.
				if (result == null)
				{
					KBObject kbObj = KBObject.Get(model, objKey);
					result = new ObjectInterface(kbObj != null ? kbObj.Timestamp : DateTime.UtcNow);
				}

				// Fallback results are cached as well, so a failed load is not retried for this
				// key. The TryGetValue guard above keeps Add from throwing on a duplicate key.
				m_InterfaceCache.Add(objKey, result);
			}
			return result;
		}
	}

	/// <summary>
	/// A timestamp plus the dependency keys in the order they were given; enumerating it yields
	/// those keys.
	/// </summary>
	internal class ObjectInterface : IEnumerable<EntityKey>
	{
		private readonly List<EntityKey> m_Dependencies;

		public ObjectInterface(DateTime timestamp)
		{
			this.Timestamp = timestamp;
			m_Dependencies = new List<EntityKey>();
		}
		public ObjectInterface(DateTime timestamp, IEnumerable<EntityKey> dependencies) : this(timestamp)
		{
			// A null dependencies sequence makes AddRange throw.
			m_Dependencies.AddRange(dependencies);
		}

		public DateTime Timestamp { get; private set; }

		public IEnumerator<EntityKey> GetEnumerator()
		{
			return m_Dependencies.GetEnumerator();
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// Snapshot of the stored property values that make up a KB object's interface, taken when the
	/// descriptor is created. HasChanged reports whether any of them now differs.
	/// </summary>
	internal class KBObjectInterfaceDescriptor
	{
		/// <summary>
		/// Key for the structure part's text, kept in m_OldValues next to real property names; it
		/// must not clash with any property name.
		/// </summary>
		private const string StructurePropName = "_structure_content_";
		private readonly KBObject m_KBObject;
		private readonly Dictionary<string, object> m_OldValues;
		
		#region Properties

		public KBObject KBObject
		{
			get { return m_KBObject; }
		}

		#endregion

		/// <summary>
		/// Set only for a business-component transaction whose structure part was loaded and dirty
		/// when the snapshot was taken.
		/// </summary>
		private bool m_NeedCheckStructure;
		/// <summary>
		/// New objects store no snapshot, so HasChanged must treat them as changed.
		/// </summary>
		private bool m_IsInsert;

		public KBObjectInterfaceDescriptor(KBObject kbObject)
		{
			m_OldValues = new Dictionary<string, object>();
			m_KBObject = kbObject;
			GetValues();
		}

		/// <summary>
		/// Reads the flag from the snapshot, not from the object. It is true only for a transaction
		/// whose recorded flag was the boolean true.
		/// </summary>
		private bool WasBusinessComponent
		{
			get
			{
				if (m_KBObject.Type != ObjClass.Transaction) { return false; }
				object oldValue;
				return m_OldValues.TryGetValue("idISBUSINESSCOMPONENT", out oldValue) &&
				       oldValue != null && oldValue is bool && ((bool)oldValue);
			}
		}

		private void StoreValues(params string[] propertyNames)
		{
			foreach (string propertyName in propertyNames)
			{
				m_OldValues[propertyName] = m_KBObject.GetStoredPropertyValue(propertyName);
			}
		}

		private T GetAndStoreValue<T>(string propertyName)
		{
			T value = m_KBObject.GetStoredPropertyValue<T>(propertyName);
			m_OldValues[propertyName] = value;
			return value;
		}

		private void GetValues()
		{
			m_OldValues.Clear();
			// An object in insert mode or with id 0 gets no snapshot, so HasChanged always reports
			// a change for it.
			if (m_KBObject.Mode == Jalnora.Common.Mode.Insert || m_KBObject.Key.Id == 0)
			{
				m_IsInsert = true;
				return;
			}

			if (m_KBObject.Type == ObjClass.Transaction)
			{
				bool isBusinessComponent = GetAndStoreValue<bool>("idISBUSINESSCOMPONENT");
				if (isBusinessComponent)
				{
					StoreValues("SdtTypes");
					// The structure is compared only when its part is loaded and dirty. The old
					// text comes from the object fetched again by key, not from this instance,
					// because this instance's part holds the pending edits.
					m_NeedCheckStructure = m_KBObject.Parts.IsPartReady(PartType.Structure) && m_KBObject.Parts[PartType.Structure].Dirty;
					if (m_NeedCheckStructure)
					{
						m_OldValues[StructurePropName] = GetStructureDescriptor(KBObject.Get(m_KBObject.Model, m_KBObject.Key));
					}
				}
				StoreValues("URLAccess");
			}
			else if (m_KBObject.Type == ObjClass.WebPanel)
			{
				StoreValues("WEB_COMP", "URLAccess");
			}
			else if (m_KBObject.Type == ObjClass.SDT || m_KBObject.Type == ObjClass.DataSelector)
			{
				StoreValues("SdtTypes");
			}
			// These properties are recorded for every object type, after the type-specific ones.
			StoreValues("Name", "Signatures", "PublicMethods", "IsMain", "CALL_PROTOCOL", "USE_ENCRYPTION");
		}

		/// <summary>
		/// Returns an empty string when the object or its structure part is missing, so the two
		/// sides still compare as strings.
		/// </summary>
		private static string GetStructureDescriptor(KBObject kbObject)
		{
			if (kbObject == null) { return string.Empty; }
			CaldaTro.Common.Parts.StructurePart part = kbObject.Parts.Get<CaldaTro.Common.Parts.StructurePart>();
			if (part != null) { return part.ToString(); }
			return string.Empty;
		}
		public override int GetHashCode()
		{
			return m_KBObject.GetHashCode();
		}

		private bool CheckProperties(params string[] propertyNames)
		{
			// True if any listed property differs; Array.Exists stops at the first difference.
			return Array.Exists(propertyNames, CheckProperty);
		}
		private bool CheckProperty(string propertyName)
		{
			object value;
			// A property missing from the snapshot counts as changed.
			if (!m_OldValues.TryGetValue(propertyName, out value)) { return true; }
			// Static Equals handles nulls and boxed values, so two boxed true values compare
			// equal.
			return !Equals(value, m_KBObject.GetStoredPropertyValue(propertyName));
		}
		public bool HasChanged()
		{
			if (m_IsInsert) { return true; }

			if (m_KBObject.Type == ObjClass.Transaction)
			{
				if (CheckProperty("idISBUSINESSCOMPONENT")) { return true; }
				// By this point the flag has not changed (otherwise the method already returned),
				// so the old value also describes the current state.
				if (WasBusinessComponent)
				{
					if (CheckProperty("SdtTypes")) { return true; }
					if (m_NeedCheckStructure)
					{
						object structDescriptor;
						// A missing structure entry counts as a change, the same way CheckProperty
						// treats a missing property.
						if (!m_OldValues.TryGetValue(StructurePropName, out structDescriptor)) { return true; }
						if (!Equals(structDescriptor, GetStructureDescriptor(m_KBObject))) { return true; }
					}
				}
				if (CheckProperty("URLAccess")) { return true; }
			}
			else if (m_KBObject.Type == ObjClass.WebPanel)
			{
				if (CheckProperties("WEB_COMP", "URLAccess")) { return true; }
			}
			else if (m_KBObject.Type == ObjClass.SDT || m_KBObject.Type == ObjClass.DataSelector)
			{
				if (CheckProperty("SdtTypes")) { return true; }
			}

			// The properties shared by all types are checked last, and only when no type-specific
			// check found a change.
			return CheckProperties("Name", "Signatures", "PublicMethods", "IsMain", "CALL_PROTOCOL", "USE_ENCRYPTION");
		}
	}
}
