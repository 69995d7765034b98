namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Direction of a dependency lookup.
	/// </summary>
	public enum DependencyType
	{
		ReferencedBy = 0,
		ReferencesTo = 1,
		// Names the callers also use (values of their own).
		None = 1000,
		References = 1001,
	}
}
