namespace Jalnora.Architecture.Common.Packages
{
	/// <summary>
	/// A package that runs inside the web (server) host rather than the IDE.
	/// </summary>
	public interface IGxPackageWEB : IGxPackage
	{
	}
}
