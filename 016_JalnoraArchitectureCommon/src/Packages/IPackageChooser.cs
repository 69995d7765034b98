/*
 * Filters packages by checking either a loaded IGxPackage or an InstalledPackage definition.
 */
using Jalnora.Common.Diagnostics;

namespace Jalnora.Architecture.Common.Packages
{
	public interface IPackageChooser
	{
		bool IsValidPackage(IGxPackage package);
		bool IsValidDefinition(InstalledPackage package);
	}
}
