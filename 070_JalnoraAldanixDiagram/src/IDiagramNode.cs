using System.Collections.Generic;

namespace Jalnora.Aldanix.Diagram
{
	/// <summary>
	/// A diagram element that links connect to, through its ports.
	/// </summary>
	public interface IDiagramNode
	{
		int Id { get; }

		IEnumerable<IDiagramPort> Ports { get; }

		IEnumerable<IDiagramLink> Links { get; }

		IEnumerable<IDiagramLink> IncomingLinks { get; }

		IEnumerable<IDiagramLink> OutgoingLinks { get; }

		IEnumerable<IDiagramNode> SourceNodes { get; }

		IEnumerable<IDiagramNode> DestinationNodes { get; }

		int LinksCount { get; }

		int OutgoingLinksCount { get; }

		// The element's outermost container (066's validation compares the two ends' pools).
		CompositeElement Root { get; }

		void AddPort(IDiagramPort port);

		bool RemovePort(IDiagramPort port);

		IDiagramPort GetPortById(int id);
	}
}
