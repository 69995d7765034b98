using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Adds no rules of its own and declares no dependencies.
	/// </summary>
	internal sealed class HTMLSFLFSSflRenderResolver : HTMLSFLFSResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
