/*
 * Resolvers for data-source properties. Each sealed class answers questions about one property:
 * its default, whether it is shown, which choices it offers, whether a value is accepted and, in
 * one case, whether it applies. Nearly every rule branches on ACCESS_TECHNO. JDBC_DRIVER,
 * JDBC_CUSTOM_URL and CS_USETOCONNECT add a second level that further narrows what is shown or
 * required. GetDependencies returns the property names a resolver's rules read, or null when its
 * answers are constant. Classes that offer choices keep them in a static ValuesItem array, and
 * those that also validate pass that array through their own IsValid.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	/// <summary>
	/// Holds a fixed integer default and is never shown, so the value is set without user input;
	/// with no rule reading other properties, its dependencies are null.
	/// </summary>
	internal sealed class DS_DB2400REORG_GENResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver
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
	/// Like the resolver above, but the hidden default is the boolean true rather than a number.
	/// </summary>
	internal sealed class DS_DB2400MAIN_DSResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver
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
	/// Only hides the property. It supplies no default, so unless something else sets the value,
	/// the bag has none for it.
	/// </summary>
	internal sealed class DS_DB2400DS_LAST_CHANGEResolver : DS_DB2400ResourceResolverBase, IVisibleResolver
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
	/// Resolves ACCESS_TECHNO, which almost every other resolver in this file reads. The first
	/// ValuesItem argument is the stored value those resolvers compare against; the second is the
	/// name shown for it.
	/// </summary>
	internal sealed class DS_DB2400ACCESS_TECHNOResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IValuesResolver, IValidResolver
	{
		/// <summary>
		/// Six entries. "AS/400 Native" is the stored value the native-only resolvers test for,
		/// although it is shown as "iSeries Native".
		/// </summary>
		static ValuesItem[] m_values =
			{
				new ValuesItem("ODBC" , "ODBC"),
				new ValuesItem("JDBC" , "JDBC"),
				new ValuesItem("EMBEDDED_SQL", "Embedded SQL"),
				new ValuesItem("ADONET", "ADO.NET"),
				new ValuesItem("Ruby", "Ruby"),
				new ValuesItem("AS/400 Native", "iSeries Native")
			};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default passes IsValid, so it is one of the offered choices.
			value = "ADONET";
			return true;
		}
		/// <summary>
		/// Rejects EMBEDDED_SQL. Because GetValues filters through this method, that entry is
		/// stored but never offered.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "EMBEDDED_SQL") == 0)
			{
				return false;
			}
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters the static list by IsValid for the current bag. Six entries become five,
			// since EMBEDDED_SQL is removed.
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
		/// <summary>
		/// Every values resolver in this file returns false here.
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
	/// Shown for every access technology except AS/400 Native. It is the inverse of the native-only
	/// resolvers below.
	/// </summary>
	internal sealed class DS_DB2400CS_RPCPGMLResolver : DS_DB2400ResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Lists ACCESS_TECHNO because IsVisible reads it.
		/// </summary>
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	internal sealed class DS_DB2400DTALIBResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		/// <summary>
		/// Visible only when ACCESS_TECHNO is AS/400 Native. Any other value, including one not in
		/// the list, hides it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Requires a value whether or not the field is visible. A null value fails the Compare
		/// check, and an empty string fails the TypedCompare check.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Same visibility and required-value rules as the DTALIB resolver, applied to a separate
	/// property.
	/// </summary>
	internal sealed class DS_DB2400PGMLIBResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Native-only yes/no property that defaults to Yes. It has no IsValid, so GetValues returns
	/// both entries unfiltered.
	/// </summary>
	internal sealed class DS_DB2400CREATE_SAVFResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IValuesResolver, IVisibleResolver
	{
		static ValuesItem[] m_values =
			{
				new ValuesItem("Yes", "Yes"),
				new ValuesItem("No", "No")
			};
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
				return false;
			}
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Returns the static array itself, so every caller gets the same instance.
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
	/// Native-only property with a fixed string default and no list or validation. Its dependency
	/// on ACCESS_TECHNO comes only from IsVisible.
	/// </summary>
	internal sealed class DS_DB2400JRN400Resolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "QSQJRN";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Same shape as the CREATE_SAVF resolver: native-only, Yes/No, defaulting to Yes, with no
	/// filtering.
	/// </summary>
	internal sealed class DS_DB2400SORT_ATTRIBUTESResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IValuesResolver, IVisibleResolver
	{
		static ValuesItem[] m_values =
			{
				new ValuesItem("Yes", "Yes"),
				new ValuesItem("No", "No")
			};
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
			{
				return false;
			}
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
	/// Offers two connection methods and defaults to OPSYS.
	/// </summary>
	internal sealed class DS_DB2400CONNECT_METHODResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IValuesResolver, IVisibleResolver
	{
		static ValuesItem[] m_values =
			{
				new ValuesItem("OPSYS", "Integrated to Operating System"),
				new ValuesItem("DBMS" , "Database Server")
			};
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "OPSYS";
			return true;
		}
		/// <summary>
		/// Visible only when ACCESS_TECHNO is EMBEDDED_SQL. AS/400 Native already fails the second
		/// check, so the net rule comes from that test alone.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
			{
				return false;
			}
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
	/// Resolves JDBC_DRIVER. The choices shown are only those that survive IsValid. Selecting
	/// CUSTOM switches on the JDBC_CUSTOM_DRIVER field and forces JDBC_CUSTOM_URL.
	/// </summary>
	internal sealed class DS_DB2400JDBC_DRIVERResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IValuesResolver, IVisibleResolver, IValidResolver
	{
		/// <summary>
		/// Twenty entries. Some display names end in a trailing space so that entries sharing a
		/// label text still have distinct names for GetValueFromName.
		/// </summary>
		static ValuesItem[] m_values =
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
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is not among the names IsValid rejects, so it stays in the filtered
			// list.
			value = "com.ibm.as400.access.AS400JDBCDriver";
			return true;
		}
		/// <summary>
		/// Visible only under JDBC. The AS/400 Native test hides nothing that the JDBC test would
		/// not also hide.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Rejects seventeen driver class names by exact TypedCompare match and accepts everything
		/// else. Of the twenty entries, the AS400 toolbox driver, the native DB2 driver and CUSTOM
		/// remain. The lower-case and upper-case IBM DB2 app-driver names differ only in case, and
		/// only the upper-case one is tested, so whether both survive depends on how TypedCompare
		/// treats case.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "org.sqlite.JDBC") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.mysql.jdbc.Driver") == 0)
			{
				return false;
			}
            if (TypedCompare(propertyBag, value, "org.postgresql.Driver") == 0)
            {
                return false;
            }
            if (TypedCompare(propertyBag, value, "com.inet.tds.TdsDriver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.microsoft.jdbc.sqlserver.SQLServerDriver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.microsoft.sqlserver.jdbc.SQLServerDriver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "net.sourceforge.jtds.jdbc.Driver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "weblogic.jdbc.mssqlserver4.Driver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "weblogic.jdbc.informix4.Driver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.informix.jdbc.IfxDriver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "oracle.jdbc.driver.OracleDriver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.inet.ora.OraDriver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.ibm.db2.jcc.DB2Driver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "COM.ibm.db2.jdbc.app.DB2Driver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.db2.DB2Driver") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "intersolv.jdbc.sequelink.SequeLinkDriver") == 0)
			{
				return false;
			}
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Applies the same IsValid filter that checks a stored value, so a driver that cannot
			// be picked also fails validation.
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
	/// <summary>
	/// Resolves the ADO.NET provider. Of four entries, IsValid drops Microsoft and Oracle, leaving
	/// HIS and IBM.
	/// </summary>
	internal sealed class DS_DB2400ADONET_DRIVERResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IValidResolver
	{
		static ValuesItem[] m_values =
			{
				new ValuesItem("HIS", "HIS Data Provider"),
				new ValuesItem("IBM", "IBM Data Provider"),
				new ValuesItem("Microsoft", "Microsoft Data Provider"),
				new ValuesItem("Oracle", "Oracle Data Provider")
			};
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		/// <summary>
		/// Supplies IBM only when ACCESS_TECHNO is ADONET. Otherwise it sets value to null and
		/// returns false, reporting that no default applies.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
			{
				value = "IBM";
				return true;
			}
			value = null;
			return false;
		}
		/// <summary>
		/// Visible only under ADONET, which matches the case in which GetDefaultValue provides a
		/// value.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0)
			{
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "Microsoft") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, "Oracle") == 0)
			{
				return false;
			}
			return true;
		}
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
	/// <summary>
	/// A free-text driver name that is shown and required only when ACCESS_TECHNO is JDBC and
	/// JDBC_DRIVER is CUSTOM. Both names are listed because both are read.
	/// </summary>
	internal sealed class DS_DB2400JDBC_CUSTOM_DRIVERResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_DRIVER" };
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") != 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Both checks also require the JDBC and CUSTOM state, so a blank or null value passes
		/// whenever the field is hidden. For example, under ODBC an empty string is valid.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				return false;
			}
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// A boolean that chooses between a custom URL and a generated one. Under a CUSTOM driver it is
	/// forced to true: it is hidden there and must be true.
	/// </summary>
	internal sealed class DS_DB2400JDBC_CUSTOM_URLResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_DRIVER" };
		/// <summary>
		/// Returns true for a CUSTOM driver and false for any other driver. The two conditions are
		/// complements, so one of them supplies the value before the fallback is reached.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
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
		/// <summary>
		/// Shown only under JDBC with a non-CUSTOM driver. Under CUSTOM it is hidden, because
		/// IsValid would reject false there anyway and the default already gives true.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Rejects false only when ACCESS_TECHNO is JDBC and JDBC_DRIVER is CUSTOM. This pairs with
		/// the hidden state so that a custom driver always uses a custom URL.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, false) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_DRIVER", "CUSTOM") == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Resolves the URL text. It depends on JDBC_CUSTOM_URL rather than on JDBC_DRIVER directly.
	/// </summary>
	internal sealed class DS_DB2400DB_URLResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_CUSTOM_URL" };
		/// <summary>
		/// Hidden unless ACCESS_TECHNO is JDBC, and hidden when JDBC_CUSTOM_URL equals false. Any
		/// other JDBC_CUSTOM_URL value, true or otherwise, leaves the field shown.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Requires a non-empty, non-null value only when JDBC_CUSTOM_URL equals true. A visibility
		/// test against false paired with a validity test against true means a value that is
		/// neither shows the field without requiring it.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
			{
				return false;
			}
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Chooses how ODBC-style connections are addressed, defaulting to Driver. Its Datasource
	/// choice is what makes CS_DSNAME appear.
	/// </summary>
	internal sealed class DS_DB2400CS_USETOCONNECTResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver, IVisibleResolver
	{
		static ValuesItem[] m_values =
			{
				new ValuesItem("Datasource", "Datasource"),
				new ValuesItem("File", "File"),
				new ValuesItem("Driver", "Driver")
			};
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Driver";
			return true;
		}
		/// <summary>
		/// Visible for every technology except AS/400 Native, including JDBC and ADONET.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Applicable only under ODBC, independently of IsVisible. Under JDBC, for example, it is
		/// visible but reported as not applicable.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return true;
			}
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
	/// Resolves the data source name, which depends on both ACCESS_TECHNO and the connect-by
	/// choice.
	/// </summary>
	internal sealed class DS_DB2400CS_DSNAMEResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT" };
		/// <summary>
		/// Shown only when CS_USETOCONNECT is Datasource and ACCESS_TECHNO is none of AS/400
		/// Native, JDBC, EMBEDDED_SQL or ADONET. In the list, that leaves ODBC and Ruby.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") != 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Requires a value only for ODBC with Datasource. Under Ruby with Datasource the field is
		/// visible, yet an empty or null name still passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return false;
			}
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "CS_USETOCONNECT", "Datasource") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
