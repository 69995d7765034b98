/*
 * Decides, for each connection setting of a data source, whether the setting is shown, whether its
 * value is accepted, what it defaults to and which choices it offers, all from other settings in
 * the same property bag. Each sealed class handles one setting and answers through whichever
 * resolver interfaces it implements, reusing the comparison and lookup helpers of
 * DS_ORACLEResourceResolverBase. Nearly every decision starts from ACCESS_TECHNO: the AS/400
 * Native settings appear only for that value, while the JDBC, ADO.NET, embedded SQL and ODBC
 * settings are hidden for it. JDBC_DRIVER steers JDBC_CUSTOM_DRIVER and JDBC_CUSTOM_URL,
 * JDBC_CUSTOM_URL steers DB_URL, and CS_USETOCONNECT picks whether CS_DSNAME or CS_DRVNAME shows.
 * Each class's dependency array names the other settings its methods read.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	#region DataSource DTALIB
	/// <summary>
	/// Setting shown only for AS/400 Native access, and required to be neither null nor empty
	/// whenever it is validated, whatever ACCESS_TECHNO holds.
	/// </summary>
	internal sealed class DS_ORACLEDTALIBResolver : DS_ORACLEResourceResolverBase, IVisibleResolver, IValidResolver
	{
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any ACCESS_TECHNO other than AS/400 Native hides the setting; a nonzero TypedCompare
			// result is treated as a mismatch throughout this document.
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
return(false);
			}
			return true;
		}
		///  <summary>
		///  Validates a node's property value.
		///  </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The null test and the empty-string test together make the value mandatory; e.g. ""
			// fails the second test, while "MYLIB" passes both and returns true.
			if( Compare(propertyBag, value, null) == 0)
			{
return(false);
			}
			if( TypedCompare(propertyBag, value, "") == 0)
			{
return(false);
			}
			return true;
		}
		/// <summary>
		/// Static, so all instances share it and every call returns the same array object; a caller
		/// that changed it would change it for every later caller.
		/// </summary>
		private static string[] m_dependencies = { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource DTALIB

	#region DataSource PGMLIB
	/// <summary>
	/// Same rules as the DTALIB resolver: shown only for AS/400 Native access and mandatory
	/// whenever it is validated.
	/// </summary>
	internal sealed class DS_ORACLEPGMLIBResolver : DS_ORACLEResourceResolverBase, IVisibleResolver, IValidResolver
	{
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
return(false);
			}
			return true;
		}
		///  <summary>
		///  Validates a node's property value.
		///  </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if( Compare(propertyBag, value, null) == 0)
			{
return(false);
			}
			if( TypedCompare(propertyBag, value, "") == 0)
			{
return(false);
			}
			return true;
		}
		private static string[] m_dependencies = { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource PGMLIB

	#region DataSource CREATE_SAVF
	/// <summary>
	/// Yes/No switch for AS/400 Native access that defaults to Yes; it implements no validation
	/// interface.
	/// </summary>
	internal sealed class DS_ORACLECREATE_SAVFResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Returning true means a default was produced, in contrast to the ADONET_DRIVER
			// resolver, which returns false with null when it has none; "Yes" is one of the stored
			// values in m_values.
			value = "Yes";
			return true;
		}
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
return(false);
			}
			return true;
		}
		/// <summary>
		/// The first argument of each item is the stored value, the one IsValid is compared against
		/// in the driver resolvers, and the second is its label; here both strings are the same.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("Yes", "Yes")
			, new ValuesItem("No", "No")
		};
		/// <summary>
		/// The list does not depend on the bag; the same static array is returned on every call.
		/// </summary>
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
		/// <summary>
		/// False here, as in every other value list in this document.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		private static string[] m_dependencies = { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource CREATE_SAVF

	#region DataSource JRN400
	/// <summary>
	/// Free-text setting for AS/400 Native access with a fixed default and no value list or
	/// validation.
	/// </summary>
	internal sealed class DS_ORACLEJRN400Resolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a fixed string that does not depend on the bag.
			value = "QSQJRN";
			return true;
		}
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
return(false);
			}
			return true;
		}
		private static string[] m_dependencies = { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource JRN400

	#region DataSource SORT_ATTRIBUTES
	/// <summary>
	/// Same Yes/No pattern and AS/400 Native visibility as the CREATE_SAVF resolver, also
	/// defaulting to Yes.
	/// </summary>
	internal sealed class DS_ORACLESORT_ATTRIBUTESResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
return(false);
			}
			return true;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("Yes", "Yes")
			, new ValuesItem("No", "No")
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
		private static string[] m_dependencies = { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource SORT_ATTRIBUTES

	#region DataSource CONNECT_METHOD
	/// <summary>
	/// Choice between OPSYS and DBMS, shown only for embedded SQL access and defaulting to OPSYS.
	/// </summary>
	internal sealed class DS_ORACLECONNECT_METHODResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "OPSYS";
			return true;
		}
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Two tests run in order: AS/400 Native hides it, then anything other than
			// EMBEDDED_SQL hides it, so only EMBEDDED_SQL reaches true; e.g. ODBC passes the first
			// test and fails the second.
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
return(false);
			}
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
			{
return(false);
			}
			return true;
		}
		/// <summary>
		/// OPSYS and DBMS are the stored codes that GetDefaultValue uses; the longer strings are
		/// their labels.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("OPSYS", "Integrated to Operating System")
			, new ValuesItem("DBMS", "Database Server")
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
		private static string[] m_dependencies = { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource CONNECT_METHOD

	#region DataSource JDBC_DRIVER
	/// <summary>
	/// Picks the JDBC driver class for JDBC access; IsValid also serves as the filter for the
	/// offered list, so a name rejected there is neither offered nor accepted.
	/// </summary>
	internal sealed class DS_ORACLEJDBC_DRIVERResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IValidResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This default is not among the names IsValid rejects, so it also appears in the
			// filtered list.
			value = "oracle.jdbc.driver.OracleDriver";
			return true;
		}
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visible only when ACCESS_TECHNO matches JDBC, after the AS/400 Native case has
			// already returned false.
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
return(false);
			}
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return (false);
			}
			return (true);
		}
		///  <summary>
		///  Validates a property
		///  </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
 			// Rejects sixteen driver class names one by one; any other value, including free text
 			// and CUSTOM, passes. Of the twenty entries in m_values, only com.inet.ora.OraDriver,
 			// oracle.jdbc.driver.OracleDriver, the SequeLink driver and CUSTOM survive.
 			if (TypedCompare(propertyBag, value, "org.sqlite.JDBC") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "com.mysql.jdbc.Driver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "org.postgresql.Driver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "com.inet.tds.TdsDriver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "com.microsoft.jdbc.sqlserver.SQLServerDriver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "com.microsoft.sqlserver.jdbc.SQLServerDriver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "net.sourceforge.jtds.jdbc.Driver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "weblogic.jdbc.mssqlserver4.Driver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "weblogic.jdbc.informix4.Driver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "com.informix.jdbc.IfxDriver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "com.ibm.as400.access.AS400JDBCDriver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "com.ibm.db2.jdbc.app.DB2Driver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "com.ibm.db2.jcc.DB2Driver") == 0)
				return(false);
 			// This name differs from the com.ibm entry above only in letter case and is a separate
 			// entry in m_values, so it gets its own test.
 			if (TypedCompare(propertyBag, value, "COM.ibm.db2.jdbc.app.DB2Driver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.db2.DB2Driver") == 0)
				return(false);
			return true;
		}
		/// <summary>
		/// Some labels differ only by a trailing space, e.g. the two Microsoft entries, which keeps
		/// each pair of labels distinct.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
 			new ValuesItem("org.sqlite.JDBC","SQLite JDBC Driver"),
 			new ValuesItem("com.mysql.jdbc.Driver","mySQL JDBC Driver (Type 4)"),
 			new ValuesItem("org.postgresql.Driver","PostgreSQL JDBC Driver (Type 4)"),
 			new ValuesItem("com.microsoft.jdbc.sqlserver.SQLServerDriver","Microsoft JDBC Driver (Type 4)"),
			new ValuesItem("com.microsoft.sqlserver.jdbc.SQLServerDriver","Microsoft JDBC Driver (Type 4) "),
			new ValuesItem("com.inet.tds.TdsDriver","I-Net Una/Sprinta (Type 4)"),
			new ValuesItem("com.inet.ora.OraDriver","I-Net Auguro (Type 4)"),
			new ValuesItem("weblogic.jdbc.mssqlserver4.Driver","WebLogic jDriver (Type 4)"),
			new ValuesItem("weblogic.jdbc.informix4.Driver","WebLogic jDriver (Type 4) "),
			new ValuesItem("com.informix.jdbc.IfxDriver","Informix Thin (Type 4)"),
			new ValuesItem("oracle.jdbc.driver.OracleDriver","Oracle Thin (Type 4)"),
			new ValuesItem("com.ibm.as400.access.AS400JDBCDriver","iSeries Toolbox (Type 4)"),
			new ValuesItem("com.ibm.db2.jdbc.app.DB2Driver","iSeries Native (Type 2)"),
			new ValuesItem("com.ibm.db2.jcc.DB2Driver","IBM DB2 Driver (Type 4)"),
			new ValuesItem("COM.ibm.db2.jdbc.app.DB2Driver","IBM DB2 Driver (Type 2)"),
			new ValuesItem("intersolv.jdbc.sequelink.SequeLinkDriver","Merant SequeLink (Type 3)"),
			new ValuesItem("com.merant.datadirect.jdbc.sqlserver.SQLServerDriver","Merant JDBC Connect (Type 4)"),
			new ValuesItem("com.merant.datadirect.jdbc.db2.DB2Driver","Merant JDBC Connect (Type 4) "),
			new ValuesItem("net.sourceforge.jtds.jdbc.Driver","jTDS Driver (Type 4)"),
			new ValuesItem("CUSTOM", "Custom Driver")
		};
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Runs every item of the static list through IsValid with the current bag; e.g.
			// com.mysql.jdbc.Driver is dropped while oracle.jdbc.driver.OracleDriver stays.
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}
		public object GetValueFromName(string name)
		{
			// Lookups use the full unfiltered array, so names of drivers hidden from GetValues
			// still map to their values and back.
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
		private static string[] m_dependencies = { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource JDBC_DRIVER

	#region DataSource ADONET_DRIVER
	/// <summary>
	/// Picks the ADO.NET data provider for ADONET access; like JDBC_DRIVER it filters its list
	/// through IsValid.
	/// </summary>
	internal sealed class DS_ORACLEADONET_DRIVERResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IValidResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A default exists only under ADONET; for any other technology it returns false with a
			// null value.
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
			{
				value = "Oracle";
				return true;
			}
			value = null;
			return false;
		}
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
return(false);
			}
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0)
			{
				return (false);
			}
			return (true);
		}
		///  <summary>
		///  Validates a property
		///  </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
 			// HIS and IBM are refused, so of the four providers only Microsoft and Oracle pass
 			// validation and appear in GetValues.
 			if (TypedCompare(propertyBag, value, "HIS") == 0)
				return(false);
 			if (TypedCompare(propertyBag, value, "IBM") == 0)
				return(false);
			return true;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
 			new ValuesItem("HIS","HIS Data Provider"),
 			new ValuesItem("IBM","IBM Data Provider"),
 			new ValuesItem("Microsoft","Microsoft Data Provider"),
			new ValuesItem("Oracle","Oracle Data Provider")
		};
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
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
		private static string[] m_dependencies = { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource ADONET_DRIVER

	#region DataSource JDBC_CUSTOM_DRIVER
	/// <summary>
	/// Free-text driver class used when JDBC_DRIVER is CUSTOM; it is shown and required only in
	/// that case.
	/// </summary>
	internal sealed class DS_ORACLEJDBC_CUSTOM_DRIVERResolver : DS_ORACLEResourceResolverBase, IVisibleResolver, IValidResolver
	{
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
return(false);
			}
			// Either a technology other than JDBC or a driver other than CUSTOM hides it; e.g.
			// JDBC with oracle.jdbc.driver.OracleDriver keeps it hidden.
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0)
			{
return(false);
			}
			return true;
		}
		///  <summary>
		///  Validates a property
		///  </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// An empty or null value is an error only while ACCESS_TECHNO is JDBC and JDBC_DRIVER
			// is CUSTOM; under any other combination it is accepted.
			if( TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
return(false);
			}
			if( Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
return(false);
			}
			return true;
		}
		/// <summary>
		/// Lists both settings read above, since visibility and validity change with either one.
		/// </summary>
		private static string[] m_dependencies = { "ACCESS_TECHNO", "JDBC_DRIVER" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource JDBC_CUSTOM_DRIVER

	#region DataSource JDBC_CUSTOM_URL
	/// <summary>
	/// Boolean flag tied to JDBC_DRIVER: it defaults to true for CUSTOM and false otherwise, is
	/// hidden for CUSTOM, and may not be false in that case, which keeps DB_URL shown and required
	/// for a custom driver.
	/// </summary>
	internal sealed class DS_ORACLEJDBC_CUSTOM_URLResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValidResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The two tests cover a match and a mismatch, so one of them supplies the default;
			// e.g. CUSTOM gives true and oracle.jdbc.driver.OracleDriver gives false.
			if( TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				value = true;
				return true;
			}
			if( TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0)
			{
				value = false;
				return true;
			}
			value = null;
			return false;
		}
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
return(false);
			}
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return (false);
			}
			// Past the JDBC check, the flag is shown only for a non-CUSTOM driver, where the user
			// may switch it; for CUSTOM it stays hidden and is held true by its default and
			// IsValid.
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
return(false);
			}
			return (true);
		}
		///  <summary>
		///  Validates a property
		///  </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Under JDBC with a CUSTOM driver a false flag is rejected; for other drivers both
			// true and false pass.
			if( TypedCompare(propertyBag, value, false) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
return(false);
			}
			return true;
		}
		private static string[] m_dependencies = { "ACCESS_TECHNO", "JDBC_DRIVER" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource JDBC_CUSTOM_URL

	#region DataSource DB_URL
	/// <summary>
	/// Connection URL for JDBC access, shown unless JDBC_CUSTOM_URL is false and required when it
	/// is true.
	/// </summary>
	internal sealed class DS_ORACLEDB_URLResolver : DS_ORACLEResourceResolverBase, IVisibleResolver, IValidResolver
	{
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
return(false);
			}
			// Hidden when the technology is not JDBC or the flag compares equal to false; e.g.
			// JDBC with a non-CUSTOM driver, whose flag defaults to false, hides the URL.
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0)
			{
return(false);
			}
			return true;
		}
		///  <summary>
		///  Validates a node's property value.
		///  </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Empty and null URLs are rejected only when JDBC is selected and the flag compares
			// equal to true; with the flag false or another technology any value passes.
			if( TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
			{
return(false);
			}
			if( Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
			{
return(false);
			}
			return true;
		}
		private static string[] m_dependencies = { "ACCESS_TECHNO", "JDBC_CUSTOM_URL" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource DB_URL

	#region DataSource CS_USETOCONNECT
	/// <summary>
	/// Chooses among Datasource, File and Driver, defaulting to Driver; CS_DSNAME and CS_DRVNAME
	/// read this value to decide their own visibility and validity.
	/// </summary>
	internal sealed class DS_ORACLECS_USETOCONNECTResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Driver";
			return true;
		}
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Shown for every technology except AS/400 Native, while IsApplicable narrows it to
			// ODBC.
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
return(false);
			}
			return true;
		}
		///  <summary>
		///  Indicates if a property is applicable.
		///  </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable only when ACCESS_TECHNO matches ODBC; for JDBC the setting is still
			// visible but reports false here.
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return true;
			}
			return false;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("Datasource", "Datasource")
			, new ValuesItem("File", "File")
			, new ValuesItem("Driver", "Driver")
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
		private static string[] m_dependencies = { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource CS_USETOCONNECT

	#region DataSource CS_DSNAME
	/// <summary>
	/// Data source name used when CS_USETOCONNECT is Datasource.
	/// </summary>
	internal sealed class DS_ORACLECS_DSNAMEResolver : DS_ORACLEResourceResolverBase, IVisibleResolver, IValidResolver
	{
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
return(false);
			}
			// Any of four conditions hides it, AS/400 Native having already returned: a connection
			// mode other than Datasource, or a technology of JDBC, EMBEDDED_SQL or ADONET; e.g.
			// ODBC with Datasource is shown.
			if( TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") != 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
			{
return(false);
			}
			return true;
		}
		///  <summary>
		///  Validates a node's property value.
		///  </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Required only for ODBC in Datasource mode; a technology that leaves the field
			// visible, such as Ruby, accepts an empty value.
			if( TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
return(false);
			}
			if( Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
return(false);
			}
			return true;
		}
		private static string[] m_dependencies = { "ACCESS_TECHNO", "CS_USETOCONNECT" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource CS_DSNAME

	#region DataSource CS_DRVNAME
	/// <summary>
	/// Driver name used when CS_USETOCONNECT is Driver, which is also that setting's default.
	/// </summary>
	internal sealed class DS_ORACLECS_DRVNAMEResolver : DS_ORACLEResourceResolverBase, IVisibleResolver, IValidResolver
	{
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
return(false);
			}
			// Same pattern as CS_DSNAME but keyed on Driver, with Ruby also hiding the field.
			if( TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)
			{
return(false);
			}
			return true;
		}
		///  <summary>
		///  Validates a node's property value.
		///  </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Required only for ODBC in Driver mode; e.g. ODBC with the default Driver mode and an
			// empty value fails this test.
			if( TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
return(false);
			}
			if( Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
return(false);
			}
			return true;
		}
		private static string[] m_dependencies = { "ACCESS_TECHNO", "CS_USETOCONNECT" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource CS_DRVNAME

	#region DataSource DS_CS_ORADRVTYPE
	/// <summary>
	/// Choice between ORACLI and WIRE, defaulting to ORACLI, visible outside AS/400 Native and
	/// applicable only to ODBC, like CS_USETOCONNECT.
	/// </summary>
	internal sealed class DS_ORACLEDS_CS_ORADRVTYPEResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "ORACLI";
			return true;
		}
		///  <summary>
		///  Indicates if a property is visible.
		///  </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
return(false);
			}
			return true;
		}
		///  <summary>
		///  Indicates if a property is applicable.
		///  </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if( TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// ORACLI and WIRE are the stored codes that GetDefaultValue uses; the second strings are
		/// their labels.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("ORACLI", "Through oracle client")
			, new ValuesItem("WIRE", "Thin client (wire protocol)")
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
		private static string[] m_dependencies = { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion // DataSource DS_CS_ORADRVTYPE
}
