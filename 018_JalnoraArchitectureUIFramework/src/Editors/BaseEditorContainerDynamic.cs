/*
 * Makes the active inner editor follow focus: whichever inner editor last reported a focus change
 * becomes active.
 */
using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	public class BaseEditorContainerDynamic: BaseEditorContainer
	{
		Control m_ActiveEditor;
		protected override Control ActiveEditor
		{
			get
			{
				return m_ActiveEditor;
			}
		}

		protected override void OnFocusChanged(object sender)
		{
			m_ActiveEditor = sender as Control;
		}
	}
}
