/*
 * Resolvers for the properties of a DB2/400 data source resource. For one property each, a sealed
 * class decides whether the property is shown, whether a candidate value is accepted, what its
 * default is and which choices it offers. It decides by reading other properties from the property
 * bag it is given. Every IsVisible reads ACCESS_TECHNO, and CS_USETOCONNECT, TRUSTED_CONNECTION,
 * USE_JDBC_DATASOURCE and the pool flags narrow the rules further. The comparisons and value-table
 * lookups come from DS_DB2400ResourceResolverBase, and a TypedCompare result of 0 is treated as a
 * match. The pool resolvers form a chain: PoolRWEnabled gates UnlimitedRWPool and RecycleRW, which
 * gate the pool size, startup and recycle-type properties.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Framework.Commands;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using CaldaTro.Common.Exceptions;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Resources;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Parts.SQL;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Strategies;
using CARC = Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Rules for the property tied to CS_USETOCONNECT "Driver". It is shown only for that choice
	/// and is required only for ODBC stores that use it.
	/// </summary>
	internal sealed class DS_DB2400CS_DRVNAMEResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "AS/400 Native";
			// An "AS/400 Native" store hides this property before anything else is read. Every
			// IsVisible in this file that begins with this test ends the same way for such a
			// store.
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			string v_CS_USETOCONNECT;
			v_CS_USETOCONNECT = "Driver";
			// The property is hidden unless CS_USETOCONNECT is "Driver", and it is also hidden for
			// JDBC, EMBEDDED_SQL, ADONET and Ruby. For example, ODBC with "Driver" reaches true,
			// while ODBC with "File" or Ruby with "Driver" returns false.
			if(TypedCompare(propertyBag,"CS_USETOCONNECT",v_CS_USETOCONNECT) != 0 || TypedCompare(propertyBag,"ACCESS_TECHNO","JDBC") == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO","EMBEDDED_SQL") == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO","ADONET") == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO","Ruby") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(CARC.IPropertyBag propertyBag, object value)
		{
			string v_ACCESS_TECHNO;
			object l_CS_USETOCONNECT;
			object l_ACCESS_TECHNO;
			// v_ACCESS_TECHNO holds the empty string that the candidate value is compared against,
			// not an access technology.
			v_ACCESS_TECHNO = "";
			l_CS_USETOCONNECT = "Driver";
			l_ACCESS_TECHNO = "ODBC";
			// The first argument here is the candidate value itself, not a property name. An empty
			// value is rejected only when CS_USETOCONNECT is "Driver" and ACCESS_TECHNO is "ODBC".
			// Every other combination accepts it.
			if(TypedCompare(propertyBag,value,v_ACCESS_TECHNO) == 0 && TypedCompare(propertyBag,"CS_USETOCONNECT",l_CS_USETOCONNECT) == 0 && TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			// This repeats the rule above for a null value, so both null and empty count as
			// missing. Any non-empty value passes both tests and returns true.
			if(Compare(propertyBag,value,null) == 0 && TypedCompare(propertyBag,"CS_USETOCONNECT",l_CS_USETOCONNECT) == 0 && TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// A shared static array, returned as the same instance to every caller of GetDependencies.
		/// </summary>
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","CS_USETOCONNECT"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Same pattern as the driver rules, but keyed on CS_USETOCONNECT "File".
	/// </summary>
	internal sealed class DS_DB2400CS_FLEDSNAMEResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "AS/400 Native";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			string v_CS_USETOCONNECT;
			object l_ACCESS_TECHNO;
			v_CS_USETOCONNECT = "File";
			l_ACCESS_TECHNO = "JDBC";
			// The property is hidden unless CS_USETOCONNECT is "File", and also for JDBC and
			// EMBEDDED_SQL. Unlike the "Driver" rule, ADONET and Ruby are not excluded, so an
			// ADONET store set to "File" still shows the property.
			if(TypedCompare(propertyBag,"CS_USETOCONNECT",v_CS_USETOCONNECT) != 0 || TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO","EMBEDDED_SQL") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(CARC.IPropertyBag propertyBag, object value)
		{
			string v_ACCESS_TECHNO;
			object l_CS_USETOCONNECT;
			object l_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "";
			l_CS_USETOCONNECT = "File";
			l_ACCESS_TECHNO = "ODBC";
			// An empty or null value is refused only for an ODBC store whose CS_USETOCONNECT is
			// "File". The null case follows in the next test.
			if(TypedCompare(propertyBag,value,v_ACCESS_TECHNO) == 0 && TypedCompare(propertyBag,"CS_USETOCONNECT",l_CS_USETOCONNECT) == 0 && TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			if(Compare(propertyBag,value,null) == 0 && TypedCompare(propertyBag,"CS_USETOCONNECT",l_CS_USETOCONNECT) == 0 && TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","CS_USETOCONNECT"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The property is shown only for ADONET stores and is required only with the "HIS"
	/// ADONET_DRIVER.
	/// </summary>
	internal sealed class DS_DB2400CS_CATALOGResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "AS/400 Native";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			// Any store that is not ADONET hides the property. The "AS/400 Native" test above can
			// therefore never change the result, but it keeps the common shape.
			if(TypedCompare(propertyBag,"ACCESS_TECHNO","ADONET") != 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(CARC.IPropertyBag propertyBag, object value)
		{
			string v_ACCESS_TECHNO;
			object l_ADONET_DRIVER;
			v_ACCESS_TECHNO = "";
			l_ADONET_DRIVER = "HIS";
			// An empty value fails only when ACCESS_TECHNO is "ADONET" and ADONET_DRIVER is "HIS".
			// An ADONET store with any other driver may leave this blank.
			if(TypedCompare(propertyBag,value,v_ACCESS_TECHNO) == 0 && TypedCompare(propertyBag,"ACCESS_TECHNO","ADONET") == 0 && TypedCompare(propertyBag,"ADONET_DRIVER",l_ADONET_DRIVER) == 0)
			{
				return false;
			}
			if(Compare(propertyBag,value,null) == 0 && TypedCompare(propertyBag,"ACCESS_TECHNO","ADONET") == 0 && TypedCompare(propertyBag,"ADONET_DRIVER",l_ADONET_DRIVER) == 0)
			{
				return false;
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","ADONET_DRIVER"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The property is visible for every store except "AS/400 Native". Whether it may be empty
	/// depends on the access technology.
	/// </summary>
	internal sealed class DS_DB2400CS_DBNAMEResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "AS/400 Native";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(CARC.IPropertyBag propertyBag, object value)
		{
			string v_ACCESS_TECHNO;
			object l_ACCESS_TECHNO;
			string v_CS_USETOCONNECT;
			object l_ACCESS_TECHNO_1;
			object l_JDBC_CUSTOM_URL;
			object l_ACCESS_TECHNO_2;
			object l_ACCESS_TECHNO_3;
			// Only the empty string, "ODBC", "Driver", "JDBC", "ADONET" and "Ruby" affect the
			// result. The comparisons whose results are discarded do not.
			v_ACCESS_TECHNO = "";
			l_ACCESS_TECHNO = "ODBC";
			v_CS_USETOCONNECT = "Driver";
			l_ACCESS_TECHNO_1 = "JDBC";
			l_JDBC_CUSTOM_URL = false;
			l_ACCESS_TECHNO_2 = "ADONET";
			l_ACCESS_TECHNO_3 = "Ruby";
			// Empty-value rule. The inner block is entered unless the store is ODBC without
			// "Driver". Inside it, JDBC is rejected at once, and any store other than JDBC, ADONET
			// or Ruby is rejected by the three-way test. Traced cases: ODBC with "Driver" is
			// rejected; ODBC with "File" passes; ADONET and Ruby pass; "AS/400 Native" is
			// rejected.
			if(TypedCompare(propertyBag,value,v_ACCESS_TECHNO) == 0)
			{
				if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) != 0 || TypedCompare(propertyBag,"CS_USETOCONNECT",v_CS_USETOCONNECT) == 0)
				{
					if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_1) == 0)
					{
						TypedCompare(propertyBag,"JDBC_CUSTOM_URL",l_JDBC_CUSTOM_URL);
						return false;
					}
					if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_2) != 0)
					{
						TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_3);
					}
					if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_1) != 0 && TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_2) != 0 && TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_3) != 0)
					{
						return false;
					}
				}
			}
			// The same decision tree applied to a null value, so null and empty behave alike for
			// every store.
			if(Compare(propertyBag,value,null) == 0)
			{
				if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) != 0 || TypedCompare(propertyBag,"CS_USETOCONNECT",v_CS_USETOCONNECT) == 0)
				{
					if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_1) == 0)
					{
						TypedCompare(propertyBag,"JDBC_CUSTOM_URL",l_JDBC_CUSTOM_URL);
						return false;
					}
					if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_2) != 0)
					{
						TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_3);
					}
					if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_1) != 0 && TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_2) != 0 && TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_3) != 0)
					{
						return false;
					}
				}
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","CS_USETOCONNECT","JDBC_CUSTOM_URL"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// For the server property, ODBC stores show it only with a driver connection. Whether it may
	/// be empty depends on JDBC settings, ADONET or Ruby.
	/// </summary>
	internal sealed class DS_DB2400CS_SERVERResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "AS/400 Native";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			string l_ACCESS_TECHNO;
			object v_CS_USETOCONNECT;
			l_ACCESS_TECHNO = "ODBC";
			v_CS_USETOCONNECT = "Driver";
			// Only ODBC can hide the property here, and only when CS_USETOCONNECT is not "Driver".
			// JDBC, ADONET, Ruby and EMBEDDED_SQL stores always show it.
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 && TypedCompare(propertyBag,"CS_USETOCONNECT",v_CS_USETOCONNECT) != 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(CARC.IPropertyBag propertyBag, object value)
		{
			string v_ACCESS_TECHNO;
			object l_ACCESS_TECHNO;
			object l_JDBC_CUSTOM_URL;
			object l_JDBC_DRIVER;
			object l_ACCESS_TECHNO_1;
			object l_ACCESS_TECHNO_2;
			v_ACCESS_TECHNO = "";
			l_ACCESS_TECHNO = "JDBC";
			l_JDBC_CUSTOM_URL = false;
			l_JDBC_DRIVER = "COM.ibm.db2.jdbc.app.DB2Driver";
			l_ACCESS_TECHNO_1 = "ADONET";
			l_ACCESS_TECHNO_2 = "Ruby";
			// Because && binds before ||, this reads (JDBC && JDBC_CUSTOM_URL false && JDBC_DRIVER
			// not the listed driver class) || ADONET || Ruby. So a JDBC store without a custom URL
			// needs a server unless its driver is exactly that class, while ADONET and Ruby always
			// need one.
			if(TypedCompare(propertyBag,value,v_ACCESS_TECHNO) == 0)
			{
				if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 && TypedCompare(propertyBag,"JDBC_CUSTOM_URL",l_JDBC_CUSTOM_URL) == 0 && TypedCompare(propertyBag,"JDBC_DRIVER",l_JDBC_DRIVER) != 0 || TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_1) == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_2) == 0)
				{
					return false;
				}
			}
			// The null value goes through the same grouped test, so a null server is refused in
			// exactly the cases where an empty one is.
			if(Compare(propertyBag,value,null) == 0)
			{
				if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 && TypedCompare(propertyBag,"JDBC_CUSTOM_URL",l_JDBC_CUSTOM_URL) == 0 && TypedCompare(propertyBag,"JDBC_DRIVER",l_JDBC_DRIVER) != 0 || TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_1) == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_2) == 0)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// A shared static array handed back unchanged by GetDependencies.
		/// </summary>
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","CS_USETOCONNECT","JDBC_CUSTOM_URL","JDBC_DRIVER"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The connection-timing choice: a fixed default of "First" and two choices, hidden for "AS/400
	/// Native" and EMBEDDED_SQL.
	/// </summary>
	internal sealed class DS_DB2400CS_CONNECTResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(CARC.IPropertyBag propertyBag, out object value)
		{
			// This default is set regardless of the store. The true return means a default exists.
			value = "First";
			return true;
		}

		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "AS/400 Native";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			string l_ACCESS_TECHNO;
			l_ACCESS_TECHNO = "EMBEDDED_SQL";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Value/label pairs. GetValueFromName and GetNameFromValue map between the two columns
		/// through the base helpers, so the values "First" and "Startup" are what get stored.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("First", "At first request"),new ValuesItem("Startup", "At application startup")};
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO"};

		public IEnumerable<ValuesItem> GetValues(CARC.IPropertyBag propertyBag)
		{
			// The full table is offered regardless of the bag, since this resolver has no IsValid
			// to filter with.
			return (m_values);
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
	/// A three-way choice whose default and allowed values both depend on whether the store is
	/// JDBC.
	/// </summary>
	internal sealed class DS_DB2400CS_CNTDLGResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(CARC.IPropertyBag propertyBag, out object value)
		{
			object l_ACCESS_TECHNO;
			l_ACCESS_TECHNO = "JDBC";
			// A non-JDBC store defaults to "1". A JDBC store falls to the next test and gets "2",
			// which keeps the default inside the list that GetValues offers under JDBC.
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) != 0)
			{
				value = "1";
				return true;
			}
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "JDBC";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				value = "2";
				return true;
			}
			value = null;
			return false;
		}

		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "AS/400 Native";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(CARC.IPropertyBag propertyBag, object value)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "JDBC";
			// "1" is the only value refused, and only for JDBC. The other two values, or anything
			// else, pass.
			if(TypedCompare(propertyBag,value,"1") == 0 && TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "JDBC";
			// The property applies only to JDBC and ODBC stores, even though IsVisible shows it
			// for every store except "AS/400 Native".
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO","ODBC") == 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// The stored values are "3", "2" and "1"; the text in the second column is only the label.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("3", "Always"),new ValuesItem("2", "Never"),new ValuesItem("1", "Automatic")};
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO"};

		public IEnumerable<ValuesItem> GetValues(CARC.IPropertyBag propertyBag)
		{
			// Each table entry is passed through IsValid with the same bag. Under JDBC the list
			// therefore shrinks to "3" and "2", and other stores get all three.
			return Where<ValuesItem>(m_values, delegate(ValuesItem v)
			{
				return IsValid(propertyBag,v.Value);
			});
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
	/// User id rules: hidden when the OS supplies the identity or the connection is trusted, and
	/// required for JDBC or for non-trusted ADONET/Ruby stores.
	/// </summary>
	internal sealed class DS_DB2400USER_IDResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			object l_CONNECT_METHOD;
			object l_TRUSTED_CONNECTION;
			v_ACCESS_TECHNO = "AS/400 Native";
			l_CONNECT_METHOD = "OPSYS";
			l_TRUSTED_CONNECTION = "Yes";
			// Three separate exits hide the field: an "AS/400 Native" store, an EMBEDDED_SQL store
			// with CONNECT_METHOD "OPSYS", and a TRUSTED_CONNECTION of "Yes".
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			string l_ACCESS_TECHNO;
			l_ACCESS_TECHNO = "EMBEDDED_SQL";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 && TypedCompare(propertyBag,"CONNECT_METHOD",l_CONNECT_METHOD) == 0)
			{
				return false;
			}
			// TRUSTED_CONNECTION is read through TypedCompareFromContext rather than TypedCompare,
			// and it is not among the names in m_dependencies.
			if(TypedCompareFromContext(propertyBag,"TRUSTED_CONNECTION",l_TRUSTED_CONNECTION) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(CARC.IPropertyBag propertyBag, object value)
		{
			string v_ACCESS_TECHNO;
			object l_ACCESS_TECHNO;
			string v_ACCESS_TECHNO_1;
			object l_TRUSTED_CONNECTION;
			object l_ACCESS_TECHNO_2;
			// The empty string checked against the candidate value. The _1 and _2 names hold
			// further access technologies used in the grouped test.
			v_ACCESS_TECHNO = "";
			l_ACCESS_TECHNO = "JDBC";
			v_ACCESS_TECHNO_1 = "ADONET";
			l_TRUSTED_CONNECTION = "Yes";
			l_ACCESS_TECHNO_2 = "Ruby";
			if(TypedCompare(propertyBag,value,v_ACCESS_TECHNO) == 0)
			{
				// This reads JDBC || (not trusted && (ADONET || Ruby)). A Ruby store therefore
				// needs no user id on a trusted connection, where the id is hidden, as in the
				// password rule below.
				if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 || TypedCompareFromContext(propertyBag,"TRUSTED_CONNECTION",l_TRUSTED_CONNECTION) != 0 && (TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO_1) == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_2) == 0))
				{
					return false;
				}
			}
			// A null user id is judged by the same grouped test as an empty one.
			if(Compare(propertyBag,value,null) == 0)
			{
				if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 || TypedCompareFromContext(propertyBag,"TRUSTED_CONNECTION",l_TRUSTED_CONNECTION) != 0 && (TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO_1) == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_2) == 0))
				{
					return false;
				}
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","CONNECT_METHOD"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The password follows exactly the same visibility and emptiness rules as the user id, so a
	/// change to one set of rules leaves the two fields out of step unless it is copied.
	/// </summary>
	internal sealed class DS_DB2400USER_PASSWORDResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			object l_CONNECT_METHOD;
			object l_TRUSTED_CONNECTION;
			v_ACCESS_TECHNO = "AS/400 Native";
			l_CONNECT_METHOD = "OPSYS";
			l_TRUSTED_CONNECTION = "Yes";
			// An "AS/400 Native" store, an EMBEDDED_SQL store with CONNECT_METHOD "OPSYS", or a
			// trusted connection each hide the password, as they hide the user id.
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			string l_ACCESS_TECHNO;
			l_ACCESS_TECHNO = "EMBEDDED_SQL";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 && TypedCompare(propertyBag,"CONNECT_METHOD",l_CONNECT_METHOD) == 0)
			{
				return false;
			}
			if(TypedCompareFromContext(propertyBag,"TRUSTED_CONNECTION",l_TRUSTED_CONNECTION) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(CARC.IPropertyBag propertyBag, object value)
		{
			string v_ACCESS_TECHNO;
			object l_ACCESS_TECHNO;
			string v_ACCESS_TECHNO_1;
			object l_TRUSTED_CONNECTION;
			object l_ACCESS_TECHNO_2;
			v_ACCESS_TECHNO = "";
			l_ACCESS_TECHNO = "JDBC";
			v_ACCESS_TECHNO_1 = "ADONET";
			l_TRUSTED_CONNECTION = "Yes";
			l_ACCESS_TECHNO_2 = "Ruby";
			if(TypedCompare(propertyBag,value,v_ACCESS_TECHNO) == 0)
			{
				// The parentheses make this JDBC || (not trusted && (ADONET || Ruby)). As for the
				// user id, a Ruby password may be empty when TRUSTED_CONNECTION is "Yes". Changing
				// the grouping changes which stores demand a password.
				if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 || TypedCompareFromContext(propertyBag,"TRUSTED_CONNECTION",l_TRUSTED_CONNECTION) != 0 && (TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO_1) == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_2) == 0))
				{
					return false;
				}
			}
			// A null password meets the same grouped condition as an empty one. For example, a
			// JDBC store rejects both regardless of TRUSTED_CONNECTION.
			if(Compare(propertyBag,value,null) == 0)
			{
				if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 || TypedCompareFromContext(propertyBag,"TRUSTED_CONNECTION",l_TRUSTED_CONNECTION) != 0 && (TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO_1) == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_2) == 0))
				{
					return false;
				}
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","CONNECT_METHOD"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Extra connection information: it has a default only for ADONET, and it is hidden for "AS/400
	/// Native", JDBC and EMBEDDED_SQL.
	/// </summary>
	internal sealed class DS_DB2400DS_DBMS_ADDINFOResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(CARC.IPropertyBag propertyBag, out object value)
		{
			object l_ACCESS_TECHNO_1;
			l_ACCESS_TECHNO_1 = "ADONET";
			// ADONET stores get "Naming=System". For any other store the method returns false with
			// a null value, meaning no default is supplied.
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO_1) == 0)
			{
				value = "Naming=System";
				return true;
			}
			value = null;
			return false;
		}

		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "AS/400 Native";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			string v_ACCESS_TECHNO_1;
			string v_ACCESS_TECHNO_2;
			v_ACCESS_TECHNO_1 = "JDBC";
			v_ACCESS_TECHNO_2 = "EMBEDDED_SQL";
			// ODBC, ADONET and Ruby stores all reach true. Only the two access technologies tested
			// here, and "AS/400 Native" above, hide the field.
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO_1) == 0 || TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO_2) == 0)
			{
				return false;
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// A switch that defaults to false and is shown only for JDBC stores. JDBC_DATASOURCE reads it.
	/// </summary>
	internal sealed class DS_DB2400USE_JDBC_DATASOURCEResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(CARC.IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "AS/400 Native";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			string v_ACCESS_TECHNO_1;
			v_ACCESS_TECHNO_1 = "JDBC";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO_1) != 0)
			{
				return false;
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The data source name is shown only for JDBC stores with USE_JDBC_DATASOURCE switched on, and
	/// it is required in that case.
	/// </summary>
	internal sealed class DS_DB2400JDBC_DATASOURCEResolver : DS_DB2400ResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "AS/400 Native";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) == 0)
			{
				return false;
			}
			string l_ACCESS_TECHNO;
			l_ACCESS_TECHNO = "JDBC";
			object l_USE_JDBC_DATASOURCE;
			l_USE_JDBC_DATASOURCE = false;
			// A JDBC store with USE_JDBC_DATASOURCE equal to false hides the name. Because that
			// switch defaults to false, a new JDBC store hides it until the switch is turned on.
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) != 0 || TypedCompare(propertyBag,"USE_JDBC_DATASOURCE",l_USE_JDBC_DATASOURCE) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(CARC.IPropertyBag propertyBag, object value)
		{
			string v_ACCESS_TECHNO;
			object l_ACCESS_TECHNO;
			object l_USE_JDBC_DATASOURCE;
			v_ACCESS_TECHNO = "";
			l_ACCESS_TECHNO = "JDBC";
			l_USE_JDBC_DATASOURCE = true;
			// An empty name is rejected only when the store is JDBC and USE_JDBC_DATASOURCE equals
			// true. In every other case the empty value passes.
			if(TypedCompare(propertyBag,value,v_ACCESS_TECHNO) == 0 && TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 && TypedCompare(propertyBag,"USE_JDBC_DATASOURCE",l_USE_JDBC_DATASOURCE) == 0)
			{
				return false;
			}
			if(Compare(propertyBag,value,null) == 0 && TypedCompare(propertyBag,"ACCESS_TECHNO",l_ACCESS_TECHNO) == 0 && TypedCompare(propertyBag,"USE_JDBC_DATASOURCE",l_USE_JDBC_DATASOURCE) == 0)
			{
				return false;
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","USE_JDBC_DATASOURCE"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The head of the pool chain: it defaults to true and is shown only for JDBC stores.
	/// UnlimitedRWPool, POOLSIZE_RW, POOL_STARTUP, RecycleRW and RecycleRWType each hide themselves
	/// when it is false.
	/// </summary>
	internal sealed class DS_DB2400PoolRWEnabledResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(CARC.IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "JDBC";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) != 0)
			{
				return false;
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The second link in the pool chain: it defaults to true and is hidden for non-JDBC stores or
	/// when PoolRWEnabled is false.
	/// </summary>
	internal sealed class DS_DB2400UnlimitedRWPoolResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(CARC.IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "JDBC";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) != 0)
			{
				return false;
			}
			object l_PoolRWEnabled;
			l_PoolRWEnabled = false;
			if(TypedCompare(propertyBag,"PoolRWEnabled",l_PoolRWEnabled) == 0)
			{
				return false;
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","PoolRWEnabled"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The pool size defaults to 10. It is visible only for JDBC with pooling enabled and
	/// UnlimitedRWPool not true, so with both defaults left at true it stays hidden.
	/// </summary>
	internal sealed class DS_DB2400POOLSIZE_RWResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		public bool GetDefaultValue(CARC.IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}

		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "JDBC";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) != 0)
			{
				return false;
			}
			object l_PoolRWEnabled;
			l_PoolRWEnabled = false;
			if(TypedCompare(propertyBag,"PoolRWEnabled",l_PoolRWEnabled) == 0)
			{
				return false;
			}
			object l_UnlimitedRWPool;
			l_UnlimitedRWPool = true;
			// An unlimited pool hides the size. The value stored at that time is still governed by
			// IsValid, whose test reads the same flag.
			if(TypedCompare(propertyBag,"UnlimitedRWPool",l_UnlimitedRWPool) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(CARC.IPropertyBag propertyBag, object value)
		{
			object l_UnlimitedRWPool;
			l_UnlimitedRWPool = false;
			// 0 is refused only while UnlimitedRWPool is false. With the flag true, 0 passes, and
			// so does any other number in either case.
			if(TypedCompare(propertyBag,value,0) == 0 && TypedCompare(propertyBag,"UnlimitedRWPool",l_UnlimitedRWPool) == 0)
			{
				return false;
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","PoolRWEnabled","UnlimitedRWPool"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The startup choice defaults to "No" and has the same three visibility gates as POOLSIZE_RW:
	/// JDBC, pooling enabled, and a pool that is not unlimited.
	/// </summary>
	internal sealed class DS_DB2400POOL_STARTUPResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(CARC.IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "JDBC";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) != 0)
			{
				return false;
			}
			object l_PoolRWEnabled;
			l_PoolRWEnabled = false;
			if(TypedCompare(propertyBag,"PoolRWEnabled",l_PoolRWEnabled) == 0)
			{
				return false;
			}
			object l_UnlimitedRWPool;
			l_UnlimitedRWPool = true;
			if(TypedCompare(propertyBag,"UnlimitedRWPool",l_UnlimitedRWPool) == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// The stored values and their labels are the same two strings, "No" and "Yes".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("No", "No"),new ValuesItem("Yes", "Yes")};
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","PoolRWEnabled","UnlimitedRWPool"};

		public IEnumerable<ValuesItem> GetValues(CARC.IPropertyBag propertyBag)
		{
			return (m_values);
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
	/// Recycling defaults to true and is shown for JDBC stores while PoolRWEnabled is not false.
	/// RecycleRWType depends on it.
	/// </summary>
	internal sealed class DS_DB2400RecycleRWResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(CARC.IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "JDBC";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) != 0)
			{
				return false;
			}
			object l_PoolRWEnabled;
			l_PoolRWEnabled = false;
			if(TypedCompare(propertyBag,"PoolRWEnabled",l_PoolRWEnabled) == 0)
			{
				return false;
			}
			return true;
		}
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","PoolRWEnabled"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// The recycle type defaults to "1". It adds a third gate to the pool chain and is hidden when
	/// RecycleRW is false.
	/// </summary>
	internal sealed class DS_DB2400RecycleRWTypeResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(CARC.IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}

		public bool IsVisible(CARC.IPropertyBag propertyBag)
		{
			string v_ACCESS_TECHNO;
			v_ACCESS_TECHNO = "JDBC";
			if(TypedCompare(propertyBag,"ACCESS_TECHNO",v_ACCESS_TECHNO) != 0)
			{
				return false;
			}
			object l_PoolRWEnabled;
			l_PoolRWEnabled = false;
			if(TypedCompare(propertyBag,"PoolRWEnabled",l_PoolRWEnabled) == 0)
			{
				return false;
			}
			object l_RecycleRW;
			l_RecycleRW = false;
			if(TypedCompare(propertyBag,"RecycleRW",l_RecycleRW) == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Stored values "1" and "2" with their labels. The default "1" is the first entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("1", "By creation time"),new ValuesItem("2", "By idle time")};
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO","PoolRWEnabled","RecycleRW"};

		public IEnumerable<ValuesItem> GetValues(CARC.IPropertyBag propertyBag)
		{
			return (m_values);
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
}
