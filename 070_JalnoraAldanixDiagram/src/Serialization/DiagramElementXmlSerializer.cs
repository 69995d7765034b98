using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security;
using System.Xml;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;

namespace Jalnora.Aldanix.Diagram.Serialization
{
	#region Xml node name constants
	/// <summary>
	/// A factory class for creating the diagram elements serializers.
	/// </summary>
	public class DiagramElementXmlSerializer
	{
		/// <summary>
		/// These tag names are shared by the writing and reading code, so renaming one stops
		/// previously saved documents from loading.
		/// </summary>
		public const string TAG_ELEMENT = "Element";
		public const string TAG_PROPERTIES = "Properties";
		public const string TAG_GRAPHICAL_PROPERTIES = "GraphicalProperties";
		public const string TAG_PROPERTY = "Property";
		public const string TAG_NAME = "Name";
		public const string TAG_VALUE = "Value";
		
		public const string TAG_LABEL = "Label";

		// Attributes
		public const string ATTR_ID = "id";
		/// <summary>
		/// The guid attribute is optional: it is written only when SkipInternalGuids is off, and
		/// read only when present.
		/// </summary>
		public const string ATTR_GUID = "guid";
		public const string ATTR_TYPE = "type";

		#endregion

		/// <summary>
		/// Creates a new instance of the serializer.
		/// </summary>
		/// <param name="xmlNodeName">The xml node name to use in serialization/deserialization 
		/// of diagram element.</param>
		/// <param name="elementType">The type of the diagram element to serializer.</param>
		/// <exception cref="System.ArgumentException">If <c>xmlNodeName</c> is null.</exception>
		public DiagramElementXmlSerializer(string xmlNodeName, Type elementType)
		{
			// This goes through the XmlNodeName setter, so a null name makes the constructor throw
			// ArgumentException.
			XmlNodeName = xmlNodeName;
			ElmentType = elementType;
		}

		#region Public Properties

		/// <summary>
		/// Gets/Sets the (xml) node name for serializer.
		/// </summary>
		/// <value>The (xml) node name for serializer</value>
		/// <exception cref="System.ArgumentException">if <c>value</c> is null.</exception>
		public string XmlNodeName
		{
			get
			{
				return m_XmlNodeName;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentException("XML node name cannot be null.");
				}
				m_XmlNodeName = value;
			}

		}

		/// <summary>
		/// The type of the element this serializer handles.
		/// </summary>
		/// <value>A System.Type instance</value>
		public Type ElmentType
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// Serializes the given diagram element using the option given in context.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="writer">The xml writer used to serialize.</param>
		/// <param name="element">The element to serialize.</param>
		/// <param name="context">The serailization context.</param>
		public virtual void Serialize<TStorageKind>(XmlWriter writer, DiagramElement element, DiagramXmlSerializationContext context)
			where TStorageKind : IStringInitialize
		{
			// Reading picks a serializer by this element name, so each registered serializer needs
			// its own XmlNodeName.
			writer.WriteStartElement(XmlNodeName);
			WriteAttributes<TStorageKind>(writer, element, context);
			WriteBody<TStorageKind>(writer, element, context);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializes element's xml node attributes.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="writer">The writer to which to serialize attributes.</param>
		/// <param name="element">The element that gets serialized.</param>
		/// <param name="context">The serialization context.</param>
		protected virtual void WriteAttributes<TStorageKind>(XmlWriter writer, DiagramElement element, DiagramXmlSerializationContext context)
			where TStorageKind : IStringInitialize
		{
			// The id is mandatory on read, and ReadAttributes throws XmlException when it is
			// missing.
			writer.WriteAttributeString(ATTR_ID, element.Id.ToString());
			if (!context.Options.SkipInternalGuids)
			{
				writer.WriteAttributeString(ATTR_GUID, element.Guid.ToString());
			}
		}

		/// <summary>
		/// Serializes element's xml node body.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="writer">The writer to which to serialize.</param>
		/// <param name="element">The element that gets serialized.</param>
		/// <param name="context">The serialization context.</param>
		protected virtual void WriteBody<TStorageKind>(XmlWriter writer, DiagramElement element, DiagramXmlSerializationContext context)
			 where TStorageKind : IStringInitialize
		{
			// The options are put on the element under the options type name so that the element's
			// own SerializeToXml can see them. The finally block removes them again even if
			// writing throws.
			element[typeof(DiagramXmlSerializationOptions).Name] = context.Options;

			try
			{

				element.SerializeToXml<TStorageKind>(writer);

				writer.WriteStartElement(TAG_GRAPHICAL_PROPERTIES);
				// WriteRaw bypasses the writer's escaping, so SecurityElement.Escape handles the
				// name and value. The shape is
				// <Property><Name>n</Name><Value>v</Value></Property>, with Name before Value,
				// which is the order ReadElementGraphicalProperties expects.
				foreach (StringProperty prop in element.GraphicalProperties.SerializedProperties<TStorageKind>(null))
				{
					writer.WriteRaw(string.Format(
						"<{0}><{1}>{2}</{1}><{3}>{4}</{3}></{0}>",
							TAG_PROPERTY, TAG_NAME, SecurityElement.Escape(prop.Name), TAG_VALUE, SecurityElement.Escape(prop.Value))
					);
				}
				writer.WriteEndElement();

				DiagramElementLabel label = element.Label;
				// The Label node is written only for elements that have a label. When it is
				// absent, DeserializeBody moves the label location to negative infinity.
				if (label != null)
				{
					writer.WriteStartElement(TAG_LABEL);
					label.SerializeToXml<TStorageKind>(writer);

					writer.WriteStartElement(TAG_GRAPHICAL_PROPERTIES);
					foreach (StringProperty prop in label.GraphicalProperties.SerializedProperties<TStorageKind>(null))
					{
						writer.WriteRaw(string.Format("<{0}><{1}>{2}</{1}><{3}>{4}</{3}></{0}>",
							TAG_PROPERTY, TAG_NAME, SecurityElement.Escape(prop.Name), TAG_VALUE, SecurityElement.Escape(prop.Value))
						);
					}
					writer.WriteEndElement();
					// The first call closes the label's GraphicalProperties and the second closes
					// Label.
					writer.WriteEndElement();
				}
			}
			finally
			{
				element[typeof(DiagramXmlSerializationOptions).Name] = null;
			}
		}

		/// <summary>
		/// Deserializes the diagram element from the given xml reader.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The xml reader for reading serialized diagram element.</param>
		/// <param name="context">The serialization context.</param>
		/// <returns>The diagram element deserialized from xml.</returns>
		public virtual DiagramElement DeserializeHeader<TStorageKind>(XmlReader reader, DiagramXmlSerializationContext context)
			where TStorageKind : IStringInitialize,new()
		{

			reader.Read();
			
			DiagramElement element = CreateElement(context); 
			ReadAttributes<TStorageKind>(reader, element, context);

			return element;
		}

		/// <summary>
		/// Deserializes the body of the element.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The xml reader for reading serialized diagram element.</param>
		/// <param name="element">The element.</param>
		/// <param name="context">The serialization context.</param>
		/// <returns>The element read from xml.</returns>
		public virtual DiagramElement DeserializeBody<TStorageKind>(XmlReader reader, DiagramElement element, DiagramXmlSerializationContext context)
			where TStorageKind : IStringInitialize,new() 
		{
			m_ProcessedLabel = false;

			while (reader.Read())
			{
				// Each child is read through its own subtree, so a handler cannot read past the
				// child's end tag.
				if (reader.NodeType == XmlNodeType.Element)
				{
					ReadChildNode<TStorageKind>(reader.ReadSubtree(), element, context);
				}
			}

			if (!m_ProcessedLabel && element.Label != null)
			{
				// This runs only when the element has a label but no Label node was read for it.
				// Both coordinates then become negative infinity instead of keeping what the
				// element type set.
				element.Label.GraphicalProperties.Location = new System.Drawing.PointF(float.NegativeInfinity, float.NegativeInfinity);
			}

			return element;
		}

		/// <summary>
		/// For the cases where a diagram element has references to a diagram element not
		/// yet processed (usually to diagram element deserialized after serialized one) it makes sense
		/// to on demand resolve the references.
		/// </summary>
		/// <param name="element">The diagram element being deserialized.</param>
		/// <param name="context">The serialization context.</param>
		public virtual void ProcessDelayedReferences(DiagramElement element, DiagramXmlSerializationContext context)
		{
		}

		/// <summary>
		/// Reads the attributes of the diagram element to be deserialized.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The xml reader to read from.</param>
		/// <param name="element">The diagram element which gets read.</param>
		/// <param name="context">The context.</param>
		protected virtual void ReadAttributes<TStorageKind>(XmlReader reader, DiagramElement element, DiagramXmlSerializationContext context) 
			where TStorageKind : IStringInitialize, new()  
		{
			string idAttr = reader.GetAttribute(ATTR_ID);
			if (idAttr == null)
			{
				// The id is required. XmlConvert.ToInt32 throws on a value that is not an integer
				// or that overflows Int32. The guid below is optional; when it is absent, the
				// element keeps the guid it was created with.
				throw new XmlException("Missing diagram element's id attribute");
			}
			element.Id = XmlConvert.ToInt32(idAttr);
			idAttr = reader.GetAttribute(ATTR_GUID);
			if (idAttr != null)
			{
				element.Guid = XmlConvert.ToGuid(idAttr);
			}
		}

		/// <summary>
		/// Reads the child node of the given element.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The reader to read node from.</param>
		/// <param name="element">The element.</param>
		/// <param name="context">The contex.</param>
		protected virtual void ReadChildNode<TStorageKind>(XmlReader reader, DiagramElement element, DiagramXmlSerializationContext context)
			where TStorageKind : IStringInitialize, new() 
		{
			reader.Read();
			if (reader.Name == TAG_PROPERTIES)
			{
				// The reader is a fresh subtree, and the Read above moves it onto the child's
				// start tag. Properties and GraphicalProperties are matched by Name and Label by
				// LocalName. Any other child is ignored.
				ReadElementProperties<TStorageKind>(element, reader.ReadSubtree());
			}
			else if (reader.Name == TAG_GRAPHICAL_PROPERTIES)
			{
				ReadElementGraphicalProperties<TStorageKind>(element, reader.ReadSubtree());
			}
			else if (reader.LocalName == TAG_LABEL)
			{
				ReadLabel<TStorageKind>(element, reader.ReadSubtree());
			}
		}

		/// <summary>
		/// Creates the element this serializer handles.
		/// </summary>
		/// <returns>An instance of the element handled by this serializer.</returns>
		protected virtual DiagramElement CreateElement(DiagramXmlSerializationContext context)
		{
			// ElmentType must have a public parameterless constructor; otherwise
			// Activator.CreateInstance throws MissingMethodException.
			return (DiagramElement)Activator.CreateInstance(ElmentType);
		}

		/// <summary>
		/// Reads the element properties.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="element">The diagram element.</param>
		/// <param name="reader">The reader.</param>
		private static void ReadElementProperties<TStorageKind>(GraphicalElement element, XmlReader reader) 
			where TStorageKind : IStringInitialize, new() 
		{
			reader.Read();
			element.DeserializeFromXml<TStorageKind>(reader.ReadOuterXml());
		}

		/// <summary>
		/// Reads the element graphical properties.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="element">The element.</param>
		/// <param name="reader">The reader.</param>
		private static void ReadElementGraphicalProperties<TStorageKind>(GraphicalElement element, XmlReader reader)
			where TStorageKind : IStringInitialize, new() 
		{
			List<StringProperty> props = new List<StringProperty>();
			while (reader.Read())
			{
				// Only Property elements are collected, and everything else inside
				// GraphicalProperties is skipped.
				if (reader.NodeType == XmlNodeType.Element && reader.LocalName == TAG_PROPERTY)
				{
					StringProperty prop = new StringProperty();
					// These positional reads step from Name to Value. They depend on Name coming
					// first and on whitespace nodes having been dropped by the document reader.
					reader.Read();
					prop.Name = reader.ReadString();
					reader.Read();
					reader.Read();
					prop.Value = reader.ReadString();
					props.Add(prop);
				}
			}

			element.GraphicalProperties.DeserializeFromXml<TStorageKind>(props, null);
		}

		/// <summary>
		/// This reads the Label node into the element's existing label. When the element has no
		/// label, the node's content is skipped, but the label still counts as processed.
		/// </summary>
		private void ReadLabel<TStorageKind>(DiagramElement element, XmlReader reader)
			where TStorageKind : IStringInitialize, new()
		{
			DiagramElementLabel label = element.Label;
			if (label != null)
			{
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						if (reader.LocalName == TAG_PROPERTIES)
						{
							ReadElementProperties<TStorageKind>(label, reader.ReadSubtree());
						}
						else if (reader.LocalName == TAG_GRAPHICAL_PROPERTIES)
						{
							ReadElementGraphicalProperties<TStorageKind>(label, reader.ReadSubtree());
						}
					}
				}
			}

			m_ProcessedLabel = true;
		}

		#region Private

		private string m_XmlNodeName;
		/// <summary>
		/// This is reset at the start of every DeserializeBody call and set by ReadLabel.
		/// </summary>
		private bool m_ProcessedLabel;

		#endregion
	}

	/// <summary>
	/// A xml diagram element serializer for composite elements (diagram elements which can contain
	/// other diagram elements).
	/// </summary>
	public class CompositeElementXmlSerializer : DiagramElementXmlSerializer
	{
		/// <summary>
		/// Creates a new instance of the serializer.
		/// </summary>
		/// <param name="xmlNodeName">The xml node name to use in serialization/deserialization 
		/// of diagram element.</param>
		/// <param name="elementType">The type of the diagram element to serializer.</param>
		/// <exception cref="System.ArgumentException">If <c>xmlNodeName</c> is null.</exception>
		public CompositeElementXmlSerializer(string xmlNodeName, Type elementType)
			: base(xmlNodeName, elementType)	
		{
		}

		/// <summary>
		/// Reads the child node of the given element.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The reader to read node from.</param>
		/// <param name="element">The element.</param>
		/// <param name="context">The contex.</param>
		protected override void ReadChildNode<TStorageKind>(XmlReader reader, DiagramElement element, DiagramXmlSerializationContext context)
		{
			// The Read moves onto the child's start tag. If its name matches a compartment id, as
			// written by WriteBody, the compartment's children are read here. Otherwise the base
			// handler gets a new subtree rooted at that same child.
			CompositeElement parent = element as CompositeElement;
			if (parent != null && reader.Read())
			{
				CompositeElementCompartment compartment = parent.GetCompartment(reader.LocalName);
				if (compartment != null)
				{
					DeserializeCompartment<TStorageKind>(reader, compartment, context);
					return;
				}

				base.ReadChildNode<TStorageKind>(reader.ReadSubtree(), element, context);
			}
			else
			{
				base.ReadChildNode<TStorageKind>(reader, element, context);
			}

		}

		/// <summary>
		/// Deserializes the compartment.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The reader.</param>
		/// <param name="compartment">The compartment.</param>
		/// <param name="context">The context.</param>
		protected virtual void DeserializeCompartment<TStorageKind>(XmlReader reader, CompositeElementCompartment compartment, DiagramXmlSerializationContext context)
			where TStorageKind : IStringInitialize, new()
		{
			while (reader.Read())
			{
				// Children are matched to serializers by element name, and names with no
				// registered serializer are not deserialized.
				if (reader.NodeType == XmlNodeType.Element)
				{
					DiagramElementXmlSerializer serializer = context.GetElementSerializerByName(reader.LocalName);
					if (serializer != null)
					{
						XmlReader subtree = reader.ReadSubtree();
						DiagramElement child = serializer.DeserializeHeader<TStorageKind>(subtree, context);
						// The child is attached to the compartment between the header and body
						// reads, the same order DeserializeLayer uses, so body reading runs with
						// the child already in place.
						compartment.Add(child);
						serializer.DeserializeBody<TStorageKind>(subtree, child, context);
					}
				}
			}
		}

		/// <summary>
		/// Serializes element's xml node body.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="writer">The writer to which to write.</param>
		/// <param name="element">The element being serialized.</param>
		/// <param name="context">The serialization context.</param>
		protected override void WriteBody<TStorageKind>(XmlWriter writer, DiagramElement element, DiagramXmlSerializationContext context)
		{
			// Compartments follow the base body (properties, graphical properties, label). Each
			// one is an element named after compartment.Id, which is what ReadChildNode matches
			// with GetCompartment.
			base.WriteBody <TStorageKind>(writer, element, context);
			CompositeElement composite = element as CompositeElement;
			if (composite != null)
			{
				foreach (CompositeElementCompartment compartment in composite.Compartments)
				{
					writer.WriteStartElement(compartment.Id);
					foreach (DiagramElement child in compartment)
					{
						DiagramElementXmlSerializer serializer = context.GetElementSerializerByType(child.GetType());
						serializer.Serialize<TStorageKind>(writer, child, context);
					}
					writer.WriteEndElement();
				}
			}
		}

	}

	/// <summary>
	/// A xml diagram element serializer for a node diagram elements.
	/// </summary>
	public class DiagramNodeXmlSerializer : CompositeElementXmlSerializer
	{
		private const string TAG_PORTS = "Ports";
		private const string TAG_PORT = "Port";

		/// <summary>
		/// Creates a new instancee of the serializer.
		/// </summary>
		/// <param name="xmlNodeName">The xml node name to use in serialization/deserialization 
		/// of diagram element.</param>
		/// <param name="elementType">The type of the diagram element to serializer.</param>
		/// <exception cref="System.ArgumentException">If <c>xmlNodeName</c> is null.</exception>
		public DiagramNodeXmlSerializer(string xmlNodeName, Type elementType)
			: base(xmlNodeName, elementType)	
		{
		}

		#region Overrided methods

		/// <summary>
		/// Reads the child node of the given element.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The reader to read node from.</param>
		/// <param name="element">The element.</param>
		/// <param name="context">The contex.</param>
		protected override void ReadChildNode<TStorageKind>(XmlReader reader, DiagramElement element, DiagramXmlSerializationContext context)
		{
			// Moves onto the child's start tag. A Ports child requires the element to implement
			// IDiagramNode; otherwise the cast throws InvalidCastException.
			reader.Read();
			if (reader.Name == TAG_PORTS)
			{
				IDiagramNode node = (IDiagramNode)element;
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element && reader.LocalName == TAG_PORT)
					{
						// The port is created and added to the node before its id and properties
						// are read.
						IDiagramPort port = CreatePort(node, context);

						XmlReader subtree = reader.ReadSubtree();
						// Moves onto the Port start tag so that its id attribute can be read.
						subtree.Read();

						ReadPortAttributes<TStorageKind>(subtree, port, context);

						while (subtree.Read())
						{
							if (subtree.NodeType == XmlNodeType.Element)
							{
								ReadPortChildNode<TStorageKind>(subtree.ReadSubtree(), port, context);
							}
						}
					}
				}
			}
			else
			{
				base.ReadChildNode<TStorageKind>(reader.ReadSubtree(), element, context);
			}
		}

		/// <summary>
		/// Reads the port attributes.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The reader.</param>
		/// <param name="port">The element.</param>
		/// <param name="context">The contex.</param>
		protected virtual void ReadPortAttributes<TStorageKind>(XmlReader reader, IDiagramPort port, DiagramXmlSerializationContext context) 
			where TStorageKind : IStringInitialize, new() 
		{
			string idAttr = reader.GetAttribute(ATTR_ID);
			if (idAttr == null)
			{
				// A port's id is required. Ports carry no guid.
				throw new XmlException("Missing port id attribute");
			}
			port.Id = XmlConvert.ToInt32(idAttr);
		}

		/// <summary>
		/// Reads the port child node.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The reader.</param>
		/// <param name="port">The port.</param>
		/// <param name="context">The contex.</param>
		protected virtual void ReadPortChildNode<TStorageKind>(XmlReader reader, IDiagramPort port, DiagramXmlSerializationContext context)
			where TStorageKind : IStringInitialize, new() 
		{
			while (reader.Read())
			{
				// Only GraphicalProperties is honoured, and only for ports that are
				// GraphicalElement. Other port children are skipped.
				if (reader.NodeType == XmlNodeType.Element && reader.LocalName == TAG_GRAPHICAL_PROPERTIES
					&& port is GraphicalElement)
				{
					GraphicalElement element = (GraphicalElement)port;
					List<StringProperty> props = new List<StringProperty>();
					while (reader.Read())
					{
						if (reader.NodeType == XmlNodeType.Element && reader.LocalName == TAG_PROPERTY)
						{
							StringProperty prop = new StringProperty();
							reader.Read();
							prop.Name = reader.ReadString();
							reader.Read();
							reader.Read();
							prop.Value = reader.ReadString();
							props.Add(prop);
						}
					}
					element.GraphicalProperties.DeserializeFromXml<TStorageKind>(props, null);
				}
			}
		}

		/// <summary>
		/// Writes the diagram node body to the given xml writer.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="writer">The xml writer.</param>
		/// <param name="element">The diagram node to write.</param>
		/// <param name="context">The serialization context.</param>
		protected override void WriteBody<TStorageKind>(XmlWriter writer, DiagramElement element, DiagramXmlSerializationContext context)
		{
			// Ports come after everything the base writes. The Ports element is written for every
			// node, even when it is empty or MustSerializePort filters out every port.
			base.WriteBody<TStorageKind>(writer, element, context);
			IDiagramNode node = element as IDiagramNode;
			if (node != null)
			{
				writer.WriteStartElement(TAG_PORTS);
				foreach (IDiagramPort port in node.Ports)
				{					
					if (MustSerializePort(port))
					{
						writer.WriteStartElement(TAG_PORT);
						writer.WriteAttributeString(ATTR_ID, port.Id.ToString());
						if (port is GraphicalElement)
						{
							writer.WriteStartElement(TAG_GRAPHICAL_PROPERTIES);
							foreach (StringProperty prop in ((GraphicalElement)port).GraphicalProperties.SerializedProperties<TStorageKind>(null))
							{
								writer.WriteRaw(string.Format(
									"<{0}><{1}>{2}</{1}><{3}>{4}</{3}></{0}>",
										TAG_PROPERTY, TAG_NAME, SecurityElement.Escape(prop.Name), TAG_VALUE, SecurityElement.Escape(prop.Value))
								);
							}
							writer.WriteEndElement();
						}
						writer.WriteEndElement();
					}
				}
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Creates a port for the given node.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="context">The serialization context.</param>
		/// <returns>The port added to the node.</returns>
		protected virtual IDiagramPort CreatePort(IDiagramNode node, DiagramXmlSerializationContext context)
		{
			// By default, every stored port becomes a DiagramPort. Override this method to create
			// another port type.
			DiagramPort port = new DiagramPort();
			node.AddPort(port);
			return port;
		}

		/// <summary>
		/// Determines whether the specified port has to be serialized or not.
		/// </summary>
		/// <param name="port">The port.</param>
		/// <returns>True if the port has to be serialized otherwise false.</returns>
		protected virtual bool MustSerializePort(IDiagramPort port)
		{
			// The base serializer writes every port.
			return true;
		}

		#endregion
	}

	/// <summary>
	/// A xml diagram element serializer for a basic diagram node element.
	/// </summary>
	public class BasicNodeXmlSerializer : DiagramNodeXmlSerializer
	{
		/// <summary>
		/// Creates a new instance of the serializer.
		/// </summary>
		/// <param name="xmlNodeName">The xml node name to use in serialization/deserialization 
		/// of diagram element.</param>
		/// <param name="elementType">The type of the diagram element to serializer.</param>
		/// <exception cref="System.ArgumentException">If <c>xmlNodeName</c> is null.</exception>
		public BasicNodeXmlSerializer(string xmlNodeName, Type elementType)
			: base(xmlNodeName, elementType) 
		{
		}

		/// <summary>
		/// Determines whether the specified port has to be serialized or not.
		/// </summary>
		/// <param name="port">The port.</param>
		/// <returns>True if the port has to be serialized otherwise false.</returns>
		protected override bool MustSerializePort(IDiagramPort port)
		{
			// Ports with ids 1 to 4 are never written, and neither is any port without links.
			int id = port.Id;
			return id != 2 && id != 3 && id != 4 && id != 1
				&& port.LinksCount > 0;
		}
	}
}
