using System;
using System.ComponentModel;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Describes the object it wraps as the object describes itself (its properties, events, converter,
	/// editors); subclasses override what they show differently (GridProperties' grid data leaves its
	/// name out).
	/// </summary>
	public class CustomTypeDescriptorWrapper : ICustomTypeDescriptor
	{
		private readonly object m_Wrapped;

		public CustomTypeDescriptorWrapper(object wrapped)
		{
			m_Wrapped = wrapped;
		}

		public object Wrapped
		{
			get { return m_Wrapped; }
		}

		public virtual AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(m_Wrapped);
		}

		public virtual string GetClassName()
		{
			return TypeDescriptor.GetClassName(m_Wrapped);
		}

		public virtual string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(m_Wrapped);
		}

		public virtual TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(m_Wrapped);
		}

		public virtual EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(m_Wrapped);
		}

		public virtual PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(m_Wrapped);
		}

		public virtual object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(m_Wrapped, editorBaseType);
		}

		public virtual EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(m_Wrapped);
		}

		public virtual EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(m_Wrapped, attributes);
		}

		public virtual PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(null);
		}

		public virtual PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return TypeDescriptor.GetProperties(m_Wrapped, attributes);
		}

		/// <summary>
		/// The properties read and written are the wrapped object's.
		/// </summary>
		public virtual object GetPropertyOwner(PropertyDescriptor pd)
		{
			return m_Wrapped;
		}
	}
}
