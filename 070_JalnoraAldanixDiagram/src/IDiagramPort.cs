using System.Collections.Generic;

namespace Jalnora.Aldanix.Diagram
{
	/// <summary>
	/// A connection point of a node; a link goes from one port to another.
	/// </summary>
	public interface IDiagramPort
	{
		/// <summary>
		/// Unique among the ports of its node.
		/// </summary>
		int Id { get; set; }

		IDiagramNode Node { get; set; }

		int LinksCount { get; }

		IEnumerable<IDiagramLink> Links { get; }

		IEnumerable<IDiagramLink> IncomingLinks { get; }

		IEnumerable<IDiagramLink> OutgoingLinks { get; }
	}
}
