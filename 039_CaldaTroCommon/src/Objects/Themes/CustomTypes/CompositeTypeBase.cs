/*
 * Exposes to TypeDescriptor consumers, such as property grids, a chosen subset of another
 * PropertiesObject's properties as if they were this object's own. Descriptors for the listed
 * names come from the wrapped object, names it does not know are dropped, and attribute filters
 * are ignored. Other members defer to default TypeDescriptor behaviour for this instance, and
 * there is no default property.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Reflection;

using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using Jalnora.Common.Framework;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;
using Jalnora.Common.Resources;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Objects.Themes.CustomTypes
{
	public class CompositeTypeBase : ICustomTypeDescriptor
	{
		/// <summary>
		/// Source of the descriptors; when null, no properties are exposed.
		/// </summary>
		protected PropertiesObject m_PropertyObject;
		protected readonly string[] m_PropertyNames;

		public CompositeTypeBase(PropertiesObject propObj, string[] props)
		{
			m_PropertyObject = propObj;
			m_PropertyNames = props;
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
            return null;
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents(System.Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		public PropertyDescriptorCollection GetProperties(System.Attribute[] attributes)
		{
			return GetProperties();
		}

		protected virtual PropertyDescriptor[] GetDescriptors()
		{
			if (m_PropertyObject == null)
				return new PropertyDescriptor[0];
			// Found descriptors are packed at the front, because c advances only on a hit, so the
			// next name overwrites a null slot; names {A,B,C} with B unknown give {A,C}, and the
			// array is then trimmed to length 2.
			PropertyDescriptor[] pds = new PropertyDescriptor[m_PropertyNames.Length];
			int c = 0;
			foreach (string s in m_PropertyNames)
			{
				pds[c] = m_PropertyObject.GetPropertyDescriptor(s);
				if (pds[c] != null)
					c++;
			}
			if (c < m_PropertyNames.Length)
			{
				PropertyDescriptor[] temppds = new PropertyDescriptor[c];
				System.Array.Copy(pds, temppds, c);
				pds = temppds;
			}
			return pds;
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return new PropertyDescriptorCollection(GetDescriptors());
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// Every descriptor reports this wrapper as its owner.
			return this;
		}

		#endregion

	}
}
