/*
 * Serves as the TypeConverter for pattern attributes of a custom type, sending each call either to
 * the pattern's own converter and editor or to the standard converter of the underlying .NET type.
 * Every override first calls ReadContext to locate the element, its specification attribute and
 * the custom type definition. A context without pattern element attributes therefore throws. When
 * the definition has a custom converter, values move through its string form, with a conversion
 * mode chosen from the source or destination type. When it has a custom editor, the editor's combo
 * values and kind drive the standard-values members.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Patterns.Specification
{
	internal class CustomTypeConverter : TypeConverter
	{
		#region Overrides

		/// <summary>
		/// With a custom converter only the three string forms are accepted, whatever the base type
		/// could handle.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			PatternCustomTypeDefinition customType;
			PatternInstanceElement element;
			SpecificationAttribute attribute;
			ReadContext(context, out customType, out element, out attribute);
			// The converter and the editor are checked independently, so a type may have a custom
			// editor while conversion still goes through the base converter.
			if(customType.TypeConverter != null)
			{
				return sourceType == typeof(string) || 
					sourceType == typeof(KMString) || 
					sourceType == typeof(StringStorage);
			}
			return customType.BaseConverter.CanConvertFrom(context, sourceType);
		}
		
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			PatternCustomTypeDefinition customType;
			PatternInstanceElement element;
			SpecificationAttribute attribute;
			ReadContext(context, out customType, out element, out attribute);
			if(customType.TypeConverter != null)
			{
				return destinationType == typeof (string) ||
					destinationType == typeof(KMString) ||
					destinationType == typeof(StringStorage);
			}
			return customType.BaseConverter.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// The value's type picks the conversion mode: plain strings are user-interface text,
		/// KMString is import/export text and StringStorage is stored text. Any other type throws
		/// NotSupportedException. ConvertTo uses the same mapping in reverse.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			PatternCustomTypeDefinition customType;
			PatternInstanceElement element;
			SpecificationAttribute attribute;
			ReadContext(context, out customType, out element, out attribute);
			if(customType.TypeConverter != null)
			{
				if(value is string)
					return customType.TypeConverter.FromString(element, attribute, CustomTypeConversion.UserInterface, (string)value);
				if(value is KMString)
					return customType.TypeConverter.FromString(element, attribute, CustomTypeConversion.ImportExport, ((StringStorage)(KMString)value).Data);
				if(value is StringStorage)
					return customType.TypeConverter.FromString(element, attribute, CustomTypeConversion.Storage, ((StringStorage)value).Data);
				throw new NotSupportedException();
			}
			return customType.BaseConverter.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			PatternCustomTypeDefinition customType;
			PatternInstanceElement element;
			SpecificationAttribute attribute;
			ReadContext(context, out customType, out element, out attribute);
			if(customType.TypeConverter != null)
			{
				if(destinationType == typeof (string))
					return customType.TypeConverter.ToString(element, attribute, CustomTypeConversion.UserInterface, value);
				if(destinationType == typeof(KMString))
					return new KMString(customType.TypeConverter.ToString(element, attribute, CustomTypeConversion.ImportExport, value));
				if(destinationType == typeof(StringStorage))
					return new StringStorage(customType.TypeConverter.ToString(element, attribute, CustomTypeConversion.Storage, value));
				throw new NotSupportedException();
			}
			return customType.BaseConverter.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// The editor fills a fresh list with its combo values, and that list, possibly empty,
		/// becomes the standard values.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			PatternCustomTypeDefinition customType;
			PatternInstanceElement element;
			SpecificationAttribute attribute;
			ReadContext(context, out customType, out element, out attribute);
			if(customType.TypeEditor != null)
			{
				List<object> values = new List<object>();
				customType.TypeEditor.GetComboValues(element, attribute, values);
				if(values != null)
					return new StandardValuesCollection(values);
				return new StandardValuesCollection(new List<object>());
			}
			return customType.BaseConverter.GetStandardValues(context);
		}

		/// <summary>
		/// Standard values are offered for both combo box kinds, but GetStandardValuesExclusive
		/// limits input to the list only for ComboBoxExclusive.
		/// </summary>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			PatternCustomTypeDefinition customType;
			PatternInstanceElement element;
			SpecificationAttribute attribute;
			ReadContext(context, out customType, out element, out attribute);
			if(customType.TypeEditor != null)
			{
				return customType.TypeEditor.EditorKind == CustomTypeEditorKind.ComboBox ||
					customType.TypeEditor.EditorKind == CustomTypeEditorKind.ComboBoxExclusive;
			}
			return customType.BaseConverter.GetStandardValuesSupported(context);
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			PatternCustomTypeDefinition customType;
			PatternInstanceElement element;
			SpecificationAttribute attribute;
			ReadContext(context, out customType, out element, out attribute);
			if(customType.TypeEditor != null)
			{
				return customType.TypeEditor.EditorKind == CustomTypeEditorKind.ComboBoxExclusive;
			}
			return customType.BaseConverter.GetStandardValuesExclusive(context);
		}

		#endregion

		/// <summary>
		/// Takes the attributes from the context instance or, when the descriptor is a
		/// PropertySpecDescriptor, from its manager's owner. The property bag name is then mapped
		/// to the specification attribute name to find the attribute and its custom type
		/// definition.
		/// </summary>
		private void ReadContext(ITypeDescriptorContext context, out PatternCustomTypeDefinition customType, out PatternInstanceElement element, out SpecificationAttribute attribute)
		{
			if(context == null)
				throw new ArgumentNullException("context");

			PatternInstanceElementAttributes attributes = context.Instance as PatternInstanceElementAttributes;
			if(attributes == null && context.PropertyDescriptor is PropertySpecDescriptor)
			{
				attributes = ((PropertySpecDescriptor)context.PropertyDescriptor).Manager.Owner as PatternInstanceElementAttributes;
			}
			if(attributes == null)
				throw new ArgumentNullException("context.Instance");

			element = attributes.Element;
			string attName = attributes.PropertyBagNameToAttributeName(context.PropertyDescriptor.Name);
			attribute = element.Specification.FindAttribute(attName);
			customType = attribute.GetCustomTypeInfo().TypeDefinition;
		}
	}
}
