/*
 * Adds only a dependency report to the resource base: null, meaning none.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStylesd_padding_leftResolver : TableSDClassThemeStyleResourceResolverBase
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
