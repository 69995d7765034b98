using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// A build process that also writes the instance's metadata (for the generators of the devices'
	/// applications) and tells the objects that metadata depends on.
	/// </summary>
	public interface IPatternCustomBuildProcess
	{
		bool WriteMetadata(PatternInstance instance, string location, IDictionary<string, object> outputData);
		IEnumerable<KBObject> GetMetadataDependencies(KBObject obj);
	}
}
