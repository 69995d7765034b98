/*
 * Shows an instance of T in a property grid as the merged properties of the descriptors it returns
 * from GetPropertiesExtenders. GetTypeDescriptor wraps the default descriptor only for instances
 * of T. The wrapper merges the extenders' properties in order and routes each property's owner
 * back to the extender that supplied it. The extender sequence is enumerated once, when the
 * wrapper is built, so later changes to that sequence are not seen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Jalnora.Common.Properties
{
	/// <summary>
	/// Shows an object in the property grid with the properties of each descriptor it names
	/// (IExtendsPropertiesMultiple.GetPropertiesExtenders), in order; a property whose name an
	/// earlier descriptor gave is left out.
	/// </summary>
	public class ExtenderMultipleTypeDescriptionProvider<T> : TypeDescriptionProvider where T : IExtendsPropertiesMultiple
	{
		/// <summary>
		/// Uses the provider registered for object as the parent, so any instance that is not a T
		/// gets the ordinary descriptor unchanged.
		/// </summary>
		static readonly TypeDescriptionProvider s_Default = TypeDescriptor.GetProvider(typeof(object));

		public ExtenderMultipleTypeDescriptionProvider()
			: base(s_Default)
		{
		}

		public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
		{
			ICustomTypeDescriptor own = base.GetTypeDescriptor(objectType, instance);
			if (!(instance is T))
				return own;
			return new MultipleTypeDescriptor(own, ((T)instance).GetPropertiesExtenders());
		}

		class MultipleTypeDescriptor : CustomTypeDescriptor
		{
			readonly List<ICustomTypeDescriptor> m_Extenders;

			public MultipleTypeDescriptor(ICustomTypeDescriptor own, IEnumerable<ICustomTypeDescriptor> extenders)
				: base(own)
			{
				m_Extenders = new List<ICustomTypeDescriptor>(extenders);
			}

			public override PropertyDescriptorCollection GetProperties()
			{
				return GetProperties(null);
			}

			public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
			{
				List<PropertyDescriptor> all = new List<PropertyDescriptor>();
				HashSet<string> names = new HashSet<string>();
				foreach (ICustomTypeDescriptor extender in m_Extenders)
				{
					foreach (PropertyDescriptor pd in attributes == null ? extender.GetProperties() : extender.GetProperties(attributes))
					{
						// HashSet.Add returns false for a name it has already seen, so the first
						// extender to supply a name wins. For example, if two extenders both give
						// Name, only the first one's descriptor is kept.
						if (names.Add(pd.Name))
							all.Add(pd);
					}
				}
				return new PropertyDescriptorCollection(all.ToArray(), true);
			}

			public override object GetPropertyOwner(PropertyDescriptor pd)
			{
				foreach (ICustomTypeDescriptor extender in m_Extenders)
				{
					// Compares by reference against each extender's own unfiltered collection. A
					// descriptor that no extender supplied falls back to the wrapped default
					// descriptor.
					if (extender.GetProperties().Find(pd.Name, false) == pd)
						return extender.GetPropertyOwner(pd);
				}
				return base.GetPropertyOwner(pd);
			}
		}
	}
}
