/*
 * Writes and reads a role's link to a business process diagram as a small XML fragment: a
 * RoleBPDiagramDocument element holding the diagram reference as text in BPDiagram, and the role's
 * properties inside Document. SerializeToXml and DeserializeFromXml must be given the same storage
 * type. That type decides how the reference is converted and which properties serializer handles
 * Document. Model has to be assigned before reading, because it is handed to the new RoleDocument
 * before its content is parsed.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization;
using Jalnora.Aldanix.Common.Helpers;
using System.Xml;
using System.ComponentModel;
using System.IO;
using System.Globalization;
using Jalnora.Architecture.Common.Objects;
using System.Drawing.Design;
using Jalnora.Aldanix.Diagram.Serialization;
using Jalnora.Aldanix.Diagram;
using System.Xml.Serialization;

namespace Jalnora.Aldanix.Common.Objects.Role
{
	public class RoleBusinessProcessDiagramDocument : IModelable
    {
        public KBObjectReference DiagramReference { get; set; }

        public RoleDocument Document { get; set; }

        public KBModel Model { get; set; }

        #region Serialization

        /// <summary>
        /// Needs DiagramReference and Document to be set. The reference's type converter turns it
        /// into a storageType value, and that value's string is written.
        /// </summary>
        internal void SerializeToXml(XmlWriter writer, Type storageType)
        {
            TypeConverter bpReferenceConverter = TypeDescriptor.GetConverter(DiagramReference);

            writer.WriteStartElement("RoleBPDiagramDocument");
            writer.WriteElementString("BPDiagram", bpReferenceConverter.ConvertTo(DiagramReference, storageType).ToString());
            writer.WriteStartElement("Document");
            if (storageType == typeof(KMString))
            {
                Document.SerializeToXml<KMString>(writer);
            }
            else if (storageType == typeof(StringStorage))
            {
                Document.SerializeToXml<StringStorage>(writer);
            }
            else
            {
                // Any other storage type embeds the untyped XML string unescaped.
                // DeserializeFromXml reads it back with the matching untyped overload.
                writer.WriteRaw(Document.SerializeToXml());
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        internal void DeserializeFromXml(string xml, Type storageType)
        {
            // xml = <RoleBPDiagramDocument><BPDiagram>ReferenceString</BPDiagram><Document><PropertiesObject><Name.../><ServerVersion.../><Categories>...</Categories></PropertiesObject></Document></RoleBPDiagramDocument>
            StringReader stringReader = new StringReader(xml);
            XmlTextReader docReader = new XmlTextReader(stringReader);
            // Indentation between elements is dropped here. The fixed count of Read calls below
            // then lands on the same nodes whether or not the fragment is formatted.
            docReader.WhitespaceHandling = WhitespaceHandling.Significant;
            docReader.XmlResolver = null;

            // InnerDoc = <PropertiesObject><Name.../><Server.../><Categories>...</Categories></PropertiesObject>
            docReader.Read(); //moving to RoleBPDIagramDocument
            docReader.Read(); //moving to BPDiagram
            docReader.Read(); // moving to value of BPDiagram
            string reference = docReader.Value;

            TypeConverter bpReferenceConverter = TypeDescriptor.GetConverter(typeof(KBObjectReference));
            TypeDescriptorContext context = new TypeDescriptorContext(null, this);

            this.DiagramReference = bpReferenceConverter.ConvertFrom(context, CultureInfo.InvariantCulture, reference) as KBObjectReference;

            // Steps past the BPDiagram end tag onto the Document start tag, which ReadInnerXml
            // below needs as its current node.
            docReader.Read();
            docReader.Read(); //moving to Document
            Document = new RoleDocument();
            // Set before deserializing so the property content is read with this object's model.
            Document.SetPropertyValue("Model", this.Model);

            if (storageType == typeof(KMString))
            {
                Document.DeserializeFromXml<KMString>(docReader.ReadInnerXml());
            }
            else if (storageType == typeof(StringStorage))
            {
                Document.DeserializeFromXml<StringStorage>(docReader.ReadInnerXml());
            }
            else
            {
                Document.DeserializeFromXml(docReader.ReadInnerXml());
            }
            docReader.Read();
            docReader.Read(); //moving to EndRoleBPDiagramDocument
        }

        #endregion
    }

    /// <summary>
    /// A plain list that adds no members. Its type converter is declared here.
    /// </summary>
    [TypeConverter(typeof(RoleBusinessProcessDiagramDocumentListConverter))]
	public class RoleBusinessProcessDiagramDocumentList : List<RoleBusinessProcessDiagramDocument>
	{

	}

    [ObjectPropertyDefinition("RoleDocument", DefinitionLoader = "CaldaTro.Resolvers.RoleDocumentDefinitionLoader, Jalnora.Aldanix.Resolvers")]
    public class RoleDocument : PropertiesObject
    {

    }
}
