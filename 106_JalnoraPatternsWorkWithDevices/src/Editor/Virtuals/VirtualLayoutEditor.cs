/*
 * Fragment editor on the /instance/level/detail path whose editor is a set of layout tabs.
 */
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Patterns.WorkWithDevices.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor.Virtuals
{
	/// <DBDescription>
	/// Clase Virtual Editor de Layout
	/// </DBDescription>
	public class VirtualLayoutEditor : PatternFragmentEditor
	{
		public VirtualLayoutEditor() :
			base("/instance/level/detail")
		{
		}
		
		public override IPatternFragmentLoader CreateEditor()
		{
			var editor = new CompositeLayoutTabs(this);

			editor.AddTab(Strings.MTLayout, new MultiLayoutEditor(this, "View"));
			// The View layout tab is always added; a second tab with the generic instance tree
			// appears only when the ShowTreeInLayoutEditor flag is on.
			if (Common.Helpers.IO.HiddenFeatureFlag.ShowTreeInLayoutEditor)
				editor.AddTab(Strings.BaseEditorCaption, new Packages.Patterns.UI.Editor.InstanceEditorControl(Strings.BaseEditorCaption));
			
			return editor;
		}
	}
}
