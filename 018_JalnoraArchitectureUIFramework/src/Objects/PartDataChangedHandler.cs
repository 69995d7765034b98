/*
 * Handler for part data changes; IGxDocumentPart.PartDataChanged uses it.
 */
namespace Jalnora.Architecture.UI.Framework.Objects
{
	public delegate void PartDataChangedHandler(object sender, object data);
}
