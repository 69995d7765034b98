/*
 * Offers a three-choice list for WNDPOP with "NO" as the default. It converts names and values
 * through the inherited base helpers over the shared list, and never reads the property bag.
 */
using Jalnora.Common.Resource;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolves dependencies for the WNDPOP property.
	/// </summary>
	internal sealed class WKPWNDPOPResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// "CMP" means yes with an automatic border and "YES" means yes with a user-defined border.
		/// Both differ from the default "NO".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("NO", "No"),
			new ValuesItem("CMP", "Yes, automatic border"),
			new ValuesItem("YES", "Yes, user defined border"),
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "NO";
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
