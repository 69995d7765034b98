/*
 * Adds nothing to the shared resource base except reporting no dependencies, returned as null
 * rather than an empty array.
 */
using Kb = Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStyleThemeHorizontalLineClassReferenceResolver : TableSDClassThemeStyleResourceResolverBase
	{
       #region IResolver Members

       public string[] GetDependencies()
		{
			// Sin dependencias:
			return null;
		}

       #endregion
  }
}
