/*
 * Fragment editor on the /instance/level/detail path that supplies a VariablesTypeEditor built
 * around itself.
 */
using Jalnora.Architecture.UI.Framework.Editors;

namespace Jalnora.Patterns.WorkWithDevices.Editor.Virtuals
{
	/// <DBDescription>
	/// Clase Virtual Editor de Variables
	/// </DBDescription>
	public class VirtualVariablesEditor : PatternFragmentEditor
	{
		public VirtualVariablesEditor() :
			base("/instance/level/detail")
		{
		}
		
		public override IPatternFragmentLoader CreateEditor()
		{
			return new VariablesTypeEditor(this);
		}
	}
}
