/*
 * Custom type editor for attribute or variable references that asks the pattern framework for a
 * tree-view editor.
 */
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class AttributeVariableReferenceTypeEditor : PatternCustomTypeEditor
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
