/*
 * Gives a property a default of "No" and offers "No" and "Yes", hiding the entry that defers to
 * the environment value.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class BEEPONMSGResolver : CaldaTro.Resolvers.SharedResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("UMPV", "Use Environment property value"),
				new ValuesItem("No", "No"),
				new ValuesItem("Yes", "Yes"),
			};
	
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A result of 0 means the candidate equals "UMPV". Every other value is accepted,
			// including values that are not in m_values.
			if(TypedCompare(propertyBag, value, "UMPV") == 0)
			{
				// Use Environment property value
				return false;
			}
			
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters m_values through IsValid against the same bag, so the list shown is "No"
			// then "Yes", in array order.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}

		public object GetValueFromName(string name)
		{
			// "UMPV" is still mapped here even though GetValues leaves it out, so a stored "UMPV"
			// still resolves to its name.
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
