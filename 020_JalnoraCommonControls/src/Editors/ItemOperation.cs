/*
 * Delegate types that take a StructItem, optionally with an EditorOperation, and return a bool.
 */
namespace Jalnora.Common.Controls.Editors
{
	public delegate bool        ItemOperation(StructItem item);
	public delegate bool        ItemOperationInContext(StructItem item, EditorOperation operation);
}
