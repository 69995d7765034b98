/*
 * Gives the property a fixed list of choices: an empty entry, then content-box, border-box and
 * padding-box. Lookups in either direction go through the base class helpers on that same table.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ErrorViewerClassThemeStyle_moz_box_sizingResolver : ErrorViewerClassThemeStyleResourceResolverBase, IValuesResolver
   	{
   		/// <summary>
   		/// Every item uses one string for both arguments, so each entry's name and value are the
   		/// same text; the leading empty pair adds a blank choice.
   		/// </summary>
   		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem ("", ""), new ValuesItem ("content-box", "content-box"), new ValuesItem ("border-box", "border-box"), new ValuesItem ("padding-box", "padding-box") };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
   		/// <summary>
   		/// Returns false for non-exclusive values.
   		/// </summary>
   		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies()  { return null; }
   	}
}
