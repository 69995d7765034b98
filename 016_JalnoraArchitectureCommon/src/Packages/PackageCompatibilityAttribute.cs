using System;

namespace Jalnora.Architecture.Common.Packages
{
	/// <summary>
	/// The package-interface version an assembly is built for. The package manager loads only
	/// packages of its own version (no attribute counts as version 0).
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	public sealed class PackageCompatibilityAttribute : Attribute
	{
		public PackageCompatibilityAttribute(int version)
		{
			Version = version;
		}

		public int Version { get; private set; }
	}
}
