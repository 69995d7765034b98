using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	public enum DependenciesTypes
	{
		None = 0,
		/// <summary>
		/// References implicit not managed by the system.
		/// </summary>
		Minimal = 1,
		/// <summary>
		/// References implicit not managed by the system and semantically enforced.
		/// </summary>
		Hard = 2,
		/// <summary>
		/// All references including implicit ones.
		/// </summary>
		All = 3,
		// Names the callers also use (values of their own).
		Both = 1000,
		Dependencies = 1001,
		Dependent = 1002,
		RecursiveHard = 1003,
	}
}
