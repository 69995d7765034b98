/*
 * Lists the CSS text-decoration keywords as one static array of choices that every instance
 * shares, and converts names and values by handing that array to base-class helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStyletitle_text_decorationResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
        /// <summary>
        /// Six entries: an empty pair, then "none", "underline", "overline", "line-through" and
        /// "blink", each mapped to itself.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] 
		{ 
			new ValuesItem("" ,""),
			new ValuesItem("none" , "none"),
			new ValuesItem("underline" , "underline"),
			new ValuesItem("overline" , "overline"),
			new ValuesItem("line-through" , "line-through"),
			new ValuesItem("blink" , "blink"),
		};

		#region IValuesResolver Members

		/// <summary>
		/// The property bag is not consulted, and callers get the same array on every call.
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
    }
}
