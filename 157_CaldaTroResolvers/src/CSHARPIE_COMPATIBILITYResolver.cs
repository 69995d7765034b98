/*
 * Holds a two-entry compatibility choice that defaults to "IE7" and is shown only for
 * web-generated or HTTP remote-call setups. IsVisible reads IS_WEB_GEN and REMOTE_CALLS from the
 * property bag. GetDependencies returns those same two names, which keeps visibility in step with
 * them.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPIE_COMPATIBILITYResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = 
			{
				new ValuesItem("IE7", "IE7 Compatible"),
				new ValuesItem("NONE", "Do not specify"),
			};

		//These dependencies indicate that the current resolver should be refreshed whenever a depedency property is changed in the dialog

		private static string[] m_dependencies = { "IS_WEB_GEN", "REMOTE_CALLS" };

		#region IDefaultResolver implementation
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "IE7";
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden only when all three tests fail: IS_WEB_GEN is not true and REMOTE_CALLS is
			// neither HTTP_STATELESS nor HTTP_STATEFUL. For example, IS_WEB_GEN false with
			// REMOTE_CALLS set to HTTP_STATEFUL stays visible.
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
		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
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
