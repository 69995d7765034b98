/*
 * Gives a fixed list of CSS font-weight choices, returning one shared static array whatever
 * property bag is passed, and converts names and values through inherited lookup helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStylelines_font_weightResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
        /// <summary>
        /// The keywords come first, followed by the nine numeric weights from 100 to 900. These are
        /// held as strings, so the value for "700" is the text "700", not a number.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] 
		{ 
			new ValuesItem("" ,""),
			new ValuesItem("normal" , "normal"),
			new ValuesItem("bold" , "bold"),
			new ValuesItem("bolder" , "bolder"),
			new ValuesItem("lighter" , "lighter"),
			new ValuesItem("100" , "100"),
			new ValuesItem("200" , "200"),
			new ValuesItem("300" , "300"),
			new ValuesItem("400" , "400"),
			new ValuesItem("500" , "500"),
			new ValuesItem("600" , "600"),
			new ValuesItem("700" , "700"),
			new ValuesItem("800" , "800"),
			new ValuesItem("900" , "900"),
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
