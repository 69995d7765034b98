/*
 * Offers a Yes/No choice whose default, validity and offered list depend on ACCESS_TECHNO. Under
 * JDBC, IsValid rejects "Yes", GetValues drops that entry, GetDefaultValue yields "No", and
 * IsVisible hides the property. IsVisible also hides it for AS/400 Native. The user id and
 * password resolvers read this value and hide their fields when it is "Yes".
 */
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERTRUSTED_CONNECTIONResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IValidResolver,
        IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// The first strings are the stored values compared by IsValid and by the user id and
		/// password resolvers.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[2] { new ValuesItem("Yes", "Yes"), new ValuesItem("No", "No") };
		private static string[] m_dependencies = new string[1]{"ACCESS_TECHNO"};
		#region IDefaultResolver Members

		/// <summary>
		/// Only the JDBC branch returns true. For other techniques the value is set to "Yes", but
		/// the method returns false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
			{
				value = "No";
				return true;
			}
			value = "Yes";
			return false;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
				return false;
			return true;
		}

		#endregion

		#region IValidResolver Members

		/// <summary>
		/// "No" passes for every technique, and "Yes" passes for every technique except JDBC.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "Yes") == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
					return false;
			}
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
            // For example, under JDBC only the "No" entry remains; under any other technique both
            // entries are offered.
            return ResolverBase.Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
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
