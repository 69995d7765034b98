/*
 * Holds what the element serializers share during one pass over a DiagramDocument. The constructor
 * indexes the given type-keyed serializers a second time by XmlNodeName. Writing can then find a
 * serializer by an element's Type, and reading by the XML node name; both lookups return null when
 * nothing matches. During reading, AddDelayedReference stores name and value pairs per element.
 * GetElementsWithDelayedReferences later gives those elements back in the order they first got
 * one.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Aldanix.Diagram.Serialization
{
	/// <summary>
	/// The state of one document being written or read: the document, the element serializers by
	/// type (and by XML node name), the options, and the references (such as a link's ends) that
	/// are resolved once every element has been read.
	/// </summary>
	public class DiagramXmlSerializationContext
	{
		private readonly Dictionary<Type, DiagramElementXmlSerializer> m_SerializersByType;
		private readonly Dictionary<string, DiagramElementXmlSerializer> m_SerializersByName = new Dictionary<string, DiagramElementXmlSerializer>();
		/// <summary>
		/// The dictionary gives a per-element lookup, and the list beside it keeps the order of
		/// first insertion, which dictionary enumeration does not promise.
		/// </summary>
		private readonly Dictionary<DiagramElement, List<KeyValuePair<string, string>>> m_DelayedReferences = new Dictionary<DiagramElement, List<KeyValuePair<string, string>>>();
		private readonly List<DiagramElement> m_ElementsWithDelayedReferences = new List<DiagramElement>();

		public DiagramXmlSerializationContext(DiagramDocument document, Dictionary<Type, DiagramElementXmlSerializer> serializers, DiagramXmlSerializationOptions options)
		{
			Document = document;
			Options = options;
			// The type map is kept as given, not copied. Later changes to the caller's dictionary
			// show up in type lookups but not in the name map built below.
			m_SerializersByType = serializers;
			foreach (DiagramElementXmlSerializer serializer in serializers.Values)
				m_SerializersByName[serializer.XmlNodeName] = serializer;
		}

		public DiagramDocument Document { get; private set; }

		public DiagramXmlSerializationOptions Options { get; private set; }

		public DiagramElementXmlSerializer GetElementSerializerByType(Type type)
		{
			DiagramElementXmlSerializer serializer;
			// On a miss TryGetValue leaves serializer null, which is what is returned. A null type
			// key makes the dictionary throw ArgumentNullException.
			m_SerializersByType.TryGetValue(type, out serializer);
			return serializer;
		}

		public DiagramElementXmlSerializer GetElementSerializerByName(string xmlNodeName)
		{
			DiagramElementXmlSerializer serializer;
			m_SerializersByName.TryGetValue(xmlNodeName, out serializer);
			return serializer;
		}

		public void AddDelayedReference(DiagramElement element, KeyValuePair<string, string> reference)
		{
			List<KeyValuePair<string, string>> references;
			if (!m_DelayedReferences.TryGetValue(element, out references))
			{
				// For an element's first reference, this creates its list and records the element
				// once in the ordered list. An element given three references appears there only
				// once.
				m_DelayedReferences[element] = references = new List<KeyValuePair<string, string>>();
				m_ElementsWithDelayedReferences.Add(element);
			}
			// Duplicate pairs are all kept, in the order they were added.
			references.Add(reference);
		}

		public IEnumerable<KeyValuePair<string, string>> GetElementDelayedReferences(DiagramElement element)
		{
			List<KeyValuePair<string, string>> references;
			// An element with no delayed references gets a new empty list instead of null, so
			// callers can loop without checking.
			return m_DelayedReferences.TryGetValue(element, out references) ? references : new List<KeyValuePair<string, string>>();
		}

		public IEnumerable<DiagramElement> GetElementsWithDelayedReferences()
		{
			// ToArray hands out a snapshot, so adding references while looping over the result
			// does not throw.
			return m_ElementsWithDelayedReferences.ToArray();
		}
	}
}
