/*
 * A knowledge-base object part that owns a diagram document. Subclasses decide the concrete
 * document and its XML serializer. The constructor creates the document and subscribes to its
 * change events. Each added or removed element, property change, and link connection or
 * disconnection marks the part as modified. The part persists itself as UTF-8 XML, and
 * DiagramPartKmwSerializer writes the same XML form into a Kmw stream.
 */
using System;
using System.Text;
using Jalnora.Aldanix.Diagram.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Diagram
{
	[System.Serializable]
	public abstract class DiagramPart : KBObjectPart
	{
		private DiagramDocument m_Document;

		/// <summary>
		/// CreateDocument is called from this base constructor, before any subclass constructor
		/// body runs. Overrides must therefore not rely on fields that the subclass constructor
		/// sets.
		/// </summary>
		public DiagramPart(Guid partType, KBObject kbObject)
			: base(partType, kbObject)
		{
			Initialize();
		}

		protected abstract DiagramDocument CreateDocument();
		public abstract DiagramDocumentXmlSerializer CreateXmlSerializer();

		/// <summary>
		/// Model element for accessing graphical objects
		/// </summary>
		public DiagramDocument Document
		{
			get { return m_Document; }

			// The value must be non-null, because AttachToEvents subscribes to it right away.
			// Handlers are detached from the old document before the field changes, since
			// DetachFromEvents reads the Document property.
			set
			{
				if (m_Document != null)
					DetachFromEvents();

				m_Document = value;
				AttachToEvents();
			}
		}

		/// <summary>
		/// Always uses default XML options, unlike the Kmw path, and encodes the resulting string
		/// as UTF-8.
		/// </summary>
		protected override byte[] SerializeData()
		{
			DiagramDocumentXmlSerializer xmlSer = CreateXmlSerializer();
			string diagram = xmlSer.Serialize<StringStorage>(Document, new DiagramXmlSerializationOptions());

			return Encoding.UTF8.GetBytes(diagram);
		}

		/// <summary>
		/// Loads the content into the existing Document instead of replacing it, so the event
		/// subscriptions made at construction stay in place.
		/// </summary>
		protected override void DeserializeData(byte[] data)
		{
			DiagramDocumentXmlSerializer xmlSer = CreateXmlSerializer();

			string diagramContent = Jalnora.Common.Helpers.Convert.ToString(data, this);
			xmlSer.Deserialize<StringStorage>(diagramContent, Document);
		}

		#region Private methods

		private void Initialize()
		{
			Document = CreateDocument();
		}

		private void AttachToEvents()
		{
			var doc = Document;
			doc.ElementAdded += Document_ElementAdded;
			doc.ElementRemoved += Document_ElementRemoved;
			doc.GraphicalObjectPropertyValueChanged += Document_GraphicalObjectPropertyValueChanged;
			doc.LinkConnected += Document_LinkConnected;
			doc.LinkDisconnected += Document_LinkDisconnected;
		}

		private void DetachFromEvents()
		{
			var doc = Document;
			doc.ElementAdded -= Document_ElementAdded;
			doc.ElementRemoved -= Document_ElementRemoved;
			doc.GraphicalObjectPropertyValueChanged -= Document_GraphicalObjectPropertyValueChanged;
			doc.LinkConnected -= Document_LinkConnected;
			doc.LinkDisconnected -= Document_LinkDisconnected;
		}

		/// <summary>
		/// Each of the five handlers reports the same thing: the part is modified, with
		/// Modification.Events and no extra argument.
		/// </summary>
		void Document_LinkDisconnected(object sender, LinkConnectionEventArgs e)
		{
			SetModeModified(Modification.Events, null);
		}

		void Document_LinkConnected(object sender, LinkConnectionEventArgs e)
		{
			SetModeModified(Modification.Events, null);
		}

		private void Document_GraphicalObjectPropertyValueChanged(object sender, GraphicalElementPropertyValueChangedEventArgs e)
		{
			SetModeModified(Modification.Events, null);
		}

		private void Document_ElementRemoved(object sender, ChildElementEventArgs e)
		{
			SetModeModified(Modification.Events, null);
		}

		private void Document_ElementAdded(object sender, ChildElementEventArgs e)
		{
			SetModeModified(Modification.Events, null);
		}
		#endregion
	}

	#region DiagramPartKmwSerializer

	public class DiagramPartKmwSerializer : Jalnora.Common.Helpers.Kmw.KmwElementSerializer
	{
		/// <summary>
		/// Handles the value only when the container is a DiagramPart and the value is a
		/// DiagramDocument. In any other case it writes nothing and returns false.
		/// </summary>
		public override bool Serialize(object container, string property, Type type, object value, Jalnora.Common.Helpers.Kmw.IKmwWriter writer, Jalnora.Common.Helpers.Kmw.KmwElementAttribute options, Jalnora.Common.Helpers.Kmw.SerializationContext context)
		{
			DiagramPart diagramPart = container as DiagramPart;
			DiagramDocument diagramDoc = value as DiagramDocument;

			if (diagramPart != null && diagramDoc != null)
			{
				// Serializes the diagram using the xml serializer
				DiagramXmlSerializationOptions serOptions = new DiagramXmlSerializationOptions();

				// SkipInternalGuids is taken from a KnowledgeManagerContext found in the context.
				// Without one, the option keeps its default.
				KnowledgeManagerContext mgrContext = context["KnowledgeManagerContext"] as KnowledgeManagerContext;
				if (mgrContext != null)
				{
					serOptions.SkipInternalGuids = mgrContext.Options.SkipInternalGuids;
				}

				DiagramDocumentXmlSerializer xmlSer = diagramPart.CreateXmlSerializer();
				string diagramContent = xmlSer.Serialize<KMString>(diagramDoc, serOptions);

				// The XML string goes through WriteRaw as produced, not as an escaped value.
				writer.WriteRaw(diagramContent);

				return true;
			}

			return false;
		}
	}

	#endregion
}
