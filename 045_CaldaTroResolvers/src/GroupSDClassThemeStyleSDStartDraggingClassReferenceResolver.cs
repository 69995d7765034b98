/*
 * Basic resolver for SDStartDraggingClassReference that adds only a null-returning GetDependencies
 * to the shared resource base.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStyleSDStartDraggingClassReferenceResolver : GroupSDClassThemeStyleResourceResolverBase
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
