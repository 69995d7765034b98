namespace Jalnora.FrameworkDE.Comparer
{
	/// <summary>
	/// A comparer view that tells itself whether the two sides differ (the part frame asks it
	/// instead of its own differences provider).
	/// </summary>
	public interface IHasDifferencesProviderOverride
	{
		bool HasDifferences();
	}
}
