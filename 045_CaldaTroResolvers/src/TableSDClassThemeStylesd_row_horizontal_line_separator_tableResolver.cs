/*
 * Adds only a dependency report to the shared resource base: null, meaning none.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStylesd_row_horizontal_line_separator_tableResolver : TableSDClassThemeStyleResourceResolverBase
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
