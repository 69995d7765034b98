using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The part of the new knowledge base dialog that edits the settings a new KB provider asks for.
	/// </summary>
	public class NewKBCustomEditorControl : UserControl
	{
	}
}
