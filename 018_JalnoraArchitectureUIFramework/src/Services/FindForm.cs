using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Base of the find dialog the find and replace service creates; the environment provides the
	/// concrete dialog.
	/// </summary>
	public class FindForm : Form
	{
		/// <summary>
		/// The options the dialog searches with.
		/// </summary>
		public virtual IFindReplaceOptions Options { get; set; }
	}
}
