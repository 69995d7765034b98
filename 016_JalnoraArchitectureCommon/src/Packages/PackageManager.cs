namespace Jalnora.Architecture.Common.Packages
{
	/// <summary>
	/// The package manager the environment runs with; set by the host when it loads the packages.
	/// </summary>
	public static class PackageManager
	{
		public static IGxPackageManager Manager { get; set; }
	}
}
