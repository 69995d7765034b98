/*
 * Defines nothing of its own beyond reporting no dependencies (null).
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTFolderResolver : RPTResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
}
