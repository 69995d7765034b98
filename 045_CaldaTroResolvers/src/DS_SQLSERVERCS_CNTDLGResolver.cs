/*
 * Provides a three-way choice whose default, valid values and offered list all depend on
 * ACCESS_TECHNO. IsValid forbids "1" under JDBC. GetDefaultValue picks "2" for JDBC and "1" for
 * anything else. GetValues filters the fixed list through IsValid, so the forbidden entry is not
 * offered. IsVisible hides the property only for AS/400 Native, and IsApplicable limits it to JDBC
 * and ODBC.
 */
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCS_CNTDLGResolver: DS_SQLSERVERResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The first strings, "3", "2" and "1", are the stored values passed to IsValid as v.Value.
		/// The second strings are their labels.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[3] { new ValuesItem("3", "Always"), new ValuesItem("2", "Never"), new ValuesItem("1", "Automatic")};
		private static string[] m_dependencies = new string[1]{"ACCESS_TECHNO"};
		#region IDefaultResolver Members

		/// <summary>
		/// With ODBC the default is "1". With JDBC it is "2", a value IsValid accepts there,
		/// whereas "1" would be rejected.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				value = "1";
				return true;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
			{
				value = "2";
				return true;
			}
			value = null;
			return false;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			return true;
		}

		#endregion

		#region IValidResolver Members

		/// <summary>
		/// Every value other than "1" passes regardless of technique, and "1" passes for every
		/// technique except JDBC.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "1") == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
					return false;
			}
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0
				|| TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				return true;
			return false;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
            // For example, under JDBC the list shrinks to "3" and "2"; under ODBC all three
            // entries remain.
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
