namespace Jalnora.Packages.Patterns.Engine
{
	/// <summary>
	/// The outcome of one apply of a pattern instance, handed to the apply event handlers.
	/// </summary>
	public class ApplyResults
	{
	}
}
