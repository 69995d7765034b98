using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// References and dependencies between an object and its versioned dependents
	/// </summary>
	public interface IObjectReferencesAndDependencies
	{
		/// <summary>
		/// Guids of objects that refer to this one (From) or that it refers to (To).
		/// </summary>
		void addReferenceFrom(Guid key);
		void addReferenceTo(Guid key);

		/// <summary>
		/// Dependencies are stored as type and name pairs, returned by GetDependencies.
		/// </summary>
		void addDependency(string dependency_type, string dependency_name);
		List<KeyValuePair<string, string>> GetDependencies { get; }
		List<Guid> GetReferencesFrom { get; }
		List<Guid> GetReferencesTo { get; }
	}
}
