/*
 * Gives a property the shared resource lookup and no dependencies.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPFolderResolver : WBPResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
