/*
 * Converts a list of role business-process diagram documents to and from XML text. ConvertFrom
 * walks the XML and hands each RoleBPDiagramDocument element's outer XML to a new document bound
 * to the context's model. ConvertTo writes every document inside one RoleBPDiagramDocuments root.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.ComponentModel;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Architecture.Common.Converters;

namespace Jalnora.Aldanix.Common.Objects.Role
{
    public class RoleBusinessProcessDiagramDocumentListConverter : TypeConverter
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
        /// Null gives null, and blank or whitespace-only text gives an empty list; any other text
        /// must be XML.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value == null)
            {
                return null;
            }

            RoleBusinessProcessDiagramDocumentList diagramDocList = new RoleBusinessProcessDiagramDocumentList();

            if (value.ToString().Trim() == string.Empty)
            {
                return diagramDocList;
            }

            StringReader strReader = new StringReader(value.ToString());
            XmlTextReader xmlReader = new XmlTextReader(strReader);
            xmlReader.WhitespaceHandling = WhitespaceHandling.Significant;
            // With no resolver, external references such as DTDs are not fetched while parsing.
            xmlReader.XmlResolver = null;
            // The two Reads move past the opening nodes before the loop; elements other than
            // documents are stepped over inside it.
            xmlReader.Read();
            xmlReader.Read();

            bool done = false;

            // ReadOuterXml already advances past each document, so every other node gets an
            // explicit Read.
            while (!done && !xmlReader.EOF)
			{
                switch (xmlReader.NodeType)
				{
					case XmlNodeType.Element:
						if (xmlReader.Name == "RoleBPDiagramDocument")
						{
                            RoleBusinessProcessDiagramDocument diagramDoc = new RoleBusinessProcessDiagramDocument();
                            diagramDoc.Model = ConverterHelper.GetModelFromContext(context);
                            // The source value's type is passed so the document deserializes
                            // according to the storage type it came from.
                            diagramDoc.DeserializeFromXml(xmlReader.ReadOuterXml(), value.GetType());

                            diagramDocList.Add(diagramDoc);
						}
						else
						{
							xmlReader.Read();
						}
						break;

					case XmlNodeType.EndElement:
						// Reaching the root's end tag ends the loop. End of input also ends it, so
						// a missing end tag still yields the documents read so far.
						if (xmlReader.Name == "RoleBPDiagramDocuments")
						{
							done = true;
						}
						else
						{
							xmlReader.Read();
						}
						break;

					default:
						xmlReader.Read();
						break;
				}
			}
            return diagramDocList;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // A null or non-list value still produces an empty RoleBPDiagramDocuments element.
            RoleBusinessProcessDiagramDocumentList diagramDocList = value as RoleBusinessProcessDiagramDocumentList;

            StringBuilder sb = new StringBuilder();
            StringWriter strWriter = new StringWriter(sb);

            XmlTextWriter xmlWriter = new XmlTextWriter(strWriter);
            xmlWriter.Indentation = 3;

            xmlWriter.WriteStartElement("RoleBPDiagramDocuments");

            if (diagramDocList != null)
            foreach (RoleBusinessProcessDiagramDocument doc in diagramDocList)
            {
                // Each document writes its own element, given the destination type.
                doc.SerializeToXml(xmlWriter, destinationType);
            }

            xmlWriter.WriteEndElement();
            return sb.ToString();
        }
    }
}
