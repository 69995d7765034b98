/*
 * Fragment editor on the /instance/level/detail path whose CreateEditor supplies a
 * ConditionsEditor built around this fragment editor.
 */
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Editors;

namespace Jalnora.Patterns.WorkWithDevices.Editor.Virtuals
{
	/// <DBDescription>
	/// Clase Virtual Editor de Condiciones
	/// </DBDescription>
	public class VirtualConditionsEditor : PatternFragmentEditor
	{
		public VirtualConditionsEditor() :
			base("/instance/level/detail")
		{
		}
		
		public override IPatternFragmentLoader CreateEditor()
		{
			ConditionsEditor editor = new ConditionsEditor(this);
			return editor;
		}
	}
}
