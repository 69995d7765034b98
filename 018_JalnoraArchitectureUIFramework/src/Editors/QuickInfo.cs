/*
 * Handler signature for quick info events; ITextView.QuickInfo uses it.
 */
namespace Jalnora.Architecture.UI.Framework.Editors
{
	public delegate void QuickInfoHandler(object sender, QuickInfoArgs e);
}
