/*
 * Defines resolvers for a set of connection properties: each class answers, for one property, some
 * mix of its default, whether it is shown, whether a value is valid and which fixed choices it
 * offers, mostly by reading other properties from the supplied IPropertyBag. ACCESS_TECHNO is the
 * hub that most visibility and validity rules test. The JDBC rules chain ACCESS_TECHNO,
 * JDBC_DRIVER, JDBC_CUSTOM_URL and then DB_URL, while CS_USETOCONNECT feeds CS_DSNAME. Every
 * resolver derives from one base that lazily creates a single shared ResourceManager. Each reports
 * through GetDependencies the property names its checks read, or null when it reads none.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Services;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
  /// <summary>
  /// Base for every resolver in this file; it adds only resource-manager access on top of
  /// ResolverBase, whose comparison and lookup helpers the subclasses call.
  /// </summary>
  internal class DS_INFORMIXResourceResolverBase : ResolverBase, IResourceManagerResolver
  {
    /// <summary>
    /// Static, so one instance is shared by all subclasses; it stays null until the first
    /// GetResourceManager call.
    /// </summary>
    private static ResourceManager m_ResourceManager;

    public System.Resources.ResourceManager GetResourceManager()
    {
      // The first call builds the manager for the given base name from the assembly of the calling
      // instance's type, and later calls return that same object.
      if (m_ResourceManager == null) {
        m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
      }
      return m_ResourceManager;
    }
  }

  /// <summary>
  /// Hidden property with a fixed default; neither method reads the bag, so GetDependencies returns
  /// null.
  /// </summary>
  internal sealed class DS_INFORMIXHelpKeywordResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver
  {
    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
			value = 24;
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
  /// Same shape as the help-keyword resolver: always hidden, constant default, no dependencies.
  /// </summary>
  internal sealed class DS_INFORMIXREORG_GENResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver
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
  /// Always hidden, with a boolean default of true and no dependencies.
  /// </summary>
  internal sealed class DS_INFORMIXMAIN_DSResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver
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
  /// Implements only visibility, so this resolver supplies no default; the property is always
  /// hidden.
  /// </summary>
  internal sealed class DS_INFORMIXDS_LAST_CHANGEResolver : DS_INFORMIXResourceResolverBase, IVisibleResolver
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
  /// Root choice list that most other resolvers test through TypedCompare; it reads nothing from
  /// the bag itself, so it has no dependencies.
  /// </summary>
  internal sealed class DS_INFORMIXACCESS_TECHNOResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IValuesResolver
  {
    public DS_INFORMIXACCESS_TECHNOResolver()
    {
    }

    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
			// The default must equal one of the stored values in m_values, here the ADO.NET entry.
			value = "ADONET";
      return true;
    }

    public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
    {
      return m_values;
    }

    public object GetValueFromName(string name)
    {
      // GetValue and GetName are base-class helpers that search m_values; every value-list
      // resolver in this file repeats this pattern.
      return this.GetValue(m_values, name);
    }

    public string GetNameFromValue(object value)
    {
      return this.GetName(m_values, value);
    }

    public bool GetNonExclusiveValuesSupported()
    {
      return false;
    }

    /// <summary>
    /// The first ValuesItem argument is the stored value other resolvers compare against, the
    /// second its label, so rules must test "AS/400 Native" rather than the label "iSeries Native".
    /// </summary>
    private static ValuesItem[] m_values = new ValuesItem[] {
                  new ValuesItem("ODBC", "ODBC"), 
                  new ValuesItem("JDBC", "JDBC"), 
                  new ValuesItem("EMBEDDED_SQL", "Embedded SQL"), 
                  new ValuesItem("ADONET", "ADO.NET"), 
                  new ValuesItem("Ruby", "Ruby"), 
                  new ValuesItem("AS/400 Native", "iSeries Native")};
    public string[] GetDependencies()
    {
      return null;
    }
  }

  /// <summary>
  /// Shown for every access technology except native access, the inverse of the DTALIB, PGMLIB,
  /// CREATE_SAVF, JRN400 and SORT_ATTRIBUTES rules.
  /// </summary>
  internal sealed class DS_INFORMIXCS_RPCPGMLResolver : DS_INFORMIXResourceResolverBase, IVisibleResolver
  {
    public DS_INFORMIXCS_RPCPGMLResolver()
    {
    }
    
		public bool IsVisible(IPropertyBag propertyBag)
    {
			// A 0 from TypedCompare marks a match on ACCESS_TECHNO, so the property hides exactly
			// when native access is chosen.
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;

			return true;
    }

    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		/// <summary>
		/// Lists ACCESS_TECHNO because IsVisible reads it; keep this array in step with the
		/// property names the checks use.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
  }

  /// <summary>
  /// Shown only when ACCESS_TECHNO is the native value.
  /// </summary>
  internal sealed class DS_INFORMIXDTALIBResolver : DS_INFORMIXResourceResolverBase, IValidResolver, IVisibleResolver
  {
    public DS_INFORMIXDTALIBResolver()
    {
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
				return false;

			return true;
    }

    public bool IsValid(IPropertyBag propertyBag, object value)
    {
			// Rejects null and the empty string whatever ACCESS_TECHNO holds, so validity does not
			// follow visibility: an empty value fails even while the property is hidden.
			if (this.Compare(propertyBag, value, null) == 0)
				return false;
			
				if (this.TypedCompare(propertyBag, value, "") == 0)
				return false;
			
			return true;
    }

    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
  }

  /// <summary>
  /// Same visibility and validity rules as the DTALIB resolver, applied to a separate property.
  /// </summary>
  internal sealed class DS_INFORMIXPGMLIBResolver : DS_INFORMIXResourceResolverBase, IValidResolver, IVisibleResolver
  {
    public DS_INFORMIXPGMLIBResolver()
    {
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
				return false;

			return true;
    }

    public bool IsValid(IPropertyBag propertyBag, object value)
    {
			if (this.Compare(propertyBag, value, null) == 0)
				return false;
			
				if (this.TypedCompare(propertyBag, value, "") == 0)
				return false;
			
			return true;
    }

    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
  }

  /// <summary>
  /// Yes/No choice shown only for native access, defaulting to Yes.
  /// </summary>
  internal sealed class DS_INFORMIXCREATE_SAVFResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
  {
    public DS_INFORMIXCREATE_SAVFResolver()
    {
    }

    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
			value = "Yes";
      return true;
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
				return false;

			return true;
    }

    public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
    {
      return m_values;
    }

    public object GetValueFromName(string name)
    {
      return this.GetValue(m_values, name);
    }

    public string GetNameFromValue(object value)
    {
      return this.GetName(m_values, value);
    }

    public bool GetNonExclusiveValuesSupported()
    {
      return false;
    }

    private static ValuesItem[] m_values = new ValuesItem[] {
                  new ValuesItem("Yes", "Yes"), 
                  new ValuesItem("No", "No")};
    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
  }

  /// <summary>
  /// Native-only property with a fixed default; it offers no value list and no validation.
  /// </summary>
  internal sealed class DS_INFORMIXJRN400Resolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver
  {
    public DS_INFORMIXJRN400Resolver()
    {
    }

    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
			value = "QSQJRN";
			return true;
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
				return false;

			return true;
    }

    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
  }

  /// <summary>
  /// Same shape as CREATE_SAVF: a Yes/No choice, default Yes, shown only for native access.
  /// </summary>
  internal sealed class DS_INFORMIXSORT_ATTRIBUTESResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
  {
    public DS_INFORMIXSORT_ATTRIBUTESResolver()
    {
    }

    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
			value = "Yes";
      return true;
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
				return false;

			return true;
    }

    public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
    {
      return m_values;
    }

    public object GetValueFromName(string name)
    {
      return this.GetValue(m_values, name);
    }

    public string GetNameFromValue(object value)
    {
      return this.GetName(m_values, value);
    }

    public bool GetNonExclusiveValuesSupported()
    {
      return false;
    }

    private static ValuesItem[] m_values = new ValuesItem[] {
                  new ValuesItem("Yes", "Yes"), 
                  new ValuesItem("No", "No")};
    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
  }

  internal sealed class DS_INFORMIXCONNECT_METHODResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
  {
    public DS_INFORMIXCONNECT_METHODResolver()
    {
    }

    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
			value = "OPSYS";
      return true;
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			// Net effect of both tests: visible only when ACCESS_TECHNO is EMBEDDED_SQL. ODBC, for
			// example, passes the first test and is hidden by the second.
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
				if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
				return false;

			return true;
    }

    public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
    {
      return m_values;
    }

    public object GetValueFromName(string name)
    {
      return this.GetValue(m_values, name);
    }

    public string GetNameFromValue(object value)
    {
      return this.GetName(m_values, value);
    }

    public bool GetNonExclusiveValuesSupported()
    {
      return false;
    }

    /// <summary>
    /// Stored values OPSYS and DBMS; the default OPSYS is one of them.
    /// </summary>
    private static ValuesItem[] m_values = new ValuesItem[] {
                  new ValuesItem("OPSYS", "Integrated to Operating System"), 
                  new ValuesItem("DBMS", "Database Server")};
    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
  }

  /// <summary>
  /// Chooses the JDBC driver class, shown only when ACCESS_TECHNO is JDBC; its CUSTOM entry is what
  /// the custom-driver and custom-URL resolvers below test.
  /// </summary>
  internal sealed class DS_INFORMIXJDBC_DRIVERResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
  {
    public DS_INFORMIXJDBC_DRIVERResolver()
    {
    }

    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
			// The default is one of the entries IsValid accepts, so it survives the filter in
			// GetValues.
			value = "com.informix.jdbc.IfxDriver";
			return true;
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;

			return true;
    }

    public bool IsValid(IPropertyBag propertyBag, object value)
    {
			// Rejects 17 specific driver names. Of the 20 entries in m_values only three pass: the
			// default, one other entry absent from this list, and CUSTOM. Any string not in this
			// list also passes.
			if (this.TypedCompare(propertyBag, value, "org.sqlite.JDBC") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "com.mysql.jdbc.Driver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "org.postgresql.Driver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "com.inet.tds.TdsDriver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "com.microsoft.jdbc.sqlserver.SQLServerDriver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "com.microsoft.sqlserver.jdbc.SQLServerDriver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "net.sourceforge.jtds.jdbc.Driver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "weblogic.jdbc.mssqlserver4.Driver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "oracle.jdbc.driver.OracleDriver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "com.inet.ora.OraDriver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "com.ibm.as400.access.AS400JDBCDriver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "com.ibm.db2.jdbc.app.DB2Driver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "com.ibm.db2.jcc.DB2Driver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "COM.ibm.db2.jdbc.app.DB2Driver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.db2.DB2Driver") == 0)
				return false;
				if (this.TypedCompare(propertyBag, value, "intersolv.jdbc.sequelink.SequeLinkDriver") == 0)
				return false;
			
			return true;
    }

    public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
    {
      // Filters the static list through IsValid on every call, so only the three accepted entries
      // are offered, while GetValueFromName and GetNameFromValue still search the full unfiltered
      // array.
      return Where<ValuesItem>(m_values, v => IsValid(propertyBag, v.Value));
    }

    public object GetValueFromName(string name)
    {
      return this.GetValue(m_values, name);
    }

    public string GetNameFromValue(object value)
    {
      return this.GetName(m_values, value);
    }

    public bool GetNonExclusiveValuesSupported()
    {
      return false;
    }

    private static ValuesItem[] m_values = new ValuesItem[] {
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
                  new ValuesItem("CUSTOM", "Custom Driver")};
    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
  }

  /// <summary>
  /// Custom driver name, shown only when ACCESS_TECHNO is JDBC and JDBC_DRIVER is CUSTOM.
  /// </summary>
  internal sealed class DS_INFORMIXJDBC_CUSTOM_DRIVERResolver : DS_INFORMIXResourceResolverBase, IValidResolver, IVisibleResolver
  {
    public DS_INFORMIXJDBC_CUSTOM_DRIVERResolver()
    {
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
				if ((this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0) || (this.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0))
				return false;

			return true;
    }

    public bool IsValid(IPropertyBag propertyBag, object value)
    {
			// Empty and null are rejected only under the same JDBC-plus-CUSTOM condition that
			// makes the property visible; with ACCESS_TECHNO set to ODBC, for example, an empty
			// value passes.
			if ((this.TypedCompare(propertyBag, value, "") == 0) && (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (this.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0))
				return false;
				if ((this.Compare(propertyBag, value, null) == 0) && (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (this.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0))
				return false;
			
			return true;
    }

    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		/// <summary>
		/// Both properties read by IsVisible and IsValid are listed here.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" , "JDBC_DRIVER" };
  }

  /// <summary>
  /// Boolean flag saying whether a custom URL is used; a CUSTOM driver turns it on both through the
  /// default and through validation.
  /// </summary>
  internal sealed class DS_INFORMIXJDBC_CUSTOM_URLResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
  {
    public DS_INFORMIXJDBC_CUSTOM_URLResolver()
    {
    }

    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
      // The default follows JDBC_DRIVER: CUSTOM gives true, any other value gives false.
      if (this.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0) {
				value = true;
				return true;
			} else if (this.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0) {
				value = false;
				return true;
			};
      value = null;
			return false;
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
				if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
				// The flag is hidden when JDBC_DRIVER is CUSTOM, so it cannot be switched off
				// there; with JDBC and any other driver it is shown.
				if ((this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (this.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0))
				return false;

			return true;
    }

    public bool IsValid(IPropertyBag propertyBag, object value)
    {
			// With JDBC and a CUSTOM driver, false is rejected, so the hidden flag must hold true,
			// which its default already provides; every other combination accepts any value.
			if ((this.TypedCompare(propertyBag, value, false) == 0) && (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (this.TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0))
				return false;
			
			return true;
    }

    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" , "JDBC_DRIVER" };
  }

  /// <summary>
  /// URL text whose visibility and validity depend on the flag above.
  /// </summary>
  internal sealed class DS_INFORMIXDB_URLResolver : DS_INFORMIXResourceResolverBase, IValidResolver, IVisibleResolver
  {
    public DS_INFORMIXDB_URLResolver()
    {
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
				// Hidden unless ACCESS_TECHNO is JDBC and JDBC_CUSTOM_URL is not false. JDBC with
				// the default driver gets a false flag by default and hides the URL, while JDBC
				// with CUSTOM shows it.
				if ((this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0) || (this.TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0))
				return false;

			return true;
    }

    public bool IsValid(IPropertyBag propertyBag, object value)
    {
			// Requires a non-empty, non-null URL only when JDBC is chosen and the flag is true,
			// the same case in which the property is shown.
			if ((this.TypedCompare(propertyBag, value, "") == 0) && (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (this.TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0))
				return false;
				if ((this.Compare(propertyBag, value, null) == 0) && (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (this.TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0))
				return false;
			
			return true;
    }

    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" , "JDBC_CUSTOM_URL" };
  }

  /// <summary>
  /// Selects how the connection is identified; its Datasource value decides whether CS_DSNAME is
  /// shown.
  /// </summary>
  internal sealed class DS_INFORMIXCS_USETOCONNECTResolver : DS_INFORMIXResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
  {
    public DS_INFORMIXCS_USETOCONNECTResolver()
    {
    }

    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
    {
			value = "Driver";
      return true;
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;

			return true;
    }

    /// <summary>
    /// Reports true only for ODBC, while visibility is broader: the property shows for every
    /// technology except native access.
    /// </summary>
    public bool IsApplicable(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				return true;
			return false;
    }

    public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(IPropertyBag propertyBag)
    {
      return m_values;
    }

    public object GetValueFromName(string name)
    {
      return this.GetValue(m_values, name);
    }

    public string GetNameFromValue(object value)
    {
      return this.GetName(m_values, value);
    }

    public bool GetNonExclusiveValuesSupported()
    {
      return false;
    }

    /// <summary>
    /// Stored values that CS_DSNAME compares against; the default Driver is one of them.
    /// </summary>
    private static ValuesItem[] m_values = new ValuesItem[] {
                  new ValuesItem("Datasource", "Datasource"), 
                  new ValuesItem("File", "File"), 
                  new ValuesItem("Driver", "Driver")};
    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
  }

  internal sealed class DS_INFORMIXCS_DSNAMEResolver : DS_INFORMIXResourceResolverBase, IValidResolver, IVisibleResolver
  {
    public DS_INFORMIXCS_DSNAMEResolver()
    {
    }
		
		public bool IsVisible(IPropertyBag propertyBag)
    {
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
				// Shown only with CS_USETOCONNECT set to Datasource and a technology other than
				// native, JDBC, EMBEDDED_SQL or ADONET; of the ACCESS_TECHNO choices that leaves
				// ODBC and Ruby.
				if (this.TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") != 0
				 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0
				 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0
				 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
				return false;

			return true;
    }

    public bool IsValid(IPropertyBag propertyBag, object value)
    {
			// Empty or null fails only with Datasource and ODBC; with Ruby and Datasource the
			// property is shown, yet an empty value passes.
			if ((this.TypedCompare(propertyBag, value, "") == 0) && this.TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 &&  this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				return false;
				if ((this.Compare(propertyBag, value, null) == 0) && this.TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 &&  this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
				return false;
			
			return true;
    }

    public string[] GetDependencies()
    {
      return m_dependencies;
    }
    
		/// <summary>
		/// Lists both properties that the visibility and validity tests read.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" , "CS_USETOCONNECT" };
  }
}
