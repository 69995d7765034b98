using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Architecture.BL.Framework.Packages
{
	/// <summary>
	/// Marks a package that runs in the business layer, without a user interface; the
	/// business-layer package chooser loads only these.
	/// </summary>
	public interface IGxPackageBL : IGxPackage
	{
	}
}
