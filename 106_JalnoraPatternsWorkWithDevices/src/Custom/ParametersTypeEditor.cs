/*
 * Internal custom type editor for parameters whose only override selects the tree-view editor
 * kind.
 */
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Patterns.WorkWithDevices.Editor;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class ParametersTypeEditor : PatternCustomTypeEditor
	{
		public override CustomTypeEditorKind EditorKind
		{
			get
			{
				return CustomTypeEditorKind.TreeView;
			}
		}
	}
}
