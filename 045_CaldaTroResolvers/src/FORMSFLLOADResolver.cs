/*
 * Offers the LOAD property as a yes/no choice stored as the strings YES and NO, with YES as the
 * default. It applies whenever UserMode is not Naming. Name and value conversions go through the
 * base helpers over the one static list, and only a single choice is allowed.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLLOADResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// YES is the first entry in m_values, and it is shown as Yes.
			value = "YES";
			return true;
		}
		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			//applies when in the Language designer
			return 0 != TypedCompareFromContext(propertyBag, "UserMode", UserMode.Naming);
		}
		#endregion

		#region IValuesResolver Members
		static ValuesItem[] m_values = new ValuesItem[]{
						new ValuesItem("YES", "Yes"),
						new ValuesItem("NO", "No")};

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
		#endregion

		#region IResolver Members
		public string[] GetDependencies() { return null; }

		#endregion
	}
}
