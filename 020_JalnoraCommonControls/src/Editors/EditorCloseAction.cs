/*
 * Lists three ways an editor can close: cancel, suspend or post the edit.
 */
namespace Jalnora.Common.Controls.Editors
{
	public enum EditorCloseAction
	{
		CancelEdit,
		SuspendEdit,
		PostEdit
	}
}
