/*
 * Offers the timer's time unit as a fixed list of four codes, D, H, M and S for days, hours,
 * minutes and seconds, defaulting to "M", with no dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EventPWFEventTimeUnitResolver : EventResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// GetValues returns this array as is, so this order is the order of the list; the default
		/// "M" is the third entry.
		/// </summary>
		private static ValuesItem[] m_values = { 
			new ValuesItem("D", "Days"), 
			new ValuesItem("H", "Hours"),
			new ValuesItem("M", "Minutes"),
			new ValuesItem("S", "Seconds")
		};

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "M";
			return true;
		}
		#endregion

		#region IValuesResolver Members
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
			// Reports non-exclusive values as unsupported for this list.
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
