/*
 * Adds only a null dependency list to the shared resource-manager resolver base.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class  AttributeSDClassThemeStylesd_highlighted_imageResolver : AttributeSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
