/*
 * Holds the per-property rules for a DS_ORACLE resource: each sealed class answers, for one
 * property, whether it is shown, whether a candidate value passes, what its default is, whether it
 * applies and which choices it offers, by reading sibling properties from the IPropertyBag it is
 * handed. Every test goes through TypedCompare or Compare from the shared base class, and a result
 * of 0 is read as a match. Most decisions hinge on ACCESS_TECHNO, with CS_USETOCONNECT,
 * JDBC_CUSTOM_URL, JDBC_DRIVER, DS_CS_ORADRVTYPE, CONNECT_METHOD and TRUSTED_CONNECTION refining
 * them. Each IsVisible first hides its property when ACCESS_TECHNO is "AS/400 Native". The classes
 * shown declare only static fields: dependency-name arrays, each listing every property its
 * class's methods read, and fixed value lists.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	//DS_ORACLE_Resolvers

	#region internal sealed class DS_ORACLECS_FLEDSNAMEResolver
	internal sealed class DS_ORACLECS_FLEDSNAMEResolver : DS_ORACLEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The locals carry property names, not values: each is set to "" and then straight to
			// the name before TypedCompare reads that property from the bag. The same pattern
			// repeats in every method below.
			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strCS_USETOCONNECT ;
			strCS_USETOCONNECT = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strCS_USETOCONNECT = "CS_USETOCONNECT";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			// Hidden unless CS_USETOCONNECT is "File", and even with "File" it stays hidden for
			// JDBC and EMBEDDED_SQL. Example: ODBC with "File" reaches return true; ODBC with
			// "Driver" is hidden here.
			if ( TypedCompare (propertyBag,strCS_USETOCONNECT,"File") != 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"EMBEDDED_SQL") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strCS_USETOCONNECT ;
			strCS_USETOCONNECT = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strCS_USETOCONNECT = "CS_USETOCONNECT";
			// Here TypedCompare gets the candidate value itself rather than a property name. An
			// empty value fails only when CS_USETOCONNECT is "File" and ACCESS_TECHNO is "ODBC";
			// under any other combination a blank is accepted.
			if ( TypedCompare (propertyBag,value,"") == 0 && TypedCompare (propertyBag,strCS_USETOCONNECT,"File") == 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 ) {
				return false;
			}
			// The same rule repeated for a null value, tested through Compare instead of
			// TypedCompare, so a missing value and an empty string are refused under the same
			// conditions.
			if ( Compare (propertyBag,value,null) == 0 && TypedCompare (propertyBag,strCS_USETOCONNECT,"File") == 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 ) {
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns the shared static array itself, naming the two properties both methods above
		/// read.
		/// </summary>
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO", "CS_USETOCONNECT"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLECS_DBNAMEResolver
	/// <summary>
	/// Visibility depends on the technology and JDBC_CUSTOM_URL; the blank-value rule also brings
	/// in CS_USETOCONNECT for ODBC.
	/// </summary>
	internal sealed class DS_ORACLECS_DBNAMEResolver : DS_ORACLEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strJDBC_CUSTOM_URL ;
			strJDBC_CUSTOM_URL = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strJDBC_CUSTOM_URL = "JDBC_CUSTOM_URL";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			// && binds before ||, so this reads (JDBC with JDBC_CUSTOM_URL true) or ADONET or
			// Ruby. A JDBC source with JDBC_CUSTOM_URL false therefore keeps the field visible.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 && TypedCompare (propertyBag,strJDBC_CUSTOM_URL,true) == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"Ruby") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strJDBC_CUSTOM_URL ;
			strJDBC_CUSTOM_URL = "";
			string strCS_USETOCONNECT ;
			strCS_USETOCONNECT = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strJDBC_CUSTOM_URL = "JDBC_CUSTOM_URL";
			strCS_USETOCONNECT = "CS_USETOCONNECT";
			// For a blank value the outer test lets ODBC through only when CS_USETOCONNECT is
			// "Driver". Inside, JDBC without a custom URL is refused, and any technology other
			// than JDBC, ADONET or Ruby is refused. Traced: ODBC with "Driver" fails the second
			// inner test; ODBC with "File" is accepted; JDBC with JDBC_CUSTOM_URL true, ADONET and
			// Ruby are all accepted.
			if ( TypedCompare (propertyBag,value,"") == 0 ) {
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") != 0 || TypedCompare (propertyBag,strCS_USETOCONNECT,"Driver") == 0 ) {
					if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 && TypedCompare (propertyBag,strJDBC_CUSTOM_URL,false) == 0 ) {
						return false;
					}
					if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") != 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") != 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"Ruby") != 0 ) {
						return false;
					}
				}
			}
			// Repeats the blank rule for null through Compare; the two blocks must stay identical
			// for an empty and a missing value to be judged alike.
			if ( Compare (propertyBag,value,null) == 0 ) {
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") != 0 || TypedCompare (propertyBag,strCS_USETOCONNECT,"Driver") == 0 ) {
					if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 && TypedCompare (propertyBag,strJDBC_CUSTOM_URL,false) == 0 ) {
						return false;
					}
					if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") != 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") != 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"Ruby") != 0 ) {
						return false;
					}
				}
			}
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO", "JDBC_CUSTOM_URL", "CS_USETOCONNECT"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLECS_SERVERResolver
	/// <summary>
	/// Server name: its visibility keys on CS_USETOCONNECT, its blank-value rule on the JDBC driver
	/// and custom URL setting.
	/// </summary>
	internal sealed class DS_ORACLECS_SERVERResolver : DS_ORACLEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strCS_USETOCONNECT ;
			strCS_USETOCONNECT = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strCS_USETOCONNECT = "CS_USETOCONNECT";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			// ODBC shows the server only when it connects through "Driver"; every other technology
			// except AS/400 Native shows it.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 && TypedCompare (propertyBag,strCS_USETOCONNECT,"Driver") != 0 ) {
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strJDBC_DRIVER ;
			strJDBC_DRIVER = "";
			string strJDBC_CUSTOM_URL ;
			strJDBC_CUSTOM_URL = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strJDBC_DRIVER = "JDBC_DRIVER";
			strJDBC_CUSTOM_URL = "JDBC_CUSTOM_URL";
			// Precedence groups the three JDBC terms together: a blank server fails for JDBC
			// without a custom URL unless JDBC_DRIVER is the DB2 app driver named here, and always
			// fails for ADONET and Ruby. ODBC and any other technology accept a blank.
			if ( TypedCompare (propertyBag,value,"") == 0 ) {
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 && TypedCompare (propertyBag,strJDBC_CUSTOM_URL,false) == 0 && TypedCompare (propertyBag,strJDBC_DRIVER,"COM.ibm.db2.jdbc.app.DB2Driver") != 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"Ruby") == 0 ) {
					return false;
				}
			}
			// Null gets the same treatment as the empty string, through Compare.
			if ( Compare (propertyBag,value,null) == 0 ) {
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 && TypedCompare (propertyBag,strJDBC_CUSTOM_URL,false) == 0 && TypedCompare (propertyBag,strJDBC_DRIVER,"COM.ibm.db2.jdbc.app.DB2Driver") != 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"Ruby") == 0 ) {
					return false;
				}
			}
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// CS_USETOCONNECT serves IsVisible, while JDBC_DRIVER and JDBC_CUSTOM_URL serve IsValid.
		/// </summary>
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO", "CS_USETOCONNECT", "JDBC_CUSTOM_URL", "JDBC_DRIVER"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLEDBMS_PORTResolver
	internal sealed class DS_ORACLEDBMS_PORTResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		/// <summary>
		/// Yields "4003" for the SequeLink driver named below and "1521" for any other JDBC_DRIVER;
		/// ACCESS_TECHNO is not consulted, so a non-JDBC source also gets "1521".
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{

			string strJDBC_DRIVER ;
			strJDBC_DRIVER = "";
			strJDBC_DRIVER = "JDBC_DRIVER";
			if ( TypedCompare (propertyBag,strJDBC_DRIVER,"intersolv.jdbc.sequelink.SequeLinkDriver") == 0 ) {
				value = "4003";
				return true;
			}
			if ( TypedCompare (propertyBag,strJDBC_DRIVER,"intersolv.jdbc.sequelink.SequeLinkDriver") != 0 ) {
				value = "1521";
				return true;
			}
			value = null;
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strJDBC_CUSTOM_URL ;
			strJDBC_CUSTOM_URL = "";
			string strJDBC_DRIVER ;
			strJDBC_DRIVER = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strJDBC_CUSTOM_URL = "JDBC_CUSTOM_URL";
			strJDBC_DRIVER = "JDBC_DRIVER";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			// Taken with the next two tests, only JDBC is left visible: a technology other than
			// JDBC, ADONET or Ruby is hidden here, as is JDBC with JDBC_CUSTOM_URL true. Example:
			// ADONET enters this block, skips the inner return because it is ADONET, then is
			// hidden by the following if.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") != 0 || TypedCompare (propertyBag,strJDBC_CUSTOM_URL,true) == 0 ) {
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") != 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"Ruby") != 0 ) {
					return false;
				}
			}
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"Ruby") == 0 ) {
				return false;
			}
			// Last JDBC case: the DB2 app driver hides the port, so the field shows only for JDBC
			// with JDBC_CUSTOM_URL not true and any other driver.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 && TypedCompare (propertyBag,strJDBC_DRIVER,"COM.ibm.db2.jdbc.app.DB2Driver") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{


			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strJDBC_CUSTOM_URL ;
			strJDBC_CUSTOM_URL = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strJDBC_CUSTOM_URL = "JDBC_CUSTOM_URL";
			if ( TypedCompare (propertyBag,value,"") == 0 ) {
				// A blank port fails for JDBC with JDBC_CUSTOM_URL false and for ADONET. Ruby is
				// not in this test, unlike the server rule, so a blank port passes for Ruby and
				// for every other technology.
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 && TypedCompare (propertyBag,strJDBC_CUSTOM_URL,false) == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") == 0 ) {
					return false;
				}
			}
			// Null is judged by the same terms as the empty string.
			if ( Compare (propertyBag,value,null) == 0 ) {
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 && TypedCompare (propertyBag,strJDBC_CUSTOM_URL,false) == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") == 0 ) {
					return false;
				}
			}
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO", "JDBC_DRIVER", "JDBC_CUSTOM_URL"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLECS_CONNECTResolver
	/// <summary>
	/// Offers a fixed two-choice list with "First" as the default; it implements no validity rule,
	/// so GetValues returns both choices unfiltered.
	/// </summary>
	internal sealed class DS_ORACLECS_CONNECTResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{

			value = "First";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			// EMBEDDED_SQL hides this choice as well; all other technologies show it.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"EMBEDDED_SQL") == 0 ) {
				return false;
			}
			return true;
		}
		/// <summary>
		/// The first string of each entry is the value form, the one GetDefaultValue returns.
		/// </summary>
		private static ValuesItem[] m_values =
				{
					new ValuesItem("First", "At first request"),
					new ValuesItem("Startup", "At application startup")
				};
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLECS_CNTDLGResolver
	/// <summary>
	/// The default and the offered choices both shift with ACCESS_TECHNO, and the property applies
	/// only to JDBC and ODBC.
	/// </summary>
	internal sealed class DS_ORACLECS_CNTDLGResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			// Defaults to "1" for every technology but JDBC, which gets "2"; since IsValid refuses
			// "1" under JDBC, each default passes its own rule.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") != 0 ) {
				value = "1";
				return true;
			}
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 ) {
				value = "2";
				return true;
			}
			value = null;
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			// Only the pair of value "1" and JDBC is refused; "2" and "3" pass for every
			// technology.
			if ( TypedCompare (propertyBag,value,"1") == 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			// Applies only to JDBC and ODBC, even though IsVisible shows it for every technology
			// except AS/400 Native.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 ) {
				return true;
			}
			return false;
		}
		private static ValuesItem[] m_values =
				{
					new ValuesItem("3", "Always"),
					new ValuesItem("2", "Never"),
					new ValuesItem("1", "Automatic")
				};
		/// <summary>
		/// Filters the choices through IsValid with the current bag, so under JDBC the list is "3"
		/// then "2", and otherwise all three in this array's order.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return Where(m_values, v => IsValid(propertyBag, v.Value)); }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLETRUSTED_CONNECTIONResolver
	/// <summary>
	/// The default "No" passes IsValid under any technology, so the default is always offered.
	/// </summary>
	internal sealed class DS_ORACLETRUSTED_CONNECTIONResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			// Any technology other than ADONET is hidden, JDBC included, so the property shows
			// only for ADONET.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") != 0 ) {
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			// Only "Yes" is checked: it is refused for every technology but ADONET, while "No"
			// always passes.
			if ( TypedCompare (propertyBag,value,"Yes") == 0 ) {
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") != 0 ) {
					return false;
				}
			}
			return true;
		}
		private static ValuesItem[] m_values =
				{
					new ValuesItem("Yes", "Yes"),
					new ValuesItem("No", "No")
				};
		/// <summary>
		/// Through the IsValid filter, non-ADONET sources are offered only "No"; ADONET gets both.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return Where(m_values, v => IsValid(propertyBag, v.Value)); }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLEUSER_IDResolver
	/// <summary>
	/// Visibility and blank-value rules here are matched term for term by the password resolver
	/// below; keep the two in step when either changes.
	/// </summary>
	internal sealed class DS_ORACLEUSER_IDResolver : DS_ORACLEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strCONNECT_METHOD ;
			strCONNECT_METHOD = "";
			string strTRUSTED_CONNECTION ;
			strTRUSTED_CONNECTION = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strCONNECT_METHOD = "CONNECT_METHOD";
			strTRUSTED_CONNECTION = "TRUSTED_CONNECTION";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			// EMBEDDED_SQL hides the user ID only when CONNECT_METHOD is "OPSYS"; with any other
			// method it stays visible.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"EMBEDDED_SQL") == 0 && TypedCompare (propertyBag,strCONNECT_METHOD,"OPSYS") == 0 ) {
				return false;
			}
			// With a trusted connection no user ID is shown for any technology, even though
			// IsValid still rejects a blank one for JDBC.
			if ( TypedCompare (propertyBag,strTRUSTED_CONNECTION,"Yes") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strTRUSTED_CONNECTION ;
			strTRUSTED_CONNECTION = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strTRUSTED_CONNECTION = "TRUSTED_CONNECTION";
			if ( TypedCompare (propertyBag,value,"") == 0 ) {
				// A blank user ID is rejected for JDBC, or for ADONET or Ruby without a trusted
				// connection. For example, ADONET or Ruby with TRUSTED_CONNECTION "Yes" accepts a
				// blank value.
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 || TypedCompare (propertyBag,strTRUSTED_CONNECTION,"Yes") != 0 && (TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"Ruby") == 0) ) {
					return false;
				}
			}
			// Null repeats the blank rule through Compare, with the same technology and
			// trusted-connection terms.
			if ( Compare (propertyBag,value,null) == 0 ) {
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 || TypedCompare (propertyBag,strTRUSTED_CONNECTION,"Yes") != 0 && (TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"Ruby") == 0) ) {
					return false;
				}
			}
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO", "CONNECT_METHOD", "TRUSTED_CONNECTION"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLEUSER_PASSWORDResolver
	/// <summary>
	/// Shares every visibility and validity term with the user ID resolver above.
	/// </summary>
	internal sealed class DS_ORACLEUSER_PASSWORDResolver : DS_ORACLEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strCONNECT_METHOD ;
			strCONNECT_METHOD = "";
			string strTRUSTED_CONNECTION ;
			strTRUSTED_CONNECTION = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strCONNECT_METHOD = "CONNECT_METHOD";
			strTRUSTED_CONNECTION = "TRUSTED_CONNECTION";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"EMBEDDED_SQL") == 0 && TypedCompare (propertyBag,strCONNECT_METHOD,"OPSYS") == 0 ) {
				return false;
			}
			// A trusted connection hides the password for every technology, as it does the user
			// ID.
			if ( TypedCompare (propertyBag,strTRUSTED_CONNECTION,"Yes") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strTRUSTED_CONNECTION ;
			strTRUSTED_CONNECTION = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strTRUSTED_CONNECTION = "TRUSTED_CONNECTION";
			if ( TypedCompare (propertyBag,value,"") == 0 ) {
				// As in the user ID rule, the parentheses here tie the trusted-connection test to
				// both ADONET and Ruby. A blank password is therefore accepted for Ruby when
				// TRUSTED_CONNECTION is "Yes", but always rejected for JDBC.
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 || TypedCompare (propertyBag,strTRUSTED_CONNECTION,"Yes") != 0 && (TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"Ruby") == 0) ) {
					return false;
				}
			}
			// Null follows the blank rule. The Ruby exemption above needs TRUSTED_CONNECTION
			// "Yes", a value that property's own IsValid refuses unless ACCESS_TECHNO is ADONET.
			if ( Compare (propertyBag,value,null) == 0 ) {
				if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 || TypedCompare (propertyBag,strTRUSTED_CONNECTION,"Yes") != 0 && (TypedCompare (propertyBag,strACCESS_TECHNO,"ADONET") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"Ruby") == 0) ) {
					return false;
				}
			}
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO", "CONNECT_METHOD", "TRUSTED_CONNECTION"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLEDS_DBMS_ADDINFOResolver
	/// <summary>
	/// Visibility only; any value is accepted and no default is given.
	/// </summary>
	internal sealed class DS_ORACLEDS_DBMS_ADDINFOResolver : DS_ORACLEResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			// Hidden for JDBC and EMBEDDED_SQL; ODBC, ADONET, Ruby and any other technology show
			// it.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") == 0 || TypedCompare (propertyBag,strACCESS_TECHNO,"EMBEDDED_SQL") == 0 ) {
				return false;
			}
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLEDS_ODBCDRV_CNTSTR_DBATTResolver
	/// <summary>
	/// Defaults to "SID"; it is shown for all but AS/400 Native, yet applies, and refuses a blank,
	/// only for ODBC with DS_CS_ORADRVTYPE "WIRE".
	/// </summary>
	internal sealed class DS_ORACLEDS_ODBCDRV_CNTSTR_DBATTResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "SID";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strDS_CS_ORADRVTYPE ;
			strDS_CS_ORADRVTYPE = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strDS_CS_ORADRVTYPE = "DS_CS_ORADRVTYPE";
			// The blank rule uses the same two conditions as IsApplicable, so a blank is refused
			// exactly where the property applies.
			if ( TypedCompare (propertyBag,value,"") == 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 && TypedCompare (propertyBag,strDS_CS_ORADRVTYPE,"WIRE") == 0 ) {
				return false;
			}
			if ( Compare (propertyBag,value,null) == 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 && TypedCompare (propertyBag,strDS_CS_ORADRVTYPE,"WIRE") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strDS_CS_ORADRVTYPE ;
			strDS_CS_ORADRVTYPE = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strDS_CS_ORADRVTYPE = "DS_CS_ORADRVTYPE";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 && TypedCompare (propertyBag,strDS_CS_ORADRVTYPE,"WIRE") == 0 ) {
				return true;
			}
			return false;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO", "DS_CS_ORADRVTYPE"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLEDS_ODBCDRV_CNTSTR_ORASVCResolver
	/// <summary>
	/// Mirrors the resolver above with default "DBQ" and driver type "ORACLI" in place of "WIRE".
	/// </summary>
	internal sealed class DS_ORACLEDS_ODBCDRV_CNTSTR_ORASVCResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "DBQ";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strDS_CS_ORADRVTYPE ;
			strDS_CS_ORADRVTYPE = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strDS_CS_ORADRVTYPE = "DS_CS_ORADRVTYPE";
			if ( TypedCompare (propertyBag,value,"") == 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 && TypedCompare (propertyBag,strDS_CS_ORADRVTYPE,"ORACLI") == 0 ) {
				return false;
			}
			if ( Compare (propertyBag,value,null) == 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 && TypedCompare (propertyBag,strDS_CS_ORADRVTYPE,"ORACLI") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strDS_CS_ORADRVTYPE ;
			strDS_CS_ORADRVTYPE = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strDS_CS_ORADRVTYPE = "DS_CS_ORADRVTYPE";
			// Applies only with ODBC and "ORACLI"; with "WIRE" it is
			// DS_ORACLEDS_ODBCDRV_CNTSTR_DBATTResolver that applies.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 && TypedCompare (propertyBag,strDS_CS_ORADRVTYPE,"ORACLI") == 0 ) {
				return true;
			}
			return false;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO", "DS_CS_ORADRVTYPE"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLEDS_ODBCDRV_CNT_SRV_SRVATTResolver
	/// <summary>
	/// Defaults to "HOST" and, like the SID resolver, refuses a blank only for ODBC with "WIRE".
	/// </summary>
	internal sealed class DS_ORACLEDS_ODBCDRV_CNT_SRV_SRVATTResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "HOST";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strCS_USETOCONNECT ;
			strCS_USETOCONNECT = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strCS_USETOCONNECT = "CS_USETOCONNECT";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			// Visibility keys on CS_USETOCONNECT, as for the server, whereas IsValid and
			// IsApplicable key on DS_CS_ORADRVTYPE; for example ODBC with "File" and "WIRE" is
			// hidden but still applicable.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 && TypedCompare (propertyBag,strCS_USETOCONNECT,"Driver") != 0 ) {
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strDS_CS_ORADRVTYPE ;
			strDS_CS_ORADRVTYPE = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strDS_CS_ORADRVTYPE = "DS_CS_ORADRVTYPE";
			if ( TypedCompare (propertyBag,value,"") == 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 && TypedCompare (propertyBag,strDS_CS_ORADRVTYPE,"WIRE") == 0 ) {
				return false;
			}
			if ( Compare (propertyBag,value,null) == 0 && TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 && TypedCompare (propertyBag,strDS_CS_ORADRVTYPE,"WIRE") == 0 ) {
				return false;
			}
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			string strDS_CS_ORADRVTYPE ;
			strDS_CS_ORADRVTYPE = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			strDS_CS_ORADRVTYPE = "DS_CS_ORADRVTYPE";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"ODBC") == 0 && TypedCompare (propertyBag,strDS_CS_ORADRVTYPE,"WIRE") == 0 ) {
				return true;
			}
			return false;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO", "CS_USETOCONNECT", "DS_CS_ORADRVTYPE"
			};
	}
	#endregion

	#region internal sealed class DS_ORACLEUSE_JDBC_DATASOURCEResolver
	/// <summary>
	/// A flag shown only for JDBC, with no validity rule.
	/// </summary>
	internal sealed class DS_ORACLEUSE_JDBC_DATASOURCEResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the boolean false, not a string like the other defaults in this file.
			value = false;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{

			string strACCESS_TECHNO ;
			strACCESS_TECHNO = "";
			strACCESS_TECHNO = "ACCESS_TECHNO";
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"AS/400 Native") == 0 ) {
				return false;
			}
			// Every technology other than JDBC hides it.
			if ( TypedCompare (propertyBag,strACCESS_TECHNO,"JDBC") != 0 ) {
				return false;
			}
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] 
			{
				"ACCESS_TECHNO"
			};
	}
	#endregion

}
