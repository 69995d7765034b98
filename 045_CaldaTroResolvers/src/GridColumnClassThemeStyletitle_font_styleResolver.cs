/*
 * Presents the CSS font-style keywords as a static list of choices, returns it for any property
 * bag, and uses inherited helpers to map names to values and back.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStyletitle_font_styleResolver : GridColumnClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
    {
        /// <summary>
        /// The array is shared by every instance. An empty pair comes before "normal", "italic" and
        /// "oblique", each mapped to itself.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] 
		{ 
			new ValuesItem("" ,""),
			new ValuesItem("normal" , "normal"),
			new ValuesItem("italic" , "italic"),
			new ValuesItem("oblique" , "oblique"),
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
