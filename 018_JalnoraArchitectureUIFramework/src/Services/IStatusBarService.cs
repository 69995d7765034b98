/*
 * Hands out the environment's status bar through its single getter.
 */
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IStatusBarService
	{
		IStatusBar GetStatusBar();
	}
}
