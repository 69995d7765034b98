/*
 * Gives a theme style attribute the fixed CSS vertical-align keywords, from baseline to
 * text-bottom. It performs name and value conversion by passing the static table to the base
 * GetValue and GetName helpers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStylevertical_alignResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Nine entries led by an empty string, each value equal to its text; the length literal
		/// has to track the count.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)9] {
			new ValuesItem((System.Object)"", ""),
			new ValuesItem((System.Object)"baseline", "baseline"), 
			new ValuesItem((System.Object)"sub", "sub"), 
			new ValuesItem((System.Object)"super", "super"), 
			new ValuesItem((System.Object)"top", "top"), 
			new ValuesItem((System.Object)"text-top", "text-top"), 
			new ValuesItem((System.Object)"middle", "middle"), 
			new ValuesItem((System.Object)"bottom", "bottom"), 
			new ValuesItem((System.Object)"text-bottom", "text-bottom")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared array for any bag.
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
