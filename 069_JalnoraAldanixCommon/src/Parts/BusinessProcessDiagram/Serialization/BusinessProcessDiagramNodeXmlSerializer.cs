/*
 * Creates diagram nodes through the base serializer and gives each one the model of the document's
 * part. It also reads child XML nodes, sending an "InterLanesConnectos" child of a composite
 * element into its "InterLanesConnectors" compartment. Every other child goes to the base reader
 * through a subtree reader.
 */
using System;
using Jalnora.Aldanix.Diagram.Serialization;
using System.Xml;
using Jalnora.Aldanix.Diagram;
using Jalnora.Architecture.Common.Converters;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization
{
	public class BusinessProcessDiagramNodeXmlSerializer : BasicNodeXmlSerializer
	{
		public BusinessProcessDiagramNodeXmlSerializer(string xmlNodeName, Type elementType)
			: base(xmlNodeName, elementType)
		{
		}

		protected override DiagramElement CreateElement(DiagramXmlSerializationContext context)
		{
			// A direct cast, so a context document of another type throws InvalidCastException.
			BusinessProcessDiagramDocument bpd = (BusinessProcessDiagramDocument)context.Document;
			DiagramElement element = base.CreateElement(context);
			ConverterHelper.SetModelProperty(element, bpd.Part.Model);

			return element;
		}

		protected override void ReadChildNode<TStorageKind>(XmlReader reader, DiagramElement element, DiagramXmlSerializationContext context)
		{
			CompositeElement compElement = element as CompositeElement;
			// For a composite element, reader.Read() advances one node before the name is
			// compared. The else branch is then reached with the reader on that following node, or
			// on the current node when the element is not composite.
			if (compElement != null && reader.Read() && reader.LocalName.Equals("InterLanesConnectos"))
			{
				CompositeElementCompartment compartment = compElement.GetCompartment("InterLanesConnectors");
				// If the compartment does not exist, the child is not read at all.
				if (compartment != null)
				{
					base.DeserializeCompartment<TStorageKind>(reader, compartment, context);
					return;
				}
			}
			else
			{
				// ReadSubtree limits the base reader to the current node and its descendants.
				XmlReader r = reader.ReadSubtree();
				base.ReadChildNode<TStorageKind>(r, element, context);
			}
		}
	}
}
