/*
 * Offers a fixed list for its property: blank, none, disc, circle, square, decimal, lower-roman,
 * upper-roman and lower-alpha. GetValues returns this table, and both lookups hand it to the base
 * helpers.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylelist_style_typeResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
   	{
   		/// <summary>
   		/// Nine entries, each using one string for name and value; the empty pair is first and
   		/// lower-alpha is last.
   		/// </summary>
   		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem ("", ""), new ValuesItem ("none", "none"), new ValuesItem ("disc", "disc"), new ValuesItem ("circle", "circle"), new ValuesItem ("square", "square"), new ValuesItem ("decimal", "decimal"), new ValuesItem ("lower-roman", "lower-roman"), new ValuesItem ("upper-roman", "upper-roman"), new ValuesItem ("lower-alpha", "lower-alpha") };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
   		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies()  { return null; }
   	}
}
