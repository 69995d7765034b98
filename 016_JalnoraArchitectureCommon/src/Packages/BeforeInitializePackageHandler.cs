/*
 * Callback signature that receives a package's name and Guid; IGxPackageManager raises it through
 * BeforeInitializePackage.
 */
using System;

namespace Jalnora.Architecture.Common.Packages
{
	public delegate void BeforeInitializePackageHandler(string packageName, Guid packageGuid);	
}
