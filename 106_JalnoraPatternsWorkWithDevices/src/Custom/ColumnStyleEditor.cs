/*
 * Type editor for column styles that opens as a modal form.
 */
using Jalnora.Packages.Patterns.Custom;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class ColumnStyleEditor : PatternCustomTypeEditor
	{
		public override CustomTypeEditorKind EditorKind
		{
			get { return CustomTypeEditorKind.ModalForm; }
		}
	}
}
