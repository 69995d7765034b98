using Jalnora.Packages.Patterns.Custom;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	/// <summary>
	/// The type editor of the custom types edited by their value type's own editor (attribute or
	/// variable references, pattern trees, responsive sizes, section parameters).
	/// </summary>
	internal class PatternCustomTypeEditorKindCustom : PatternCustomTypeEditor
	{
		public override CustomTypeEditorKind EditorKind
		{
			get { return CustomTypeEditorKind.Custom; }
		}
	}
}
