/*
 * Offers a two-choice list with upper-case stored values and "YES" as the default. It maps names
 * and values through inherited base helpers, and the property bag is ignored.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolves dependencies for the CTRBOX property.
	/// </summary>
	internal sealed class WKPCTRBOXResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// These values are upper case, unlike the "Yes"/"No" lists in the resolvers that use
		/// "UMPV". The default "YES" has to match this spelling exactly.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("YES", "Yes"),
			new ValuesItem("NO", "No")
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "YES";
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
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}

		#endregion
	}
}
