/*
 * Records which diagram links arrive at this connection point and which leave it, in two lists.
 * AddLink and RemoveLink keep the lists, with isFrom choosing the outgoing one. Readers only ever
 * get copies of the lists. Only Id is serialized and copied here. The node reference and both
 * lists are NonSerialized, and the private list accessors recreate a null list on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Jalnora.Aldanix.Diagram
{
	/// <summary>
	/// A port of a diagram node: it keeps the links that start and end at it. Its graphical
	/// properties place it on the node.
	/// </summary>
	[Serializable]
	public class DiagramPort : GraphicalElement, IDiagramPort
	{
		private const string KEY_ID = "DiagramPortId";

		private int m_Id;
		[NonSerialized]
		private IDiagramNode m_Node;
		[NonSerialized]
		private List<IDiagramLink> m_IncomingLinks = new List<IDiagramLink>();
		[NonSerialized]
		private List<IDiagramLink> m_OutgoingLinks = new List<IDiagramLink>();

		public DiagramPort()
		{
			GraphicalProperties = new GraphicalProperties();
		}

		public DiagramPort(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
			// Reads back under KEY_ID, the same key GetObjectData writes. Renaming one without the
			// other breaks loading of saved documents.
			m_Id = information.GetInt32(KEY_ID);
		}

		public int Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		public IDiagramNode Node
		{
			get { return m_Node; }
			set { m_Node = value; }
		}

		/// <summary>
		/// Borrowed from the owning node when it is a DiagramElement. A port with no node, or with
		/// a node of another type, has no document.
		/// </summary>
		public override DiagramDocument Document
		{
			get
			{
				DiagramElement node = m_Node as DiagramElement;
				return node != null ? node.Document : null;
			}
		}

		public int LinksCount
		{
			// Counts entries, not distinct links. A link that both starts and ends here counts
			// twice.
			get { return IncomingLinksList.Count + OutgoingLinksList.Count; }
		}

		public int IncomingLinksCount
		{
			get { return IncomingLinksList.Count; }
		}

		public int OutgoingLinksCount
		{
			get { return OutgoingLinksList.Count; }
		}

		public IEnumerable<IDiagramLink> Links
		{
			// Incoming links come first, then outgoing ones. ToList returns a snapshot, so callers
			// can add or remove links while they loop over it.
			get { return IncomingLinksList.Concat(OutgoingLinksList).ToList(); }
		}

		public IEnumerable<IDiagramLink> IncomingLinks
		{
			get { return IncomingLinksList.ToList(); }
		}

		public IEnumerable<IDiagramLink> OutgoingLinks
		{
			get { return OutgoingLinksList.ToList(); }
		}

		private List<IDiagramLink> IncomingLinksList
		{
			// Lazily recreates the list if the field is null. Every member goes through these
			// accessors instead of the fields, so none of them sees a null list.
			get { return m_IncomingLinks ?? (m_IncomingLinks = new List<IDiagramLink>()); }
		}

		private List<IDiagramLink> OutgoingLinksList
		{
			get { return m_OutgoingLinks ?? (m_OutgoingLinks = new List<IDiagramLink>()); }
		}

		/// <summary>
		/// Called by a link when one of its ends is set to or taken from this port.
		/// </summary>
		internal void AddLink(IDiagramLink link, bool isFrom)
		{
			List<IDiagramLink> links = isFrom ? OutgoingLinksList : IncomingLinksList;
			// The duplicate check covers one list only. Adding the same link twice as the same end
			// leaves one entry, but a link can sit in both lists.
			if (!links.Contains(link))
				links.Add(link);
		}

		/// <summary>
		/// Removing a link that is not in the chosen list does nothing. List.Remove drops only the
		/// first match, and AddLink's check means there is at most one.
		/// </summary>
		internal void RemoveLink(IDiagramLink link, bool isFrom)
		{
			(isFrom ? OutgoingLinksList : IncomingLinksList).Remove(link);
		}

		public override PropertiesObjectEx Copy(CopyDictionary env)
		{
			DiagramPort copy = (DiagramPort)base.Copy(env);
			copy.m_Id = m_Id;
			return copy;
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// Writes under KEY_ID, which must match the key the serialization constructor reads.
			info.AddValue(KEY_ID, m_Id);
		}
	}
}
