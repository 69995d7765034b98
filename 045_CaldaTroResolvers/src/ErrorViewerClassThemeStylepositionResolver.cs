/*
 * Offers a fixed list for its property: blank, static, relative, absolute, fixed and inherit.
 * GetValues returns this table, and the name and value lookups pass it to the base helpers.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStylepositionResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
   	{
   		/// <summary>
   		/// Six entries, each with the same string as name and value, beginning with the empty
   		/// choice.
   		/// </summary>
   		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem ("", ""), new ValuesItem ("static", "static"), new ValuesItem ("relative", "relative"), new ValuesItem ("absolute", "absolute"), new ValuesItem ("fixed", "fixed"), new ValuesItem ("inherit", "inherit") };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
   		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies()  { return null; }
   	}
}
