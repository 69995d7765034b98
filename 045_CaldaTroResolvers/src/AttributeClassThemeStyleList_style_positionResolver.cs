/*
 * Gives a theme style attribute a three-entry value list of empty, inside and outside, with
 * lookups delegated to the base helpers using that static table.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStylelist_style_positionResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Value and text are the same string in every entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)3] {
			new ValuesItem((System.Object)"", ""), 
			new ValuesItem((System.Object)"inside", "inside"), 
			new ValuesItem((System.Object)"outside", "outside")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared array; the bag argument is not read.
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
