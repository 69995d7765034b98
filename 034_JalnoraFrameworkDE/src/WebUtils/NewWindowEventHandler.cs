/*
 * Signature for handlers that receive NewWindowEventArgs along with the raising sender.
 */
namespace Jalnora.FrameworkDE.WebUtils
{
	public delegate void NewWindowEventHandler(object sender, NewWindowEventArgs e);
}
