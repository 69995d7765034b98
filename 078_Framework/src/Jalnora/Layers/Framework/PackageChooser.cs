using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Layers.Framework
{
	/// <summary>
	/// The chooser the package manager asks which installed packages to load; the host sets it
	/// when it starts (the business layer loads only business-layer packages). Every package is
	/// loaded until one is set.
	/// </summary>
	public static class PackageChooser
	{
		private static IPackageChooser s_Chooser = new AllPackageChooser();

		public static IPackageChooser Chooser
		{
			get { return s_Chooser; }
			set { s_Chooser = value ?? new AllPackageChooser(); }
		}
	}
}
