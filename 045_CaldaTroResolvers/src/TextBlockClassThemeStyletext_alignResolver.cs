/*
 * Offers a fixed five-entry table through IValuesResolver. GetValues hands out the static array,
 * the two lookups delegate the search over it to the base class, and GetDependencies returns null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStyletext_alignResolver : TextBlockClassThemeStyleResourceResolverBase, IValuesResolver
    { 
		#region IValuesResolver Members

		/// <summary>
		/// propertyBag has no effect; each caller gets the same shared array, so it must not be
		/// modified.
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
        /// The array is static and built once. Every entry's name equals its value, and an
        /// empty-string entry precedes "left", "right", "center" and "justify".
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right"),
			new ValuesItem("center", "center"),
			new ValuesItem("justify", "justify")
		};

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
