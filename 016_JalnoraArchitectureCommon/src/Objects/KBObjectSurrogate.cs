/*
 * Stands in for a KBObject by keeping a snapshot of its identity and descriptive fields. It holds
 * the object either strongly or through a weak reference, and in the weak case it also copies
 * selected property values aside. Reads go to the live object while it is still reachable, then to
 * the copied values. Failing both, the surrogate reloads the object from the model by key, or else
 * by the saved version, and snapshots it again, weakly. Every write through the property bag
 * throws.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using Jalnora.Common;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Resources;

namespace Jalnora.Architecture.Common.Objects
{
	public class KBObjectSurrogate : IKBObject, IPropertyBag
	{
		/// <summary>
		/// How the surrogate holds its object. SourceTypeVersion holds it weakly, like Weak, and
		/// loads the object again (the current version, else the one it was made from) once it is
		/// collected.
		/// </summary>
		public enum ReferenceType { Strong, Weak, Auto, SourceTypeVersion,
		// Names the callers also use (values of their own).
		ContainedBy = 1000,
		Explicit = 1001,
		Source = 1002,
		Table = 1003,
	}
		private readonly Jalnora.Common.WeakReference<KBModel> m_Model;
		private readonly EntityKey m_Key;
		private readonly Guid m_Guid;
		/// <summary>
		/// Version the object had at the last snapshot; Object falls back to it when the key alone
		/// no longer finds the object.
		/// </summary>
		private int m_VersionId;
		private WeakReference m_WeakReference;
		private KBObject m_StrongReference;
		private readonly string m_Namespace;
		private string m_Name;
		private QualifiedName m_QualifiedName;
		private IList<EntityKey> m_ModulePath;
		private string m_Description;
		private DateTime m_LastUpdate;
		private EntityKey m_ParentKey;
		private KBObjectDescriptor m_TypeDescriptor;
		private string m_UserName;
		/// <summary>
		/// Filled only on the weak path of SetObject, so it stays null while the object has only
		/// been held strongly; GetPropertyValue checks for that null before looking up.
		/// </summary>
		private Dictionary<string, object> m_CacheProperties;
		/// <summary>
		/// Created empty in the constructor and otherwise touched only through CacheExtraData, for
		/// callers to use.
		/// </summary>
		private readonly Dictionary<string, object> m_CacheExtraData;

		public KBObjectSurrogate(KBObject kbObject)
			: this(kbObject, ReferenceType.Auto)
		{ }

		public KBObjectSurrogate(KBObject kbObject, ReferenceType refType)
		{
			m_Model = new Jalnora.Common.WeakReference<KBModel>(kbObject.Model);
			m_Key = kbObject.Key;
			m_Guid = kbObject.Guid;
			m_Namespace = kbObject.TypeDescriptor.Namespace;
			m_CacheExtraData = new Dictionary<string, object>();
			// The readonly fields are set here because only a constructor can set them; SetObject
			// sets the rest so that Object can call it again later to refresh the snapshot.
			SetObject(kbObject, refType);
		}

		private void SetObject(KBObject kbObject, ReferenceType refType)
		{
			m_VersionId = kbObject.VersionId;
			m_Name = kbObject.Name;
			m_QualifiedName = new QualifiedName(kbObject);
			m_Description = kbObject.Description;
			m_LastUpdate = kbObject.LastUpdate;
			m_ParentKey = kbObject.ParentKey;
			m_TypeDescriptor = kbObject.TypeDescriptor;
			m_UserName = kbObject.UserName;
			m_ModulePath = kbObject.ModulePath;

			// Auto becomes Weak for an object in Local mode and Strong otherwise, so a Local
			// object passed with Auto ends up in the weak branch.
			if (refType == ReferenceType.Auto)
			{
				refType = kbObject.Mode == Jalnora.Common.Mode.Local ? ReferenceType.Weak : ReferenceType.Strong;
			}
			if (refType == ReferenceType.Strong)
			{
				m_StrongReference = kbObject;
				m_WeakReference = null;
			}
			else
			{
				// Every value other than Strong lands here, SourceTypeVersion included. The cached
				// values must be captured now, while the object is alive. A name in the
				// descriptor's list overwrites a global cache property of the same name.
				m_StrongReference = null;
				m_WeakReference = new WeakReference(kbObject);
				m_CacheProperties = new Dictionary<string, object>();
				foreach (string propName in KBObjectProperties.CacheProperties)
				{
					m_CacheProperties[propName] = kbObject.GetPropertyValue(propName);
				}
				foreach (string propName in m_TypeDescriptor.CacheProperties)
				{
					m_CacheProperties[propName] = kbObject.GetPropertyValue(propName);
				}
			}
		}

		private static IEnumerable<string> GetPropertiesToCache(KBObjectDescriptor descriptor)
		{
			foreach (string propName in descriptor.CacheProperties)
			{
				yield return propName;
			}
			yield return "IsObjectComponent";
		}

		/// <summary>
		/// Returns the strong reference if set, else the weak target if it has not been collected,
		/// else null; it never loads anything.
		/// </summary>
		private KBObject CachedObject
		{
			get
			{
				if (m_StrongReference != null)
				{
					return m_StrongReference;
				}
				if (m_WeakReference != null)
				{
					KBObject obj = (KBObject)m_WeakReference.Target;
					if (obj != null)
					{
						return obj;
					}
				}
				return null;
			}
		}

        /// <summary>
        /// Null when the qualified name carries no module key; otherwise the module is looked up
        /// through the model on every call.
        /// </summary>
        public Module Module
        {
            get
            {
                if (ModuleKey != null)
                {
                    return Module.Get(Model, ModuleKey.Id);
                }
                return null;
            }
        }

		/// <summary>
		/// Loads by key first, then by the saved version id. A found object refreshes every
		/// snapshot field and is held weakly from then on; if neither lookup finds it, the result
		/// is null.
		/// </summary>
		public KBObject Object
		{
			get
			{
				KBObject obj = CachedObject;
				if (obj == null)
				{
					obj = Model.Objects.Get(m_Key);
					if (obj == null)
					{
						obj = Model.Objects.GetVersion(m_Key, m_VersionId);
					}
					if (obj != null)
					{
						SetObject(obj, ReferenceType.Weak);
					}
				}
				return obj;
			}
		}

		public KBModel Model
		{
			get { return m_Model.Target; }
		}

		public EntityKey Key
		{
			get { return m_Key; }
		}

		public string Namespace
		{
			get { return m_Namespace; }
		}

		/// <summary>
		/// Type and Id come from the stored key, so reading them never loads the object.
		/// </summary>
		public Guid Type
		{
			get { return Key.Type; }
		}

		public int Id
		{
			get { return Key.Id; }
		}

		public Guid Guid
		{
			get { return m_Guid; }
		}

		public string Name
		{
			get { return m_Name; }
		}

		public QualifiedName QualifiedName
		{
			get { return m_QualifiedName; }
		}

		public string Description
		{
			get { return m_Description; }
		}

		public DateTime LastUpdate
		{
			get { return m_LastUpdate; }
		}

		public EntityKey ParentKey
		{
			get { return m_ParentKey; }
		}

		public KBObjectDescriptor TypeDescriptor
		{
			get { return m_TypeDescriptor; }
		}

		public string UserName
		{
			get { return m_UserName; }
		}

		public EntityKey ModuleKey
		{
			get { return m_QualifiedName.ModuleKey; }
		}

		public string TooltipAppendedText { get; set; }

		public IList<EntityKey> ModulePath
		{
			get { return m_ModulePath; }
		}

		public override string ToString()
		{
			 // For example, a descriptor description Procedure and the name Main give Procedure
			 // 'Main'.
			 return string.Format("{0} '{1}'", TypeDescriptor.Description,Name);
		}

		#region IPropertyBag Members
		public IDictionary<string, object> CacheExtraData
		{
			get { return m_CacheExtraData; }
		}

		/// <summary>
		/// The lookup order is the live object, then the values cached while the object was held
		/// weakly, then a reload through Object; only the last step goes to the model.
		/// </summary>
		public object GetPropertyValue(string propName)
		{
			KBObject obj = CachedObject;
			if (obj != null)
			{
				return obj.GetPropertyValue(propName);
			}
			if ((m_CacheProperties != null) && (m_CacheProperties.ContainsKey(propName)))
			{
				return m_CacheProperties[propName];
			}
			return Object.GetPropertyValue(propName);
		}

		public T GetPropertyValue<T>(string propName)
		{
			KBObject obj = CachedObject;
			if (obj != null)
			{
				return obj.GetPropertyValue<T>(propName);
			}
			if ((m_CacheProperties != null) && (m_CacheProperties.ContainsKey(propName)))
			{
				// The cached value is cast directly, so T must match the stored value's type or
				// the cast throws InvalidCastException.
				return (T)m_CacheProperties[propName];
			}
			return Object.GetPropertyValue<T>(propName);
		}

		public bool IsPropertyDefault(string propName)
		{
			// Unlike GetPropertyValue, this always goes through Object, loading the object if it
			// was collected.
			return Object.IsPropertyDefault(propName);
		}

		public void SetPropertyValue(string propName, object value)
		{
			// The surrogate is read-only through IPropertyBag: SetPropertyValue, ResetProperty and
			// Reset always throw InvalidOperationException.
			throw new InvalidOperationException(Messages.FormatInvalidMethodOnSurrogate("SetPropertyValue"));
		}

		public void ResetProperty(string propName)
		{
			throw new InvalidOperationException(Messages.FormatInvalidMethodOnSurrogate("ResetProperty"));
		}

		public void Reset()
		{
			throw new InvalidOperationException(Messages.FormatInvalidMethodOnSurrogate("Reset"));
		}
		#endregion
	}
}
