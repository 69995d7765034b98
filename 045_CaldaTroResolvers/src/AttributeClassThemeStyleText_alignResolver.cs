/*
 * Exposes the four CSS text-align keywords plus an empty entry for a theme style attribute, and
 * routes name and value conversion through the base helpers with that static table.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyletext_alignResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Five entries, each value identical to its text.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)5] {
			new ValuesItem((System.Object)"", ""), 
			new ValuesItem((System.Object)"left", "left"), 
			new ValuesItem((System.Object)"right", "right"), 
			new ValuesItem((System.Object)"center", "center"), 
			new ValuesItem((System.Object)"justify", "justify")
		};

		#region IValuesResolver Members

		/// <summary>
		/// Returns the array itself for any bag, so writing into it alters the list for every
		/// instance.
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
