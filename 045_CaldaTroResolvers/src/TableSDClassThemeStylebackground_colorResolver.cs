/*
 * Supplies the text "Dominant" as the background color default, and returns true to report that a
 * default exists; it declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStylebackground_colorResolver : TableSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
       #region IDefaultResolver Members

       public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Dominant";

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
