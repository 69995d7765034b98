/*
 * Supplies the background image mode: a fixed list of two choices with "stretch" as the default,
 * plus name and value conversion through the base lookups over that list; it declares no
 * dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStylebackground_image_modeResolver : TableSDClassThemeStyleResourceResolverBase, IDefaultResolver, IValuesResolver
    {
		/// <summary>
		/// Static and returned as is by every GetValues call; the default "stretch" matches the
		/// first argument of the first entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { 
            new ValuesItem("stretch", "Scale To Fill"),
            new ValuesItem("tile", "Tile") };
        

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "stretch";

			return true;
		}

       #endregion

       #region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values; 
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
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
