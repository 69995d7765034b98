/*
 * Offers a three-choice list whose default, "PARM", stands for "yes if parameters are specified".
 * It maps names and values through the inherited base helpers and ignores the property bag.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Resource;

namespace CaldaTro.Resolvers
{
	internal sealed class WKPMODALResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// "PARM" comes first and is the value GetDefaultValue returns. The other stored values are
		/// upper case "YES" and "NO".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("PARM", "Yes if parameters specified"),
			new ValuesItem("YES", "Yes"),
			new ValuesItem("NO", "No")			
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "PARM";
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
