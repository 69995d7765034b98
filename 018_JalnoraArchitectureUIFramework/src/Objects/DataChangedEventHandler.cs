/*
 * Handler passing a sender and changed data as plain objects; IGxView.DocumentDataChanged uses it.
 */
namespace Jalnora.Architecture.UI.Framework.Objects
{
	public delegate void DataChangedEventHandler(object sender, object data);
}
