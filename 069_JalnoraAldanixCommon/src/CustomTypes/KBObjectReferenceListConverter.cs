using System;
using System.ComponentModel;
using System.Text;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.CustomTypes
{
    /// <summary>
    /// This converter is a shortcut for converting a <code>KBObjectReferenceList</code> structure to a string and
    /// vice-versa.
    /// </summary>
    public class KBObjectReferenceListConverter : TypeConverter
    {
        /// <summary>
        /// Each reference is written with a trailing ';', and empty pieces are dropped on read, so
        /// "a;b;" reads back as two references.
        /// </summary>
        private const char SEPARATOR = ';';

        /// <summary>
        /// Returns whether this converter can convert an object of the given type to the type of this converter, using the specified context.
        /// </summary>
        /// <param name="context">An <code>ITypeDescriptorContext</code> that provides a format context.</param>
        /// <param name="sourceType">A <code>Type</code> that represents the type you want to convert from.</param>
        /// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) ||
                   sourceType == typeof(KMString) ||
                   sourceType == typeof(StringStorage);
        }

        /// <summary>
        /// Returns whether this converter can convert the object to the specified type, using the specified context.
        /// </summary>
        /// <param name="context">An <code>ITypeDescriptorContext</code> that provides a format context.</param>
        /// <param name="destinationType">A <code>Type</code> that represents the type you want to convert to.</param>
        /// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) ||
                   destinationType == typeof(KMString) ||
                   destinationType == typeof(StringStorage);
        }

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <param name="context">An <code>ITypeDescriptorContext</code> that provides a format context.</param>
        /// <param name="culture">A <code>CultureInfo</code>. If null is passed, the current culture is assumed.</param>
        /// <param name="value">The <code>Object</code> to convert.</param>
        /// <returns>An <code>Object</code> that represents the converted value.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Null or blank text gives null, not an empty list.
            if (value == null || value.ToString().Trim().Length == 0)
                return null;
            
            KBObjectReferenceList references = new KBObjectReferenceList();
            // Each piece is handed to the converter registered for KBObjectReference, so this
            // class never parses names itself.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(KBObjectReference));

            // Extract all individual reference names.
            string[] stringOfReferences = value.ToString().Trim().Split(new char[] {SEPARATOR},
                StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < stringOfReferences.Length; i++)
            {
                // Each piece is rewrapped in the incoming value's type, so the element converter
                // sees the same kind of text as the caller.
                KBObjectReference reference = DeserializeKBObjectReference(converter, context, culture,
                    value.GetType(), stringOfReferences[i]);
                // Pieces the element converter cannot resolve are skipped without raising an
                // error.
                if (reference != null)
                    references.Add(reference);
            }
            return references;
        }

        private static KBObjectReference DeserializeKBObjectReference(TypeConverter converter, ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture, Type type, string value)
        {
            KBObjectReference reference = null;

            // Only string, KMString and StringStorage are handled; any other type leaves the
            // reference null.
            if (type == typeof(KMString))
                reference = converter.ConvertFrom(context, culture, new KMString(value)) as KBObjectReference;
            if (type == typeof(StringStorage))
                reference = converter.ConvertFrom(context, culture, new StringStorage(value)) as KBObjectReference;
            if (type == typeof(string))
                reference = converter.ConvertFrom(context, culture, value) as KBObjectReference;

            return reference;
        }

        /// <summary>
        /// Each reference is converted to the destination type, and its ToString text is joined
        /// with ';' into a single value of that type.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value,
            Type destinationType)
        {
            KBObjectReferenceList objRefList = value as KBObjectReferenceList;

            // Values that are not lists, including null, convert to null.
            if (objRefList == null)
                return null;

            TypeConverter referenceConverter = TypeDescriptor.GetConverter(typeof(KBObjectReference));

            StringBuilder stringWriter = new StringBuilder();
            foreach (KBObjectReference reference in objRefList)
            {
                // A null result from the element converter makes this ToString throw.
                stringWriter.Append(referenceConverter.ConvertTo(context, culture, reference, destinationType).ToString());
                stringWriter.Append(SEPARATOR);
            }

            if (destinationType == typeof(StringStorage))
                return new StringStorage(stringWriter.ToString());
            if (destinationType == typeof(KMString))
                return new KMString(stringWriter.ToString());

            return stringWriter.ToString();
        }
    }
}
