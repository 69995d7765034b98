using System.ComponentModel;
using System.Globalization;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Reads and writes a named property of any object through its type descriptor, so custom
    /// descriptors (property bags) are honoured.
    /// </summary>
    public static class PropertyAccessor
    {
        public static PropertyDescriptor GetDescriptor(object obj, string propName)
        {
            if (obj == null)
                return null;
            return TypeDescriptor.GetProperties(obj)[propName];
        }

        public static bool CanGetValue(object obj, string propName)
        {
            return GetDescriptor(obj, propName) != null;
        }

        /// <summary>
        /// The value, or null when the object has no such property.
        /// </summary>
        public static object GetValue(object obj, string propName)
        {
            PropertyDescriptor descriptor = GetDescriptor(obj, propName);
            return descriptor == null ? null : descriptor.GetValue(obj);
        }

        /// <summary>
        /// The value as its converter writes it, or an empty string when the object has no such
        /// property or the property has no value.
        /// </summary>
        public static string GetValueString(object obj, string propName)
        {
            PropertyDescriptor descriptor = GetDescriptor(obj, propName);
            if (descriptor == null)
                return string.Empty;
            object value = descriptor.GetValue(obj);
            if (value == null)
                return string.Empty;
            return descriptor.Converter != null && descriptor.Converter.CanConvertTo(typeof(string))
                ? descriptor.Converter.ConvertToString(null, CultureInfo.InvariantCulture, value)
                : value.ToString();
        }

        public static void SetValue(object obj, string propName, object value)
        {
            PropertyDescriptor descriptor = GetDescriptor(obj, propName);
            if (descriptor != null)
                descriptor.SetValue(obj, value);
        }

        public static void SetValueString(object obj, string propName, string value)
        {
            PropertyDescriptor descriptor = GetDescriptor(obj, propName);
            if (descriptor == null)
                return;
            object converted = value;
            if (descriptor.PropertyType != typeof(string) && descriptor.Converter != null && descriptor.Converter.CanConvertFrom(typeof(string)))
                converted = descriptor.Converter.ConvertFromString(null, CultureInfo.InvariantCulture, value);
            descriptor.SetValue(obj, converted);
        }
    }
}
