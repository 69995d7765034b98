/*
 * Supplies zero, boxed as an int, as the default horizontal offset, and returns true to report
 * that a default exists; it declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStyleSDMotionEffectMaxHorizontalOffsetResolver : TableSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
       #region IDefaultResolver Members

       public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;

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
