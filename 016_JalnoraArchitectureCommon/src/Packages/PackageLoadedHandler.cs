/*
 * Callback signature with a package name and Guid; IGxPackageManager.PackageLoaded uses it.
 */
using System;

namespace Jalnora.Architecture.Common.Packages
{
	public delegate void PackageLoadedHandler(string packageName, Guid packageGuid);		
}
