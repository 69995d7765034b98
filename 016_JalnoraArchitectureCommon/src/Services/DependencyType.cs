namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Direction of a dependency lookup.
	/// </summary>
	public enum DependencyType
	{
		ReferencedBy = 0,
		ReferencesTo = 1,
	}
}
