namespace Jalnora.Aldanix.Diagram
{
	/// <summary>
	/// A link between two ports; From and To are the nodes of those ports.
	/// </summary>
	public interface IDiagramLink
	{
		IDiagramPort FromPort { get; set; }

		IDiagramPort ToPort { get; set; }

		IDiagramNode From { get; }

		IDiagramNode To { get; }
	}
}
