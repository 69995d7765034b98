using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Fills a new or outdated pattern instance with its default contents.
	/// </summary>
	public interface IDefaultInstanceGenerator
	{
		void Generate(PatternInstance instance);
		/// <summary>
		/// Adds the object types the defaults depend on; false when they can't be told, so the
		/// generator must run every time.
		/// </summary>
		bool GetDependencies(IList<KBObjectDescriptor> dependencies);
	}
}
