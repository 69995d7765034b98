/*
 * Offers the fixed text-transform keywords for a theme style attribute from one static table.
 * GetValues returns that table directly, and the name and value conversions pass it to the base
 * helpers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class AttributeClassThemeStyletext_transformResolver : AttributeClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Five entries: empty, none, capitalize, uppercase and lowercase, each value equal to its
		/// text.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[(System.Int32)5] {
			new ValuesItem((System.Object)"", ""),
			new ValuesItem((System.Object)"none", "none"),  
			new ValuesItem((System.Object)"capitalize", "capitalize"), 
			new ValuesItem((System.Object)"uppercase", "uppercase"), 
			new ValuesItem((System.Object)"lowercase", "lowercase")
		};

		#region IValuesResolver Members

		/// <summary>
		/// The property bag is ignored.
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

		/// <summary>
		/// No dependencies; returns null.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
