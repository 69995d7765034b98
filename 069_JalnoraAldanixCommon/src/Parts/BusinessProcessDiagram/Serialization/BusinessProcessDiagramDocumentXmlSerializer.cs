/*
 * Reads and writes business-process diagram XML by registering one node or link serializer per
 * element kind on the base diagram serializer. It adds a header holding the part's legacy
 * references. On load, documents with version 0 have their conditional connectors migrated. On
 * save, the document is stamped with the current version first.
 */
using System;
using System.Collections.Generic;
using Jalnora.Aldanix.Diagram.Serialization;
using Jalnora.Aldanix.Diagram;
using System.Xml;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Architecture.Common.Converters;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization
{
	public class BusinessProcessDiagramDocumentXmlSerializer : DiagramDocumentXmlSerializer
	{
		const int VERSION_0 = 0; // This should never be serialized.
		const int VERSION_1 = 1;
		const int CURRENT_VERSION = VERSION_1;

		/// <summary>
		/// Each XML element name maps to the element type it creates. Connector is the only type
		/// handled by the link serializer; every other type uses the node serializer.
		/// </summary>
		public BusinessProcessDiagramDocumentXmlSerializer()
		{
			this.RegisterElementSerializer(new BusinessProcessDiagramNodeXmlSerializer("Task", typeof(Task)));
			this.RegisterElementSerializer(new BusinessProcessDiagramNodeXmlSerializer("SubProcess", typeof(SubProcess)));
			this.RegisterElementSerializer(new BusinessProcessDiagramNodeXmlSerializer("StartEvent", typeof(StartEvent)));
			this.RegisterElementSerializer(new BusinessProcessDiagramNodeXmlSerializer("IntermediateEvent", typeof(IntermediateEvent)));
			this.RegisterElementSerializer(new BusinessProcessDiagramNodeXmlSerializer("EndEvent", typeof(EndEvent)));
			this.RegisterElementSerializer(new BusinessProcessDiagramNodeXmlSerializer("Gateway", typeof(Gateway)));
			this.RegisterElementSerializer(new BusinessProcessDiagramLinkXmlSerializer("Connector", typeof(Connector)));
			this.RegisterElementSerializer(new BusinessProcessDiagramNodeXmlSerializer("TextAnnotation", typeof(TextAnnotation)));
			this.RegisterElementSerializer(new BusinessProcessDiagramNodeXmlSerializer("Group", typeof(Group)));
			this.RegisterElementSerializer(new BusinessProcessDiagramNodeXmlSerializer("Pool", typeof(Pool)));
			this.RegisterElementSerializer(new BusinessProcessDiagramNodeXmlSerializer("Lane", typeof(Lane)));
		}

		public override void Deserialize<TStorageKind>(string xml, DiagramDocument document)
		{
			base.Deserialize<TStorageKind>(xml, document);

			// The migration runs after the base has filled the document, because it inspects
			// connectors and their From elements. Serialize stamps CURRENT_VERSION onto the
			// document, so the migration applies only to documents whose Version is 0.
			int version = document.Version;
			if (version == VERSION_0)
			{
				foreach (Connector connector in document.GetElements<Connector>())
				{
					if (connector.SequenceFlowConnectorType == CustomTypes.SequenceFlowConnectorType.Conditional)
					{
						// If the source is not a gateway, or the gateway has no condition
						// procedure, the connector's own condition is checked. Otherwise the
						// connector is switched to Procedure.
						Gateway gateway = connector.From as Gateway;
						if (gateway == null || gateway.ConditionProcedure == null)
						{
							// Example: a conditional connector from a task, with type Rule and an
							// empty rule source, becomes Default. A Procedure connector from that
							// task also becomes Default. A Rule connector with a non-empty source
							// keeps Rule.
							if ((connector.ConditionType == Common.Properties.Connector.ConditionType_Enum.Rule &&
								 (connector.ConditionRule == null || string.IsNullOrEmpty(connector.ConditionRule.Source))) ||
								connector.ConditionType == Common.Properties.Connector.ConditionType_Enum.Procedure)
							{
								connector.ConditionType = Common.Properties.Connector.ConditionType_Enum.Default;
							}
						}
						else
						{
							connector.ConditionType = Common.Properties.Connector.ConditionType_Enum.Procedure;
						}
					}
				}
			}
		}

		public override string Serialize<TStorageKind>(DiagramDocument document, DiagramXmlSerializationOptions options)
		{
			// Assigned on the document itself, so the in-memory document also reports
			// CURRENT_VERSION after saving.
			document.Version = CURRENT_VERSION;            
            return base.Serialize<TStorageKind>(document, options);
		}

        #region Header (Legacy Refs)

        protected override void DeserializeHeader<TStorageKind>(XmlReader reader, DiagramXmlSerializationContext context)
		{
			BusinessProcessDiagramDocument bpd = context.Document as BusinessProcessDiagramDocument;
			// For other document types the header is left unread and no legacy references are set.
			if (bpd == null)
			{
				return;
			}
            const string TAG_LEGACY_REFS = "LegacyRefs";
            const string TAG_LEGACY_REF = "LegacyRef";
            const string ATTR_REF = "ref";
            const string ATTR_DIAGRAM_VERSION = "version";
            const string ATTR_DELETION_DATE = "date";
            const string ATTR_ID = "id";
            const string ATTR_GUID = "guid";
            const string ATTR_TYPE = "type";
            const string ATTR_ELEMENT_NAME = "elementName";
            const string ATTR_PROP_NAME = "propertyName";
            const string ATTR_DEPRECATED = "deprecated";

			// The first node read must be Header; any other name throws an XmlException.
			if (reader.Read())
			{
                if (reader.LocalName != "Header")
					throw new XmlException(DiagramDocumentXmlSerializer.GetInvalidNodeErrorMsg("Header", reader.LocalName));

                List<LegacyReference> legacyRefs = new List<LegacyReference>();

                // The converter needs the part's model through the context to turn stored text
                // back into a KBObjectReference.
                BasicTypeDescriptorContext descriptorContext = new BasicTypeDescriptorContext(bpd.Part.Model);
                TypeConverter refTypeConverter = TypeDescriptor.GetConverter(typeof(KBObjectReference));
                // Move to element Header
                reader.Read();
                // Check if legacyRefs node exists
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == TAG_LEGACY_REFS)
                {
                    // The reader is positioned after legacyRefs node
                    while (reader.Read())
                    {
                        // The loop reads until the reader runs out, adding a LegacyReference for
                        // each LegacyRef element met and skipping every other node.
                        if (reader.NodeType == XmlNodeType.Element && reader.LocalName == TAG_LEGACY_REF)
                        {
                            LegacyReference legacyRef = new LegacyReference();
                            // Reference
                            string s = reader.GetAttribute(ATTR_REF);
                            if (s != null)
                            {
                                object value;
                                // The raw attribute text is wrapped in the storage type chosen by
                                // TStorageKind, so the converter receives that kind rather than a
                                // plain string. Any other kind is passed as the string.
                                if (typeof(TStorageKind) == typeof(KMString))
                                {
                                    value = new KMString(s);
                                }
                                else if (typeof(TStorageKind) == typeof(StringStorage))
                                {
                                    value = new StringStorage(s);
                                }
                                else
                                {
                                    value = s;
                                }
                                // If conversion does not produce a KBObjectReference, Reference is
                                // left unset on this entry.
                                KBObjectReference reference = refTypeConverter.ConvertFrom(descriptorContext, CultureInfo.InvariantCulture, value) as KBObjectReference;
                                if (reference != null)
                                    legacyRef.Reference = reference;
                            }
                            // DiagramVersion
                            s = reader.GetAttribute(ATTR_DIAGRAM_VERSION);
                            if (s != null)
                            {
                                // Each attribute is optional, and a missing one leaves the field
                                // at its default. A malformed number, date, GUID or boolean makes
                                // XmlConvert throw a FormatException.
                                legacyRef.DiagramVersion = XmlConvert.ToInt32(s);
                            }                            
                            // DeletionDate
                            s = reader.GetAttribute(ATTR_DELETION_DATE);
                            if (s != null)
                            {
                                // Parsed in UTC mode, matching the UTC mode SerializeHeader uses
                                // when writing the date.
                                legacyRef.DeletionDate = XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Utc);
                            }
                            // ElementId
                            s = reader.GetAttribute(ATTR_ID);
                            if (s != null)
                            {
                                legacyRef.ElementId = XmlConvert.ToInt32(s);
                            }
                            // ElementGuid
                            s = reader.GetAttribute(ATTR_GUID);
                            if (s != null)
                            {
                                legacyRef.ElementGuid = XmlConvert.ToGuid(s);
                            }
                            // ElementName
                            s = reader.GetAttribute(ATTR_ELEMENT_NAME);
                            if (s != null)
                            {
                                legacyRef.ElementName = s;
                            }
                            // ElementType
                            s = reader.GetAttribute(ATTR_TYPE);
                            if (s != null)
                            {
                                legacyRef.ElementType = s;
                            }
                            // PropertyName
                            s = reader.GetAttribute(ATTR_PROP_NAME);
                            if (s != null)
                            {
                                legacyRef.PropertyName = s;
                            }
                            // Deprecated
                            s = reader.GetAttribute(ATTR_DEPRECATED);
                            if (s != null)
                            {
                                legacyRef.Deprecated = XmlConvert.ToBoolean(s);
                            }
                            // Add LegacyReference
                            legacyRefs.Add(legacyRef);
                        }
                    }
                }
				// Replaces the part's list. When the header has no LegacyRefs element, the part
				// gets an empty list.
				bpd.Part.LegacyReferences = legacyRefs;
			}
		}

		protected override void SerializeHeader<TStorageKind>(XmlWriter writer, DiagramXmlSerializationContext context)
		{
			BusinessProcessDiagramDocument bpd = context.Document as BusinessProcessDiagramDocument;
			if (bpd == null)
			{
				return;
			}

            BasicTypeDescriptorContext descriptorContext = new BasicTypeDescriptorContext(bpd.Part.Model);
            TypeConverter refTypeConverter = TypeDescriptor.GetConverter(typeof(KBObjectReference));

			writer.WriteStartElement("Header");
			writer.WriteStartElement("LegacyRefs");

            // With SkipInternalGuids set, an empty LegacyRefs element is still written, so
            // reloading yields no legacy references.
            if (!context.Options.SkipInternalGuids)
			{
                object s;
                foreach (LegacyReference legacyRef in bpd.Part.LegacyReferences)
				{
                    // The reference is converted to the storage kind chosen by TStorageKind and
                    // written as its string form. A null result is written as an empty ref.
                    s = refTypeConverter.ConvertTo(descriptorContext, CultureInfo.CurrentCulture, legacyRef.Reference, typeof(TStorageKind));
                    writer.WriteStartElement("LegacyRef");
                    // All
                    writer.WriteAttributeString("ref", s != null ? s.ToString() : "");
                    writer.WriteAttributeString("version", XmlConvert.ToString(legacyRef.DiagramVersion));
                    writer.WriteAttributeString("date", XmlConvert.ToString(legacyRef.DeletionDate, XmlDateTimeSerializationMode.Utc));
                    writer.WriteAttributeString("id", XmlConvert.ToString(legacyRef.ElementId));
                    writer.WriteAttributeString("guid", XmlConvert.ToString(legacyRef.ElementGuid));
                    writer.WriteAttributeString("type", legacyRef.ElementType);
                    // elementName is written only when present, so on reload it stays null for
                    // entries that had none.
                    if (legacyRef.ElementName != null)
                    {
                        writer.WriteAttributeString("elementName", legacyRef.ElementName);
                    }
                    writer.WriteAttributeString("propertyName", legacyRef.PropertyName);
                    writer.WriteAttributeString("deprecated", XmlConvert.ToString(legacyRef.Deprecated));
                    writer.WriteEndElement();
				}
			}
			// Closes LegacyRefs, then Header.
			writer.WriteEndElement();
			writer.WriteEndElement();
		}

		#endregion
	}
}
