/*
 * Supplies true, boxed as a bool, as the ThemeStyleCanRename default, and returns true to report
 * that a default exists; it declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStyleThemeStyleCanRenameResolver : TableSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
       #region IDefaultResolver Members

       public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;

			return true;
		}

       #endregion

       #region IResolver Members

       public string[] GetDependencies()
		{
			// Sin dependencias:
			return null;
		}

       #endregion
  }
}
