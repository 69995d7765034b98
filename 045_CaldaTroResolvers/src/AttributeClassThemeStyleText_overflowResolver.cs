/*
 * Lists the text-overflow choices clip and ellipsis, after an empty entry, for a theme style
 * attribute, with conversions handed to the base helpers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyletext_overflowResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Three entries; the length literal must match the list.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)3] {
			new ValuesItem((System.Object)"", ""),
			new ValuesItem((System.Object)"clip", "clip"), 
			new ValuesItem((System.Object)"ellipsis", "ellipsis")
		};

		#region IValuesResolver Members

		/// <summary>
		/// The bag is unused; returns the shared array, not a copy.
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

		/// <summary>
		/// Always false.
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
