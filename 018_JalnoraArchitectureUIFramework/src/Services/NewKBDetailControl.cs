using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The part of the new knowledge base dialog that shows the detail of the new KB item selected.
	/// </summary>
	public class NewKBDetailControl : UserControl
	{
	}
}
