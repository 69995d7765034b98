/*
 * Resolvers for single properties of an Oracle-style data store, each deriving from
 * DS_ORACLEResourceResolverBase. Each one answers questions about its property from the other
 * values in an IPropertyBag: whether it is shown, its default, whether a value is accepted, which
 * choices it offers, or whether it applies at all. Every check goes through the base comparison
 * helpers, and a result of 0 is read as "equal". Visibility forms chains. ACCESS_TECHNO set to
 * JDBC and PoolRWEnabled gate the read/write pool settings, UnlimitedRWPool and RecycleRW gate
 * further ones below those, and MAIN_DS gates the schema-level settings. GetDependencies names the
 * bag properties a resolver's checks compare, or returns null for resolvers that compare none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects.Diagnostics;
using Jalnora.Architecture.Common.Events;
using CaldaTro.Common.Parts.DataStore;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Reflection;
using CaldaTro.Common.Objects.Properties;
using CaldaTro.Common.Visitors;
using CaldaTro.Common.Services.DataStore;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Resolvers.DataStores.ResolverHelpers;
using CaldaTro.Common.Resolvers.DataStores;
using CaldaTro.Common.Resolvers.DataStores.DatabaseSupport;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Shows the data source name, and requires it, only when ACCESS_TECHNO is JDBC and
	/// USE_JDBC_DATASOURCE is true.
	/// </summary>
	internal sealed class DS_ORACLEJDBC_DATASOURCEResolver : DS_ORACLEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// An AS/400 Native access technology hides the field before the JDBC test runs.
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			// Comparing the flag against false means only a flag equal to false hides the field on
			// this second condition.
			if ((this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0) || (this.TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", false) == 0))
			{
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, Object value)
		{
			// An empty name is rejected only in the JDBC plus data-source case. For example, with
			// ACCESS_TECHNO equal to ODBC, a value of "" returns true.
			if (base.TypedCompare(propertyBag, value, String.Empty) == 0)
			{
				if (((this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (this.TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", true) == 0)))
					return false;
			}
			// Null gets the same conditional rejection as the empty string, but it is tested
			// through the untyped Compare instead of TypedCompare.
			if (this.Compare(propertyBag, value, (object)null) == 0)
			{
				if (((this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) && (this.TypedCompare(propertyBag, "USE_JDBC_DATASOURCE", true) == 0)))
					return false;
			}
			return true;
		}
		/// <summary>
		/// A static array shared by all instances: GetDependencies hands out this same array each
		/// call, so writing into the returned array changes it for every caller.
		/// </summary>
		private static String[] m_dependencies = new String[] {"ACCESS_TECHNO",  "USE_JDBC_DATASOURCE" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Defaults to true and is shown only for JDBC. When it is false, it hides every pool and
	/// recycle setting below.
	/// </summary>
	internal sealed class DS_ORACLEPoolRWEnabledResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = true;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return false;
			}
			return true;
		}
		private static String[] m_dependencies = new String[] { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Defaults to true. It is visible only when ACCESS_TECHNO is JDBC and PoolRWEnabled is not
	/// false. When true, it hides POOLSIZE_RW and POOL_STARTUP.
	/// </summary>
	internal sealed class DS_ORACLEUnlimitedRWPoolResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = true;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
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
		private static String[] m_dependencies = new String[] { "ACCESS_TECHNO",  "PoolRWEnabled" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Pool size, defaulting to 10. It is shown only for JDBC with the pool enabled and not
	/// unlimited.
	/// </summary>
	internal sealed class DS_ORACLEPOOLSIZE_RWResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = 10;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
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
		public bool IsValid(IPropertyBag propertyBag, Object value)
		{
			// Zero is refused only when UnlimitedRWPool compares equal to false. For example,
			// UnlimitedRWPool false with value 0 returns false, and value 5 returns true. With
			// UnlimitedRWPool true, 0 passes.
			if (this.TypedCompare(propertyBag, value, 0) == 0)
			{
				if (this.TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
					return false;
			}
			return true;
		}
		private static String[] m_dependencies = new String[] { "ACCESS_TECHNO",  "PoolRWEnabled",  "UnlimitedRWPool" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Uses the same three-step visibility test as POOLSIZE_RW and offers a No/Yes choice that
	/// defaults to No.
	/// </summary>
	internal sealed class DS_ORACLEPOOL_STARTUPResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "No";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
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
		/// GetValueFromName and GetNameFromValue pass this table to the base helpers GetValue and
		/// GetName to translate in each direction. The default "No" matches a key listed here.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {new ValuesItem("No", "No" ),  new ValuesItem("Yes", "Yes" ) };
		private static String[] m_dependencies = new String[] { "ACCESS_TECHNO",  "PoolRWEnabled",  "UnlimitedRWPool" };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public Object GetValueFromName(String name)
		{
			return GetValue(m_values, name);
		}
		public String GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
		}
		/// <summary>
		/// Non-exclusive values are reported as unsupported for this list.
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
	/// Defaults to true and needs JDBC with the pool enabled. When it is false, it hides
	/// RecycleRWType and RecycleRWMin.
	/// </summary>
	internal sealed class DS_ORACLERecycleRWResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = true;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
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
		private static String[] m_dependencies = new String[] { "ACCESS_TECHNO",  "PoolRWEnabled" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Default "1" is the first key in m_values, the creation-time option. It is hidden when JDBC
	/// is not chosen, the pool is disabled or RecycleRW is false.
	/// </summary>
	internal sealed class DS_ORACLERecycleRWTypeResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "1";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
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
		/// Two entries, so a value outside "1" and "2" has no matching entry for GetName.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {new ValuesItem("1", "By creation time" ),  new ValuesItem("2", "By idle time" ) };
		private static String[] m_dependencies = new String[] { "ACCESS_TECHNO",  "PoolRWEnabled",  "RecycleRW" };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public Object GetValueFromName(String name)
		{
			return GetValue(m_values, name);
		}
		public String GetNameFromValue(Object value)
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
	/// Recycle threshold, defaulting to 30. It is visible under the same conditions as
	/// RecycleRWType.
	/// </summary>
	internal sealed class DS_ORACLERecycleRWMinResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValidResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = 30;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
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
		public bool IsValid(IPropertyBag propertyBag, Object value)
		{
			// The zero rule depends on UnlimitedRWPool rather than RecycleRW. With UnlimitedRWPool
			// false, a value of 0 returns false. This check is why UnlimitedRWPool appears among
			// the dependencies, even though visibility does not read it.
			if (this.TypedCompare(propertyBag, value, 0) == 0)
			{
				if (this.TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
					return false;
			}
			return true;
		}
		private static String[] m_dependencies = new String[] { "ACCESS_TECHNO",  "PoolRWEnabled",  "RecycleRW",  "UnlimitedRWPool" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Shown unless MAIN_DS compares equal to false. It has no default or validation.
	/// </summary>
	internal sealed class DS_ORACLECS_SCHEMAResolver : DS_ORACLEResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}
		private static String[] m_dependencies = new String[] { "MAIN_DS" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Defaults to "PK", the first of three keys. It is visible under the same MAIN_DS rule as the
	/// other schema-level settings.
	/// </summary>
	internal sealed class DS_ORACLEPRIMARY_KEY_TYPEResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "PK";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Three choices, each with a key and a display text that GetValue and GetName translate
		/// between.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {new ValuesItem("PK", "Primary key" ),  new ValuesItem("IDX", "Index" ),  new ValuesItem("CNST", "Constraint" ) };
		private static String[] m_dependencies = new String[] { "MAIN_DS" };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public Object GetValueFromName(String name)
		{
			return GetValue(m_values, name);
		}
		public String GetNameFromValue(Object value)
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
	/// Defaults to "Yes", the second of three choices. It is hidden only when MAIN_DS is false.
	/// </summary>
	internal sealed class DS_ORACLEDCL_REF_INT_DBResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "Yes";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {new ValuesItem("No", "No" ),  new ValuesItem("Yes", "Yes" ),  new ValuesItem("Remove", "Remove" ) };
		private static String[] m_dependencies = new String[] { "MAIN_DS" };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public Object GetValueFromName(String name)
		{
			return GetValue(m_values, name);
		}
		public String GetNameFromValue(Object value)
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
	/// Table tablespace setting. It only has a visibility rule tied to MAIN_DS.
	/// </summary>
	internal sealed class DS_ORACLEDFT_TBL_TBLSPACEResolver : DS_ORACLEResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}
		private static String[] m_dependencies = new String[] { "MAIN_DS" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Index tablespace setting. It has the same MAIN_DS visibility rule and nothing else.
	/// </summary>
	internal sealed class DS_ORACLEDFT_IDX_TBLSPACEResolver : DS_ORACLEResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}
		private static String[] m_dependencies = new String[] { "MAIN_DS" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Temporary tablespace setting. It has the same MAIN_DS visibility rule and nothing else.
	/// </summary>
	internal sealed class DS_ORACLEDFT_TMP_TBLSPACEResolver : DS_ORACLEResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}
		private static String[] m_dependencies = new String[] { "MAIN_DS" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// No/Yes choice defaulting to "No", shown only when MAIN_DS is not false.
	/// </summary>
	internal sealed class DS_ORACLECOMMENT_ONResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "No";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {new ValuesItem("No", "No" ),  new ValuesItem("Yes", "Yes" ) };
		private static String[] m_dependencies = new String[] { "MAIN_DS" };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public Object GetValueFromName(String name)
		{
			return GetValue(m_values, name);
		}
		public String GetNameFromValue(Object value)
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
	/// Has no visibility rule. The default "Yes" is a choice that IsValid accepts.
	/// </summary>
	internal sealed class DS_ORACLECS_ORA_FORUPDResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "Yes";
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, Object value)
		{
			// "UMPV" is always refused, whatever the bag holds, and every other value passes.
			if (this.TypedCompare(propertyBag, value, "UMPV") == 0)
			{
				return false;
			}
			return true;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {new ValuesItem("UMPV", "Use Environment property value" ),  new ValuesItem("Yes", "Yes" ),  new ValuesItem("No", "No" ) };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The Where filter is lazy and reruns IsValid on each enumeration, so the offered list
			// holds only "Yes" and "No". GetValueFromName and GetNameFromValue still search the
			// full table, including "UMPV".
			return m_values.Where(v => ((IValidResolver)this).IsValid(propertyBag, v.Value));
		}
		public Object GetValueFromName(String name)
		{
			return GetValue(m_values, name);
		}
		public String GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		public string[] GetDependencies()
		{
			// Returns null because neither the default nor IsValid reads another property.
			return null;
		}
	}
	/// <summary>
	/// Yes/No choice defaulting to "Yes", with no visibility or validation rule and so no
	/// dependencies.
	/// </summary>
	internal sealed class DS_ORACLESVCHAR_AS_VARCHAR2Resolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "Yes";
			return true;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {new ValuesItem("Yes", "Yes" ),  new ValuesItem("No", "No" ) };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public Object GetValueFromName(String name)
		{
			return GetValue(m_values, name);
		}
		public String GetNameFromValue(Object value)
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
	/// Defaults to "9", the middle of three version ranges in m_values. It has no other rules and
	/// therefore returns null dependencies.
	/// </summary>
	internal sealed class DS_ORACLEORACLE_VERSIONResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "9";
			return true;
		}
		private static ValuesItem[] m_values = new ValuesItem[] {new ValuesItem("8_15", "8.1.5 to 8.x.x" ),  new ValuesItem("9", "9 to 11g" ),  new ValuesItem("12", "12c or higher" ) };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public Object GetValueFromName(String name)
		{
			return GetValue(m_values, name);
		}
		public String GetNameFromValue(Object value)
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
	/// Both checks read SQLSERVER_VERSION through CompareFromContext rather than from the bag's own
	/// properties.
	/// </summary>
	internal sealed class DS_ORACLEWAIT_RECORDResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			// Default is 0 when the context version compares equal to "6" and 1 otherwise. For
			// example, version "6" gives 0 and any other version gives 1.
			if (this.CompareFromContext(propertyBag, "SQLSERVER_VERSION", "6") == 0)
			{
				value = 0;
				return true;
			}
			value = 1;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Once the version differs from "6", one of the two inner tests always holds, so the
			// method returns true for any ACCESS_TECHNO. It returns false only when the version
			// compares equal to "6".
			if (this.CompareFromContext(propertyBag, "SQLSERVER_VERSION", "6") != 0)
			{
				if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") != 0)
					return true;
				if (this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Lists ACCESS_TECHNO only. SQLSERVER_VERSION, which the checks read from the context, is
		/// not named here.
		/// </summary>
		private static String[] m_dependencies = new String[] { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Defaults to 10 retries and applies only under four access technologies.
	/// </summary>
	internal sealed class DS_ORACLELOCK_RETRYResolver : DS_ORACLEResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = 10;
			return true;
		}
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// A match on any one of ADONET, ODBC, JDBC or Ruby makes it applicable. Any other
			// value, such as AS/400 Native, falls through to false.
			if ((this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) ||
				(this.TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) ||
				(this.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0) ||
				(this.TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))
			{
				return true;
			}
			return false;
		}
		private static String[] m_dependencies = new String[] { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
