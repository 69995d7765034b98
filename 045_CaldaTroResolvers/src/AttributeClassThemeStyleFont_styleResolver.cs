/*
 * Gives a theme style attribute the fixed CSS font-style keywords, backed by a static four-entry
 * table that the base GetValue and GetName helpers search for conversions.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStylefont_styleResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Empty string, then normal, italic and oblique, each value identical to its text.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)4] {
			new ValuesItem((System.Object)"", ""), 
			new ValuesItem((System.Object)"normal", "normal"), 
			new ValuesItem((System.Object)"italic", "italic"), 
			new ValuesItem((System.Object)"oblique", "oblique")
		};

		#region IValuesResolver Members

		/// <summary>
		/// The property bag is unused; every call returns the same array.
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
