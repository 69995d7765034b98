/*
 * Lists nine fixed string entries through IValuesResolver. GetValues returns the static table
 * unchanged. GetValueFromName and GetNameFromValue pass the same table to the base class's
 * GetValue and GetName. GetDependencies returns null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStylevertical_alignResolver : TextBlockClassThemeStyleResourceResolverBase, IValuesResolver
    { 
		#region IValuesResolver Members

		/// <summary>
		/// propertyBag is not read. The shared static array itself is returned, so writing into it
		/// would alter it for every instance.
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
        /// The table is static and initialised once. Every name equals its value, for example
        /// "text-top" and "text-top", and an empty-string entry is first in GetValues order.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("", ""),
			new ValuesItem("baseline", "baseline"),
			new ValuesItem("sub", "sub"),
			new ValuesItem("super", "super"),
			new ValuesItem("top", "top"),
			new ValuesItem("text-top", "text-top"),
			new ValuesItem("middle", "middle"),
			new ValuesItem("bottom", "bottom"),
			new ValuesItem("text-bottom", "text-bottom")
		};

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
