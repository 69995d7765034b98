/*
 * Offers the CSS background-attachment keywords as a fixed choice list for this theme style
 * property and converts between their names and values.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Collections;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStylebackground_attachmentResolver : 
		MessagesClassThemeStyleResourceResolverBase,
		IValuesResolver
	{
		/// <summary>
		/// Static and shared by all instances: an entry empty in both name and value, then scroll
		/// and fixed, each using one string for both.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("scroll", "scroll"),
			new ValuesItem("fixed", "fixed")
		};

		#region IValuesResolver Members

		/// <summary>
		/// The bag is ignored, so every caller gets this same array in this order.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		#endregion

		#region IValueResolver Members

		/// <summary>
		/// Both conversions hand this one table to the base-class helpers, so an edit to it affects
		/// both directions.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name); 
		}

		#endregion

		#region IValueResolver Members

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Always false for this property.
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
