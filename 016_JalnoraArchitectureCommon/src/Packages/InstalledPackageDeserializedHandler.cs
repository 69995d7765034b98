/*
 * Callback signature that receives a single InstalledPackage and returns nothing.
 */
namespace Jalnora.Architecture.Common.Packages
{
	public delegate void InstalledPackageDeserializedHandler(InstalledPackage installedPackage);
}
