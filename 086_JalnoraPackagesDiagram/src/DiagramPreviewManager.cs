using Nevron.Diagram.WinForm;

namespace Jalnora.Packages.Diagram
{
	/// <summary>
	/// The diagram view's print preview manager; it keeps the view's own preview behaviour.
	/// </summary>
	public class DiagramPreviewManager : NPreviewManager
	{
	}
}
