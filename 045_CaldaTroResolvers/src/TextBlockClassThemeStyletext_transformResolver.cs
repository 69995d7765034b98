/*
 * Supplies a fixed five-entry table through IValuesResolver. GetValues returns the static array,
 * and the name and value lookups delegate matching over it to the base class. GetDependencies
 * returns null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStyletext_transformResolver : TextBlockClassThemeStyleResourceResolverBase, IValuesResolver
    { 
		#region IValuesResolver Members

		/// <summary>
		/// The argument plays no part; all callers share this one array, which is not copied.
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
        /// The table is built once for the type. Each entry pairs a string with itself, and the
        /// empty-string entry comes ahead of the four keywords.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("capitalize", "capitalize"),
			new ValuesItem("uppercase", "uppercase"),
			new ValuesItem("lowercase", "lowercase")
		};

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
