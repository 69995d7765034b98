/*
 * Offers the three fixed font-variant choices for a theme style attribute, handing the name and
 * value conversions to the base helpers along with the static table.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStylefont_variantResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Three entries; the length literal must stay equal to the initializer count.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)3] {
			new ValuesItem((System.Object)"", ""), 
			new ValuesItem((System.Object)"normal", "normal"), 
			new ValuesItem((System.Object)"small-caps", "small-caps")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared array regardless of the bag.
		/// </summary>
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
			return null;
		}

		#endregion
	}
}
