/*
 * Supplies the white-space choices normal, pre and nowrap, after an empty entry, for a theme style
 * attribute, with lookups delegated to the base helpers over the static table.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStylewhite_spaceResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Four entries; each value is the same string as its text.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)4] {
			new ValuesItem((System.Object)"", ""), 
			new ValuesItem((System.Object)"normal", "normal"), 
			new ValuesItem((System.Object)"pre", "pre"), 
			new ValuesItem((System.Object)"nowrap", "nowrap")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared array whatever bag is passed.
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
