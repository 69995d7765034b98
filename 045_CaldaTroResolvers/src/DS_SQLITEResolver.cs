/*
 * Supplies resolver classes for DS_SQLITE datastore properties, each answering default,
 * visibility, validity or allowed-value questions against a property bag. A shared base class
 * lazily creates one ResourceManager for all of them. The connection-related resolvers read
 * ACCESS_TECHNO and JDBC_DRIVER from the bag and report those names from GetDependencies. This is
 * how a change to the access technology or driver reaches CONNECT_METHOD, JDBC_DRIVER,
 * JDBC_CUSTOM_DRIVER and JDBC_CUSTOM_URL. Value lists are static arrays of ValuesItem pairs whose
 * first string is the value the checks compare against.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Reflection;
using System.Drawing.Design;
using CaldaTro.Common.Resolvers;
using System.Reflection.Emit;
using System.Resources;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Every resolver in this file derives from this class, so they all inherit TypedCompare,
	/// Compare, Where, GetValue and GetName from ResolverBase along with the shared resource
	/// manager.
	/// </summary>
	internal class DS_SQLITEResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so it is shared by every subclass rather than held per resolver instance.
		/// </summary>
		static System.Resources.ResourceManager m_ResourceManager;

		/// <summary>
		/// Creates the manager on first call and returns the cached one afterwards.
		/// </summary>
		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// Uses the assembly of the runtime type; every subclass is declared in this file,
				// so they all look up the "CaldaTro.Resolvers.Resources" resources in the same
				// assembly.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

    /// <summary>
    /// Hidden resolver with a fixed default and no dependencies.
    /// </summary>
    internal sealed class DS_SQLITEHelpKeywordResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
    	public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    	{
    		// Boxed int 92, returned with true to signal that a default exists.
    		value = 92;
    		return true;
    	}

    	/// <summary>
    	/// Returns false regardless of the bag, so this property is never shown.
    	/// </summary>
    	public bool IsVisible(IPropertyBag propertyBag)
    	{
    		return false;
    	}

    	/// <summary>
    	/// Null means no other property affects this resolver's answers.
    	/// </summary>
    	public string[] GetDependencies()
    	{
    		return null;
    	}
    }

    /// <summary>
    /// Same pattern as the HelpKeyword resolver: hidden, with a fixed int default of 8.
    /// </summary>
    internal sealed class DS_SQLITEREORG_GENResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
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
    /// Hidden, with a fixed default of bool true.
    /// </summary>
    internal sealed class DS_SQLITEMAIN_DSResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
    {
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
    /// Implements only visibility, not IDefaultResolver, so it supplies no default value; the
    /// property is hidden.
    /// </summary>
    internal sealed class DS_SQLITEDS_LAST_CHANGEResolver : DS_SQLITEResourceResolverBase, IVisibleResolver, IResolver
    {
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
    /// Has no visibility resolver, unlike the others here; it supplies a default and a closed list
    /// of six access technologies. ACCESS_TECHNO is the property the other resolvers in this file
    /// depend on.
    /// </summary>
    internal sealed class DS_SQLITEACCESS_TECHNOResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
    {
    	/// <summary>
    	/// The first string of each pair is the stored value: "ADONET" is the default, and other
    	/// resolvers test ACCESS_TECHNO against "JDBC", "EMBEDDED_SQL" and "AS/400 Native".
    	/// </summary>
    	static ValuesItem[] m_values = new ValuesItem[] {
    	new ValuesItem("ODBC", "ODBC"),
    	new ValuesItem("JDBC", "JDBC"),
    	new ValuesItem("EMBEDDED_SQL", "Embedded SQL"),
    	new ValuesItem("ADONET", "ADO.NET"),
    	new ValuesItem("Ruby", "Ruby"),
    	new ValuesItem("AS/400 Native", "iSeries Native"),
    	};

    	/// <summary>
    	/// "ADONET" is not "EMBEDDED_SQL" or "JDBC", so with this default CONNECT_METHOD and all
    	/// three JDBC resolvers report hidden.
    	/// </summary>
    	public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    	{
    		value = "ADONET";
    		return true;
    	}

    	/// <summary>
    	/// Returns the full list regardless of the bag, since no entry is filtered for this
    	/// property.
    	/// </summary>
    	public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
    	{
    		return m_values;
    	}

    	/// <summary>
    	/// Name/value mapping is done by the inherited helpers over the same static array.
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
    	/// False means only one value from the list can be chosen.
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
    /// Visibility depends on ACCESS_TECHNO, so that name is declared as its dependency.
    /// </summary>
    internal sealed class DS_SQLITECONNECT_METHODResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
    {
    	/// <summary>
    	/// Names the property read by IsVisible so a change to it can be tied back to this
    	/// resolver.
    	/// </summary>
    	static string[] m_dependencies = new string[] {"ACCESS_TECHNO",};
    	static ValuesItem[] m_values = new ValuesItem[] {
    	new ValuesItem("OPSYS", "Integrated to Operating System"),
    	new ValuesItem("DBMS", "Database Server"),
    	};

    	public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    	{
    		value = "OPSYS";
    		return true;
    	}

    	/// <summary>
    	/// Visible only when ACCESS_TECHNO is "EMBEDDED_SQL". For example, "ADONET" passes the
    	/// first test but fails the second and returns false.
    	/// </summary>
    	public bool IsVisible(IPropertyBag propertyBag)
    	{
    		// Checked first and returns false; an ACCESS_TECHNO of "AS/400 Native" also fails the
    		// "EMBEDDED_SQL" test on the next line.
    		if ( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0 ) return false; 
    		// A zero result from TypedCompare is treated as a match, so any other technology hides
    		// the property.
    		if ( TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0 ) return false; 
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
    /// Offers twenty drivers but accepts only those that IsValid does not reject, and filters the
    /// list it offers by the same rule.
    /// </summary>
    internal sealed class DS_SQLITEJDBC_DRIVERResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver, IResolver
    {
    	/// <summary>
    	/// IsVisible reads ACCESS_TECHNO, so that property is this resolver's dependency.
    	/// </summary>
    	static string[] m_dependencies = new string[] {"ACCESS_TECHNO",};
    	static ValuesItem[] m_values = new ValuesItem[] {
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
    	new ValuesItem("CUSTOM", "Custom Driver"),
    	};

    	/// <summary>
    	/// The default "org.sqlite.JDBC" is one of the two values IsValid accepts.
    	/// </summary>
    	public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    	{
    		value = "org.sqlite.JDBC";
    		return true;
    	}

    	/// <summary>
    	/// Visible only when ACCESS_TECHNO is "JDBC"; "AS/400 Native" is rejected first by its own
    	/// test.
    	/// </summary>
    	public bool IsVisible(IPropertyBag propertyBag)
    	{
    		if ( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 ) return false; 
    		return true;
    	}

    	/// <summary>
    	/// Rejects eighteen specific driver names and accepts anything else. Of the twenty list
    	/// entries, only "org.sqlite.JDBC" and "CUSTOM" pass; any value not named below, including
    	/// free text, also returns true.
    	/// </summary>
    	public bool IsValid(IPropertyBag propertyBag, object value)
    	{
    		// Each test compares the candidate value itself, not a bag property, so the bag serves
    		// only as context for the comparison.
    		if ( TypedCompare(propertyBag, value, "com.mysql.jdbc.Driver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "org.postgresql.Driver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "com.inet.tds.TdsDriver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "com.microsoft.jdbc.sqlserver.SQLServerDriver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "com.microsoft.sqlserver.jdbc.SQLServerDriver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "net.sourceforge.jtds.jdbc.Driver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "weblogic.jdbc.mssqlserver4.Driver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "weblogic.jdbc.informix4.Driver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "com.informix.jdbc.IfxDriver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "oracle.jdbc.driver.OracleDriver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "com.inet.ora.OraDriver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "com.ibm.as400.access.AS400JDBCDriver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "com.ibm.db2.jdbc.app.DB2Driver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "com.ibm.db2.jcc.DB2Driver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "COM.ibm.db2.jdbc.app.DB2Driver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.db2.DB2Driver") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, value, "intersolv.jdbc.sequelink.SequeLinkDriver") == 0 ) return false; 
    		// Reached only when none of the eighteen names matched.
    		return true;
    	}

    	/// <summary>
    	/// Offers only the entries that pass IsValid, so the selectable list holds two entries
    	/// while the other eighteen remain in m_values.
    	/// </summary>
    	public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
    	{
    		// The anonymous delegate captures propertyBag so that each item is checked with the
    		// same bag that GetValues received.
    		return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
    	}

    	/// <summary>
    	/// Maps against the unfiltered array, so names of rejected drivers still resolve to values
    	/// here even though GetValues does not offer them.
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
    /// A free-form custom driver field that matters only when the JDBC driver choice is "CUSTOM".
    /// </summary>
    internal sealed class DS_SQLITEJDBC_CUSTOM_DRIVERResolver : DS_SQLITEResourceResolverBase, IValidResolver, IVisibleResolver, IResolver
    {
    	/// <summary>
    	/// Both properties listed here are read by IsVisible and IsValid.
    	/// </summary>
    	static string[] m_dependencies = new string[] {"ACCESS_TECHNO", "JDBC_DRIVER",};

    	/// <summary>
    	/// Visible only when ACCESS_TECHNO is "JDBC" and JDBC_DRIVER is "CUSTOM".
    	/// </summary>
    	public bool IsVisible(IPropertyBag propertyBag)
    	{
    		if ( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0 ) return false; 
    		// Either mismatch hides the field; for example, JDBC with "org.sqlite.JDBC" returns
    		// false here.
    		if ( TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0 ) return false; 
    		return true;
    	}

    	/// <summary>
    	/// Requires a non-empty value only in the JDBC + CUSTOM case; in every other case any
    	/// value, including empty, is valid.
    	/// </summary>
    	public bool IsValid(IPropertyBag propertyBag, object value)
    	{
    		// The empty string is rejected when ACCESS_TECHNO is "JDBC" and JDBC_DRIVER is
    		// "CUSTOM"; with any other driver the same empty value passes.
    		if ( TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0 ) return false; 
    		// Null is handled separately with Compare rather than TypedCompare, but under the same
    		// JDBC + CUSTOM condition.
    		if ( Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0 ) return false; 
    		return true;
    	}

    	public string[] GetDependencies()
    	{
    		return m_dependencies;
    	}
    }

    /// <summary>
    /// A boolean setting whose default follows the JDBC driver choice and which must be true when
    /// the driver is "CUSTOM".
    /// </summary>
    internal sealed class DS_SQLITEJDBC_CUSTOM_URLResolver : DS_SQLITEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IResolver
    {
    	static string[] m_dependencies = new string[] {"ACCESS_TECHNO", "JDBC_DRIVER",};

    	/// <summary>
    	/// Returns a bool default: true when JDBC_DRIVER is "CUSTOM", false otherwise.
    	/// </summary>
    	public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    	{
    		// Example: with JDBC_DRIVER "CUSTOM" this yields true, so the default already
    		// satisfies IsValid.
    		if ( TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0 ) { value = true; return true; }; 
    		if ( TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0 ) { value = false; return true; }; 
    		value = null; return false;
    	}

    	/// <summary>
    	/// Visible only for JDBC with a non-CUSTOM driver; with CUSTOM it is hidden, so the user
    	/// cannot change it there.
    	/// </summary>
    	public bool IsVisible(IPropertyBag propertyBag)
    	{
    		if ( TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0 ) return false; 
    		if ( TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 ) return false; 
    		// Hides the setting exactly in the case where IsValid forbids false and the default is
    		// true.
    		if ( TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0 ) return false; 
    		return true;
    	}

    	/// <summary>
    	/// Rejects false only when ACCESS_TECHNO is "JDBC" and JDBC_DRIVER is "CUSTOM"; true, and
    	/// any value under other settings, passes.
    	/// </summary>
    	public bool IsValid(IPropertyBag propertyBag, object value)
    	{
    		// Example: JDBC + CUSTOM with value false returns false here; the same false with
    		// driver "org.sqlite.JDBC" returns true.
    		if ( TypedCompare(propertyBag, value, false) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0 ) return false; 
    		return true;
    	}

    	/// <summary>
    	/// Both properties read by the default, visibility and validity checks are listed here.
    	/// </summary>
    	public string[] GetDependencies()
    	{
    		return m_dependencies;
    	}
    }
}
