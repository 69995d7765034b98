/*
 * Creates connector elements through the base link serializer, then sets each element's model
 * property to the model of the document's part. Links read into a business-process diagram
 * therefore carry that model.
 */
using System;
using Jalnora.Aldanix.Diagram.Serialization;
using Jalnora.Aldanix.Diagram;
using Jalnora.Architecture.Common.Converters;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization
{
	public class BusinessProcessDiagramLinkXmlSerializer : DiagramLinkXmlSerializer
	{
		public BusinessProcessDiagramLinkXmlSerializer(string xmlNodeName, Type elementType)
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
	}
}
