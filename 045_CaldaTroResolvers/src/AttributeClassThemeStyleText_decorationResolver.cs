/*
 * Supplies a fixed text-decoration value list for a theme style attribute. GetValues returns the
 * static table as is, while the name and value conversions pass it to the base GetValue and
 * GetName helpers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyletext_decorationResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Six entries: the empty string, none, and four single decorations, each stored with
		/// identical value and text.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)6] {
			new ValuesItem((System.Object)"", ""), 
			new ValuesItem((System.Object)"none", "none"), 
			new ValuesItem((System.Object)"underline", "underline"), 
			new ValuesItem((System.Object)"overline", "overline"), 
			new ValuesItem((System.Object)"line-through", "line-through"), 
			new ValuesItem((System.Object)"blink", "blink")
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

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		#endregion

		#region IResolver Members

		/// <summary>
		/// Returns null rather than an empty array.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
