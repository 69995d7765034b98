using Jalnora.Common;

namespace Jalnora.Packages.Patterns.Definition
{
	/// <summary>
	/// Placed on types that are only used by the pattern infrastructure,
	/// preventing them from being loaded in the wrong sequence.
	/// This is not part of the SPI.
	/// </summary>
	public sealed class PatternCompatibilityAttribute : CompatibilityAttribute
	{
	}
}
