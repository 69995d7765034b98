using Jalnora.Architecture.UI.Framework.Editors;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Base of the pattern's inner editors (the element tree, the source editors): a BaseEditor with its
	/// commands (AddCommand) and selection, shown inside the instance editor rather than on a document of
	/// its own.
	/// </summary>
	public class SimpleBaseEditor : BaseEditor
	{
	}
}
