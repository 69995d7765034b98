/*
 * Supplies a fixed five-entry table through IValuesResolver. GetValues returns the static array,
 * and both lookups pass that array to the base class's GetValue or GetName. GetDependencies
 * returns null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStyleime_modeResolver : TextBlockClassThemeStyleResourceResolverBase, IValuesResolver
    { 
		#region IValuesResolver Members

		/// <summary>
		/// The argument is ignored, and the shared static array is returned directly rather than
		/// copied.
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
        /// The table is one static instance used by every object. Each entry pairs a string with
        /// itself, starting with the empty string.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
			new ValuesItem("auto", "auto"),
			new ValuesItem("active", "active"),
			new ValuesItem("inactive", "inactive"),
			new ValuesItem("disabled", "disabled")
		};

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
