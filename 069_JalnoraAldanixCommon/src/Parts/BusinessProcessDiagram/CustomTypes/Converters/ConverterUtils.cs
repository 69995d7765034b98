/*
 * Small helpers shared by the converters: a one-letter boolean text format and a call that wraps a
 * string in the requested storage type before handing it to a given converter.
 */
using System;
using System.ComponentModel;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using System.Globalization;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.Converters
{
    internal static class ConverterUtils
    {
        /// <summary>
        /// Only "T", ignoring case and surrounding spaces, gives true; any other text gives false,
        /// and a null value throws a NullReferenceException.
        /// </summary>
        public static bool ConvertToBool(string value)
        {
            return (value.Trim().ToUpper() == "T");
        }

        public static string ConvertToString(bool value)
        {
            return (value ? "T" : "F");
        }

        /// <summary>
        /// Any type other than KMString, StringStorage or string leaves the result null, and so
        /// does a converter result that is not a KBObjectReference.
        /// </summary>
        public static KBObjectReference DeserializeKBObjectReference(TypeConverter converter, ITypeDescriptorContext context, CultureInfo culture, Type type, string value)
        {
            KBObjectReference objRef = null;
            if (type == typeof(KMString))
                objRef = converter.ConvertFrom(context, culture, new KMString(value)) as KBObjectReference;
            if (type == typeof(StringStorage))
                objRef = converter.ConvertFrom(context, culture, new StringStorage(value)) as KBObjectReference;
            if (type == typeof(string))
                objRef = converter.ConvertFrom(context, culture, value) as KBObjectReference;

            return objRef;
        }
    }
}
