/*
 * Supplies the text "Accent" as the border color default, and returns true to report that a
 * default exists; it declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStylesd_border_colorResolver : TableSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
       #region IDefaultResolver Members

       public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Accent";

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
