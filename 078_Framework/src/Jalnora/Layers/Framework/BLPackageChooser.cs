/*
 * Two package filters: one accepts only BL package instances and only definitions not marked as
 * UI, and the other accepts every package and definition.
 */
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Packages;

namespace Jalnora.Layers.Framework
{
	public class BLPackageChooser : IPackageChooser
	{
		#region IPackageChooser Members

		/// <summary>
		/// Implemented explicitly, so it can be called only through an IPackageChooser reference.
		/// </summary>
		bool IPackageChooser.IsValidPackage(IGxPackage package)
		{
			return (package is IGxPackageBL);
		}

		public bool IsValidDefinition(InstalledPackage package)
		{
			return !package.IsUIPackage;
		}
		#endregion
	}

	public class AllPackageChooser : IPackageChooser
	{
		#region IPackageChooser Members

		bool IPackageChooser.IsValidPackage(IGxPackage package)
		{
			return true;
		}

		public bool IsValidDefinition(InstalledPackage package)
		{
			return true;
		}
		#endregion
	}
}
