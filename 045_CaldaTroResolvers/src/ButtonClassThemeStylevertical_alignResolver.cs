/*
 * Supplies nine fixed vertical alignment choices, an empty entry followed by eight keywords, from
 * one static array. Every instance shares that array, and the base class helpers GetValue and
 * GetName use it to convert between names and values.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStylevertical_alignResolver : ButtonClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("", ""),
			new ValuesItem("baseline", "baseline"),
			new ValuesItem("sub", "sub"),
			new ValuesItem("super", "super"),
			new ValuesItem("top", "top"),
			new ValuesItem("text-top", "text-top"),
			new ValuesItem("middle", "middle"),
			new ValuesItem("bottom", "bottom"),
			new ValuesItem("text-bottom", "text-bottom"),
		};
		
		#region IPropertyValuesResolver Members
		/// <summary>
		/// Returns the shared array itself without reading propertyBag, so the entries always come
		/// back in declaration order.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return(GetValue(m_values, name));
		}

		public string GetNameFromValue(object value)
		{
			return(GetName(m_values, value));
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
