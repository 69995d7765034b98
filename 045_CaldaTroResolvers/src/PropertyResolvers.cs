/*
 * Holds one resolver per property of a MySQL data source definition. Each resolver answers, from
 * the other properties held in an IPropertyBag, whether its property is shown, whether a value is
 * accepted, what default it takes and which fixed choices it offers. All of them read the bag
 * through the base class helpers TypedCompare, Compare and TypedCompareFromContext, treating a
 * result of 0 as a match. ACCESS_TECHNO gates most rules. PoolRWEnabled, UnlimitedRWPool,
 * RecycleRW and MAIN_DS gate further groups, so editing one resolver's condition can change which
 * related properties appear. GetDependencies returns the property names each resolver declares for
 * its rules.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System;
using System.Collections.Generic;
namespace CaldaTro.Resolvers
{
/// <summary>
/// Resolver for CS_SERVER: its visibility depends on the access technology and the ODBC connect
/// choice, and its validity decides when an empty or null server is refused.
/// </summary>
internal sealed class DS_MYSQLCS_SERVERResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
{
/// <summary>
/// Hidden for AS/400 Native, and for ODBC unless CS_USETOCONNECT is "Driver". For example, ODBC
/// with "Driver" is visible, ODBC with any other choice is hidden, and JDBC or ADONET is visible.
/// </summary>
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0 && this.TypedCompare(propertyBag, "CS_USETOCONNECT", "Driver") != 0)
{
return false;
}
return true;
}
/// <summary>
/// Any value that matches neither the empty string nor null is accepted. Only a blank server is
/// checked against the access technology.
/// </summary>
public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
{
// Because && binds tighter than ||, the test reads as (JDBC, no custom URL and a driver other than
// the DB2 app class) or ADONET or Ruby. With JDBC and that DB2 driver, an empty server passes;
// with a custom URL it also passes.
if (this.TypedCompare(propertyBag, value, "") == 0)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && this.TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0 && this.TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") != 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)
{
return false;
}
}
// Repeats the same rule for null, so a value that was never set is judged exactly like an empty
// string; changing one block without the other would make the two cases disagree.
if (this.Compare(propertyBag, value, (object) null) == 0)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && this.TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0 && this.TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") != 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0)
{
return false;
}
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLCS_SERVERResolver.m_dependencies;
}
/// <summary>
/// Shared by every instance and returned as the same array on each call, so it must not be modified
/// by callers.
/// </summary>
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CS_USETOCONNECT", "JDBC_CUSTOM_URL", "JDBC_DRIVER" };
}
/// <summary>
/// Resolver for DBMS_PORT: it supplies a default port and shows and requires the port only for the
/// technologies that build the connection from server and port.
/// </summary>
internal sealed class DS_MYSQLDBMS_PORTResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
// The default is the string "3306", not an integer, so comparisons elsewhere see a text value.
value = "3306";
return true;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
{
return false;
}
// The outer test is true unless the source is JDBC without a custom URL. The inner test then hides
// the port unless the technology is ADONET or Ruby. For example, ODBC is hidden, JDBC with a
// custom URL is hidden, and Ruby is visible.
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || this.TypedCompare(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0 && this.TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") != 0)
{
return false;
}
}
// Even a JDBC source without a custom URL hides the port when the driver is the DB2 app class.
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && this.TypedCompare(propertyBag, "JDBC_DRIVER", "COM.ibm.db2.jdbc.app.DB2Driver") == 0)
{
return false;
}
return true;
}
public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
{
if (this.TypedCompare(propertyBag, value, "") == 0)
{
// An empty port is refused for JDBC without a custom URL, or for ADONET. Ruby shows the port but
// accepts it empty, because Ruby is not part of this test.
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && this.TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
{
return false;
}
}
if (this.Compare(propertyBag, value, (object) null) == 0)
{
// Same rule applied to null, keeping a missing port and an empty port consistent.
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && this.TypedCompare(propertyBag, "JDBC_CUSTOM_URL", false) == 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
{
return false;
}
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLDBMS_PORTResolver.m_dependencies;
}
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "JDBC_CUSTOM_URL", "JDBC_DRIVER" };
}
/// <summary>
/// Resolver for CS_CONNECT: it offers a fixed two-entry choice with "First" as the default, and
/// hides the property for AS/400 Native and EMBEDDED_SQL.
/// </summary>
internal sealed class DS_MYSQLCS_CONNECTResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IValuesResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
value = "First";
return true;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
{
return false;
}
return true;
}
/// <summary>
/// Returns the whole table without filtering, so both choices are offered whatever the other
/// properties hold.
/// </summary>
public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
return DS_MYSQLCS_CONNECTResolver.m_values;
}
/// <summary>
/// Maps between entry names and values through the base GetValue helper over the same static table
/// that GetValues returns.
/// </summary>
public object GetValueFromName(string name)
{
return this.GetValue(DS_MYSQLCS_CONNECTResolver.m_values, name);
}
public string GetNameFromValue(object value)
{
return this.GetName(DS_MYSQLCS_CONNECTResolver.m_values, value);
}
public bool GetNonExclusiveValuesSupported()
{
return false;
}
public string[] GetDependencies()
{
return DS_MYSQLCS_CONNECTResolver.m_dependencies;
}
/// <summary>
/// Each entry pairs a stored value with its display text. GetDefaultValue returns "First", the
/// first value here.
/// </summary>
private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] { new Jalnora.Common.Properties.ValuesItem("First", "At first request"), new Jalnora.Common.Properties.ValuesItem("Startup", "At application startup") };
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
}
/// <summary>
/// Resolver for CS_CNTDLG: its default, its accepted values and the choices it lists all depend on
/// whether the source uses JDBC.
/// </summary>
internal sealed class DS_MYSQLCS_CNTDLGResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IApplyResolver, Jalnora.Common.Properties.IValuesResolver
{
/// <summary>
/// Non-JDBC sources get "1" and JDBC sources get "2". The JDBC default therefore never lands on the
/// one value IsValid refuses for JDBC.
/// </summary>
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
{
value = "1";
return true;
}
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
{
value = "2";
return true;
}
value = null;
return false;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
{
return false;
}
return true;
}
/// <summary>
/// Refuses only the pair of value "1" with JDBC. Every other value, including any not in the table,
/// passes.
/// </summary>
public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
{
if (this.TypedCompare(propertyBag, value, "1") == 0 && this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
{
return false;
}
return true;
}
/// <summary>
/// Unlike IsVisible, applicability is limited to JDBC and ODBC, so an ADONET source sees the
/// property but it is not applied.
/// </summary>
public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
{
return true;
}
return false;
}
/// <summary>
/// Filters the table through IsValid with the same bag. For JDBC the entry "1" drops out and only
/// "3" and "2" remain; for other technologies all three are listed. Changing IsValid therefore
/// changes this list too.
/// </summary>
public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
return CaldaTro.Common.Resolvers.ResolverBase.Where(DS_MYSQLCS_CNTDLGResolver.m_values, delegate(Jalnora.Common.Properties.ValuesItem v)
{
return this.IsValid(propertyBag, v.Value);
}
);
}
public object GetValueFromName(string name)
{
return this.GetValue(DS_MYSQLCS_CNTDLGResolver.m_values, name);
}
public string GetNameFromValue(object value)
{
return this.GetName(DS_MYSQLCS_CNTDLGResolver.m_values, value);
}
public bool GetNonExclusiveValuesSupported()
{
return false;
}
public string[] GetDependencies()
{
return DS_MYSQLCS_CNTDLGResolver.m_dependencies;
}
/// <summary>
/// Values are kept as strings "3", "2" and "1", which GetDefaultValue and IsValid compare against
/// directly.
/// </summary>
private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] { new Jalnora.Common.Properties.ValuesItem("3", "Always"), new Jalnora.Common.Properties.ValuesItem("2", "Never"), new Jalnora.Common.Properties.ValuesItem("1", "Automatic") };
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
}
/// <summary>
/// Resolver for USER_ID: the user ID is hidden and may be left empty when the connection does not
/// rely on it.
/// </summary>
internal sealed class DS_MYSQLUSER_IDResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
{
/// <summary>
/// Hidden for AS/400 Native, for EMBEDDED_SQL that connects with CONNECT_METHOD "OPSYS", and when
/// TRUSTED_CONNECTION reads "Yes" through TypedCompareFromContext.
/// </summary>
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 && this.TypedCompare(propertyBag, "CONNECT_METHOD", "OPSYS") == 0)
{
return false;
}
if (this.TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") == 0)
{
return false;
}
return true;
}
public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
{
// Only an empty or null user ID can be refused; any other value passes.
if (this.TypedCompare(propertyBag, value, "") == 0)
{
// Grouped as: JDBC, or TRUSTED_CONNECTION not "Yes" together with ADONET or Ruby. So Ruby refuses
// an empty user ID only while TRUSTED_CONNECTION is not "Yes", and JDBC always refuses it.
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || this.TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 && (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))
{
return false;
}
}
// Same grouped condition as the empty-string case, applied to null.
if (this.Compare(propertyBag, value, (object) null) == 0)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || this.TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 && (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))
{
return false;
}
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLUSER_IDResolver.m_dependencies;
}
/// <summary>
/// Lists ACCESS_TECHNO and CONNECT_METHOD; TRUSTED_CONNECTION is read through
/// TypedCompareFromContext and does not appear here.
/// </summary>
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CONNECT_METHOD" };
}
/// <summary>
/// Resolver for USER_PASSWORD, with the same visibility and validity rules as the user ID resolver.
/// </summary>
internal sealed class DS_MYSQLUSER_PASSWORDResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
{
/// <summary>
/// For example, ADONET with TRUSTED_CONNECTION "Yes" hides the password, and IsValid accepts it
/// empty, so a hidden field cannot block the definition.
/// </summary>
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 && this.TypedCompare(propertyBag, "CONNECT_METHOD", "OPSYS") == 0)
{
return false;
}
if (this.TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") == 0)
{
return false;
}
return true;
}
public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
{
if (this.TypedCompare(propertyBag, value, "") == 0)
{
// Grouped as in the user ID rule: JDBC, or TRUSTED_CONNECTION not "Yes" together with
// ADONET or Ruby. So a Ruby source with TRUSTED_CONNECTION "Yes" accepts an empty password, as
// it does an empty user ID.
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || this.TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 && (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))
{
return false;
}
}
// Null is judged by the same rule as the empty string.
if (this.Compare(propertyBag, value, (object) null) == 0)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || this.TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 && (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))
{
return false;
}
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLUSER_PASSWORDResolver.m_dependencies;
}
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "CONNECT_METHOD" };
}
/// <summary>
/// Resolver for DS_DBMS_ADDINFO, which only controls visibility.
/// </summary>
internal sealed class DS_MYSQLDS_DBMS_ADDINFOResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver
{
/// <summary>
/// Visible for any technology other than AS/400 Native, JDBC and EMBEDDED_SQL, so ODBC, ADONET and
/// Ruby show it.
/// </summary>
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || this.TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
{
return false;
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLDS_DBMS_ADDINFOResolver.m_dependencies;
}
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
}
/// <summary>
/// Resolver for the USE_JDBC_DATASOURCE flag: a boolean that defaults to false and is shown only
/// for JDBC.
/// </summary>
internal sealed class DS_MYSQLUSE_JDBC_DATASOURCEResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
// The default is a boxed bool, matching the true and false that other resolvers compare
// USE_JDBC_DATASOURCE against.
value = false;
return true;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
{
return false;
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLUSE_JDBC_DATASOURCEResolver.m_dependencies;
}
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
}
/// <summary>
/// Resolver for JDBC_DATASOURCE, the name used when the JDBC source is taken from a data source
/// rather than built from other properties.
/// </summary>
internal sealed class DS_MYSQLJDBC_DATASOURCEResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
{
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
{
return false;
}
// Hidden unless the source is JDBC and USE_JDBC_DATASOURCE is not false.
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0 || this.TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", false) == 0)
{
return false;
}
return true;
}
/// <summary>
/// An empty or null name is refused only for JDBC with USE_JDBC_DATASOURCE true; in every other
/// state any value, even empty, passes.
/// </summary>
public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
{
if (this.TypedCompare(propertyBag, value, "") == 0 && this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && this.TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", true) == 0)
{
return false;
}
if (this.Compare(propertyBag, value, (object) null) == 0 && this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && this.TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", true) == 0)
{
return false;
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLJDBC_DATASOURCEResolver.m_dependencies;
}
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "USE_JDBC_DATASOURCE" };
}
/// <summary>
/// Resolver for PoolRWEnabled: a boolean defaulting to true and shown only for JDBC. The pool
/// resolvers below hide themselves when it is false.
/// </summary>
internal sealed class DS_MYSQLPoolRWEnabledResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
value = true;
return true;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
{
return false;
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLPoolRWEnabledResolver.m_dependencies;
}
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
}
/// <summary>
/// Resolver for UnlimitedRWPool, defaulting to true. It is shown only for JDBC while PoolRWEnabled
/// is not false.
/// </summary>
internal sealed class DS_MYSQLUnlimitedRWPoolResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
value = true;
return true;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
{
return false;
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLUnlimitedRWPoolResolver.m_dependencies;
}
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled" };
}
/// <summary>
/// Resolver for POOLSIZE_RW: an integer pool size defaulting to 10, shown only while the pool is
/// enabled and not unlimited.
/// </summary>
internal sealed class DS_MYSQLPOOLSIZE_RWResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
// The default is a boxed int, and IsValid compares against the int 0 rather than a string.
value = 10;
return true;
}
/// <summary>
/// Needs JDBC, PoolRWEnabled not false and UnlimitedRWPool not true. With the defaults (pool
/// enabled, unlimited true), the size stays hidden.
/// </summary>
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "UnlimitedRWPool", true) == 0)
{
return false;
}
return true;
}
/// <summary>
/// Refuses 0 only when UnlimitedRWPool is false. For example, a size of 0 with a limited pool
/// fails, and 10 passes. Values other than 0 are not range-checked here.
/// </summary>
public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
{
if (this.TypedCompare(propertyBag, value, 0) == 0 && this.TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
{
return false;
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLPOOLSIZE_RWResolver.m_dependencies;
}
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "UnlimitedRWPool" };
}
/// <summary>
/// Resolver for POOL_STARTUP: a "No"/"Yes" choice defaulting to "No", gated exactly like the pool
/// size.
/// </summary>
internal sealed class DS_MYSQLPOOL_STARTUPResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IValuesResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
value = "No";
return true;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "UnlimitedRWPool", true) == 0)
{
return false;
}
return true;
}
/// <summary>
/// Returns the full two-entry table; nothing is filtered by the bag.
/// </summary>
public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
return DS_MYSQLPOOL_STARTUPResolver.m_values;
}
public object GetValueFromName(string name)
{
return this.GetValue(DS_MYSQLPOOL_STARTUPResolver.m_values, name);
}
public string GetNameFromValue(object value)
{
return this.GetName(DS_MYSQLPOOL_STARTUPResolver.m_values, value);
}
public bool GetNonExclusiveValuesSupported()
{
return false;
}
public string[] GetDependencies()
{
return DS_MYSQLPOOL_STARTUPResolver.m_dependencies;
}
private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] { new Jalnora.Common.Properties.ValuesItem("No", "No"), new Jalnora.Common.Properties.ValuesItem("Yes", "Yes") };
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "UnlimitedRWPool" };
}
/// <summary>
/// Resolver for the RecycleRW flag: it defaults to true and is shown for JDBC while PoolRWEnabled
/// is not false. It does not depend on UnlimitedRWPool.
/// </summary>
internal sealed class DS_MYSQLRecycleRWResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
value = true;
return true;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
{
return false;
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLRecycleRWResolver.m_dependencies;
}
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled" };
}
/// <summary>
/// Resolver for RecycleRWType: it chooses between "1" and "2", defaulting to "1", and is shown only
/// when pooling and recycling are both enabled under JDBC.
/// </summary>
internal sealed class DS_MYSQLRecycleRWTypeResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IValuesResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
value = "1";
return true;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
{
return false;
}
// Adds the RecycleRW gate on top of the pool gate, so turning recycling off hides the type while
// the pool settings stay visible.
if (this.TypedCompare(propertyBag, "RecycleRW", false) == 0)
{
return false;
}
return true;
}
public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
return DS_MYSQLRecycleRWTypeResolver.m_values;
}
public object GetValueFromName(string name)
{
return this.GetValue(DS_MYSQLRecycleRWTypeResolver.m_values, name);
}
public string GetNameFromValue(object value)
{
return this.GetName(DS_MYSQLRecycleRWTypeResolver.m_values, value);
}
public bool GetNonExclusiveValuesSupported()
{
return false;
}
public string[] GetDependencies()
{
return DS_MYSQLRecycleRWTypeResolver.m_dependencies;
}
private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] { new Jalnora.Common.Properties.ValuesItem("1", "By creation time"), new Jalnora.Common.Properties.ValuesItem("2", "By idle time") };
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "RecycleRW" };
}
/// <summary>
/// Resolver for RecycleRWMin: an integer defaulting to 30, shown under the same gates as
/// RecycleRWType.
/// </summary>
internal sealed class DS_MYSQLRecycleRWMinResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
value = 30;
return true;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
{
return false;
}
if (this.TypedCompare(propertyBag, "RecycleRW", false) == 0)
{
return false;
}
return true;
}
/// <summary>
/// Visibility follows RecycleRW, but validity reads UnlimitedRWPool. 0 is refused only while the
/// pool is limited, so with UnlimitedRWPool true a value of 0 passes.
/// </summary>
public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
{
if (this.TypedCompare(propertyBag, value, 0) == 0 && this.TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
{
return false;
}
return true;
}
public string[] GetDependencies()
{
return DS_MYSQLRecycleRWMinResolver.m_dependencies;
}
/// <summary>
/// Includes UnlimitedRWPool because IsValid reads it, even though IsVisible does not.
/// </summary>
private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "RecycleRW", "UnlimitedRWPool" };
}
/// <summary>
/// Resolver for PRIMARY_KEY_TYPE: three choices defaulting to "PK", hidden when MAIN_DS is false.
/// </summary>
internal sealed class DS_MYSQLPRIMARY_KEY_TYPEResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IValuesResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
value = "PK";
return true;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "MAIN_DS", false) == 0)
{
return false;
}
return true;
}
public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
return DS_MYSQLPRIMARY_KEY_TYPEResolver.m_values;
}
public object GetValueFromName(string name)
{
return this.GetValue(DS_MYSQLPRIMARY_KEY_TYPEResolver.m_values, name);
}
public string GetNameFromValue(object value)
{
return this.GetName(DS_MYSQLPRIMARY_KEY_TYPEResolver.m_values, value);
}
public bool GetNonExclusiveValuesSupported()
{
return false;
}
public string[] GetDependencies()
{
return DS_MYSQLPRIMARY_KEY_TYPEResolver.m_dependencies;
}
private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] { new Jalnora.Common.Properties.ValuesItem("PK", "Primary key"), new Jalnora.Common.Properties.ValuesItem("IDX", "Index"), new Jalnora.Common.Properties.ValuesItem("CNST", "Constraint") };
private static string[] m_dependencies = new string[] { "MAIN_DS" };
}
/// <summary>
/// Resolver for DCL_REF_INT_DB: a three-way "No"/"Yes"/"Remove" choice defaulting to "Yes", hidden
/// when MAIN_DS is false.
/// </summary>
internal sealed class DS_MYSQLDCL_REF_INT_DBResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IValuesResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
value = "Yes";
return true;
}
public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
if (this.TypedCompare(propertyBag, "MAIN_DS", false) == 0)
{
return false;
}
return true;
}
public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
return DS_MYSQLDCL_REF_INT_DBResolver.m_values;
}
public object GetValueFromName(string name)
{
return this.GetValue(DS_MYSQLDCL_REF_INT_DBResolver.m_values, name);
}
public string GetNameFromValue(object value)
{
return this.GetName(DS_MYSQLDCL_REF_INT_DBResolver.m_values, value);
}
public bool GetNonExclusiveValuesSupported()
{
return false;
}
public string[] GetDependencies()
{
return DS_MYSQLDCL_REF_INT_DBResolver.m_dependencies;
}
private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] { new Jalnora.Common.Properties.ValuesItem("No", "No"), new Jalnora.Common.Properties.ValuesItem("Yes", "Yes"), new Jalnora.Common.Properties.ValuesItem("Remove", "Remove") };
private static string[] m_dependencies = new string[] { "MAIN_DS" };
}
/// <summary>
/// Resolver for MYSQL_VERSION: it only supplies a default and a fixed two-entry list. It has no
/// visibility or validity rule.
/// </summary>
internal sealed class DS_MYSQLMYSQL_VERSIONResolver : CaldaTro.Resolvers.DS_MYSQLResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValuesResolver
{
public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
{
// The default "5" matches the first field of the second table entry.
value = "5";
return true;
}
public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
{
return DS_MYSQLMYSQL_VERSIONResolver.m_values;
}
public object GetValueFromName(string name)
{
return this.GetValue(DS_MYSQLMYSQL_VERSIONResolver.m_values, name);
}
public string GetNameFromValue(object value)
{
return this.GetName(DS_MYSQLMYSQL_VERSIONResolver.m_values, value);
}
public bool GetNonExclusiveValuesSupported()
{
return false;
}
/// <summary>
/// Returns null rather than an empty array, since none of this resolver's answers read another
/// property. Callers of GetDependencies must therefore accept null.
/// </summary>
public string[] GetDependencies()
{
return null;
}
private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] { new Jalnora.Common.Properties.ValuesItem("4", "4.x to 5.0.2"), new Jalnora.Common.Properties.ValuesItem("5", "5.0.3 or higher") };
}
}
