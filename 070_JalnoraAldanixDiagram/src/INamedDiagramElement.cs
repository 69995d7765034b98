namespace Jalnora.Aldanix.Diagram
{
	/// <summary>
	/// A diagram element with a name; the document gives each new one a name unique among the
	/// elements of its type.
	/// </summary>
	public interface INamedDiagramElement
	{
		string ElementName { get; set; }
	}
}
