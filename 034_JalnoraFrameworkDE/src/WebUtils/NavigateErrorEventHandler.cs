/*
 * Signature for handlers that receive NavigateErrorEventArgs along with the raising sender.
 */
namespace Jalnora.FrameworkDE.WebUtils
{
	public delegate void NavigateErrorEventHandler(object sender, NavigateErrorEventArgs e);
}
