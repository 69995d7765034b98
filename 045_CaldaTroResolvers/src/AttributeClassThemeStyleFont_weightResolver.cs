/*
 * Lists the fixed CSS font-weight choices, keywords and numeric steps alike, for a theme style
 * attribute. It converts between name and value by passing the static table to the base GetValue
 * and GetName helpers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStylefont_weightResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Fourteen entries: the empty string, four keywords, then 100 to 900 in steps of 100. The
		/// numbers are stored as strings, not integers, for both value and text.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)14] {
			new ValuesItem((System.Object)"", ""), 
			new ValuesItem((System.Object)"normal", "normal"), 
			new ValuesItem((System.Object)"bold", "bold"), 
			new ValuesItem((System.Object)"bolder", "bolder"),
			new ValuesItem((System.Object)"lighter", "lighter"),
			new ValuesItem((System.Object)"100", "100"), 
			new ValuesItem((System.Object)"200", "200"), 
			new ValuesItem((System.Object)"300", "300"), 
			new ValuesItem((System.Object)"400", "400"), 
			new ValuesItem((System.Object)"500", "500"), 
			new ValuesItem((System.Object)"600", "600"), 
			new ValuesItem((System.Object)"700", "700"), 
			new ValuesItem((System.Object)"800", "800"), 
			new ValuesItem((System.Object)"900", "900")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the same shared array for any bag.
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
