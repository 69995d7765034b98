/*
 * Holds transient per-object state: bits for the saving and import phases, and a sparse property
 * bag keyed by string. The bag dictionary is created on the first stored value and dropped when
 * its last entry goes, so m_Bag is either null or non-empty. The class serves as its own
 * IPropertyBag through Properties. Construction is limited to this assembly.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Objects
{
	public class KBObjectFlags : IPropertyBag
	{
		internal KBObjectFlags()
		{
		}

		/// <summary>
		/// The type flag of descriptors whose objects hold a model of their own.
		/// </summary>
		public const ObjectTypeFlags HasModel = ObjectTypeFlags.HasModel;

		/// <summary>
		/// The type flag of descriptors whose objects must have a parent.
		/// </summary>
		public const ObjectTypeFlags NeedsParent = ObjectTypeFlags.NeedsParent;

		public IPropertyBag Properties
		{
			get { return this; }
		}

		public object this[string propName]
		{
			get
			{
				object value;
				// A missing key and a missing bag both read as null.
				return m_Bag == null || !m_Bag.TryGetValue(propName, out value) ? null : value;
			}
			set
			{
				// Writing null removes the entry instead of storing it.
				if (value == null)
				{
					if (m_Bag != null)
					{
						m_Bag.Remove(propName);
						if (m_Bag.Count == 0)
						{
							m_Bag = null;
						}
					}
				}
				else
				{
					if (m_Bag == null)
					{
						m_Bag = new Dictionary<string, object>();
					}
					m_Bag[propName] = value;
				}
			}
		}

		public TData Get<TData>(string name)
		{
			// Returns default(TData) when the name is missing or holds a value of another type.
			return this[name] is TData ? (TData)this[name] : default(TData);
		}


		/// <summary>
		/// Each member is one bit, so several states can hold at once. Get is true only when every
		/// bit passed is set, and Set ORs the bits in or masks them out.
		/// </summary>
		[Flags]
		private enum Status
		{
			IsSaving = 0x1,
			IsSaved = 0x2,
			InternalSave = 0x4,
			Importing = 0x8,
			SettingDefaultKey = 0x10,
			RefreshingDefaults = 0x20
		}

		private IDictionary<string, object> m_Bag;
		private Status m_Status;

		public bool IsSaving
		{
			get { return Get(Status.IsSaving); }
			// Only this assembly can set the saving flag.
			internal set { Set(Status.IsSaving, value); }
		}

		public bool IsSaved
		{
			get { return Get(Status.IsSaved); }
			set { Set(Status.IsSaved, value); }
		}

		public bool InternalSave
		{
			get { return Get(Status.InternalSave); }
			set { Set(Status.InternalSave, value); }
		}

		public bool Importing
		{
			get { return Get(Status.Importing); }
			set { Set(Status.Importing, value); }
		}

		internal bool SettingDefaultKey
		{
			get { return Get(Status.SettingDefaultKey); }
			set { Set(Status.SettingDefaultKey, value); }
		}

		public bool RefreshingDefaults
		{
			get { return Get(Status.RefreshingDefaults); }
			set { Set(Status.RefreshingDefaults, value); }
		}

		private bool Get(Status status)
		{
			return (m_Status & status) == status;
		}

		private void Set(Status status, bool value)
		{
			m_Status = value ? m_Status | status : m_Status & ~status;
		}

		#region IPropertyBag Members

		object IPropertyBag.GetPropertyValue(string propName)
		{
			object value;
			return m_Bag == null || !m_Bag.TryGetValue(propName, out value) ? null : value;
		}

		T IPropertyBag.GetPropertyValue<T>(string propName)
		{
			object value = Properties.GetPropertyValue(propName);
			return value is T ? (T)value : default(T);
		}

		void IPropertyBag.SetPropertyValue(string propName, object value)
		{
			// Unlike the indexer, this also treats default value types as a reset. Setting 0 or
			// false removes the entry, so it later reads as null through the indexer.
			if (IsDefaultValue(value))
			{
				Properties.ResetProperty(propName);
			}
			else
			{
				if (m_Bag == null)
				{
					m_Bag = new Dictionary<string, object>();
				}
				m_Bag[propName] = value;
			}
		}

		private static bool IsDefaultValue(object value)
		{
			// A boxed value type is compared with a new default instance of its own type. A
			// reference value counts as default only when it is null, so any non-null reference is
			// stored.
			return value == null || (value.GetType().IsValueType && value.Equals(Activator.CreateInstance(value.GetType())));
		}

		bool IPropertyBag.IsPropertyDefault(string propName)
		{
			// A property is default exactly when it has no entry.
			return m_Bag == null || !m_Bag.ContainsKey(propName);
		}

		void IPropertyBag.ResetProperty(string propName)
		{
			if (m_Bag != null && m_Bag.Remove(propName) && m_Bag.Count == 0)
			{
				m_Bag = null;
			}
		}

		void IPropertyBag.Reset()
		{
			m_Bag = null;
		}

		#endregion
	}
}
