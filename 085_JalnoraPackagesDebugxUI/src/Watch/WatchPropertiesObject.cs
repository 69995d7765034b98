/*
 * Exposes debugger watch entries to a property grid by making each watched variable or attribute a
 * WatchPropertyDescriptor. Each descriptor is stored three ways: under its owning object key, by
 * its id, and in the flat collection that GetProperties returns. UpdateData records the current
 * Step and copies matching variable and attribute values into that owner's descriptors. Add,
 * AddAttribute and Remove change the registrations and then call Refresh, which replays the last
 * step so the grid shows values for new entries at once. Whether a variable can be edited depends
 * on its owner being the active object while the session has a pending request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Debugx.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Debugx.UI.Resources;
using GenexusAttribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Packages.Debugx.UI.Watch
{
	public class WatchPropertiesObject : ICustomTypeDescriptor, IDescriptive
	{
		/// <summary>
		/// This is the same collection instance that is handed to the grid, so Add, AddAttribute
		/// and Remove change it in place.
		/// </summary>
		private PropertyDescriptorCollection m_properties = new PropertyDescriptorCollection(new PropertyDescriptor[] { }, false);
		/// <summary>
		/// Maps each owner to its entries, keyed by variable name for Add or by "GXD_" plus the
		/// attribute id for AddAttribute. EnsureBag makes each inner map case-insensitive.
		/// </summary>
		private Dictionary<EntityKey, Dictionary<string, PropertyDescriptor>> m_watchProperties = new Dictionary<EntityKey, Dictionary<string, PropertyDescriptor>>();
		/// <summary>
		/// Maps a descriptor's Name (its id) back to the descriptor, for GetValue, GetPropertyName
		/// and Remove.
		/// </summary>
		private Dictionary<string, WatchPropertyDescriptor> m_propertyId = new Dictionary<string, WatchPropertyDescriptor>();
		

		public class WatchPropertyDescriptor : PropertyDescriptor
		{
			private WatchPropertiesObject m_manager;
			private string m_name;
			private string m_displayName;
			private string m_category;
			private EntityKey m_owner;
			private Type m_type;
			private object m_value;
			private string m_dgxPropertyId;
			private WatchObjType m_wType;
			public WatchPropertyDescriptor(string name)
				: base(name, new Attribute[] { })
			{
			}

			public WatchPropertyDescriptor(WatchPropertiesObject manager, string name, string displayName, string category, EntityKey owner, Type type, WatchObjType wType)
				: this(name)
			{
				m_category = category;
				m_manager = manager;
				m_name = name;
				m_owner = owner;
				m_type = type;
				// Keeps the unprefixed name for GetPropertyName, while variables are displayed
				// with an ampersand, so a variable "Total" shows as "&Total".
				m_dgxPropertyId = displayName;
				m_wType = wType;
				m_displayName = wType == WatchObjType.Attribute ? displayName : "&" + displayName;
			}

			public string DgxPropertyId
			{
				get { return m_dgxPropertyId; }
			}

			public override string Category
			{
				get
				{
					return m_category;
				}
			}

			public override string DisplayName
			{
				get
				{
					return m_displayName;
				}
			}

			public override bool IsBrowsable
			{
				get { return true; }
			}

			public override bool IsReadOnly
			{
				get 
				{
					// Attributes and DgxVariableSdt variables are always read-only. Other
					// variables are editable only while IsActive holds for their owner.
					if (m_wType == WatchObjType.Attribute)
						return true;
					if ( m_type == typeof(DgxVariableSdt))
						return true;
					return !m_manager.IsActive(m_owner);
				}
			}

			public override AttributeCollection Attributes
			{
				get
				{
					// Built fresh on each read so that ReadOnlyAttribute follows the current
					// session state rather than the state at construction.
					return new AttributeCollection(new List<Attribute>()
					{
						IsBrowsable ? BrowsableAttribute.Yes : BrowsableAttribute.No,
						IsReadOnly ? ReadOnlyAttribute.Yes : ReadOnlyAttribute.No,
						new CategoryAttribute(Category)
					}.ToArray());
				}
			}

			public override bool CanResetValue(object component)
			{
				return false;
			}

			public override Type ComponentType
			{
				get 
				{ 
					return m_manager.GetType(); 
				}
			}

			public override object GetValue(object component)
			{
				// Falls back to an empty string before any value arrives, so the ToString call in
				// the outer GetValue does not receive null.
				if (m_value != null)
					return m_value;
				return string.Empty;
			}

			public override Type PropertyType
			{
				get { return m_type; }
			}

			public override void ResetValue(object component)
			{
				// Do nothing
			}

			public override void SetValue(object component, object value)
			{				
				// A value whose runtime type differs from the declared type goes through that
				// type's converter with invariant culture. For example, the string "5" for an int
				// entry is stored as 5. Null is stored as is.
				if (value != null && value.GetType() != m_type)
					value = TypeDescriptor.GetConverter(m_type).ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, value);
				m_value = value;
			}

			public override bool ShouldSerializeValue(object component)
			{
				return false;
			}
		}

		public class CaseInsensitiveComparer : IEqualityComparer<string>
		{
			private static CaseInsensitiveComparer m_instance = new CaseInsensitiveComparer();

			private CaseInsensitiveComparer()
			{
			}

			internal static CaseInsensitiveComparer Instance
			{
				get
				{
					return m_instance;
				}
			}
	
			public bool Equals(string x, string y)
			{
				// Compares lowercased forms, so "Total" and "TOTAL" select the same entry.
				// GetHashCode lowercases as well, so keys that compare equal also hash equally.
				return x.ToLower() == y.ToLower();
			}

			public int GetHashCode(string obj)
			{
				return obj.ToLower().GetHashCode();
			}
		}

		public enum WatchObjType
		{
			Variable = 0,
			Attribute = 1
		}

		#region ICustomTypeDescriptor Members
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return new EventDescriptorCollection(new EventDescriptor[] { });
		}

		public EventDescriptorCollection GetEvents()
		{
			return GetEvents(new Attribute[] { });
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return m_properties;
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return m_properties;
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}

		private void Refresh()
		{
			// Does nothing until UpdateData has received a step.
			if (m_currentStep != null)
				UpdateData(m_currentStep);
		}

		Step m_currentStep = null;
		/// <summary>
		/// Only the step's own object is updated. Watched names missing from the step keep their
		/// previous value. Attributes are applied after variables, so an attribute whose key
		/// matches a variable's key overwrites that variable's value.
		/// </summary>
		public void UpdateData(Step step)
		{
			m_currentStep = step;
			m_activeObject = step.ObjectKey;
			if (m_watchProperties.ContainsKey(m_activeObject))
			{
				Dictionary<string, PropertyDescriptor> watchPropertiesObject = m_watchProperties[m_activeObject];
				foreach (DgxVariable dgxVariable in step.Variables.Values)
				{
					if (watchPropertiesObject.ContainsKey(dgxVariable.Name))
						watchPropertiesObject[dgxVariable.Name].SetValue(this, dgxVariable.Value);
				}
				foreach (DgxAttribute dgxAttribute in step.Attributes.Values)
				{
					if (watchPropertiesObject.ContainsKey(dgxAttribute.Name))
						watchPropertiesObject[dgxAttribute.Name].SetValue(this, dgxAttribute.Value);
				}
			}
		}

		public string GetValue(string id)
		{
			// Returns the current value as text, or an empty string for an unknown id.
			if (m_propertyId.ContainsKey(id))
				return m_propertyId[id].GetValue(this).ToString();
			return string.Empty;
		}

		public string GetPropertyName(string id)
		{
			if (m_propertyId.ContainsKey(id))
				return m_propertyId[id].DgxPropertyId;
			return string.Empty;
		}

		public void AddAttribute(EntityKey owner, EntityKey attKey)
		{
			GenexusAttribute att = KBObject.Get(UIServices.KB.CurrentModel, attKey) as GenexusAttribute;
			if (att != null)
			{
				EnsureBag(owner);
				// The id comes from the attribute id, so adding the same attribute twice to one
				// owner is ignored. Adding it under another owner points m_propertyId at the newer
				// descriptor.
				string id = string.Format("GXD_{0}", att.Id);
				if (!m_watchProperties[owner].ContainsKey(id))
				{
					WatchPropertyDescriptor pd = new WatchPropertyDescriptor(
						this, 
						id, 
						att.Name,  
						GetCategory(owner), 
						owner, 
						typeof(string), WatchObjType.Attribute);
					m_propertyId[id] = pd;
					m_properties.Add(pd);
					m_watchProperties[owner].Add(id, pd);
				}
			}
			// Runs even when the key does not resolve to an attribute.
			Refresh();
		}

		public void Add(EntityKey owner, string attName, Type type, WatchObjType wType)
		{
			EnsureBag(owner); 
			// Entries are deduplicated per owner by name, ignoring case, yet each new entry gets a
			// fresh sequential id from GetPropertyId.
			if (!m_watchProperties[owner].ContainsKey(attName))
			{
				string id = GetPropertyId();
				WatchPropertyDescriptor pd = new WatchPropertyDescriptor(this, id, attName, GetCategory(owner), owner, type, wType);
				m_propertyId[id] = pd;
				m_properties.Add(pd);
				m_watchProperties[owner].Add(attName, pd);
			}
			
			Refresh();
		}

		public void RemoveObject(string objName)
		{
			EntityKey sourceMethod = null;
			// Takes the first owner whose model object carries the given name.
			foreach (EntityKey key in m_watchProperties.Keys)
			{
				KBObject kbObject = KBObject.Get(UIServices.KB.CurrentModel, key);
				if (kbObject != null && kbObject.Name == objName)
				{
					sourceMethod = key;
					break;
				}
			}

			if (sourceMethod != null)
			{
				// Ids are collected first because Remove deletes from the dictionary being
				// enumerated here.
				List<string> list = new List<string>();
				foreach (PropertyDescriptor pd in m_watchProperties[sourceMethod].Values)
				{
					list.Add(pd.Name);
				}
				foreach (string id in list)
				{
					Remove(id);
				}
			}
		}

		/// <summary>
		/// Drops the descriptor from all three stores. The owner map is keyed by name rather than
		/// by id, so it is searched by descriptor identity.
		/// </summary>
		public void Remove(string id)
		{
			if (m_propertyId.ContainsKey(id))
			{
				PropertyDescriptor pd = m_propertyId[id];
				m_propertyId.Remove(id);
				string propertyName = string.Empty;
				EntityKey watchedKey = null;
				foreach (EntityKey key in m_watchProperties.Keys)
				{
					foreach (string name in m_watchProperties[key].Keys)
					{
						// Once a match is found, this skips the remaining names of the other
						// owners. The break below exits only the inner loop.
						if (watchedKey != null)
							break;
						if (m_watchProperties[key][name] == pd)
						{
							watchedKey = key;
							propertyName = name;
							break;
						}
					}
				}
				if (watchedKey != null && !string.IsNullOrEmpty(propertyName))
					m_watchProperties[watchedKey].Remove(propertyName);
				if (m_properties.Contains(pd))
					m_properties.Remove(pd);
			}
			Refresh();
		}

		private string GetCategory(EntityKey owner)
		{
			KBModel model = UIServices.KB.CurrentModel;
			KBObject ownerObj = model.Objects.Get(owner);
			// The "root\Name" category groups each owner's entries together in the grid.
			return string.Format(@"root\{0}", ownerObj.Name);
		}

		private int m_idCounter = 0;
		private string GetPropertyId()
		{
			// The counter only grows, so "ID:1", "ID:2" and later ids are not reused within one
			// instance.
			m_idCounter++;
			return string.Format(@"ID:{0}", m_idCounter);
		}

		private void EnsureBag(EntityKey owner)
		{
			if (!m_watchProperties.ContainsKey(owner))
			{
				m_watchProperties[owner] = new Dictionary<string, PropertyDescriptor>(CaseInsensitiveComparer.Instance);
			}
		}

		private EntityKey m_activeObject = null;
		private bool IsActive(EntityKey key)
		{
			// True only when the key equals the object of the last step given to UpdateData and
			// the session reports a pending request.
			return m_activeObject != null && m_activeObject == key && Session.Instance.HasPendingsRequest;
		}		
		#endregion ICustomTypeDescriptor Members

		#region IDescriptive Members

		public string Type
		{
			// Supplies the localized watch-list label as the descriptive type name.
			get { return Resources.Resources.MMWatchList; }
		}

		public string Description
		{
			get { return string.Empty; }
		}

		bool IDescriptive.IsReadOnly
		{
			get { return false; }
		}

		#endregion IDescriptive Members
	}
}
