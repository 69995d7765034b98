using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The part of the new knowledge base dialog that lists the categories of a new KB provider.
	/// </summary>
	public class NewKBCategoryControl : UserControl
	{
	}
}
