/*
 * Theme style resolver that adds only GetDependencies, which returns null rather than an empty
 * array.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockClassThemeStyleborder_radiusResolver : TextBlockClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
