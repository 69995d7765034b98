/*
 * Defines SQL Server data-store property resolvers, which the factory registers under matching
 * property names. Each one answers questions about a single property from the current
 * IPropertyBag: a fixed default, a fixed list of choices, whether the property is shown or
 * applies, and which other properties it depends on. Visibility and applicability come from
 * TypedCompare on other properties such as MAIN_DS, SQLSERVER_VERSION and ACCESS_TECHNO.
 * GetDependencies names the properties those checks read, and returns null for SQLSERVER_VERSION,
 * which reads none. Value lists are static arrays shared by all instances, and name/value
 * conversion is delegated to the base GetValue and GetName helpers.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.DescriptionEditor;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Helpers.ResData;
using CaldaTro.Common.Resolvers.Default;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Resolvers.Readonly;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Three-choice resolver that defaults to "Yes" and is hidden when MAIN_DS compares equal to
	/// false.
	/// </summary>
	internal sealed class DS_SQLSERVERDCL_REF_INT_DBResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// This array is static and shared by every instance. GetValues returns the array itself,
		/// so each call hands out the same object.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("No", "No"), new ValuesItem("Yes", "Yes"), new ValuesItem("Remove", "Remove") };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// A TypedCompare result of 0 means MAIN_DS matches false, which hides the property. Any
		/// other result shows it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		/// <summary>
		/// MAIN_DS is listed because IsVisible reads it.
		/// </summary>
		private static string[] m_dependencies = new string[] { "MAIN_DS" };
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

	/// <summary>
	/// The three tablespace resolvers share the same MAIN_DS visibility rule and define no default
	/// or value list.
	/// </summary>
	internal sealed class DS_SQLSERVERDFT_TBL_TBLSPACEResolver : DS_SQLSERVERResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		private static string[] m_dependencies = new string[] { "MAIN_DS" };
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class DS_SQLSERVERDFT_IDX_TBLSPACEResolver : DS_SQLSERVERResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		private static string[] m_dependencies = new string[] { "MAIN_DS" };
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class DS_SQLSERVERDFT_TMP_TBLSPACEResolver : DS_SQLSERVERResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		private static string[] m_dependencies = new string[] { "MAIN_DS" };
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class DS_SQLSERVERCOMMENT_ONResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Offers two choices with a default of "No", whereas DCL_REF_INT_DB offers three and
		/// defaults to "Yes".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("No", "No"), new ValuesItem("Yes", "Yes") };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		private static string[] m_dependencies = new string[] { "MAIN_DS" };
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
	internal sealed class DS_SQLSERVERSQLSERVER_VERSIONResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Each entry pairs a code string with a label. The default "9" matches the first argument
		/// of the second entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("8", "2000"), new ValuesItem("9", "2005 to 2008 R2"), new ValuesItem("10", "2012 or higher"), new ValuesItem("100", "Azure") };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "9";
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

		/// <summary>
		/// Returns null instead of an array because nothing this resolver computes reads another
		/// property.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

   
	internal sealed class DS_SQLSERVERWAIT_RECORDResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// A default of 0 is reported only when SQLSERVER_VERSION compares equal to "6". In every
		/// other case value is still set to 0, as the out parameter requires, but returning false
		/// tells the caller there is no default.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if(TypedCompare(propertyBag, "SQLSERVER_VERSION", "6") == 0)
			{
				value = 0;
				return true;
			}

			value = 0;
			return false;
		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// The property is not applicable when SQLSERVER_VERSION compares equal to "6".
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "SQLSERVER_VERSION", "6") != 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 ||
				    TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
                {
					return true;
				}
			}

			return false;
		}

		#endregion

		/// <summary>
		/// Both names are listed because GetDefaultValue and IsApplicable read them.
		/// </summary>
		private static string[] m_dependencies = new string[] { "SQLSERVER_VERSION", "ACCESS_TECHNO" };
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	internal sealed class DS_SQLSERVERLOCK_RETRYResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// The default of 10 is offered unconditionally, whatever ACCESS_TECHNO holds.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// Applicable only when ACCESS_TECHNO compares equal to one of ADONET, ODBC, JDBC or Ruby.
		/// For example, a bag whose ACCESS_TECHNO matches none of these gets false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 ||
			    TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0 ||
			    TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 ||
			    TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0 )
            {
				return true;
			}

			return false;
		}

		#endregion

		#region IResolver Members
		/// <summary>
		/// ACCESS_TECHNO is the only property IsApplicable reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
