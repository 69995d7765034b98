/*
 * Chooses among page-focus options, with a default of "Yes". The property is shown only for
 * web-generated or HTTP remote-call setups, judged from IS_WEB_GEN and REMOTE_CALLS, which
 * GetDependencies also returns. IsValid rejects "UMPV", and GetValues filters through IsValid. As
 * a result, three of the four entries reach the list while lookups cover all four.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPWEB_AUTO_FOCUSResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = 
			{
				new ValuesItem("UMPV", "Use Environment property value"),
				new ValuesItem("Yes", "First input att/var on the page"),
				new ValuesItem("YES_NOT_EMBEDDED", "First input att/var on the page only if not embedded"),
				new ValuesItem("No", "Browser dependent"),
			};

		//These dependencies indicate that the current resolver should be refreshed whenever a depedency property is changed in the dialog

		private static string[] m_dependencies = { "IS_WEB_GEN", "REMOTE_CALLS" };

		#region IDefaultResolver implementation
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden only if IS_WEB_GEN is not true and REMOTE_CALLS matches neither HTTP value.
			// For example, IS_WEB_GEN false with REMOTE_CALLS set to HTTP_STATELESS stays visible.
			if (0 != TypedCompare(propertyBag, "IS_WEB_GEN", true)
				&& 0 != Compare(propertyBag, "REMOTE_CALLS", "HTTP_STATELESS")
				&& 0 != Compare(propertyBag, "REMOTE_CALLS", "HTTP_STATEFUL")
				)
			{
				return false;
			}

			return true;
		}
		#endregion
		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			//--- Not valid when value == "UMPV" (Using Environment Property Value).

			if (0 == TypedCompare(propertyBag, value, "UMPV"))
			{
				return false;
			}

			return true;
		}
		#endregion
		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// For this table the result is "Yes", "YES_NOT_EMBEDDED" and "No"; "UMPV" is dropped
			// even though it is first in m_values.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}
		#endregion
		#region IResolver Members
		public object GetValueFromName(string name)
		{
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
		#endregion
	}
}
