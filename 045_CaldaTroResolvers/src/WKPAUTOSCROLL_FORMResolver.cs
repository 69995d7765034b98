/*
 * Offers a fixed choice list for AUTOSCROLL_FORM with "UMPV" as the default. It maps names and
 * values through the inherited base helpers over that one list. The property bag is not read, so
 * results never vary by context.
 */
using System;
using Jalnora.Common.Resource;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolves dependencies for the AUTOSCROLL_FORM property.
	/// </summary>
	internal sealed class WKPAUTOSCROLL_FORMResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// The third entry stores "Yes" but its text reads "Auto", so code that compares stored
		/// values must test for "Yes".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Auto")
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
