/*
 * Basic resolver for background_image, with no default value and no dependencies (returns null).
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylebackground_imageResolver : TextBlockSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
