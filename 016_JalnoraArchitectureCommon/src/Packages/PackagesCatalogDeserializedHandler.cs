/*
 * Callback signature that receives a single PackagesCatalog and returns nothing.
 */
namespace Jalnora.Architecture.Common.Packages
{
	public delegate void PackagesCatalogDeserializedHandler(PackagesCatalog packagesCatalog);
}
