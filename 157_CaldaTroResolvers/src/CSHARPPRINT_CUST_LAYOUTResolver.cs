/*
 * Offers a Yes/No choice for one property with a default of "No", while keeping a third "UMPV"
 * entry that IsValid rejects. GetValues filters the table through IsValid, so the dialog offers
 * only Yes and No. Name/value lookups still search all three entries.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPPRINT_CUST_LAYOUTResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver, IResolver
	{
		private static ValuesItem[] m_values = 
			{
				new ValuesItem("Yes", "Yes"),
				new ValuesItem("No", "No"),
				new ValuesItem("UMPV", "Use Environment property value")
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		#region IValidResolver Members
		/// <summary>
		/// Any value whose TypedCompare against "UMPV" is zero fails; "Yes" and "No" both pass.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			//--- Not valid when value == "UMPV" (Using Environment Property Value).

			if (0 == TypedCompare(propertyBag, value, "UMPV"))
			{
				return false;
			}
			return true;
		}
		#endregion


		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}
		#endregion
		#region IResolver Members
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
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
