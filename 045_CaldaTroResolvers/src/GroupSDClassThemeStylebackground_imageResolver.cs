/*
 * Basic resolver for background_image that adds only a null-returning GetDependencies to the
 * shared resource base.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStylebackground_imageResolver : GroupSDClassThemeStyleResourceResolverBase
	{
		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}
}
