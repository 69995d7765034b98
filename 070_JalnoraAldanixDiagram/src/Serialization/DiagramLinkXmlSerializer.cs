using System;
using System.Collections.Generic;
using System.Xml;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Diagram.Serialization
{
	/// <summary>
	/// A xml diagram element serializer for a link diagram element.
	/// </summary>
	public class DiagramLinkXmlSerializer : DiagramElementXmlSerializer
	{
		/// <summary>
		/// Creates a new instance of the serializer.
		/// </summary>
		/// <param name="xmlNodeName">The xml node name to use in serialization/deserialization 
		/// of diagram element.</param>
		/// <param name="elementType">The type of the diagram element to serializer.</param>
		/// <exception cref="System.ArgumentException">If <c>xmlNodeName</c> is null.</exception>
		public DiagramLinkXmlSerializer(string xmlNodeName, Type elementType)
			: base(xmlNodeName, elementType)
		{
		}

		/// <summary>
		/// Processes the possible delayed references that may occur during deserialization phase.
		/// </summary>
		/// <param name="element">The diagram element being deserialized.</param>
		/// <param name="context">The serialization context.</param>
		public override void ProcessDelayedReferences(DiagramElement element, DiagramXmlSerializationContext context)
		{
			base.ProcessDelayedReferences(element, context);
			IDiagramLink link = element as IDiagramLink;
			if (link != null)
			{
				IDiagramNode fromNode = null, toNode = null;
				int fromPortId = 0;
				int toPortId = 0;
				// Each reference holds "nodeId,portId". For example, fromId="12" and
				// fromPortId="5" give the FROM reference "12,5".
				foreach (KeyValuePair<string, string> reference in context.GetElementDelayedReferences(element))
				{
					string[] parts = reference.Value.Split(',');
					// Any key other than FROM is treated as the TO end.
					if (reference.Key == REF_FROM)
					{
						fromNode = context.Document.GetElementById(XmlConvert.ToInt32(parts[0])) as IDiagramNode;
						fromPortId = XmlConvert.ToInt32(parts[1]);
					}
					else
					{
						toNode = context.Document.GetElementById(XmlConvert.ToInt32(parts[0])) as IDiagramNode;
						toPortId = XmlConvert.ToInt32(parts[1]);
					}
				}

				// Both end nodes must resolve. If either is missing or is not an IDiagramNode, the
				// link is removed from the document.
				if (fromNode != null && toNode != null)
				{
					link.FromPort = fromNode.GetPortById(fromPortId);
					link.ToPort = toNode.GetPortById(toPortId);
				}
				else
				{
					element.Remove();
				}
			}
		}

		/// <summary>
		/// Reads the attributes of the diagram element to be deserialized.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="reader">The xml reader to read from.</param>
		/// <param name="element">The diagram element which gets read.</param>
		/// <param name="context">The context.</param>
		protected override void ReadAttributes<TStorageKind>(
			XmlReader reader, 
			DiagramElement element, 
			DiagramXmlSerializationContext context)
		{
			base.ReadAttributes<TStorageKind>(reader, element, context);
			string refValue = "";
			string attrValue = reader.GetAttribute(ATTR_FROM_ID);
			if (attrValue == null)
			{
				throw new XmlException("Missing from node id");
			}
			// Both endpoints are required on read. Each one is stored as a delayed reference
			// because its node may come later in the document than the link.
			refValue += attrValue + ",";
			attrValue = reader.GetAttribute(ATTR_FROM_PORT_ID);
			if (attrValue == null)
			{
				throw new XmlException("Missing from port id");
			}
			refValue += attrValue;
			context.AddDelayedReference(element, new KeyValuePair<string, string>(REF_FROM, refValue));

			refValue = "";
			attrValue = reader.GetAttribute(ATTR_TO_ID);
			if (attrValue == null)
			{
				throw new XmlException("Missing to node id");
			}
			refValue += attrValue + ",";
			attrValue = reader.GetAttribute(ATTR_TO_PORT_ID);
			if (attrValue == null)
			{
				throw new XmlException("Missing to port id");
			}
			refValue += attrValue;
			context.AddDelayedReference(element, new KeyValuePair<string, string>(REF_TO, refValue));
		}

		/// <summary>
		/// Serializes element's xml node attributes.
		/// </summary>
		/// <typeparam name="TStorageKind">after/legacy</typeparam>
		/// <param name="writer">The writer to which to serialize attributes.</param>
		/// <param name="element">The element that gets serialized.</param>
		/// <param name="context">The serialization context.</param>
		protected override void WriteAttributes<TStorageKind>(
			XmlWriter writer, 
			DiagramElement element,
			DiagramXmlSerializationContext context)
		{
			base.WriteAttributes<TStorageKind>(writer, element, context);
			IDiagramLink link = element as IDiagramLink;
			if (link != null && link.From != null && link.To != null)
			{
				// Each end is stored as the id of its node plus the id of its port within that
				// node.
				writer.WriteAttributeString(ATTR_FROM_ID, link.FromPort.Node.Id.ToString());
				writer.WriteAttributeString(ATTR_FROM_PORT_ID, link.FromPort.Id.ToString());
				writer.WriteAttributeString(ATTR_TO_ID, link.ToPort.Node.Id.ToString());
				writer.WriteAttributeString(ATTR_TO_PORT_ID, link.ToPort.Id.ToString());
			}
		}

		#region Data Members and constants

		private const string REF_FROM = "FROM";
		private const string REF_TO = "TO";

		private const string TAG_POINTS = "Points";
		private const string TAG_POINT = "Point";
		private const string TAG_X = "X";
		private const string TAG_Y = "Y";

		private const string ATTR_FROM_ID = "fromId";
		private const string ATTR_FROM_PORT_ID = "fromPortId";

		private const string ATTR_TO_ID = "toId";
		private const string ATTR_TO_PORT_ID = "toPortId";

		#endregion
	}
}
