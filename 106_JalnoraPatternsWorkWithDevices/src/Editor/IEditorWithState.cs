/*
 * Contract for editor state: a root element, a settable selected element, and an update call that
 * returns a success flag.
 */
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Helpers.Errors;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface IEditorWithState
	{
		PatternInstanceElement RootElement { get; }
		PatternInstanceElement SelectedElement { get; set; }

		bool UpdateControl();
	}
}
