/*
 * Every answer comes from the PropertySpecDescriptor in the converter context. With one, the list,
 * its exclusiveness and the name-to-value mapping come from the descriptor's definition and
 * resolvers. Without one, no list is offered and text passes through unchanged. ConvertTo shows a
 * value by its standard name and ConvertFrom maps that name back, so a value survives the grid.
 * StringStorage input is stored invariant text, which is parsed with the property type's own
 * converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Converter of a property whose values come from its values resolvers: the names shown are
    /// the resolvers' names, and only listed values are taken unless the resolvers allow others.
    /// </summary>
    public class StandardValuesConverter : TypeConverter
    {
        /// <summary>
        /// Null when there is no context or its descriptor is of another kind; the other methods
        /// then fall back to plain behaviour.
        /// </summary>
        private static PropertyManager.PropertySpecDescriptor GetDescriptor(ITypeDescriptorContext context)
        {
            return context == null ? null : context.PropertyDescriptor as PropertyManager.PropertySpecDescriptor;
        }

        /// <summary>
        /// A list is offered only for properties described by a PropertyManager.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return GetDescriptor(context) != null;
        }

        /// <summary>
        /// Exclusive means only listed values are accepted; this is false as soon as the resolvers
        /// allow other values, and also when there is no descriptor.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            PropertyManager.PropertySpecDescriptor descriptor = GetDescriptor(context);
            return descriptor != null && !descriptor.Resolvers.GetNonExclusiveValuesSupported();
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            PropertyManager.PropertySpecDescriptor descriptor = GetDescriptor(context);
            // An empty collection rather than null, so callers can always enumerate the result.
            if (descriptor == null)
                return new StandardValuesCollection(new object[0]);
            return descriptor.Definition.GetStandardValues(descriptor.Manager);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || sourceType == typeof(StringStorage) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// A stored value is taken as it is (converted to the property's type); a shown name is
        /// looked up among the values.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            PropertyManager.PropertySpecDescriptor descriptor = GetDescriptor(context);
            StringStorage stored = value as StringStorage;
            if (stored != null)
            {
                // Without a descriptor, stored text stays a string.
                Type type = descriptor != null ? descriptor.PropertyType : typeof(string);
                // Strings, object and an unknown type need no parsing; other types parse the
                // invariant text, so "1.5" reads the same as a double under any culture.
                if (type == null || type == typeof(string) || type == typeof(object))
                    return stored.Data;
                return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(stored.Data);
            }

            string name = value as string;
            if (name != null)
            {
                if (descriptor != null)
                {
                    object found = descriptor.Definition.GetStandardValueFromName(name);
                    // A name that matches no standard value is returned as the typed text, which
                    // is how non-exclusive properties take free values.
                    if (found != null)
                        return found;
                }
                return name;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                PropertyManager.PropertySpecDescriptor descriptor = GetDescriptor(context);
                if (descriptor != null && value != null)
                {
                    string name = descriptor.Definition.GetStandardNameFromValue(value);
                    // A value without a known name falls back to its invariant text, and null
                    // becomes the empty string.
                    if (name != CompositeResolver.UNKNOWN_NAME)
                        return name;
                }
                return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
