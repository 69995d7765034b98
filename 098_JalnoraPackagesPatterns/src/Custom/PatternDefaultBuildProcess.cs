namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// The build process of a pattern whose implementation gives none.
	/// </summary>
	internal sealed class PatternDefaultBuildProcess : PatternBuildProcess
	{
	}
}
