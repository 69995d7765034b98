/*
 * Base class behavior plus a dependency query that returns null rather than an array.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyleborder_bottom_right_radiusResolver : AttributeClassThemeStyleResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
