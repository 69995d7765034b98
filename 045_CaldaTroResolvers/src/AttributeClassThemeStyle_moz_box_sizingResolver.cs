/*
 * Provides the box-sizing keywords content-box, border-box and padding-box for a theme style
 * attribute. GetValues returns one static table, and the same table goes to the base GetValue and
 * GetName helpers for conversion.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyle_moz_box_sizingResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Four entries with the empty string first; the length literal must change with the list.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)4] {
			new ValuesItem((System.Object)"", ""), 
			new ValuesItem((System.Object)"content-box", "content-box"), 
			new ValuesItem((System.Object)"border-box", "border-box"), 
			new ValuesItem((System.Object)"padding-box", "padding-box")
		};

		#region IValuesResolver Members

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

		/// <summary>
		/// Constant false, independent of state.
		/// </summary>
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
