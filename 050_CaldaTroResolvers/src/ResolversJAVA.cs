/*
 * Resolvers decide, per editable property, its default value, whether it is visible, valid,
 * read-only or applicable, and which fixed choices it offers. Each sealed class implements some
 * resolver interfaces on top of JAVAResourceResolverBase. Decisions are made with the base helpers
 * TypedCompare, which reads a property from the bag or compares a given value, and
 * CompareFromContext; a result of 0 is treated as a match. GetDependencies returns the names of
 * the other properties a decision reads, or null when it reads none. Name and value lookups are
 * passed to the base GetValue and GetName over each class's static table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
		/// <summary>
		/// Offers three user id kinds and defaults to "OS". It is shown unless LDAP_LOGIN compares
		/// equal to "No".
		/// </summary>
		internal sealed class JAVALDAP_USERID_TYPEResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
		{
	/// <summary>
	/// Each entry pairs the stored value (first) with its display text (second). GetValueFromName
	/// and GetNameFromValue translate across this table, and GetValues returns it unfiltered.
	/// </summary>
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("OS", "Operating System User"),
				new ValuesItem ("LDAP", "LDAP User"),
				new ValuesItem ("LDAP_SERVER", "LDAP User (for UserId('Server') only)")
			};
/// <summary>
/// Names LDAP_LOGIN because IsVisible reads it.
/// </summary>
private static string[] m_dependencies = {"LDAP_LOGIN"};
		
/// <summary>
/// Ignores the bag, so the default is "OS" in every context, and the method returns true.
/// </summary>
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "OS";
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	// Only an exact match on "No" hides the property. Any other LDAP_LOGIN value, such as "Yes",
	// leaves it visible.
	if (TypedCompare(propertyBag, "LDAP_LOGIN", "No") == 0)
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
/// <summary>
/// Returns false, so the choices are not reported as supporting non-exclusive selection.
/// </summary>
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
		/// A Yes/No switch stored as the strings "1" and "0", defaulting to "0". The three TTL and
		/// storage-size resolvers below read it for their visibility.
		/// </summary>
		internal sealed class JAVACACHINGResolver : JAVAResourceResolverBase, IDefaultResolver, IValuesResolver
		{
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("1", "Yes"),
				new ValuesItem ("0", "No")
			};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "0";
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
	// No other property is read, so null is returned rather than an empty array.
	return null;
}
}
		/// <summary>
		/// Defaults to the integer 600, not a string. It is hidden while CACHING is "0".
		/// </summary>
		internal sealed class JAVAHARDLY_EVER_TTLResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
private static string[] m_dependencies = {"CACHING"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = 600;
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	// Compares CACHING against the string "0", matching how the caching resolver stores its
	// values.
	if (TypedCompare(propertyBag, "CACHING", "0") == 0)
		return false;
	return true;
}
public string[] GetDependencies()
{
	return m_dependencies;
}
}
		/// <summary>
		/// Same visibility rule as the other CACHING-dependent resolvers, with an integer default
		/// of 60.
		/// </summary>
		internal sealed class JAVATIME_TO_TIME_TTLResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
private static string[] m_dependencies = {"CACHING"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = 60;
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "CACHING", "0") == 0)
		return false;
	return true;
}
public string[] GetDependencies()
{
	return m_dependencies;
}
}
		/// <summary>
		/// Integer default of 0. It is visible only when CACHING is not "0".
		/// </summary>
		internal sealed class JAVACACHE_STORAGE_SIZEResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
private static string[] m_dependencies = {"CACHING"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = 0;
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "CACHING", "0") == 0)
		return false;
	return true;
}
public string[] GetDependencies()
{
	return m_dependencies;
}
}
		/// <summary>
		/// A Yes/No switch stored as "1" and "0", defaulting to "0". Every JDBC log resolver below
		/// is hidden while this is "0".
		/// </summary>
		internal sealed class JAVAJDBCLogEnabledResolver : JAVAResourceResolverBase, IDefaultResolver, IValuesResolver
		{
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("1", "Yes"),
				new ValuesItem ("0", "No")
			};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "0";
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
	return null;
}
}
		/// <summary>
		/// Defaults to the boolean false, not a string. JDBC_LOG, JDBCLogPath and JDBCLogLevel
		/// compare it against true or false.
		/// </summary>
		internal sealed class JAVAJDBCUniqueNameResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
private static string[] m_dependencies = {"JDBCLogEnabled"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = false;
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "JDBCLogEnabled", "0") == 0)
		return false;
	return true;
}
public string[] GetDependencies()
{
	return m_dependencies;
}
}
		/// <summary>
		/// Shown only when logging is on and JDBCUniqueName is not true. This is the opposite of
		/// JDBCLogPath and JDBCLogLevel.
		/// </summary>
		internal sealed class JAVAJDBC_LOGResolver : JAVAResourceResolverBase, IVisibleResolver
		{
private static string[] m_dependencies = {"JDBCLogEnabled", "JDBCUniqueName"};
		
public bool IsVisible(IPropertyBag propertyBag)
{
	// The JDBCLogEnabled check runs first, so while logging is off the unique-name value has no
	// effect.
	if (TypedCompare(propertyBag, "JDBCLogEnabled", "0") == 0)
		return false;
	// Compares against the boolean true, matching the type of JDBCUniqueName's default. For
	// example, with JDBCLogEnabled "1" and JDBCUniqueName false, this property is visible while
	// JDBCLogPath is hidden.
	if (TypedCompare(propertyBag, "JDBCUniqueName", true) == 0)
		return false;
	return true;
}
public string[] GetDependencies()
{
	return m_dependencies;
}
}
		/// <summary>
		/// Shown only when logging is on and JDBCUniqueName is not false. So, with logging on,
		/// exactly one of JDBC_LOG and this property is visible whenever the unique name holds true
		/// or false.
		/// </summary>
		internal sealed class JAVAJDBCLogPathResolver : JAVAResourceResolverBase, IVisibleResolver
		{
private static string[] m_dependencies = {"JDBCLogEnabled", "JDBCUniqueName"};
		
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "JDBCLogEnabled", "0") == 0)
		return false;
	// Under the default JDBCUniqueName of false, this check hides the property.
	if (TypedCompare(propertyBag, "JDBCUniqueName", false) == 0)
		return false;
	return true;
}
public string[] GetDependencies()
{
	return m_dependencies;
}
}
		/// <summary>
		/// Offers three levels stored as "0", "1" and "2", defaulting to "0". Its visibility rule
		/// is the same as JDBCLogPath's.
		/// </summary>
		internal sealed class JAVAJDBCLogLevelResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
		{
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("0", "Namespace"),
				new ValuesItem ("1", "Data Store"),
				new ValuesItem ("2", "Connection")
			};
private static string[] m_dependencies = {"JDBCLogEnabled", "JDBCUniqueName"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "0";
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "JDBCLogEnabled", "0") == 0)
		return false;
	// Hides the level whenever JDBCUniqueName is false, which includes its default. With
	// JDBCLogEnabled "1", setting JDBCUniqueName to true makes it appear.
	if (TypedCompare(propertyBag, "JDBCUniqueName", false) == 0)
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
		/// <summary>
		/// Boolean default of false. Only JDBCLogEnabled controls its visibility.
		/// </summary>
		internal sealed class JAVAJDBCLogBufferResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
private static string[] m_dependencies = {"JDBCLogEnabled"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = false;
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "JDBCLogEnabled", "0") == 0)
		return false;
	return true;
}
public string[] GetDependencies()
{
	return m_dependencies;
}
}
		/// <summary>
		/// Three detail choices stored as "0", "1" and "2", defaulting to "0", which is listed
		/// first as "High". Only JDBCLogEnabled controls its visibility.
		/// </summary>
		internal sealed class JAVAJDBCLogDetailResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
		{
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("0", "High"),
				new ValuesItem ("1", "Medium"),
				new ValuesItem ("2", "Low")
			};
private static string[] m_dependencies = {"JDBCLogEnabled"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "0";
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "JDBCLogEnabled", "0") == 0)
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
		/// <summary>
		/// Implements none of the resolver interfaces here, only GetDependencies returning null.
		/// The five EVENT resolvers that follow have the same shape.
		/// </summary>
		internal sealed class JAVAEVENT_BEFORE_COMMITResolver : JAVAResourceResolverBase
		{
public string[] GetDependencies()
{
	return null;
}
}
		internal sealed class JAVAEVENT_AFTER_COMMITResolver : JAVAResourceResolverBase
		{
public string[] GetDependencies()
{
	return null;
}
}
		internal sealed class JAVAEVENT_BEFORE_ROLLBACKResolver : JAVAResourceResolverBase
		{
public string[] GetDependencies()
{
	return null;
}
}
		internal sealed class JAVAEVENT_AFTER_ROLLBACKResolver : JAVAResourceResolverBase
		{
public string[] GetDependencies()
{
	return null;
}
}
		internal sealed class JAVAEVENT_BEFORE_CONNECTResolver : JAVAResourceResolverBase
		{
public string[] GetDependencies()
{
	return null;
}
}
		internal sealed class JAVAEVENT_AFTER_CONNECTResolver : JAVAResourceResolverBase
		{
public string[] GetDependencies()
{
	return null;
}
}
		/// <summary>
		/// Stores the upper-case strings "NO" and "YES", unlike the "Yes"/"No" and "1"/"0" forms
		/// used by other resolvers here. The default is "NO".
		/// </summary>
		internal sealed class JAVAENABLE_MANAGEMENTResolver : JAVAResourceResolverBase, IDefaultResolver, IValuesResolver
		{
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("NO", "No"),
				new ValuesItem ("YES", "Yes")
			};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "NO";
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
	return null;
}
}
		/// <summary>
		/// Offers prompt modes whose default depends on IS_WEB_GEN. Visibility comes from the
		/// context, and IsValid filters the offered list.
		/// </summary>
		internal sealed class JAVAConfirmTransactionResolver : JAVAResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
		{
	/// <summary>
	/// Keeps all four entries even though IsValid rejects two of them. So GetValueFromName and
	/// GetNameFromValue still translate "UMPV" and "NoFirst", while GetValues never offers them.
	/// </summary>
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("UMPV", "Use Environment property value"),
				new ValuesItem ("All", "Always prompt"),
				new ValuesItem ("None", "Never prompt"),
				new ValuesItem ("NoFirst", "Do not prompt on first level")
			};
private static string[] m_dependencies = {"IS_WEB_GEN"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	// When IS_WEB_GEN matches false, the default is "All" and the method returns true.
	if (TypedCompare(propertyBag, "IS_WEB_GEN", false) == 0)
	{
		value = "All";
		return true;
	}
	// In every other case the method still assigns "None", because the out parameter must be set,
	// but it returns false.
	value = "None";
	return false;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	// Reads "CFMTRN" through CompareFromContext rather than from the bag, and that name is not in
	// m_dependencies. A context value of "Yes" hides the property.
	if (CompareFromContext(propertyBag, "CFMTRN", "Yes") == 0)
		return false;
	return true;
}
public bool IsValid(IPropertyBag propertyBag, object value)
{
	// Uses the TypedCompare form that compares the supplied value, not a bag property. Both "UMPV"
	// and "NoFirst" are rejected, so only "All" and "None" pass.
	if (TypedCompare(propertyBag, value, "UMPV") == 0)
		return false;
	if (TypedCompare(propertyBag, value, "NoFirst") == 0)
		return false;
	return true;
}
public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
{
	// Where is lazy, so IsValid runs each time the result is enumerated, with the bag that was
	// captured. In this class the filter yields "All" and "None".
	return m_values.Where(v => IsValid(propertyBag, v.Value));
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
		/// Defaults to "No" and is hidden when IS_WEB_GEN is true. The filtered list offers only
		/// "No" and "Yes".
		/// </summary>
		internal sealed class JAVAAUTOCENTERResolver : JAVAResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
		{
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("UMPV", "Use Environment property value"),
				new ValuesItem ("No", "No"),
				new ValuesItem ("Yes", "Yes")
			};
private static string[] m_dependencies = {"IS_WEB_GEN"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "No";
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
		return false;
	return true;
}
public bool IsValid(IPropertyBag propertyBag, object value)
{
	// Only "UMPV" is rejected. GetValueFromName can still return it because it searches the full
	// table.
	if (TypedCompare(propertyBag, value, "UMPV") == 0)
		return false;
	return true;
}
public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
{
	return m_values.Where(v => IsValid(propertyBag, v.Value));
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
		/// A scale choice that defaults to "1". It becomes read-only when the context value
		/// IsStandardVariable compares equal to "-1".
		/// </summary>
		internal sealed class JAVAAttWidthScaleResolver : JAVAResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IValuesResolver
		{
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("UMPV", "Use Environment property value"),
				new ValuesItem ("1", "1x"),
				new ValuesItem ("2", "2x")
			};
private static string[] m_dependencies = {"Type"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "1";
	return true;
}
public bool IsReadOnly(IPropertyBag propertyBag)
{
	// The read-only test uses CompareFromContext, so it is not driven by the bag's properties.
	if (CompareFromContext(propertyBag, "IsStandardVariable", "-1") == 0)
		return true;
	return false;
}
public bool IsValid(IPropertyBag propertyBag, object value)
{
	if (TypedCompare(propertyBag, value, "UMPV") == 0)
		return false;
	return true;
}
public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
{
	// Filtering out "UMPV" leaves "1" and "2" as the offered scales.
	return m_values.Where(v => IsValid(propertyBag, v.Value));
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
		/// Implements only IApplyResolver. The property applies when IS_WEB_GEN matches false and
		/// does not apply otherwise.
		/// </summary>
		internal sealed class JAVAFormClassSelectorResolver : JAVAResourceResolverBase, IApplyResolver
		{
private static string[] m_dependencies = {"IS_WEB_GEN"};
		
public bool IsApplicable(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "IS_WEB_GEN", false) == 0)
		return true;
	return false;
}
public string[] GetDependencies()
{
	return m_dependencies;
}
}
		/// <summary>
		/// Offers three status bar modes. Its default comes from the context value SHOW_S, and it
		/// is hidden when IS_WEB_GEN is true.
		/// </summary>
		internal sealed class JAVASTATUSBARResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
		{
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("when_needed", "Depending on object type"),
				new ValuesItem ("always", "Always"),
				new ValuesItem ("never", "Never")
			};
private static string[] m_dependencies = {"IS_WEB_GEN"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	// SHOW_S is compared against upper-case "YES" and "NO", and each match maps to a lower-case
	// stored value. For example, "YES" gives "always" and the method returns true.
	if (CompareFromContext(propertyBag, "SHOW_S", "YES") == 0)
	{
		value = "always";
		return true;
	}
	if (CompareFromContext(propertyBag, "SHOW_S", "NO") == 0)
	{
		value = "never";
		return true;
	}
	// Any other SHOW_S value falls through to "when_needed", and the method returns false. This
	// mirrors the fallback in the confirm-transaction resolver.
	value = "when_needed";
	return false;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
		return false;
	return true;
}
public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
{
	// Returns the full table because this class has no validity filter.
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
		/// Defaults to "BEFORE" and is hidden when IS_WEB_GEN is true. IsValid removes "UMPV", so
		/// only "BEFORE" and "AFTER" are offered.
		/// </summary>
		internal sealed class JAVASHOW_FRMResolver : JAVAResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
		{
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("UMPV", "Use Environment property value"),
				new ValuesItem ("BEFORE", "Before Start Event"),
				new ValuesItem ("AFTER", "After Start Event")
			};
private static string[] m_dependencies = {"IS_WEB_GEN"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "BEFORE";
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
		return false;
	return true;
}
public bool IsValid(IPropertyBag propertyBag, object value)
{
	if (TypedCompare(propertyBag, value, "UMPV") == 0)
		return false;
	return true;
}
public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
{
	return m_values.Where(v => IsValid(propertyBag, v.Value));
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
		/// A two-choice setting defaulting to "GRAYED", hidden when IS_WEB_GEN is true. It has no
		/// validity filter, so both entries are offered.
		/// </summary>
		internal sealed class JAVAFC_READONLYResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
		{
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("GRAYED", "Grayed (Windows Default)"),
				new ValuesItem ("ORIGINAL", "Original")
			};
private static string[] m_dependencies = {"IS_WEB_GEN"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "GRAYED";
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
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
		/// <summary>
		/// Defaults to "Y" and is hidden when IS_WEB_GEN is true. Excluding "UMPV" leaves "Y" and
		/// "N" in GetValues, while name lookups still cover all three entries.
		/// </summary>
		internal sealed class JAVASUBFILE_ORDERResolver : JAVAResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
		{
	private static ValuesItem[] m_values = 
	{
				new ValuesItem ("UMPV", "Use Environment property value"),
				new ValuesItem ("Y", "Enabled"),
				new ValuesItem ("N", "Disabled")
			};
private static string[] m_dependencies = {"IS_WEB_GEN"};
		
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "Y";
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
		return false;
	return true;
}
public bool IsValid(IPropertyBag propertyBag, object value)
{
	if (TypedCompare(propertyBag, value, "UMPV") == 0)
		return false;
	return true;
}
public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
{
	return m_values.Where(v => IsValid(propertyBag, v.Value));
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
