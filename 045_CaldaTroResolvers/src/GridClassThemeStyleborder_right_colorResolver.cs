/*
 * Adds nothing to the base beyond a GetDependencies method that always returns null.
 */
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Responsive;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyleborder_right_colorResolver : GridClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies ()
		{
			return null;
		}
	}
}
