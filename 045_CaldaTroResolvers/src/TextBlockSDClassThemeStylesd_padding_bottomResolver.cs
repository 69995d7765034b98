/*
 * Basic resolver for sd_padding_bottom, with no dependencies; length validation comes from the
 * factory.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylesd_padding_bottomResolver : TextBlockSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
