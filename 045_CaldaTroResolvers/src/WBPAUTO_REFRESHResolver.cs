/*
 * Supplies a fixed two-choice list for a property, stored as "VARS_CHANGE" or "NO". Conversions
 * between stored values and list entries go through the shared base lookups. No default is given,
 * and the property depends on no other property.
 */
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPAUTO_REFRESHResolver : WBPResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("VARS_CHANGE", "Yes"),
			new ValuesItem("NO", "No")
		};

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
			return null;
		}
	}
}
