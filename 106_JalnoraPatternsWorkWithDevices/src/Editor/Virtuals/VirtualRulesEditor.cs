/*
 * Fragment editor on the /instance/level/detail path that supplies a RulesEditor built around
 * itself.
 */
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Editors;

namespace Jalnora.Patterns.WorkWithDevices.Editor.Virtuals
{
	/// <DBDescription>
	/// Clase Virtual Editor de Reglas
	/// </DBDescription>
	public class VirtualRulesEditor : PatternFragmentEditor
	{
		public VirtualRulesEditor() :
			base("/instance/level/detail")
		{
		}
		
		public override IPatternFragmentLoader CreateEditor()
		{
			return new RulesEditor(this);
		}
	}
}
