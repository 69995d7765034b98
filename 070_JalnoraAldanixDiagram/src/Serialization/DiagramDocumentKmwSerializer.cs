using System;
using System.IO;
using System.Xml;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Diagram.Serialization;

namespace Jalnora.Aldanix.Diagram.Serialization
{
	#region Kmw Support

	/// <summary>
	/// A KMW serializer for the diagram document.
	/// </summary>
	public class DiagramDocumentKmwSerializer : KmwElementSerializer 
	{
		/// <summary>
		/// Serializes the specified diagram document.
		/// </summary>
		/// <param name="container">The container of the property being serialized.</param>
		/// <param name="property">The property name.</param>
		/// <param name="type">The property type.</param>
		/// <param name="value">The value for the property being serialized (represens the diagram document).</param>
		/// <param name="writer">The KMW writer.</param>
		/// <param name="options">The options for KMW serialization.</param>
		/// <param name="context">The serialization context.</param>
		/// <returns>True if the serializer handeled the serialization, otherwise false.</returns>
		public override bool Serialize(object container, string property, Type type, object value, IKmwWriter writer, KmwElementAttribute options, SerializationContext context)
		{
			// Returning false leaves values that are not a DiagramPart for other serializers.
			DiagramPart part = value as DiagramPart;
			if (part == null)
			{
				return false;
			}

			DiagramXmlSerializationOptions diagramOptions = new DiagramXmlSerializationOptions();
			// SkipInternalGuids comes from the knowledge manager context when one is present.
			// Otherwise the default options apply.
			KnowledgeManagerContext kmContext = context["KnowledgeManagerContext"] as KnowledgeManagerContext;
			if (kmContext != null)
			{
				diagramOptions.SkipInternalGuids = kmContext.Options.SkipInternalGuids;
			}

			DiagramDocumentXmlSerializer serializer = part.CreateXmlSerializer();
			string xml = serializer.Serialize<KMString>(part.Document, diagramOptions);
			using (XmlTextReader xmlReader = new XmlTextReader(new StringReader(xml)))
			{
				xmlReader.MoveToContent();
				writer.WriteRaw(xmlReader.ReadInnerXml());
			} 
			return true;
		}
	}
	#endregion
}
