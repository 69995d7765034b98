using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;

namespace Jalnora.Aldanix.Diagram.Serialization
{
	/// <summary>
	/// A xml serializer for diagram document.
	/// </summary>
	public class DiagramDocumentXmlSerializer
	{
		/// <summary>
		/// Creates a new instance of the diagram document serializer.
		/// </summary>
		public DiagramDocumentXmlSerializer()
		{
			// Holds one element serializer per element type.
			m_ElementSerializers = new Dictionary<Type, DiagramElementXmlSerializer>();
		}

		/// <summary>
		/// Registers a concrete diagram element serializer (handler for a specified type of diagram element).
		/// </summary>
		/// <param name="serializer">The serializer.</param>
		/// <exception cref="System.ArgumentNullException">If the serializer is null.</exception>
		public void RegisterElementSerializer(DiagramElementXmlSerializer serializer)
		{
			if (serializer == null)
			{
				throw new ArgumentNullException("Diagram element serializer cannot be null.");
			}
			// The dictionary is keyed by ElmentType, so registering a second serializer for the
			// same type replaces the first. Lookups use the element's exact runtime type, so a
			// subclass needs its own registration.
			m_ElementSerializers[serializer.ElmentType] = serializer;
		}

		/// <summary>
		/// Serializes the diagram document to string (xml) using the given serialization options.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="document">The diagram document to serialize.</param>
		/// <param name="options">The serialization options.</param>
		/// <returns>The xml string representing the serialized diagram document.</returns>
		public virtual string Serialize<TStorageKind> (DiagramDocument document, DiagramXmlSerializationOptions options) where TStorageKind: IStringInitialize
		{
			DiagramXmlSerializationContext context = new DiagramXmlSerializationContext(document, m_ElementSerializers, options);

			StringBuilder sb = new StringBuilder();
			using (XmlTextWriter writer = new XmlTextWriter(new StringWriter(sb)))
			{
				// Indentation only affects appearance, because reading drops whitespace nodes.
				// Graphical properties written with WriteRaw stay on one line.
				writer.Indentation = 3;
				writer.Formatting = Formatting.Indented;

				// Layout: DiagramDocument[version] > Header > Layers[defaultLayerId] > Layer[id] >
				// Elements > one node per element.
				writer.WriteStartElement(TAG_DIAGRAM_DOCUMENT);
				
				writer.WriteAttributeString(ATTR_DOCUMENT_VERSION, document.Version.ToString());
				SerializeHeader<TStorageKind>(writer, context);

				writer.WriteStartElement(TAG_LAYERS);

				// defaultLayerId is omitted when there is no default layer.
				if (document.Layers.DefaultLayer != null)
				{
					writer.WriteAttributeString(ATTR_DEFAULT_LAYER_ID, document.Layers.DefaultLayer.Id.ToString());
				}

				foreach (DiagramLayer layer in document.Layers)
				{
					writer.WriteStartElement(TAG_LAYER);
					writer.WriteAttributeString(ATTR_LAYER_ID, layer.Id.ToString());

					writer.WriteStartElement(TAG_ELEMENTS);

					foreach (DiagramElement element in layer)
					{
						DiagramElementXmlSerializer serializer = m_ElementSerializers[element.GetType()];
						if (serializer != null)
						{
							serializer.Serialize<TStorageKind>(writer, element, context);
						}
					}

					writer.WriteEndElement();
					writer.WriteEndElement();
				}

				writer.WriteEndElement();

				writer.WriteEndElement();
			}

			return sb.ToString();
		}

		/// <summary>
		/// Deserializes the specified diagram document from the given xml string to an empty diagram document.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="xml">The xml string representing serialized diagram document.</param>
		/// <param name="document">The document where to deserialize.</param>
		public virtual void Deserialize<TStorageKind>(string xml, DiagramDocument document) where TStorageKind : IStringInitialize, new()
		{
			// The document is emptied before parsing, so it stays cleared if parsing fails.
			document.Clear();
			DiagramXmlSerializationContext context = new DiagramXmlSerializationContext(document, m_ElementSerializers, new DiagramXmlSerializationOptions());
			// AutoAssignNames stays false for the whole load, including delayed-reference
			// resolution, and is set back to true only at the end.
			document.AutoAssignNames = false;
			using (XmlTextReader reader = new XmlTextReader(new StringReader(xml)))
			{
				// External entities and DTD references are not resolved.
				reader.XmlResolver = null;
				// Positional reads elsewhere depend on this, such as the single Read to Elements
				// in DeserializeLayer and the Name/Value reads of graphical properties.
				reader.WhitespaceHandling = WhitespaceHandling.None;
				// The first node must be the root element. An XML declaration or a comment placed
				// before it makes the check below throw.
				reader.Read();

				if (reader.LocalName != TAG_DIAGRAM_DOCUMENT)
				{
					throw new XmlException(GetInvalidNodeErrorMsg(TAG_DIAGRAM_DOCUMENT, reader.LocalName));
				}

				string versionAttr = reader.GetAttribute(ATTR_DOCUMENT_VERSION);
				if (versionAttr != null)
				{
					// The version is optional. When it is absent, the document keeps the version
					// it had after Clear.
					document.Version = XmlConvert.ToInt32(versionAttr);
				}

				while (reader.Read())
				{
					if (reader.LocalName == TAG_HEADER)
					{
						// Deserialize header
						DeserializeHeader<TStorageKind>(reader.ReadSubtree(), context);
					}
					else if (reader.LocalName == TAG_LAYERS)
					{
						// Deserialize layers
						DeserializeLayers<TStorageKind>(reader.ReadSubtree(), context);
					}
				}
			}

			// Delayed references are resolved only after every layer has been read, so a link can
			// point to nodes that appear later in the XML.
			foreach (DiagramElement elem in context.GetElementsWithDelayedReferences())
			{
				DiagramElementXmlSerializer serializer = context.GetElementSerializerByType(elem.GetType());
				serializer.ProcessDelayedReferences(elem, context);
			}
			document.AutoAssignNames = true;

		}

		/// <summary>
		/// Deserializes the diagram document header.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The xml reader.</param>
		/// <param name="context">The serialization context</param>
		protected virtual void DeserializeHeader<TStorageKind>(XmlReader reader, DiagramXmlSerializationContext context)
			where TStorageKind : IStringInitialize, new()
		{
		}

		/// <summary>
		/// Deserializes the diagram layers.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The xml reader</param>
		/// <param name="context">The deserialization context.</param>
		protected virtual void DeserializeLayers<TStorageKind>(XmlReader reader, DiagramXmlSerializationContext context) 
			where TStorageKind : IStringInitialize, new()
		{
			if (reader.Read())
			{
				// The subtree's first node is the Layers element itself.
				if (reader.LocalName != TAG_LAYERS)
				{
					throw new XmlException(GetInvalidNodeErrorMsg(TAG_LAYERS, reader.LocalName));
				}

				context.Document.Layers.Clear();

				// The attribute is read here, while the reader is still on the Layers start tag.
				string defaultLayerIdAttr = reader.GetAttribute(ATTR_DEFAULT_LAYER_ID);

				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						if (reader.Name != TAG_LAYER)
						{
							throw new XmlException(GetInvalidNodeErrorMsg(TAG_LAYER, reader.Name));
						}

						DeserializeLayer<TStorageKind>(reader.ReadSubtree(), context);
					}
				}
				// The default layer is applied only after all layers exist, so the id can refer to
				// any of them.
				if (defaultLayerIdAttr != null)
				{
					context.Document.Layers.DefaultLayer = context.Document.Layers.GetLayerById(XmlConvert.ToInt32(defaultLayerIdAttr));
				}
			}
		}

		/// <summary>
		/// Deserializes a single diagram layer.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The xml reader.</param>
		/// <param name="context">The serialization context.</param>
		protected virtual void DeserializeLayer<TStorageKind>(XmlReader reader, DiagramXmlSerializationContext context)
			where TStorageKind : IStringInitialize, new()
		{
			if (reader.Read())
			{
				DiagramLayer layer = new DiagramLayer(context.Document);
				// The layer id is required. XmlConvert.ToInt32 throws on a missing or non-integer
				// value.
				layer.Id = XmlConvert.ToInt32(reader.GetAttribute(ATTR_LAYER_ID));
				context.Document.Layers.Add(layer);

				reader.Read();
				// Expects Elements immediately after the Layer start tag. A non-element node, such
				// as the end tag of an empty layer, passes this check.
				if (reader.NodeType == XmlNodeType.Element && reader.Name != TAG_ELEMENTS)
				{
					throw new XmlException(GetInvalidNodeErrorMsg(TAG_ELEMENTS, reader.LocalName));
				}

				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						DiagramElementXmlSerializer serializer = context.GetElementSerializerByName(reader.LocalName);
						if (serializer != null)
						{
							XmlReader subtreeReader = reader.ReadSubtree();
							DiagramElement element = serializer.DeserializeHeader<TStorageKind>(subtreeReader, context);
							// The element is added to the layer between the header and body reads,
							// matching DeserializeCompartment.
							layer.Add(element);
							serializer.DeserializeBody<TStorageKind>(subtreeReader, element, context);
						}
					}
				}
			}
		}

		/// <summary>
		/// Serializes the header.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="writer">The writer.</param>
		/// <param name="context">The context.</param>
		protected virtual void SerializeHeader<TStorageKind>(XmlWriter writer, DiagramXmlSerializationContext context)
		{
		}

		protected static string GetInvalidNodeErrorMsg(string expected, string found)
		{
			return string.Format("Diagram XML deserialization error: unexpected node, expecting '{0}', found '{1}'", expected, found);
		}

		#region Data Members and Constants

		/// <summary>
		/// The diagram document xml node name.
		/// </summary>
		public const string TAG_DIAGRAM_DOCUMENT = "DiagramDocument";

		/// <summary>
		/// The header xml node.
		/// </summary>
		public const string TAG_HEADER = "Header";

		/// <summary>
		/// The layers xml node.
		/// </summary>
		public const string TAG_LAYERS = "Layers";

		/// <summary>
		/// The layer xml node.
		/// </summary>
		public const string TAG_LAYER = "Layer";

		/// <summary>
		/// The elements xml node.
		/// </summary>
		public const string TAG_ELEMENTS = "Elements";

		// Attributes
		public const string ATTR_DOCUMENT_VERSION = "version";
		public const string ATTR_LAYER_ID = "id";
		public const string ATTR_DEFAULT_LAYER_ID = "defaultLayerId";

		// Serializers dictionary (element type - serializer)
		private readonly Dictionary<Type, DiagramElementXmlSerializer> m_ElementSerializers;

		#endregion
	}
}
