/*
 * Supplies the per-property rules for a PostgreSQL data store's settings. For one property, each
 * sealed resolver answers some of these: its default, whether it is shown, whether a value is
 * accepted, which choices are offered, and which other properties it reads. The answers come from
 * comparing other entries in the IPropertyBag with the inherited TypedCompare and Compare, where a
 * result of 0 means a match. ACCESS_TECHNO is the root: JDBC_DRIVER, CONNECT_METHOD and the CS_
 * properties key off it, JDBC_DRIVER drives JDBC_CUSTOM_DRIVER and JDBC_CUSTOM_URL, and
 * JDBC_CUSTOM_URL drives DB_URL and CS_DBNAME. All resolvers share one lazily created
 * ResourceManager through their common base.
 */
using Jalnora.Common.Properties;
using System;
using System.Collections.Generic;
using System.Resources;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base of every resolver here. It adds only resource lookup on top of ResolverBase,
	/// whose comparison and list helpers the subclasses call.
	/// </summary>
	internal class DS_POSTGRESQLResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
	{
		/// <summary>
		/// Static, so a single instance is shared by every subclass rather than one per resolver
		/// type.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			// Created on the first call; every later call, from any resolver type, returns that
			// same instance.
			if (m_ResourceManager == null)
			{
				// The base name is resolved against the assembly that defines the concrete
				// resolver's runtime type, which for every resolver in this file is the same
				// assembly.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	/// <summary>
	/// Always-hidden property whose default is the integer 28. It reads nothing from the bag, so it
	/// has no dependencies.
	/// </summary>
	internal sealed class DS_POSTGRESQLHelpKeywordResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			// Returning true signals that a default was supplied; the out value is boxed as an
			// int.
			value = 28;
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Unconditional, so no combination of other settings can bring this property into
			// view.
			return false;
		}

		#endregion
		#region IResolver Members

		/// <summary>
		/// Null rather than an array, as neither method here reads any other property from the bag.
		/// </summary>
		public string[] GetDependencies()
		{
			// Any dependencies?
			return null;
		}

		#endregion
	}
	/// <summary>
	/// Same shape as the help keyword resolver: hidden, no dependencies, with a default of the
	/// integer 8.
	/// </summary>
	internal sealed class DS_POSTGRESQLREORG_GENResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = 8;
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			// Any dependencies?
			return null;
		}

		#endregion
	}
	/// <summary>
	/// Hidden property defaulting to boolean true, with no dependencies.
	/// </summary>
	internal sealed class DS_POSTGRESQLMAIN_DSResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = true;
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			// Any dependencies?
			return null;
		}

		#endregion
	}
	/// <summary>
	/// Controls only visibility and is always hidden; without IDefaultResolver it offers no default
	/// value.
	/// </summary>
	internal sealed class DS_POSTGRESQLDS_LAST_CHANGEResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion
		#region IResolver Members

		public string[] GetDependencies()
		{
			// Any dependencies?
			return null;
		}

		#endregion
	}
	/// <summary>
	/// Root property that picks the access technology, defaulting to ADONET, from a fixed list of
	/// six choices.
	/// </summary>
	internal sealed class DS_POSTGRESQLACCESS_TECHNOResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "ADONET";
			return true;
		}

		#endregion
		#region IValuesResolver Members

   	/// <summary>
   	/// In each ValuesItem the first string is the stored value, the one the default and every other
   	/// resolver compare against; the second is the displayed name. For example "AS/400 Native" is
   	/// stored but shown as "iSeries Native". Renaming a stored value changes every dependent rule
   	/// in this file.
   	/// </summary>
   	private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("ODBC", "ODBC"),
			new ValuesItem("JDBC", "JDBC"),
			new ValuesItem("EMBEDDED_SQL", "Embedded SQL"),
			new ValuesItem("ADONET", "ADO.NET"),
			new ValuesItem("Ruby", "Ruby"),
			new ValuesItem("AS/400 Native", "iSeries Native")
		};

		/// <summary>
		/// Returns the whole list whatever the bag holds; unlike JDBC_DRIVER, nothing is filtered
		/// here.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Maps through the inherited GetValue over the same array, so lookups and the offered list
		/// use the same entries.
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

		#endregion
		#region IResolver Members

		/// <summary>
		/// Null because ACCESS_TECHNO reads no other property; it is the input the other resolvers
		/// list.
		/// </summary>
		public string[] GetDependencies()
		{
			// Any dependencies?
			return null;
		}

		#endregion
	}
	/// <summary>
	/// Shown for every access technology except AS/400 Native.
	/// </summary>
	internal sealed class DS_POSTGRESQLCS_RPCPGMLResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// TypedCompare reads ACCESS_TECHNO from the bag and returns 0 when it equals the given
			// literal.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				// AS400 Native
				return false;
			}
			return true;
		}

		#endregion
		#region IResolver Members

		/// <summary>
		/// Lists exactly the one property IsVisible reads, the same pattern every conditional
		/// resolver here follows.
		/// </summary>
		private static string[] m_dependencies = new string[]{
			"ACCESS_TECHNO"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// Connection method for embedded SQL, defaulting to OPSYS and offered as OPSYS or DBMS.
	/// </summary>
	internal sealed class DS_POSTGRESQLCONNECT_METHODResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "OPSYS";
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// AS/400 Native would also fail the EMBEDDED_SQL test below, so this check only ends
			// the method earlier. The net rule is: visible only when ACCESS_TECHNO is
			// EMBEDDED_SQL. With ODBC, for example, both compares are nonzero and the property is
			// hidden.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				// AS400 Native
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
			{
				// Not EMBEDDED_SQL
				return false;
			}
			return true;
		}

		#endregion
		#region IValuesResolver Members

		/// <summary>
		/// The default OPSYS is one of these stored values, so GetNameFromValue can find a display
		/// name for it.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("OPSYS", "Integrated to Operating System"),
			new ValuesItem("DBMS", "Database Server")
		};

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

		private static string[] m_dependencies = new string[]{
			"ACCESS_TECHNO"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// JDBC driver class choice, defaulting to the PostgreSQL driver. IsValid and GetValues
	/// together narrow the twenty listed drivers to the ones accepted for this store.
	/// </summary>
	internal sealed class DS_POSTGRESQLJDBC_DRIVERResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "org.postgresql.Driver";
			return true;
		}

		#endregion
		#region IValidResolver Members

		/// <summary>
		/// Rejects eighteen specific driver class names and accepts anything else, so
		/// "org.postgresql.Driver", "CUSTOM" and any unlisted string all pass. Every rejected name
		/// also appears in m_values, which is what lets GetValues reuse this check as its filter.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "org.sqlite.JDBC") == 0)
			{
				// org.sqlite.JDBC
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.mysql.jdbc.Driver") == 0)
			{
				// com.mysql.jdbc.Driver
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.inet.tds.TdsDriver") == 0)
			{
				// com.inet.tds.TdsDriver
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.microsoft.jdbc.sqlserver.SQLServerDriver") == 0)
			{
				// com.microsoft.jdbc.sqlserver.SQLServerDriver
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.microsoft.sqlserver.jdbc.SQLServerDriver") == 0)
			{
				// com.microsoft.sqlserver.jdbc.SQLServerDriver
				return false;
			}
			if (TypedCompare(propertyBag, value, "net.sourceforge.jtds.jdbc.Driver") == 0)
			{
				// net.sourceforge.jtds.jdbc.Driver
				return false;
			}
			if (TypedCompare(propertyBag, value, "weblogic.jdbc.mssqlserver4.Driver") == 0)
			{
				// weblogic.jdbc.mssqlserver4.Driver
				return false;
			}
			if (TypedCompare(propertyBag, value, "weblogic.jdbc.informix4.Driver") == 0)
			{
				// weblogic.jdbc.informix4.Driver
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.informix.jdbc.IfxDriver") == 0)
			{
				// com.informix.jdbc.IfxDriver
				return false;
			}
			if (TypedCompare(propertyBag, value, "oracle.jdbc.driver.OracleDriver") == 0)
			{
				// oracle.jdbc.driver.OracleDriver
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.inet.ora.OraDriver") == 0)
			{
				// com.inet.ora.OraDriver
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.ibm.as400.access.AS400JDBCDriver") == 0)
			{
				// com.ibm.as400.access.AS400JDBCDriver
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.ibm.db2.jdbc.app.DB2Driver") == 0)
			{
				// com.ibm.db2.jdbc.app.DB2Driver
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.ibm.db2.jcc.DB2Driver") == 0)
			{
				// com.ibm.db2.jcc.DB2Driver
				return false;
			}
			if (TypedCompare(propertyBag, value, "COM.ibm.db2.jdbc.app.DB2Driver") == 0)
			{
				// COM.ibm.db2.jdbc.app.DB2Driver
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver") == 0)
			{
				// com.merant.datadirect.jdbc.sqlserver.SQLServerDriver
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.db2.DB2Driver") == 0)
			{
				// com.merant.datadirect.jdbc.db2.DB2Driver
				return false;
			}
			if (TypedCompare(propertyBag, value, "intersolv.jdbc.sequelink.SequeLinkDriver") == 0)
			{
				// intersolv.jdbc.sequelink.SequeLinkDriver
				return false;
			}
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		/// <summary>
		/// Shown only when ACCESS_TECHNO is JDBC; the AS/400 Native test is already covered by the
		/// JDBC test and only returns earlier.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				// AS400 Native
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				// Not JDBC
				return false;
			}
			return true;
		}

		#endregion
		#region IValuesResolver Members

		/// <summary>
		/// Twenty entries. Several display names differ only by a trailing space (the two
		/// Microsoft, two WebLogic and two Merant entries), which keeps every display name distinct
		/// for the name-to-value lookup.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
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

		/// <summary>
		/// Keeps only entries that IsValid accepts. Of the twenty, eighteen are rejected, so the
		/// offered list is "org.postgresql.Driver" and "CUSTOM". The anonymous delegate captures
		/// propertyBag and passes it through to IsValid.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v)
			{
				return IsValid(propertyBag, v.Value);
			});
		}

		/// <summary>
		/// Searches the full unfiltered array, so a name filtered out of GetValues still maps to
		/// its value here.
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

		#endregion
		#region IResolver Members

		private static string[] m_dependencies = new string[]{
			"ACCESS_TECHNO"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// Custom driver class name, shown and required only when ACCESS_TECHNO is JDBC and JDBC_DRIVER
	/// is CUSTOM.
	/// </summary>
	internal sealed class DS_POSTGRESQLJDBC_CUSTOM_DRIVERResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Empty string and null are tested separately, the null case with the untyped Compare.
			// Each is rejected only under the JDBC plus CUSTOM condition, so an empty value is
			// accepted whenever the field is not in use. Any non-empty value is always accepted.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				// Value is empty
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
				{
					return false;
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				// Value is null
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
				{
					return false;
				}
			}
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				// AS400 Native
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				// Not JDBC
				return false;
			}

			// All three tests must pass in order: not AS/400 Native, then JDBC, then driver
			// CUSTOM. For example, JDBC with org.postgresql.Driver stops here and hides the field.
			if (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0)
			{
				// Driver not CUSTOM
				return false;
			}
			return true;
		}

		#endregion
		#region IResolver Members

		private static string[] m_dependencies = new string[]{
			"ACCESS_TECHNO", "JDBC_DRIVER"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// Flag telling whether a custom connection URL is used. It follows JDBC_DRIVER by default and
	/// feeds DB_URL and CS_DBNAME.
	/// </summary>
	internal sealed class DS_POSTGRESQLJDBC_CUSTOM_URLResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			// Default is true when the driver is CUSTOM and false when it is any other value.
			if (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				value = true;
				return true;
			}
			if (TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0)
			{
				value = false;
				return true;
			}

			value = null;
			return false;
		}

		#endregion
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// With JDBC and a CUSTOM driver, false is rejected, so the flag must be true. In that
			// case the default already gives true and IsVisible hides the flag.
			if (TypedCompare(propertyBag, value, false) == 0)
			{
				// Value is false
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
				{
					return false;
				}
			}
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				// AS400 Native
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				// Not JDBC
				return false;
			}

			// ACCESS_TECHNO is already known to be JDBC here, so only the driver test decides. The
			// flag is therefore shown only for JDBC with a non-CUSTOM driver.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				// We have JDBC Driver = CUSTOM. It is redundant to specify a "custom conn string"
				return false;
			}
			return true;
		}

		#endregion
		#region IResolver Members

		/// <summary>
		/// Both properties are read by IsValid and IsVisible; the default reads only JDBC_DRIVER.
		/// </summary>
		private static string[] m_dependencies = new string[]{
			"ACCESS_TECHNO", "JDBC_DRIVER"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// Explicit JDBC URL, shown when using JDBC with JDBC_CUSTOM_URL not false and required when
	/// JDBC_CUSTOM_URL is true.
	/// </summary>
	internal sealed class DS_POSTGRESQLDB_URLResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Example: ACCESS_TECHNO JDBC with JDBC_DRIVER CUSTOM gives JDBC_CUSTOM_URL the
			// default true, so an empty or null URL is rejected here. With the PostgreSQL driver
			// the flag defaults to false and an empty URL is accepted.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				// Value is empty
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
				{
					return false;
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				// Value is null
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
				{
					return false;
				}
			}
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				// AS400 Native
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				// Not JDBC
				return false;
			}

			// Hides only on a match with false; any other value of the flag, such as true, leaves
			// the field visible.
			if (TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0)
			{
				// Not using a custom URL
				return false;
			}
			return true;
		}

		#endregion
		#region IResolver Members

		private static string[] m_dependencies = new string[]{
			"ACCESS_TECHNO", "JDBC_CUSTOM_URL"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// Chooses how an ODBC connection is specified: Datasource, File or Driver, defaulting to
	/// Driver. Its value selects which of CS_DSNAME, CS_FLEDSNAME and CS_DRVNAME are shown and
	/// required.
	/// </summary>
	internal sealed class DS_POSTGRESQLCS_USETOCONNECTResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IApplyResolver, Jalnora.Common.Properties.IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "Driver";
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown for every access technology except AS/400 Native, even though IsApplicable
			// below holds only for ODBC.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				// AS400 Native
				return false;
			}
			return true;
		}

		#endregion
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// True only for ODBC; every other access technology, including JDBC, gets false.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				// ODBC
				return true;
			}
			return false;
		}

		#endregion
		#region IValuesResolver Members

   	/// <summary>
   	/// These stored values are the exact strings CS_DSNAME, CS_FLEDSNAME and CS_DRVNAME compare
   	/// CS_USETOCONNECT against.
   	/// </summary>
   	private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("Datasource", "Datasource"),
			new ValuesItem("File", "File"),
			new ValuesItem("Driver", "Driver")
		};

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

		private static string[] m_dependencies = new string[]{
			"ACCESS_TECHNO"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// ODBC data source name, tied to the Datasource choice of CS_USETOCONNECT.
	/// </summary>
	internal sealed class DS_POSTGRESQLCS_DSNAMEResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Empty or null is rejected only when CS_USETOCONNECT is Datasource and ACCESS_TECHNO
			// is ODBC. Under any other combination the name may be left blank.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				// Value is empty
				if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				{
					return false;
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				// Value is null
				if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				{
					return false;
				}
			}
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				// AS400 Native
				return false;
			}
			// After these checks the field is visible only with Datasource selected and
			// ACCESS_TECHNO set to ODBC or Ruby, since each of the other four technologies returns
			// false. For example, Ruby with Datasource is shown but, per IsValid, not required.
			if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") != 0)
			{
				// Not Datasource
				return false;
			}

			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
			{
				// Don't show for JDBC
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
			{
				// Don't show for Embedded SQL
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
			{
				// Don't show for ADO.NET
				return false;
			}
			return true;
		}

		#endregion
		#region IResolver Members

		private static string[] m_dependencies = new string[]{
			"ACCESS_TECHNO", "CS_USETOCONNECT"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// ODBC driver name, tied to the Driver choice, which is CS_USETOCONNECT's default. For ODBC,
	/// this is therefore the name field shown before the user changes anything.
	/// </summary>
	internal sealed class DS_POSTGRESQLCS_DRVNAMEResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				// Value is empty
				if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				{
					return false;
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				// Value is null
				if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				{
					return false;
				}
			}
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				// AS400 Native
				return false;
			}
			// Ruby is excluded too, unlike in CS_DSNAME, so with Driver selected only ODBC leaves
			// the field visible.
			if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0)
			{
				// Not Driver
				return false;
			}

			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
			{
				// Don't show for JDBC
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
			{
				// Don't show for Embedded SQL
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
			{
				// Don't show for ADO.NET
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)
			{
				// Don't show for Ruby
				return false;
			}
			return true;
		}

		#endregion
		#region IResolver Members

		private static string[] m_dependencies = new string[]{
			"ACCESS_TECHNO", "CS_USETOCONNECT"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// ODBC file data source name, tied to the File choice of CS_USETOCONNECT.
	/// </summary>
	internal sealed class DS_POSTGRESQLCS_FLEDSNAMEResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				// Value is empty
				if (TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				{
					return false;
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				// Value is null
				if (TypedCompare(propertyBag, "CS_USETOCONNECT", "File") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				{
					return false;
				}
			}
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				// AS400 Native
				return false;
			}
			if (TypedCompare(propertyBag, "CS_USETOCONNECT", "File") != 0)
			{
				// Not File
				return false;
			}

			// Only JDBC and Embedded SQL are excluded. With File selected the field is visible for
			// ODBC, ADONET and Ruby, and IsValid requires it only for ODBC.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
			{
				// Don't show for JDBC
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
			{
				// Don't show for Embedded SQL
				return false;
			}
			return true;
		}

		#endregion
		#region IResolver Members

		private static string[] m_dependencies = new string[]{
			"ACCESS_TECHNO", "CS_USETOCONNECT"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
	/// <summary>
	/// Database name, used by most access technologies. Whether it is required depends on
	/// ACCESS_TECHNO, CS_USETOCONNECT and JDBC_CUSTOM_URL together.
	/// </summary>
	internal sealed class DS_POSTGRESQLCS_DBNAMEResolver
		: DS_POSTGRESQLResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Empty and null follow identical rules. The outer test passes unless ODBC is used
			// with Datasource or File. Inside it, JDBC is rejected only when JDBC_CUSTOM_URL is
			// false. Example: JDBC with the flag true passes both inner tests and accepts an empty
			// name; ODBC with Driver meets the second inner test and is rejected.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				// Value is empty
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") != 0 || TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0)
				{
					if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0)
					{
						return false;
					}
					// The three clauses together amount to ACCESS_TECHNO not being JDBC, so every
					// other technology that reaches this point needs a name.
					if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0 || (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0))
					{
						// It is mandatory if some condition occurred.
						return false;
					}
				}
			}
			if (Compare(propertyBag, value, null) == 0)
			{
				// Value is null
				if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") != 0 || TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0)
				{
					if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0)
					{
						return false;
					}
					if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0 || (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0))
					{
						// It is mandatory if some condition occurred.
						return false;
					}
				}
			}
			return true;
		}

		#endregion
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				// AS400 Native
				return false;
			}
			// Hidden for AS/400 Native and for JDBC with JDBC_CUSTOM_URL true, the same JDBC case
			// in which IsValid accepts an empty name. Every other combination shows it.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
			{
				// Not using "Custom JDBC"
				return false;
			}
			return true;
		}

		#endregion
		#region IResolver Members

		/// <summary>
		/// Lists all three properties that the validity and visibility tests read.
		/// </summary>
		private static string[] m_dependencies = new string[]{
			"ACCESS_TECHNO", "JDBC_CUSTOM_URL", "CS_USETOCONNECT"
		};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
