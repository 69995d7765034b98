/*
 * Offers the CSS font-variant keywords as fixed choices from one static array, ignoring the
 * property bag and passing name and value conversion to the base class.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStyletitle_font_variantResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
        /// <summary>
        /// An empty pair followed by "normal" and "small-caps", with every name equal to its value.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] 
		{ 
			new ValuesItem("" ,""),
			new ValuesItem("normal" , "normal"),
			new ValuesItem("small-caps" , "small-caps"),
		};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
    }
}
