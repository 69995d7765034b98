/*
 * Delegate type that takes an owner window and returns a DialogResult.
 */
using System.Windows.Forms;

namespace Jalnora.Common.Controls.Basic
{
	public delegate DialogResult ShowHandler(IWin32Window  owner);
}
