/*
 * Tracks the active inner editor by focus: the control that last raised a focus change becomes
 * ActiveEditor.
 */
using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	public class EditorContainerDynamic: EditorContainer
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
