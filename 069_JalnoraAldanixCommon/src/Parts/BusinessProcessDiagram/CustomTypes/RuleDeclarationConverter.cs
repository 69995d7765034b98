using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Globalization;
using System.Text;

using Jalnora.Common.Properties;
using Jalnora.Aldanix.Diagram.Serialization;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    ///<summary>
    ///Converter for <see cref="ConcreteRuleDeclaration"/> Types
    ///</summary>
    public abstract class RuleDeclarationConverter : TypeConverter
    {
        /// <summary>
        /// Serializer classes that contain the serialization information. Can be different in diferent contexts.
        /// </summary>
        protected abstract XmlSerializer Serializer { get; }

        /// <summary>
        /// Creates a instance of <see cref="RuleDeclaration"/> depending on the implementer
        /// </summary>
        protected abstract RuleDeclaration CreateRuleDeclaration();

        /// <summary>
        /// Only string-like sources are accepted, because ConvertFrom works on the value's ToString
        /// text.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) ||
                sourceType == typeof(KMString) ||
                sourceType == typeof(StringStorage);
        }

        /// <summary>
        /// Same three text types as the source side, so a value can round-trip through any of them.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) ||
                destinationType == typeof(KMString) ||
                destinationType == typeof(StringStorage);
        }

        ///<summary>
        ///Converts the given value to the type of <see cref="ConcreteRuleDeclaration"/>.
        ///</summary>
        ///<param name="context">A <see cref="ITypeDescriptorContext"/> object.</param>
        ///<param name="culture">The <see cref="CultureInfo"/> to use as the current culture.</param>
        ///<param name="value">The <see cref="String"/> object to convert.</param>
        ///<returns>An <see cref="ConcreteRuleDeclaration"/> object.</returns>
        ///<exception cref="NotSupportedException"/>
        ///<exception cref="XmlException"/>
        ///<exception cref="FormatException"/>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // No text typed.
            if (value == null || value.ToString().Trim().Length == 0)
                return null;

            // Converting from a string that contains an XML document.
            string strValue = value.ToString();

            // Input beginning with "<" is read as a serialized declaration; anything else is taken
            // as a typed expression.
            RuleDeclaration ruleDeclaration;

            // Is a KB-ML (XML) document
            if (!strValue.StartsWith("<"))
            {
                // Simple, user-typed expression
                ruleDeclaration = CreateRuleDeclaration();
                // Only Source is filled for typed text; other members keep the defaults of the
                // concrete declaration.
                ruleDeclaration.Source = strValue;
                return ruleDeclaration;
            }
            else
            {
                // BP-ML (XML) document loaded as part of a diagram node.
                // In this case the Source property of the({Conditional,Math,String}RuleDeclaration object
                // is not set because Source maybe be represented in two ways.
                // Conditionals may contain only a Value property and Math and Strings only a Source property.
                // If we convert for a binding between properties by another way the value will be lost
                return DeserializeFromXml(strValue);
            }
        }

        ///<summary>
        ///Converts the given value to the specified type.
        ///</summary>
        ///<param name="context">A <see cref="ITypeDescriptorContext"/> object.</param>
        ///<param name="culture">The <see cref="CultureInfo"/> to use as the current culture.</param>
        ///<param name="value">The <see cref="Object"/> to convert.</param>
        ///<param name="destinationType">The data type to convert the value to. target type is <see cref="String"/>.</param>
        ///<returns>An <see cref="Object"/> object.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Values that are not rule declarations, including null, convert to null instead of
            // raising NotSupportedException.
            RuleDeclaration ruleDecl = value as RuleDeclaration;

            if (ruleDecl == null)
                return null;

            // Serialization options are read from the edited object's property bag, keyed by the
            // options type name.
            PropertiesObject objWithProperties = (context != null) ? (context.Instance as PropertiesObject) : null;

            if (objWithProperties != null)
            {
                DiagramXmlSerializationOptions options =
                    objWithProperties[typeof(DiagramXmlSerializationOptions).Name] as DiagramXmlSerializationOptions;

                if (options != null && options.SkipInternalGuids)
                {
                    // temporarily set the guid to empty
                    Guid guid = ruleDecl.Guid;
                    // The declaration is serialized with an empty Guid so internal ids stay out of
                    // the output; the real one is put back in the finally block even when
                    // serialization throws.
                    ruleDecl.Guid = Guid.Empty;
                    try
                    {
                        return SerializeToXml(ruleDecl);
                    }
                    finally
                    {
                        // restore the initial guid
                        ruleDecl.Guid = guid;
                    }
                }
            }
            // This path covers a missing context, a missing options entry and SkipInternalGuids
            // being off, and writes the Guid as it is.
            return SerializeToXml(ruleDecl);
        }

        /// <summary>
        /// Serializes the supplied rule declaration to XML.
        /// </summary>
        /// <param name="ruleDecl">The rule declaration object.</param>
        /// <returns>The XML string.</returns>
        protected virtual string SerializeToXml(RuleDeclaration ruleDecl)
        {
            //Use the XmlWriter to create the XML document...
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            // Indented output keeps the stored XML readable; parsing is unaffected.
            xmlWriterSettings.Indent = true;

            StringBuilder stringWriter = new StringBuilder();
            // The writer buffers, so the builder is read only after Close has flushed it.
            XmlWriter writer = XmlWriter.Create(new StringWriter(stringWriter), xmlWriterSettings);

            try
            {
                Serializer.Serialize(writer, ruleDecl);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
            return stringWriter.ToString();
        }

        /// <summary>
        /// Deserializes into <see cref="RuleDeclaration"/>
        /// </summary>
        /// <param name="xml">the string to deserialize from</param>
        /// <returns>Null or the new <see cref="RuleDeclaration"/></returns>
        protected virtual RuleDeclaration DeserializeFromXml(string xml)
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                // When the root element deserializes to something other than a RuleDeclaration,
                // the result is null, not an exception.
                return Serializer.Deserialize(reader) as RuleDeclaration;
            }
        }
    }
}
