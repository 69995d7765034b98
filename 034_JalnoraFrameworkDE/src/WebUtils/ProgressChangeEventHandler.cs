/*
 * Signature for handlers that receive ProgressChangeEventArgs along with the raising sender.
 */
namespace Jalnora.FrameworkDE.WebUtils
{
	public delegate void ProgressChangeEventHandler(object sender, ProgressChangeEventArgs e);
}
