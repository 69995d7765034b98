using System.Windows.Forms;

namespace Jalnora.FrameworkDE.FindReplace
{
	/// <summary>
	/// The context menu that holds owner-drawn items.
	/// </summary>
	public class OwnerDrawContextMenu : ContextMenu
	{
	}
}
