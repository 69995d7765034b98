/*
 * Supplies the rules for each property of the DS_MYSQL property set, one sealed resolver class per
 * property, each giving some mix of a fixed or computed default, a visibility test, a validity
 * test, a list of allowed values and the names of the other properties its tests read. The tests
 * query the IPropertyBag through the inherited TypedCompare and Compare helpers and treat a result
 * of zero as a match. Almost all of the behaviour turns on the ACCESS_TECHNO choice and, below
 * that, on JDBC_DRIVER, JDBC_CUSTOM_URL and CS_USETOCONNECT. Every visibility test that reads
 * ACCESS_TECHNO first hides its property when that value is "AS/400 Native". All resolvers here
 * inherit one shared, lazily created ResourceManager from their common base.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base of every resolver in this set; it adds only the resource lookup to ResolverBase,
	/// so the comparison and value-list helpers used below come from ResolverBase.
	/// </summary>
	internal class DS_MYSQLResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one instance is shared by every derived resolver class rather than one per
		/// class or per object.
		/// </summary>
		private static ResourceManager m_ResourceManager;
		/// <summary>
		/// Builds the manager on first call and returns the cached one after that.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			// GetType() gives the runtime derived type, so resources are looked up in the assembly
			// holding that concrete resolver, under the base name "CaldaTro.Resolvers.Resources".
			if (m_ResourceManager == null) { m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly); }
			return m_ResourceManager;
		}
	}
#line hidden

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.Help_Keyword' property.
	/// </summary>
	internal sealed class DS_MYSQLHelpKeywordResolver : DS_MYSQLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Always supplies the constant 84 and returns true to report that a default exists.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 84;
			return true;
		}

		/// <summary>
		/// Always hidden, whatever the bag holds.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		/// <summary>
		/// Null means this resolver's rules read no other property.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.REORG_GEN' property.
	/// </summary>
	internal sealed class DS_MYSQLREORG_GENResolver : DS_MYSQLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Fixed default of 8; like Help_Keyword, this property is never shown.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 8;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.MAIN_DS' property.
	/// </summary>
	internal sealed class DS_MYSQLMAIN_DSResolver : DS_MYSQLResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Default is the boolean true, not a string, so comparisons against it elsewhere need a
		/// boolean.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.DS_LAST_CHANGE' property.
	/// </summary>
	internal sealed class DS_MYSQLDS_LAST_CHANGEResolver : DS_MYSQLResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Only a visibility rule is given (always hidden) and there is no default resolver, so the
		/// value comes from elsewhere.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.ACCESS_TECHNO' property.
	/// </summary>
	internal sealed class DS_MYSQLACCESS_TECHNOResolver : DS_MYSQLResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// The first argument of each ValuesItem is the stored value that other resolvers compare
		/// against (for example "AS/400 Native" and "EMBEDDED_SQL"), and the second is the text
		/// shown for it. Changing a first argument silently breaks those string comparisons.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("ODBC", "ODBC"),
			new ValuesItem("JDBC", "JDBC"),
			new ValuesItem("EMBEDDED_SQL", "Embedded SQL"),
			new ValuesItem("ADONET", "ADO.NET"),
			new ValuesItem("Ruby", "Ruby"),
			new ValuesItem("AS/400 Native", "iSeries Native")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default must match a stored value in m_values, here "ADONET", and not its
			// display text "ADO.NET".
			value = "ADONET";
			return true;
		}

		/// <summary>
		/// Returns the full six-entry list with no filtering, since this choice depends on no other
		/// property.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Maps a stored name back to its item's value through the ResolverBase helper over the
		/// same array, so lookups and the offered list stay in step.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Only one access technology can be selected at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.CS_RPCPGML' property.
	/// </summary>
	internal sealed class DS_MYSQLCS_RPCPGMLResolver : DS_MYSQLResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Names the property read by IsVisible so the visibility can be evaluated again when it
		/// changes.
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ACCESS_TECHNO"
		};

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The only rule: the property is shown for every access technology except "AS/400
			// Native".
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) { return false; }
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.CONNECT_METHOD' property.
	/// </summary>
	internal sealed class DS_MYSQLCONNECT_METHODResolver : DS_MYSQLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("OPSYS", "Integrated to Operating System"),
			new ValuesItem("DBMS", "Database Server")
		};

		/// <summary>
		/// ACCESS_TECHNO is the only input of IsVisible, so it is the only dependency.
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ACCESS_TECHNO"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "OPSYS" is the stored value of the first item, "Integrated to Operating System".
			value = "OPSYS";
			return true;
		}

		/// <summary>
		/// Visible only when ACCESS_TECHNO is "EMBEDDED_SQL". For example, "ADONET" passes the
		/// first check but fails the second and is hidden.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) { return false; }
			// Any value other than "EMBEDDED_SQL" returns false here, which also covers the
			// "AS/400 Native" case tested just above.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0) { return false; }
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

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.JDBC_DRIVER' property.
	/// </summary>
	internal sealed class DS_MYSQLJDBC_DRIVERResolver : DS_MYSQLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValidResolver, IValuesResolver
	{
		/// <summary>
		/// Twenty drivers keyed by class name. Several display texts end with a trailing space,
		/// which keeps them distinct from an entry with otherwise equal text.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("org.sqlite.JDBC", "SQLite JDBC Driver"),
			new ValuesItem("com.mysql.jdbc.Driver", "mySQL JDBC Driver (Type 4)"),
			new ValuesItem("org.postgresql.Driver", "PostgreSQL JDBC Driver (Type 4)"),
			new ValuesItem("com.microsoft.jdbc.sqlserver.SQLServerDriver", "Microsoft JDBC Driver (Type 4)"),
			new ValuesItem("com.microsoft.sqlserver.jdbc.SQLServerDriver", "Microsoft JDBC Driver (Type 4) "),
			new ValuesItem("com.inet.tds.TdsDriver", "I-Net Una/Sprinta (Type 4)"),
			new ValuesItem("com.inet.ora.OraDriver", "I-Net Auguro (Type 4)"),
			new ValuesItem("weblogic.jdbc.mssqlserver4.Driver", "WebLogic jDriver (Type 4)"),
			new ValuesItem("weblogic.jdbc.informix4.Driver", "WebLogic jDriver (Type 4) "),
			new ValuesItem("com.informix.jdbc.IfxDriver", "Informix Thin (Type 4)"),
			new ValuesItem("oracle.jdbc.driver.OracleDriver", "Oracle Thin (Type 4)"),
			new ValuesItem("com.ibm.as400.access.AS400JDBCDriver", "iSeries Toolbox (Type 4)"),
			new ValuesItem("com.ibm.db2.jdbc.app.DB2Driver", "iSeries Native (Type 2)"),
			new ValuesItem("com.ibm.db2.jcc.DB2Driver", "IBM DB2 Driver (Type 4)"),
			new ValuesItem("COM.ibm.db2.jdbc.app.DB2Driver", "IBM DB2 Driver (Type 2)"),
			new ValuesItem("intersolv.jdbc.sequelink.SequeLinkDriver", "Merant SequeLink (Type 3)"),
			new ValuesItem("com.merant.datadirect.jdbc.sqlserver.SQLServerDriver", "Merant JDBC Connect (Type 4)"),
			new ValuesItem("com.merant.datadirect.jdbc.db2.DB2Driver", "Merant JDBC Connect (Type 4) "),
			new ValuesItem("net.sourceforge.jtds.jdbc.Driver", "jTDS Driver (Type 4)"),
			new ValuesItem("CUSTOM", "Custom Driver")
		};

		private static string[] m_dependencies = new string[]
		{
			"ACCESS_TECHNO"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is one of the two entries that IsValid accepts, so it also appears in
			// the filtered list from GetValues.
			value = "com.mysql.jdbc.Driver";
			return true;
		}

		/// <summary>
		/// Shown only while ACCESS_TECHNO is "JDBC"; every other technology, including "AS/400
		/// Native", hides it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) { return false; }
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0) { return false; }
			return true;
		}

		/// <summary>
		/// Here the second argument of TypedCompare is the candidate value itself and not a
		/// property name. Each listed driver class is rejected, and anything not listed is
		/// accepted.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "org.sqlite.JDBC") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "org.postgresql.Driver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "com.inet.tds.TdsDriver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "com.microsoft.jdbc.sqlserver.SQLServerDriver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "com.microsoft.sqlserver.jdbc.SQLServerDriver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "net.sourceforge.jtds.jdbc.Driver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "weblogic.jdbc.mssqlserver4.Driver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "weblogic.jdbc.informix4.Driver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "com.informix.jdbc.IfxDriver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "oracle.jdbc.driver.OracleDriver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "com.inet.ora.OraDriver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "com.ibm.as400.access.AS400JDBCDriver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "com.ibm.db2.jdbc.app.DB2Driver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "com.ibm.db2.jcc.DB2Driver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "COM.ibm.db2.jdbc.app.DB2Driver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.db2.DB2Driver") == 0) { return false; }
			if (TypedCompare(propertyBag, value, "intersolv.jdbc.sequelink.SequeLinkDriver") == 0) { return false; }
			// Of the twenty entries in m_values, eighteen are rejected above, so only
			// "com.mysql.jdbc.Driver" and "CUSTOM" reach this line. A value outside the list is
			// also accepted.
			return true;
		}

		/// <summary>
		/// Filters the offered choices through IsValid, so the list and the validity test cannot
		/// disagree. With the current rules this yields two items, the MySQL driver and "CUSTOM".
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The anonymous delegate captures propertyBag so that each item's Value is tested
			// against the same bag.
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		/// <summary>
		/// Name-to-value and value-to-name lookups use the unfiltered array, so a rejected driver
		/// still resolves to its name.
		/// </summary>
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

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.JDBC_CUSTOM_DRIVER' property.
	/// </summary>
	internal sealed class DS_MYSQLJDBC_CUSTOM_DRIVERResolver : DS_MYSQLResourceResolverBase, IVisibleResolver, IValidResolver
	{
		/// <summary>
		/// Both properties are read by IsVisible and IsValid.
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ACCESS_TECHNO",
			"JDBC_DRIVER"
		};

		/// <summary>
		/// Shown only for ACCESS_TECHNO "JDBC" together with JDBC_DRIVER "CUSTOM". Either one
		/// differing hides it through the OR below.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) { return false; }
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0) { return false; }
			return true;
		}

		/// <summary>
		/// A custom driver name is required only when it is in use, that is, under JDBC with
		/// JDBC_DRIVER "CUSTOM". Outside that case an empty or null value is accepted.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The empty string is tested with TypedCompare.
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0) { return false; }
			// Null is tested in a separate check through Compare rather than TypedCompare, with
			// the same JDBC and CUSTOM conditions.
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0) { return false; }
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.JDBC_CUSTOM_URL' property.
	/// </summary>
	internal sealed class DS_MYSQLJDBC_CUSTOM_URLResolver : DS_MYSQLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValidResolver
	{
		private static string[] m_dependencies = new string[]
		{
			"ACCESS_TECHNO",
			"JDBC_DRIVER"
		};

		/// <summary>
		/// The default follows JDBC_DRIVER: "CUSTOM" gives true, and any other driver gives false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The two checks below test the same comparison with opposite outcomes, and each one
			// sets value and returns true.
			if (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0) { value = true; return true; }
			if (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0) { value = false; return true; }
			value = null; return false;
		}

		/// <summary>
		/// Shown under JDBC only while JDBC_DRIVER is not "CUSTOM". For example, JDBC with
		/// "com.mysql.jdbc.Driver" is visible, and JDBC with "CUSTOM" is hidden.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) { return false; }
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0) { return false; }
			// The ACCESS_TECHNO test repeats the condition already enforced by the check above, so
			// in effect this line hides the property for a custom driver.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0) { return false; }
			return true;
		}

		/// <summary>
		/// Under JDBC with a custom driver only true is valid. This matches the true default chosen
		/// for that case.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Comparing the value against the boolean false means the stored value is expected to
			// be a boolean.
			if (TypedCompare(propertyBag, value, false) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0) { return false; }
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.DB_URL' property.
	/// </summary>
	internal sealed class DS_MYSQLDB_URLResolver : DS_MYSQLResourceResolverBase, IVisibleResolver, IValidResolver
	{
		/// <summary>
		/// IsVisible and IsValid read both properties; JDBC_DRIVER affects this property only
		/// through JDBC_CUSTOM_URL.
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ACCESS_TECHNO",
			"JDBC_CUSTOM_URL"
		};

		/// <summary>
		/// Shown under JDBC unless JDBC_CUSTOM_URL is false. For example, JDBC with a custom URL of
		/// true shows the field.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) { return false; }
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0) { return false; }
			return true;
		}

		/// <summary>
		/// The URL is required, so it cannot be empty or null, only under JDBC with JDBC_CUSTOM_URL
		/// true. Otherwise any value passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The empty-string case is tested here; null is tested on the next line with the same
			// conditions.
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0) { return false; }
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0) { return false; }
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.CS_USETOCONNECT' property.
	/// </summary>
	internal sealed class DS_MYSQLCS_USETOCONNECTResolver : DS_MYSQLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The stored values and display texts are identical. CS_DSNAME, CS_FLEDSNAME and
		/// CS_DRVNAME each compare against one of these three strings.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Datasource", "Datasource"),
			new ValuesItem("File", "File"),
			new ValuesItem("Driver", "Driver")
		};

		private static string[] m_dependencies = new string[]
		{
			"ACCESS_TECHNO"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "Driver" is the default, so CS_DRVNAME rather than CS_DSNAME or CS_FLEDSNAME governs
			// a new configuration.
			value = "Driver";
			return true;
		}

		/// <summary>
		/// Visible for every technology except "AS/400 Native", even those for which IsApplicable
		/// returns false.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) { return false; }
			return true;
		}

		/// <summary>
		/// Returns true only when ACCESS_TECHNO is "ODBC". This is separate from visibility, which
		/// is broader.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) { return true; }
			return false;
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

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.CS_DSNAME' property.
	/// </summary>
	internal sealed class DS_MYSQLCS_DSNAMEResolver : DS_MYSQLResourceResolverBase, IVisibleResolver, IValidResolver
	{
		/// <summary>
		/// The two properties are read by both IsVisible and IsValid.
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ACCESS_TECHNO",
			"CS_USETOCONNECT"
		};

		/// <summary>
		/// Shown only when CS_USETOCONNECT is "Datasource" and the technology is not JDBC,
		/// EMBEDDED_SQL or ADONET. In practice that means ODBC or Ruby.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) { return false; }
			if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") != 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) { return false; }
			return true;
		}

		/// <summary>
		/// A data source name is required only for ODBC with CS_USETOCONNECT "Datasource". Ruby can
		/// show the field but may leave it empty.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Empty and null are rejected by two separate checks that share the same two
			// conditions.
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) { return false; }
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) { return false; }
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.CS_DRVNAME' property.
	/// </summary>
	internal sealed class DS_MYSQLCS_DRVNAMEResolver : DS_MYSQLResourceResolverBase, IVisibleResolver, IValidResolver
	{
		/// <summary>
		/// Same inputs as CS_DSNAME. The rules key on "Driver" instead of "Datasource".
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ACCESS_TECHNO",
			"CS_USETOCONNECT"
		};

		/// <summary>
		/// Besides the technologies excluded for CS_DSNAME, this one also excludes "Ruby". That
		/// leaves ODBC with CS_USETOCONNECT "Driver", which is the default, as the visible case.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) { return false; }
			if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0) { return false; }
			return true;
		}

		/// <summary>
		/// A driver name is required only for ODBC with CS_USETOCONNECT "Driver".
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) { return false; }
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) { return false; }
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.CS_FLEDSNAME' property.
	/// </summary>
	internal sealed class DS_MYSQLCS_FLEDSNAMEResolver : DS_MYSQLResourceResolverBase, IVisibleResolver, IValidResolver
	{
		/// <summary>
		/// The rules key on CS_USETOCONNECT "File".
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ACCESS_TECHNO",
			"CS_USETOCONNECT"
		};

		/// <summary>
		/// Unlike CS_DSNAME and CS_DRVNAME, this one does not exclude "ADONET", so it can be shown
		/// for ADONET with "File" as well as for ODBC or Ruby.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) { return false; }
			if (TypedCompare(propertyBag, "CS_USETOCONNECT", "File") != 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0) { return false; }
			return true;
		}

		/// <summary>
		/// A file data source name is required only for ODBC with CS_USETOCONNECT "File". The other
		/// visible cases accept an empty value.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) { return false; }
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) { return false; }
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Represent a resolver for the 'DS_MYSQL.CS_DBNAME' property.
	/// </summary>
	internal sealed class DS_MYSQLCS_DBNAMEResolver : DS_MYSQLResourceResolverBase, IVisibleResolver, IValidResolver
	{
		/// <summary>
		/// JDBC_CUSTOM_URL and CS_USETOCONNECT are used only by the validity test; IsVisible reads
		/// just ACCESS_TECHNO and JDBC_CUSTOM_URL.
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ACCESS_TECHNO",
			"JDBC_CUSTOM_URL",
			"CS_USETOCONNECT"
		};

		/// <summary>
		/// Visible for every technology except "AS/400 Native" and JDBC with JDBC_CUSTOM_URL true,
		/// in which case DB_URL is shown instead.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) { return false; }
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0) { return false; }
			return true;
		}

		/// <summary>
		/// Decides when an empty or null database name is rejected. The same nested test runs once
		/// for "" (through TypedCompare) and once for null (through Compare).
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Neither block applies to a non-empty, non-null value, which always falls through to
			// the final return true.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				// Skips the check for ODBC unless CS_USETOCONNECT is "Driver". So ODBC with
				// "Datasource" or "File" accepts an empty name, while ODBC with "Driver" goes on
				// to the inner test.
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") != 0 || TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0)
				{
					// Because && binds tighter than ||, this reads as (JDBC and custom URL false)
					// or ADONET or Ruby or (none of JDBC, ADONET, Ruby). For example, ODBC with
					// "Driver" matches the last group and is rejected, and JDBC with a custom URL
					// of true matches no group and is accepted.
					if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0
					|| TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0
						|| TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0
						|| TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0
						&& TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0
						&& TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0
					) { return false; }
				}
			}

			// Repeats the test above for a null value, with the same outer and inner conditions.
			if (Compare(propertyBag, value, null) == 0)
			{
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") != 0 || TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0)
				{
					// This grouping matches the empty-string case, so null and "" get the same
					// verdict in every configuration.
					if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0
					|| TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0
						|| TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0
						|| TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0
						&& TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0
						&& TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0
					) { return false; }
				}
			}

			// Reached by any non-empty value and by empty or null values in the exempt cases: ODBC
			// without "Driver", or JDBC with a custom URL of true.
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
