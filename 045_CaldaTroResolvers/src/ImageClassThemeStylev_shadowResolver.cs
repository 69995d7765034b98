/*
 * Adds only a GetDependencies method to ImageClassThemeStyleResourceResolverBase, returning null
 * rather than an array.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ImageClassThemeStylev_shadowResolver : ImageClassThemeStyleResourceResolverBase
	{
		#region IResolver Members


		public string[] GetDependencies()
		{
            return null; 
		}

		#endregion
	}
}
