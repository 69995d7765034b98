/*
 * Resolves a three-choice property stored as the string codes "3", "2" and "1", labelled Always,
 * Never and Automatic, with every rule keyed on ACCESS_TECHNO. The default, the validity check and
 * the offered list agree with one another. Under JDBC the default is "2" and "1" is rejected, so
 * GetValues drops Automatic; under any other technology the default is "1". IsApplicable limits
 * the property to JDBC or ODBC.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_INFORMIXCS_CNTDLGResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The codes are strings, which is why GetDefaultValue and IsValid use "1" and "2" rather
		/// than numbers.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("3", "Always"),
			new ValuesItem("2", "Never"), 
			new ValuesItem("1", "Automatic")
		};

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

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only Automatic combined with JDBC fails; any other code, including one that is not
			// in the table, passes.
			if (TypedCompare(propertyBag, value, "1") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// ACCESS_TECHNO is the single property read by the default, visibility, validity and
		/// applicability rules here.
		/// </summary>
		private static string[] m_dependencies = new string[] 
			{ "ACCESS_TECHNO" };
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
            return Where(m_values, (ValuesItem v) => { return IsValid(propertyBag, v.Value); });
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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return true;
			}
			return false;
		}
	}
}
