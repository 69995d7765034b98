/*
 * Resolver with a null dependency list as its only member, built on the shared resource-manager
 * base.
 */
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Responsive;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyletopResolver : GridClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies ()
		{
			return null;
		}
	}
}
