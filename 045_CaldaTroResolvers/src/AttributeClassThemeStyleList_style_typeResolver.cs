/*
 * Provides the fixed list-style-type keywords for a theme style attribute, from none and disc
 * through roman and alphabetic numbering. Conversions are done by the base GetValue and GetName
 * helpers over the static table.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStylelist_style_typeResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Nine entries; adding a keyword means adding an item and raising the length literal,
		/// since a mismatch does not compile.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)9] {
			new ValuesItem((System.Object)"", ""), 
			new ValuesItem((System.Object)"none", "none"), 
			new ValuesItem((System.Object)"disc", "disc"), 
			new ValuesItem((System.Object)"circle", "circle"), 
			new ValuesItem((System.Object)"square", "square"), 
			new ValuesItem((System.Object)"decimal", "decimal"), 
			new ValuesItem((System.Object)"lower-roman", "lower-roman"), 
			new ValuesItem((System.Object)"upper-roman", "upper-roman"), 
			new ValuesItem((System.Object)"lower-alpha", "lower-alpha")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared static array, unaffected by the bag.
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
