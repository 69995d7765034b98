/*
 * Offers the CSS overflow keywords as a fixed choice list for this theme style property and
 * converts between their names and values.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Collections;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStyleoverflowResolver : 
		MessagesClassThemeStyleResourceResolverBase,
		IValuesResolver
	{
		/// <summary>
		/// Static and shared: five entries, an empty one first, then visible, hidden, scroll and
		/// auto, each using one string as both name and value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("visible", "visible"),
			new ValuesItem("hidden", "hidden"),
			new ValuesItem("scroll", "scroll"),
			new ValuesItem("auto", "auto")
		};

		#region IValuesResolver Members

		/// <summary>
		/// The property bag is ignored; every call returns this same array in this order.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		#endregion

		#region IValueResolver Members

		/// <summary>
		/// GetValue and GetName both receive m_values, so an edit here affects both conversions
		/// together.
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
