/*
 * Offers a fixed table of 14 entries through IValuesResolver. GetValues returns the table itself.
 * GetValueFromName and GetNameFromValue delegate the search over that table to the base class, and
 * GetDependencies returns null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStylefont_weightResolver : TextBlockClassThemeStyleResourceResolverBase, IValuesResolver
    { 
		#region IValuesResolver Members

		/// <summary>
		/// propertyBag plays no part; callers all get the one static array, not a copy.
		/// </summary>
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

        /// <summary>
        /// The entries are shared by all instances. Names and values are identical strings, and the
        /// nine numeric weights are stored as the strings "100" to "900", not as numbers. An
        /// empty-string entry comes first.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("bold", "bold"),
			new ValuesItem("bolder", "bolder"),
			new ValuesItem("lighter", "lighter"),
			new ValuesItem("100", "100"),
			new ValuesItem("200", "200"),
			new ValuesItem("300", "300"),
			new ValuesItem("400", "400"),
			new ValuesItem("500", "500"),
			new ValuesItem("600", "600"),
			new ValuesItem("700", "700"),
			new ValuesItem("800", "800"),
			new ValuesItem("900", "900")
		};

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
 
    }
}
