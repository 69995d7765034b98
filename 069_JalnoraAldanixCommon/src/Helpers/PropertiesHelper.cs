/*
 * Finds the KB object reference settings on a property, and finds the property that another
 * property points at through a RefProp flag. GetSelectObjectOptions builds object-picker options
 * from those settings. The referenced-property methods go from an editing context to a
 * PropertiesObject, then to the referenced descriptor, then to its value.
 */
using System.Linq;
using System.ComponentModel;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Aldanix.Common.Helpers
{
	public class PropertiesHelper
	{
		/// <summary>
		/// Flag name whose value, on a property spec, is the name of the property it refers to.
		/// </summary>
		private const string REFERENCED_PROP = "RefProp";

		/// <summary>
		/// Returns null for a null descriptor, or when neither the descriptor's own attributes nor
		/// its runtime type's attributes carry the settings. If the type has several, the first is
		/// taken.
		/// </summary>
		public static KBObjectReferenceSettingsAttribute GetKBObjectReferenceSettings(PropertyDescriptor propDesc)
		{
			if (propDesc == null)
			{
				return null;
			}

			//We should ask this just in case it comes from a property manager, because the other calls does not cover that case.
			KBObjectReferenceSettingsAttribute kboAttribute = propDesc.Attributes[typeof(KBObjectReferenceSettingsAttribute)] as KBObjectReferenceSettingsAttribute;

			if (kboAttribute != null)
			{
				return kboAttribute;
			}

			//In this case we should get the KBObjectReference attribute from the CustomType
			AttributeCollection propDescAttrs = TypeDescriptor.GetAttributes(propDesc.GetType());

			return (from att in propDescAttrs.OfType<KBObjectReferenceSettingsAttribute>()
					select att).FirstOrDefault();

		}

		/// <summary>
		/// Builds single-selection options that carry the object types from the property's
		/// settings; with no settings the type list is left as created. The context must be
		/// non-null.
		/// </summary>
		public static SelectObjectOptions GetSelectObjectOptions(ITypeDescriptorContext context)
		{
			KBObjectReferenceSettingsAttribute attr = GetKBObjectReferenceSettings(context.PropertyDescriptor);

			SelectObjectOptions options = new SelectObjectOptions();
			options.MultipleSelection = false;
			options.OptionsNameIdentifier = "PropertiesHelper";

			if (attr != null)
			{
				options.ObjectTypes.AddRange(attr.Descriptors);
			}

			return options;
		}

		public static PropertyDescriptor GetReferencedPropertyDescriptor(ITypeDescriptorContext context)
		{
			PropertiesObject props = PropertiesObject.GetFrom(context.Instance);
			return GetReferencedPropertyDescriptor(props, context.PropertyDescriptor.Name);
		}

		/// <summary>
		/// For example, if property A carries RefProp with value B, this returns B's descriptor; it
		/// returns null when A is unknown or has no such flag.
		/// </summary>
		public static PropertyDescriptor GetReferencedPropertyDescriptor(PropertiesObject props, string propertyName)
		{
			PropertyManager.PropertySpecDescriptor descriptor = props.GetPropertyDescriptor(propertyName);
			string referencedProperty;
			if (descriptor != null && descriptor.HasFlag(REFERENCED_PROP, out referencedProperty))
			{
				return props.GetPropertyDescriptor(referencedProperty);
			}

			return null;
		}

		/// <summary>
		/// Yields default(T), such as null or 0, when there is no referenced property.
		/// </summary>
		public static T GetReferencedPropertyValue<T>(PropertiesObject props, string propertyName)
		{
			PropertyDescriptor referencedDesc = GetReferencedPropertyDescriptor(props, propertyName);
			if (referencedDesc != null)
			{
				return props.GetPropertyValue<T>(referencedDesc.Name);
			}

			return default(T);
		}
	}
}
