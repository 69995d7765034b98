using System.Windows.Forms;

namespace Jalnora.Packages.Patterns.UI.Editor
{
	/// <summary>
	/// The pattern instance's base editor as a page of a pattern editor's tabs (shown beside the
	/// devices layout only with the hidden tree feature on): a control titled with its caption.
	/// </summary>
	public class InstanceEditorControl : UserControl
	{
		public InstanceEditorControl(string caption)
		{
			Text = caption;
		}
	}
}
