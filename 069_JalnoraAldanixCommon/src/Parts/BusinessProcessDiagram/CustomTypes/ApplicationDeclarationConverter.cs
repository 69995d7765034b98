/*
 * Converts an application declaration to and from text of the form
 * reference:subcomponent:mappings. The mappings part lists parameter,data or parameter,data,event
 * entries, each ended by a semicolon. In both directions the reference part goes through the type
 * converter registered for KBObjectReference, and each entry is carried by the DataMapping class
 * below. Writing always emits both colons, so text such as "REF::p1,d1;" reads back into the same
 * reference, an empty subcomponent and one mapping.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    public class ApplicationDeclarationConverter : TypeConverter
    {
        private const string PARTS_SEPARATOR = ":";
        private const string MAPPINGS_SEPARATOR = ";";
        private const string MAPPING_PARTS_SEPARATOR = ",";
        private const string APPLICATION_DECLARATION = "ApplicationDeclaration";
        private const string APPLICATION_REFERENCE = "ApplicationReference";
        private const string PARAMETER_MAPPINGS = "ParameterMappings";
        private const string PARAMETER_MAPPING = "ParameterMapping";
        private const string PARAMETER_NAME = "ParameterName";
        private const string RELEVANT_DATA_NAME = "RelevantDataName";

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) ||
                sourceType == typeof(KMString) ||
                sourceType == typeof(StringStorage);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) ||
                destinationType == typeof(KMString) ||
                destinationType == typeof(StringStorage);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(KBObjectReference));
            // Null, blank text or no converter for KBObjectReference all give null rather than an
            // empty declaration.
            if (value == null || value.ToString().Trim().Length == 0 || converter == null)
            {
                return null;
            }

            string[] main = value.ToString().Trim().Split(new string[] { PARTS_SEPARATOR }, StringSplitOptions.None);
            if (main.Length == 0)
                return null;
            ApplicationDeclaration appDecl = new ApplicationDeclaration();
            // The reference is handed over as a plain trimmed string whatever the source type. It
            // is set before any mapping or subcomponent, because setting ApplicationReference
            // discards both.
            appDecl.ApplicationReference = converter.ConvertFrom(context, culture, main[0].Trim()) as KBObjectReference;

            if (main.Length >= 2)
            {
                // Mappings come from the last part: the second of two parts or the third of three.
                // With more than three parts, the middle ones are ignored.
                string[] mappings = main[main.Length - 1].Split(new string[] { MAPPINGS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string mapping in mappings)
                {
                    // Empty pieces are removed, so "p,,e" reads as the two-part mapping p to e.
                    // Pieces with other than two or three parts are skipped, and
                    // AddParameterMapping drops a mapping equal to one already added.
                    string[] mappingParts = mapping.Split(new string[] { MAPPING_PARTS_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
                    if (mappingParts.Length == 2)
                    {
                        appDecl.AddParameterMapping(new DataMapping(mappingParts[0],
                            mappingParts[1]));
                    }
                    if (mappingParts.Length == 3)
                    {
                        appDecl.AddParameterMapping(new DataMapping(mappingParts[0],
                            mappingParts[1],
                            mappingParts[2]));
                    }
                }
                // Only exactly three parts give a subcomponent, taken untrimmed; text written by
                // ConvertTo gives an empty string here rather than null.
                if (main.Length == 3)
                    appDecl.SubComponent = main[1];
            }

            return appDecl;
        }

        /// <summary>
        /// Wraps the text in the given type before conversion; types other than KMString,
        /// StringStorage and string give null.
        /// </summary>
        private KBObjectReference DeserializeKBObjectReference(TypeConverter converter, ITypeDescriptorContext context, CultureInfo culture, Type type, string value)
        {
            KBObjectReference reference = null;
            if (type == typeof(KMString))
                reference = converter.ConvertFrom(context, culture, new KMString(value)) as KBObjectReference;
            if (type == typeof(StringStorage))
                reference = converter.ConvertFrom(context, culture, new StringStorage(value)) as KBObjectReference;
            if (type == typeof(string))
                reference = converter.ConvertFrom(context, culture, value) as KBObjectReference;
            return reference;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            ApplicationDeclaration appDecl = value as ApplicationDeclaration;
            if (appDecl == null)
            {
                return null;
            }

            TypeConverter converter = TypeDescriptor.GetConverter(typeof(KBObjectReference));
            // When the reference converter cannot produce the destination type, the whole result
            // is null.
            if (!converter.CanConvertTo(destinationType))
                return null;

            string reference = (converter.ConvertTo(context, culture, appDecl.ApplicationReference, destinationType)).ToString();

            StringBuilder builder = new StringBuilder();
            builder.Append(reference);
            builder.Append(PARTS_SEPARATOR);
            // A null subcomponent writes nothing, but both separators are always written so the
            // mappings stay in the third part.
            if (appDecl.SubComponent != null)
                builder.Append(appDecl.SubComponent);
            builder.Append(PARTS_SEPARATOR);
            foreach (DataMapping mapping in appDecl.ParameterMappings)
            {
                builder.Append(mapping.MappedObjectName);
                builder.Append(MAPPING_PARTS_SEPARATOR);
                builder.Append(mapping.RelevantDataName);
                // The event part is written only when it is not blank, so a mapping without an
                // event reads back as two parts.
                if (mapping.EventName != null && mapping.EventName.Trim() != string.Empty)
                {
                    builder.Append(MAPPING_PARTS_SEPARATOR);
                    builder.Append(mapping.EventName);
                }
                builder.Append(MAPPINGS_SEPARATOR);
            }

            if (destinationType == typeof(KMString))
            {
                return new KMString(builder.ToString());
            }
            else if (destinationType == typeof(StringStorage))
            {
                return new StringStorage(builder.ToString());
            }
            else
            {
                return builder.ToString();
            }
        }
    }

    /// <summary>
    /// One parameter-to-data mapping. Equality uses the parameter name, ignoring case under the
    /// invariant culture, and the exact data name; the event name plays no part.
    /// </summary>
    public class DataMapping
    {
        public DataMapping()
        {
        }

        public DataMapping(DataMapping mapping)
            : this(mapping.MappedObjectName, mapping.RelevantDataName, mapping.EventName)
        {
        }

        public DataMapping(string mappedObjectName, string relDataName)
        {
            MappedObjectName = mappedObjectName;
            RelevantDataName = relDataName;
        }

        public DataMapping(string mappedObjectName, string relDataName, string eventName)
            : this(mappedObjectName, relDataName)
        {
            EventName = eventName;
        }

        public string MappedObjectName { get; set; }

        public string RelevantDataName { get; set; }

        public string EventName { get; set; }

        public override bool Equals(object obj)
        {
            DataMapping dm = obj as DataMapping;
            if (dm == null)
                return false;

            return string.Equals(MappedObjectName, dm.MappedObjectName, StringComparison.InvariantCultureIgnoreCase)
                && RelevantDataName == dm.RelevantDataName;
        }

        public override int GetHashCode()
        {
            // The hash uses only the name, ignoring case, so mappings that compare equal on name
            // share a hash.
            if (MappedObjectName != null)
                return StringComparer.InvariantCultureIgnoreCase.GetHashCode(MappedObjectName);

            return base.GetHashCode();
        }
    }
}
