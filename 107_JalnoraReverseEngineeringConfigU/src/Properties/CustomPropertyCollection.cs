/*
 * Keeps a list of CustomProperty objects and shows them to a property grid as if they were the
 * properties of one object. GetProperties builds a descriptor for each visible property, and
 * GetPropertyOwner names the collection itself as the object those descriptors read and write.
 * Lookup by name is a linear, case-sensitive search that returns the first match.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Jalnora.ReverseEngineering.Config.Properties
{
	/// <summary>
	/// The properties of a UIBindableObject. It describes itself to a property grid through
	/// ICustomTypeDescriptor, one descriptor per visible property.
	/// </summary>
	public class CustomPropertyCollection : CollectionBase, ICustomTypeDescriptor
	{
		public void Add(CustomProperty property)
		{
			List.Add(property);
		}

		public void Remove(string name)
		{
			// Only the first property with that name is removed; an unknown name does nothing.
			CustomProperty property = GetProperty(name);
			if (property != null)
				List.Remove(property);
		}

		public CustomProperty this[int index]
		{
			get { return (CustomProperty)List[index]; }
		}

		public CustomProperty GetProperty(string name)
		{
			foreach (CustomProperty property in List)
			{
				if (property.Name.Equals(name))
					return property;
			}
			return null;
		}

		public object GetPropertyValue(string name)
		{
			// The name must exist: for an unknown name GetProperty returns null, and reading Value
			// from it throws NullReferenceException.
			return GetProperty(name).Value;
		}

		public void SetPropertyValue(string name, object value)
		{
			GetProperty(name).Value = value;
		}

		#region ICustomTypeDescriptor Members

		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
		/// <summary>
		/// No default property, so the grid preselects none.
		/// </summary>
		public PropertyDescriptor GetDefaultProperty() { return null; }
		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
		public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		/// <summary>
		/// The attribute filter is ignored; the grid always gets every visible property.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes) { return GetProperties(); }
		public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

		public PropertyDescriptorCollection GetProperties()
		{
			ArrayList descriptors = new ArrayList();
			foreach (CustomProperty property in List)
			{
				if (!property.Visible)
					continue;
				// A foreach variable can't be passed by ref, so it is copied to a local first; a
				// property's own Descriptor, when set, is used instead of a new one.
				CustomProperty current = property;
				descriptors.Add(property.Descriptor != null ? property.Descriptor : new CustomPropertyDescriptor(ref current));
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])descriptors.ToArray(typeof(PropertyDescriptor)));
		}

		#endregion
	}
}
