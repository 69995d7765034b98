/*
 * Basic resolver for ThemeGroupSeparatorClassReference that adds only a null-returning
 * GetDependencies to the shared resource base.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStyleThemeGroupSeparatorClassReferenceResolver : GroupSDClassThemeStyleResourceResolverBase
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
