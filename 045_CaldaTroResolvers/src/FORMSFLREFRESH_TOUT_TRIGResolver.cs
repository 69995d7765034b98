/*
 * Offers the REFRESH_TOUT_TRIG property as a choice between ALL (always) and FOCUS (only when the
 * object has the focus), with ALL as the default. It applies whenever UserMode is not Naming.
 * Conversions between display names and stored strings use the base helpers over the static list.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLREFRESH_TOUT_TRIGResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// ALL is the value paired with Always in m_values.
			value = "ALL";
			return true;
		}
		#endregion
		
		#region IValuesResolver Members
		static ValuesItem[] m_values = new ValuesItem[]{
						new ValuesItem("ALL", "Always"),
						new ValuesItem("FOCUS", "Only when the object has the focus")};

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
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// REFRESH_TOUT_TRIG only applyable in the Language designer
			return 0 != TypedCompareFromContext(propertyBag, "UserMode", UserMode.Naming);
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies() { return null; }
		#endregion
	}
}
