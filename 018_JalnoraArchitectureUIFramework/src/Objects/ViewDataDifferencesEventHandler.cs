/*
 * Handler signature passing a sender and data as plain objects.
 */
namespace Jalnora.Architecture.UI.Framework.Objects
{
	public delegate void ViewDataDifferencesEventHandler(object sender, object data);
}
