/*
 * Gives this property the values "No" and "Yes" with "No" as the default, and GetValues returns
 * both without filtering. The property is hidden when LOGIN_AS_USERID compares equal to "YES".
 * That dependency is declared through GetDependencies.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVALDAP_LOGINResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("No", "No"),
				new ValuesItem("Yes", "Yes")
			};
		private static string[] m_dependencies = new string[]
			{
				"LOGIN_AS_USERID"
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Upper-case "YES" here matches the "YES"/"NO" entries in JAVALOGIN_AS_USERIDResolver,
			// whereas this class stores mixed-case "Yes"/"No".
			if(TypedCompare(propertyBag, "LOGIN_AS_USERID", "YES") == 0) // if login as user visible then this env is not visible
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

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
