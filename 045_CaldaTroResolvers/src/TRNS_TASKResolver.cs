/*
 * Offers the two choices "YES" and "NO" for one property and defaults to "YES". The property is
 * hidden when MDI_FORMS compares equal to "Yes". Lookups pass this table to the base class
 * helpers. Unlike the function-key resolvers, GetDependencies here returns null.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNS_TASKResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] {
													   new ValuesItem("YES","Yes"), 
													   new ValuesItem("NO","No" ), 
													   };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default uses the uppercase key "YES", not the display text.
			value = "YES";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// This reads MDI_FORMS through CompareFromContext, where the function-key resolvers
			// use TypedCompare. A result of 0 against "Yes" hides the property; anything else
			// shows it.
			if (CompareFromContext(propertyBag, "MDI_FORMS", "Yes") == 0)
				return false;
			return true;
		}
		#endregion


		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(String name)
		{
			return base.GetValue(m_values,name);
		}

		public String GetNameFromValue(object value)
		{
			return base.GetName(m_values,value);
		}
		#endregion

		#region INonExclusiveValuesResolver Members

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IDependenciesResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
