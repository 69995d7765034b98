/*
 * Supplies a two-choice property for design models, with a default taken from its own value table,
 * and names ModelType as the input its applicability reads.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELAUTO_REFRESHResolver:MODELResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Equals the first argument of the first m_values entry.
			value = "VARS_CHANGE";
			return true;
		}
		
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Only a zero result from Compare counts as applicable.
			return Compare(propertyBag, "ModelType", "Design") == 0;
		}
		
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		
		public object GetValueFromName(string name)
		{
			// Both lookup directions go through the same static table via the base helpers.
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
			return m_dependencies;
		}
		
		private static ValuesItem[] m_values = new ValuesItem []
		{
			new ValuesItem("VARS_CHANGE", "Yes"),
			new ValuesItem("NO", "No")
		};
		
		private static string[] m_dependencies = new string[]
		{
			"ModelType"
		};
	}
}
