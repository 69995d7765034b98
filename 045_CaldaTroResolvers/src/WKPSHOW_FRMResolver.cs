/*
 * Offers a fixed three-choice list for SHOW_FRM with "UMPV" as the default. It converts names and
 * values by passing this list to the inherited base helpers. No method reads the property bag, so
 * the results are fixed.
 */
using System;
using Jalnora.Common.Resource;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolves dependencies for the SHOW_FRM property.
	/// </summary>
	internal sealed class WKPSHOW_FRMResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// The choices are: defer to the environment, before the start event, and after the start
		/// event. Stored values are upper case except "UMPV".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("BEFORE", "Before Start Event"),
			new ValuesItem("AFTER", "After Start Event"),
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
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
