/*
 * Supplies a sequence of IExtensionManager instances; IGxPackageManager declares the same method.
 */
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IExtensionManagersProvider
	{
		IEnumerable<IExtensionManager> GetExtensionManagers();
	}
}
