/*
 * Signature for handlers that receive BeforeNavigateEventArgs along with the raising sender.
 */
namespace Jalnora.FrameworkDE.WebUtils
{
	public delegate void BeforeNavigateEventHandler(object sender, BeforeNavigateEventArgs e);
}
