/*
 * Declares a contract for showing something through a supplied ShowHandler and returning a
 * DialogResult.
 */
using System.Windows.Forms;

namespace Jalnora.Common.Controls.Basic
{
	public interface IShowHandler
	{
		DialogResult Show(ShowHandler showHandler);
	}
}
