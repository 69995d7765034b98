/*
 * Offers the REFRESH property as a choice between COND (refresh only when variables in conditions
 * change) and ALL (refresh when any variable changes), with COND as the default. It applies
 * whenever UserMode is not Naming. Conversions between display names and stored strings use the
 * base helpers over the static list.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLREFRESHResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// COND is the value paired with the conditions-only entry in m_values.
			value = "COND";
			return true;
		}
		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			//applicable when in the Language designer
			return 0 != TypedCompareFromContext(propertyBag, "UserMode", UserMode.Naming);
		}
		#endregion
		
		#region IValuesResolver Members
		static ValuesItem[] m_values = new ValuesItem[]{
						new ValuesItem("COND", "Only when variables in conditions change"),
						new ValuesItem("ALL", "When any variable changes")};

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

		/// <summary>
		/// Only one of the two entries can be selected at a time.
		/// </summary>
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
