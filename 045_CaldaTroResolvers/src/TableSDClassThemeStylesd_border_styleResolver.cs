/*
 * Offers a fixed list of six border style choices and converts between names and values through
 * the base lookups over that list; it supplies no default and reports no dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TableSDClassThemeStylesd_border_styleResolver : TableSDClassThemeStyleResourceResolverBase, IValuesResolver
    {
		/// <summary>
		/// The first entry pairs two empty strings, so an empty selection is a listed choice
		/// alongside the five named styles.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { 
            new ValuesItem("", ""),
            new ValuesItem("none", "none"),
            new ValuesItem("dotted", "dotted"),
            new ValuesItem("dashed", "dashed"),
            new ValuesItem("solid", "solid"),
            new ValuesItem("double", "double") };
        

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
