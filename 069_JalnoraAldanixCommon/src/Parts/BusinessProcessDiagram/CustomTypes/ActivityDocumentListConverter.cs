/*
 * Turns a list of activity documents into XML text of the form
 * <Documents><Document>…</Document>…</Documents> and reads such text back. The document's own XML
 * serialization writes and reads the content of each Document element. The source or destination
 * type (KMString, StringStorage or plain string) decides which generic form of that serialization
 * is used.
 */
using System;
using System.Text;
using System.ComponentModel;
using Jalnora.Common.Properties;
using System.Xml;
using System.Globalization;
using System.IO;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Architecture.Common.Converters;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    public class ActivityDocumentListConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only string, KMString and StringStorage are accepted, matching the three
            // serialization branches below.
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

        public override object ConvertFrom(ITypeDescriptorContext context,
            CultureInfo culture, object value)
        {
            ActivityDocumentList documents = new ActivityDocumentList();
            // Null gives null, while blank text gives an empty list, so the two cases stay
            // distinct.
            if (value == null)
            {
                return null;
            }

            if (value.ToString().Trim() == string.Empty)
            {
                return documents;
            }

            ActivityDocument document;

            StringReader stringReader = new StringReader(value.ToString());
            XmlTextReader reader = new XmlTextReader(stringReader);
            // A DTD in the text makes the reader throw rather than be processed.
            reader.DtdProcessing = DtdProcessing.Prohibit;
            reader.WhitespaceHandling = WhitespaceHandling.Significant;
            // The two reads step onto the root and then its first child, so the loop starts inside
            // the root. For "<Documents/>" the second read reaches the end and an empty list comes
            // back.
            reader.Read();
            reader.Read();
            bool done = false;
            while (!done && !reader.EOF)
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (reader.Name == "Document")
                        {
                            document = new ActivityDocument();
                            // The context's model is attached before the XML is read, so
                            // deserialization runs with it already set.
                            document.SetPropertyValue("Model", ConverterHelper.GetModelFromContext(context));
                            // ReadInnerXml returns the element's content and moves the reader past
                            // its end tag, so this branch needs no extra Read.
                            if (value.GetType() == typeof(KMString))
                                document.DeserializeFromXml<KMString>(reader.ReadInnerXml());
                            else if (value.GetType() == typeof(StringStorage))
                                document.DeserializeFromXml<StringStorage>(reader.ReadInnerXml());
                            else
                                document.DeserializeFromXml(reader.ReadInnerXml());
                            documents.Add(document);
                        }
                        else
                        {
                            reader.Read();
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Only the closing Documents tag ends the loop; other end tags are stepped
                        // over.
                        if (reader.Name == "Documents")
                        {
                            done = true;
                        }
                        else
                        {
                            reader.Read();
                        }
                        break;
                    default:
                        reader.Read();
                        break;
                }
            }
            return documents;
        }

        public override object ConvertTo(ITypeDescriptorContext context,
           CultureInfo culture, object value, Type destinationType)
        {
            ActivityDocumentList documents = value as ActivityDocumentList;
            StringBuilder sb = new StringBuilder();
            StringWriter stringWriter = new StringWriter(sb);
            XmlTextWriter writer = new XmlTextWriter(stringWriter);
            writer.Indentation = 3; //format
            writer.WriteStartElement("Documents");
            // A value that is not an ActivityDocumentList still yields an empty "<Documents />"
            // element.
            if (documents != null)
            foreach (ActivityDocument document in documents)
            {
                writer.WriteStartElement("Document");
                // The typed forms write straight into the writer, while the plain form inserts the
                // document's XML text unescaped.
                if (destinationType == typeof(KMString))
                    document.SerializeToXml<KMString>(writer);
                else if (destinationType == typeof(StringStorage))
                    document.SerializeToXml<StringStorage>(writer);
                else
                    writer.WriteRaw(document.SerializeToXml());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            return sb.ToString();
        }
    }
}
