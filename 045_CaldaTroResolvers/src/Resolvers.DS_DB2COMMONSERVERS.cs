/*
 * Decides, for each connection property of this data source, whether it is shown, whether a value
 * is acceptable, what its default is and, for list properties, which choices are offered. Each
 * resolver reads sibling properties from an IPropertyBag, mostly ACCESS_TECHNO, through the base
 * class helpers TypedCompare, Compare and CompareFromContext, where a zero result is treated as a
 * match. Each class returns a static list of sibling property names from GetDependencies. Every
 * property here is hidden when ACCESS_TECHNO is AS/400 Native, either by a direct test or because
 * it is shown only for JDBC. The pool properties form a chain: PoolRWEnabled gates UnlimitedRWPool
 * and RecycleRW, and UnlimitedRWPool in turn gates POOLSIZE_RW and POOL_STARTUP.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCS_FLEDSNAMEResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
	{
		/// <summary>
		/// Names of the sibling properties whose values this resolver's rules test. GetDependencies
		/// hands out this static array itself, so a caller that changed it would change it for
		/// every instance.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT" };

		/// <summary>
		/// Visible only when CS_USETOCONNECT is "File" and the technology is neither AS/400 Native,
		/// JDBC nor EMBEDDED_SQL. For example, ODBC with "File" is shown, and ODBC with "Driver" is
		/// hidden.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "CS_USETOCONNECT", "File") != 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// An empty string or a null value is rejected only for ODBC connecting through "File"; in
		/// every other setup any value, including an empty one, passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				return false;
			if (Compare(propertyBag, value, (object)null) == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSCS_DBNAMEResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_CUSTOM_URL", "CS_USETOCONNECT" };

		/// <summary>
		/// Hidden for AS/400 Native, and for JDBC when JDBC_CUSTOM_URL compares equal to true.
		/// Every other technology shows the field.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
				return false;
			return true;
		}

		/// <summary>
		/// The same two-step test is used by several resolvers below: first an empty string, then
		/// null, and each fails only when RequiresValue says the field must be filled.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && RequiresValue(propertyBag))
				return false;
			if (Compare(propertyBag, value, (object)null) == 0 && RequiresValue(propertyBag))
				return false;
			return true;
		}

		/// <summary>
		/// ODBC only needs a database name when it connects through "Driver". After that early
		/// return, the remaining disjuncts cover JDBC without a custom URL, ADONET, Ruby and every
		/// technology other than those three. As a result the only cases that are not required are
		/// ODBC without "Driver" and JDBC whose JDBC_CUSTOM_URL does not compare equal to false.
		/// Example: ODBC with "Driver" passes the first test and is then caught by the last
		/// disjunct, so it is required; JDBC with a custom URL of true matches no disjunct, so it
		/// is not required.
		/// </summary>
		private bool RequiresValue(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0)
				return false;
			return TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0
				|| (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0
					|| TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0
					|| TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0);
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSCS_SERVERResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT", "JDBC_CUSTOM_URL", "JDBC_DRIVER" };

		/// <summary>
		/// Hidden for AS/400 Native and EMBEDDED_SQL, and for ODBC unless CS_USETOCONNECT is
		/// "Driver".
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0)
				return false;
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && RequiresValue(propertyBag))
				return false;
			if (Compare(propertyBag, value, (object)null) == 0 && RequiresValue(propertyBag))
				return false;
			return true;
		}

		/// <summary>
		/// Required for ADONET and Ruby, and for JDBC without a custom URL unless JDBC_DRIVER is
		/// the named COM.ibm.db2.jdbc.app.DB2Driver class. The same driver test also hides
		/// DBMS_PORT.
		/// </summary>
		private bool RequiresValue(IPropertyBag propertyBag)
		{
			return TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") != 0
				|| TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0
				|| TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSDBMS_PORTResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_CUSTOM_URL", "JDBC_DRIVER" };

		/// <summary>
		/// The default is the string "50000", whatever the other properties hold.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "50000";
			return true;
		}

		/// <summary>
		/// Shown only for JDBC without a custom URL, for ADONET and for Ruby, and even then hidden
		/// for JDBC with the COM.ibm.db2.jdbc.app.DB2Driver driver. Example: ODBC is not JDBC and
		/// is neither ADONET nor Ruby, so the second test hides it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if ((TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
				&& TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") == 0)
				return false;
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && RequiresValue(propertyBag))
				return false;
			if (Compare(propertyBag, value, (object)null) == 0 && RequiresValue(propertyBag))
				return false;
			return true;
		}

		/// <summary>
		/// Ruby makes the port visible but not required; only JDBC without a custom URL and ADONET
		/// reject an empty or null port.
		/// </summary>
		private bool RequiresValue(IPropertyBag propertyBag)
		{
			return TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0
				|| TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSCS_CONNECTResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// The choices offered, each pairing a stored value with its display text. GetValueFromName
		/// and GetNameFromValue both look values up in this same table.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("First", "At first request"),
			new ValuesItem("Startup", "At application startup")
		};
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "First";
			return true;
		}

		/// <summary>
		/// Hidden only for AS/400 Native and EMBEDDED_SQL.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
				return false;
			return true;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSCS_CNTDLGResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// The stored values are the strings "3", "2" and "1", not numbers; the defaults and
		/// IsValid compare against these strings.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("3", "Always"),
			new ValuesItem("2", "Never"),
			new ValuesItem("1", "Automatic")
		};
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };

		/// <summary>
		/// JDBC defaults to "2", and every other technology to "1", which IsValid would reject
		/// under JDBC.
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

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Only the pair of "1" with JDBC is rejected; every other value and technology passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "1") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// True only for JDBC and ODBC.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				return true;
			return false;
		}

		/// <summary>
		/// Filters the fixed list through IsValid with the current bag. Under JDBC this leaves "3"
		/// and "2"; for any other technology all three entries are returned.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSUSER_IDResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CONNECT_METHOD" };

		/// <summary>
		/// Besides AS/400 Native, hidden for EMBEDDED_SQL with CONNECT_METHOD "OPSYS" and whenever
		/// TRUSTED_CONNECTION is "Yes". TRUSTED_CONNECTION is read through CompareFromContext
		/// rather than TypedCompare.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 && TypedCompare(propertyBag, "CONNECT_METHOD", "OPSYS") == 0)
				return false;
			if (CompareFromContext(propertyBag, "TRUSTED_CONNECTION", (object)"Yes") == 0)
				return false;
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && RequiresValue(propertyBag))
				return false;
			if (Compare(propertyBag, value, (object)null) == 0 && RequiresValue(propertyBag))
				return false;
			return true;
		}

		private bool RequiresValue(IPropertyBag propertyBag)
		{
			// A trusted connection relaxes the requirement for ADONET and Ruby. JDBC requires a
			// user ID whatever TRUSTED_CONNECTION says.
			return TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0
				|| CompareFromContext(propertyBag, "TRUSTED_CONNECTION", (object)"Yes") != 0
					&& (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0);
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSUSER_PASSWORDResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CONNECT_METHOD" };

		/// <summary>
		/// Uses the same visibility rules as USER_ID: hidden for AS/400 Native, for EMBEDDED_SQL
		/// with "OPSYS" and for a trusted connection.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 && TypedCompare(propertyBag, "CONNECT_METHOD", "OPSYS") == 0)
				return false;
			if (CompareFromContext(propertyBag, "TRUSTED_CONNECTION", (object)"Yes") == 0)
				return false;
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && RequiresValue(propertyBag))
				return false;
			if (Compare(propertyBag, value, (object)null) == 0 && RequiresValue(propertyBag))
				return false;
			return true;
		}

		private bool RequiresValue(IPropertyBag propertyBag)
		{
			// As for USER_ID, the trusted-connection test here covers both ADONET and Ruby. Only
			// JDBC requires a password regardless of TRUSTED_CONNECTION.
			return TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0
				|| CompareFromContext(propertyBag, "TRUSTED_CONNECTION", (object)"Yes") != 0
					&& (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0);
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSDS_DBMS_ADDINFOResolver : DS_DB2COMMONSERVERSResourceResolverBase, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };

		/// <summary>
		/// Hidden for AS/400 Native, JDBC and EMBEDDED_SQL; every other technology shows it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSDS_ODBC_CNT_SRV_NAMEResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT" };

		/// <summary>
		/// The default is the string "50000" for every setup.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "50000";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// True only for ODBC that connects through "Driver". Visibility is checked separately in
		/// IsVisible and hides the field only for AS/400 Native.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0)
				return true;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSUSE_JDBC_DATASOURCEResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };

		/// <summary>
		/// The default is the boolean false, which keeps JDBC_DATASOURCE hidden until it is
		/// switched on.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		/// <summary>
		/// After the AS/400 Native test, every other non-JDBC technology is hidden by the second
		/// test.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSJDBC_DATASOURCEResolver : DS_DB2COMMONSERVERSResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "USE_JDBC_DATASOURCE" };

		/// <summary>
		/// Visible only for JDBC when USE_JDBC_DATASOURCE does not compare equal to false.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", false) == 0)
				return false;
			return true;
		}

		/// <summary>
		/// An empty or null data source name fails only when JDBC is in use and USE_JDBC_DATASOURCE
		/// is true, which matches the case in which the field is shown.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", true) == 0)
				return false;
			if (Compare(propertyBag, value, (object)null) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", true) == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSPoolRWEnabledResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };

		/// <summary>
		/// The default is the boolean true, so the pool properties that depend on it start out
		/// visible for JDBC.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		/// <summary>
		/// Shown only for JDBC; AS/400 Native is hidden by this test as well.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSUnlimitedRWPoolResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		/// <summary>
		/// Visible for JDBC unless PoolRWEnabled compares equal to false.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSPOOLSIZE_RWResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "UnlimitedRWPool" };

		/// <summary>
		/// The default is the integer 10, not a string; IsValid compares the value with the integer
		/// 0.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}

		/// <summary>
		/// Hidden unless JDBC is in use, the pool is enabled and UnlimitedRWPool is not true.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			if (TypedCompare(propertyBag, "UnlimitedRWPool", true) == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Zero is rejected only when UnlimitedRWPool compares equal to false. For example, 0 with
		/// UnlimitedRWPool false fails, and 0 with UnlimitedRWPool true passes while the field is
		/// hidden. No other number is checked here.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, 0) == 0 && TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSPOOL_STARTUPResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// The stored values equal their display texts, "No" and "Yes".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Yes")
		};
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "UnlimitedRWPool" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		/// <summary>
		/// Uses the same visibility rules as POOLSIZE_RW: JDBC, pool enabled, and not unlimited.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			if (TypedCompare(propertyBag, "UnlimitedRWPool", true) == 0)
				return false;
			return true;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_DB2COMMONSERVERSRecycleRWResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		/// <summary>
		/// Depends on PoolRWEnabled but not on UnlimitedRWPool, so it stays visible for an
		/// unlimited pool.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
