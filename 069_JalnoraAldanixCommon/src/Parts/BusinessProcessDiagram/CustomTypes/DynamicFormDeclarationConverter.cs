/*
 * Converts a DynamicFormDeclaration to and from XML text using XmlSerializer. The incoming value's
 * ToString output is parsed as the XML. The outgoing XML is wrapped in StringStorage or KMString
 * when that is the destination type, and otherwise returned as a plain string. One serializer
 * instance is built lazily and shared by both directions.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;

using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Converters;


namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    public class DynamicFormDeclarationConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || sourceType == typeof(KMString) || sourceType == typeof(StringStorage);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || destinationType == typeof(KMString) || destinationType == typeof(StringStorage);
        }

        /// <summary>
        /// Null gives null; text that is not a valid serialized declaration makes XmlSerializer
        /// throw, and that exception is not caught here.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value == null)
            {
                return null;
            }

            string strVal = value.ToString();
            if (strVal != null)
            {
                XmlSerializer serializer = GetXmlSerializer();
                return serializer.Deserialize(new System.IO.StringReader(strVal)) as DynamicFormDeclaration;
            }
            
            return null;
        }

        /// <summary>
        /// Any value that is not a DynamicFormDeclaration converts to null.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            DynamicFormDeclaration decl = value as DynamicFormDeclaration;

            if (decl == null)
            {
                return null;
            }

            XmlSerializer serializer = GetXmlSerializer();
            StringBuilder strBuilder = new StringBuilder();
            // Tab-indented, one element per line, with the platform's line break.
            System.Xml.XmlWriterSettings writerSettings = new System.Xml.XmlWriterSettings{
                                                                                                Indent = true,
                                                                                                IndentChars = "\t",
                                                                                                NewLineChars = Environment.NewLine
                                                                                           };

            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(strBuilder, writerSettings))
            {
                serializer.Serialize(writer, decl);

                // Three destination types are handled; any other type falls through to the plain
                // string.
                if (destinationType == typeof(StringStorage))
                {
                    return new StringStorage(strBuilder.ToString());
                }
                else if (destinationType == typeof(KMString))
                {
                    return new KMString(strBuilder.ToString());
                }

                return strBuilder.ToString();
            }
        }

        /// <summary>
        /// Cached serializer. XmlSerializer construction is costly because it generates code for
        /// the type, so it is built once on first use.
        /// </summary>
        private static XmlSerializer s_XmlSerializer = null;
        private static XmlSerializer GetXmlSerializer()
        {
            XmlSerializer serializer = s_XmlSerializer;
            if (serializer == null)
            {
                // DynamicFormElementMapping is passed as an extra known type for the mapping list.
                serializer = new XmlSerializer(typeof(DynamicFormDeclaration), new Type[] { typeof(DynamicFormElementMapping) });
                s_XmlSerializer = serializer;
            }

            return serializer;
        }
    } //class DynamicFormDeclarationConverter 
} // namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
