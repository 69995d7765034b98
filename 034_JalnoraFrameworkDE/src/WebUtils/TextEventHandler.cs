/*
 * Signature for handlers that receive TextEventArgs along with the raising sender.
 */
namespace Jalnora.FrameworkDE.WebUtils
{
	public delegate void TextEventHandler(object sender, TextEventArgs e);
}
