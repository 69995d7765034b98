using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Common.Properties;

namespace CaldaTro.Common
{
	/// <summary>
	/// Shows an object in the property grid with its own properties followed by those of the
	/// properties object it extends (IExtendsProperties.GetPropertiesExtender). Properties of the
	/// extender with the name of an own property are left out.
	/// </summary>
	public class ExtenderTypeDescriptionProvider<T> : TypeDescriptionProvider where T : IExtendsProperties
	{
		static readonly TypeDescriptionProvider s_Default = TypeDescriptor.GetProvider(typeof(object));

		public ExtenderTypeDescriptionProvider()
			: base(s_Default)
		{
		}

		public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
		{
			ICustomTypeDescriptor own = base.GetTypeDescriptor(objectType, instance);
			if (!(instance is T))
				return own;
			ICustomTypeDescriptor extender = ((T)instance).GetPropertiesExtender();
			return extender == null ? own : new ExtendedTypeDescriptor(own, extender);
		}

		class ExtendedTypeDescriptor : CustomTypeDescriptor
		{
			readonly ICustomTypeDescriptor m_Extender;

			public ExtendedTypeDescriptor(ICustomTypeDescriptor own, ICustomTypeDescriptor extender)
				: base(own)
			{
				m_Extender = extender;
			}

			public override PropertyDescriptorCollection GetProperties()
			{
				return Merge(base.GetProperties(), m_Extender.GetProperties());
			}

			public override PropertyDescriptorCollection GetProperties(System.Attribute[] attributes)
			{
				return Merge(base.GetProperties(attributes), m_Extender.GetProperties(attributes));
			}

			public override object GetPropertyOwner(PropertyDescriptor pd)
			{
				object owner = m_Extender.GetPropertyOwner(pd);
				return owner ?? base.GetPropertyOwner(pd);
			}

			static PropertyDescriptorCollection Merge(PropertyDescriptorCollection own, PropertyDescriptorCollection extended)
			{
				List<PropertyDescriptor> all = new List<PropertyDescriptor>();
				HashSet<string> names = new HashSet<string>();
				foreach (PropertyDescriptor pd in own)
				{
					all.Add(pd);
					names.Add(pd.Name);
				}
				foreach (PropertyDescriptor pd in extended)
				{
					if (names.Add(pd.Name))
						all.Add(pd);
				}
				return new PropertyDescriptorCollection(all.ToArray(), true);
			}
		}
	}

	/// <summary>
	/// Shows an object in the property grid as the properties object it extends: the grid lists
	/// only the extender's properties, as if the extender were the object itself. Without an
	/// extender the object's own descriptor is used.
	/// </summary>
	public class SurrogateTypeDescriptionProvider<T> : TypeDescriptionProvider where T : IExtendsProperties
	{
		static readonly TypeDescriptionProvider s_Default = TypeDescriptor.GetProvider(typeof(object));

		public SurrogateTypeDescriptionProvider()
			: base(s_Default)
		{
		}

		public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
		{
			if (instance is T)
			{
				ICustomTypeDescriptor extender = ((T)instance).GetPropertiesExtender();
				if (extender != null)
					return extender;
			}
			return base.GetTypeDescriptor(objectType, instance);
		}
	}
}
