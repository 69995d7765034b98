/*
 * Resolver that implements no default, value or validity interface and only lists ThemeStyleName
 * as the property it depends on.
 */
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Responsive;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyleThemeStyleDescriptionResolver : GridClassThemeStyleResourceResolverBase
	{
		private static string[] m_dependencies = {"ThemeStyleName"};
		public string[] GetDependencies ()
		{
			return m_dependencies;
		}
	}
}
