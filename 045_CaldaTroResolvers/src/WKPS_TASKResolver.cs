/*
 * Offers a "YES"/"NO" list with "YES" as the default, and maps names and values through inherited
 * base helpers. Unlike the values, visibility does depend on the property bag: IsVisible checks
 * MDI_FORMS through the base class's CompareFromContext.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WKPS_TASKResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("YES", "Yes"),
			new ValuesItem("NO", "No")
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "YES";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// For example, a comparison result of 0 against "Yes" makes this return false. Any other
		/// result, positive or negative, keeps the property visible.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			//If MDI_FORMS is activated S_TASK property will not be visible
			if (base.CompareFromContext(propertyBag, "MDI_FORMS", "Yes") == 0)
			{
				return false;
			}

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
			return null;
		}

		#endregion
	}
}
