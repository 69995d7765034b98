/*
 * Defines the per-property resolvers for the DS_SQLCE data store. The factory registers each one
 * under its property name. Each resolver answers some of these for one property: its default
 * value, whether it is shown, whether a value is valid, and the list of allowed values. Conditions
 * read context settings such as ACCESS_TECHNO through TypedCompareFromContext and sibling
 * properties in the same bag through TypedCompare, where a result of 0 means a match. Each
 * GetDependencies list names exactly the sibling properties its resolver reads, and returns null
 * when it reads none. The pooling properties form a chain: PoolRWEnabled gates UnlimitedRWPool and
 * RecycleRW, and those in turn gate pool size, startup, recycle type and recycle minutes.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Readonly;
using CaldaTro.Common.Resolvers.Handlers;
namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLCECONNECT_METHODResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// The default is the stored value of the first entry in m_values.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "OPSYS";
			return true;
		}
		/// <summary>
		/// The net rule is that the property is shown only when ACCESS_TECHNO is EMBEDDED_SQL.
		/// Every other technology, including AS/400 Native, hides it.
		/// </summary>
		public bool IsVisible (Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false; // Because only one value is available for the AS/400 Native dbms

			if (TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
				return false;

			return true;
		}
		/// <summary>
		/// The array is static and shared by every instance. The first string of each item is the
		/// stored value and the second is the text shown to the user. GetValue and GetName
		/// translate between the two.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
					new ValuesItem("OPSYS", "Integrated to Operating System"),
					new ValuesItem("DBMS", "Database Server"),			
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

		/// <summary>
		/// Null means no sibling dependencies, because visibility here reads only context settings.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DS_SQLCECS_DBNAMEResolver : DS_SQLCEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		/// <summary>
		/// Hidden for AS/400 Native, and for JDBC when JDBC_CUSTOM_URL is true.
		/// </summary>
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false; // Because it is not used in the AS/400 Native driver
			
			if (TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 && 
				TypedCompareFromContext(propertyBag, "JDBC_CUSTOM_URL", true) == 0)
				return false;

			return true;
		}

		/// <summary>
		/// An empty string and a null value go through the same two-step test; any non-empty value
		/// is accepted. First, ODBC with CS_USETOCONNECT other than Driver exempts the value.
		/// Otherwise the value is rejected for JDBC without a custom URL, and by the second test
		/// for every technology except JDBC. For example, ODBC with Driver and "" returns false,
		/// while JDBC with JDBC_CUSTOM_URL true and "" returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				if (!(TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "ODBC") == 0 &&
			        TypedCompareFromContext(propertyBag, "CS_USETOCONNECT", "Driver") != 0))
				{
					// JDBC_CUSTOM_URL equal to false means no URL can stand in for the database
					// name, so an empty name fails.
					if (TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 &&
						TypedCompareFromContext(propertyBag, "JDBC_CUSTOM_URL", false) == 0)
						return false; //We need a Database Name or string
	        		
	        		// The third term rejects any technology outside JDBC, ADONET and Ruby.
	        		// Together with the first two, only JDBC passes this test.
	        		if (TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 ||											
					TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "Ruby") == 0 ||
					   !(TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 ||
					     TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 || 
					     TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))
					{
						return false; //We need a Database Name or string
					}	               					
	        	}
			}
			
			// Null is checked with the untyped Compare and follows the same rules as the empty
			// string above.
			if (Compare(propertyBag, value, null) == 0)
			{
				if (!(TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "ODBC") == 0 &&
			        TypedCompareFromContext(propertyBag, "CS_USETOCONNECT", "Driver") != 0))
				{
					if (TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 &&
						TypedCompareFromContext(propertyBag, "JDBC_CUSTOM_URL", false) == 0)
						return false; //We need a Database Name or string
					if (TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 ||
						TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "Ruby") == 0 ||
					   !(TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 ||
					     TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 ||
					     TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "Ruby") == 0))
					{
						return false; //We need a Database Name or string
					}	               					
	        	}
			}
			return true;
		}

		public string[] GetDependencies()
        {
            return null;
        }
	}

	internal sealed class DS_SQLCEUSER_PASSWORDResolver : DS_SQLCEResourceResolverBase, IValidResolver, IVisibleResolver
	{
		/// <summary>
		/// CONNECT_METHOD is listed because IsVisible reads it from the same bag.
		/// </summary>
		static string[] m_dependencies = new string[] { "CONNECT_METHOD" };
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			
			// With embedded SQL and the OPSYS connect method the password field is hidden. OPSYS
			// is also CONNECT_METHOD's default.
			if (TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0 &&
				TypedCompare (propertyBag, "CONNECT_METHOD", "OPSYS") == 0)
				return false;
	        
	        // A trusted connection set to Yes hides the field for every technology.
	        if(TypedCompareFromContext (propertyBag, "TRUSTED_CONNECTION", "Yes") == 0) 
	        	return false;
	        
	        return true;
		}

		/// <summary>
		/// Only empty or null values can fail. They fail for JDBC, and for ADONET or Ruby unless
		/// TRUSTED_CONNECTION is Yes. For example, ADONET with Yes and "" returns true, and ODBC
		/// with "" returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// the property User can be null or empty based on configurations.
			if (TypedCompare(propertyBag, value, "") == 0)
			{
				if (TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 ||
				   (TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 &&
					((TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) ||
					 (TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))))
				{
					return false;
				}
	        	
	        }
			
			// the property User can be null or empty based on configurations.
			if (Compare(propertyBag, value, null) == 0)
			{
				// Same rule for a null value, checked with the untyped Compare.
				if (TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 ||
				   (TypedCompareFromContext(propertyBag, "TRUSTED_CONNECTION", "Yes") != 0 &&
					((TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "ADONET") == 0) ||
					 (TypedCompareFromContext(propertyBag, "ACCESS_TECHNO", "Ruby") == 0))))
				{
	        		return false;
	        	}
			}
			return true;
		}

		public string[] GetDependencies()
        {
            return m_dependencies;
        }

	}

	internal sealed class DS_SQLCEDS_DBMS_ADDINFOResolver : DS_SQLCEResourceResolverBase, IVisibleResolver
	{
		/// <summary>
		/// Hidden for AS/400 Native, JDBC and EMBEDDED_SQL, and shown for every other technology.
		/// </summary>
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			
			if(TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "JDBC") == 0 ||
					TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
				return false;

			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DS_SQLCEPoolRWEnabledResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The pool is on by default, so its dependent properties are visible by default under
			// JDBC.
			value = true;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Every pooling resolver repeats this JDBC check, so none of the chain shows under
			// other technologies.
			if (TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class DS_SQLCEUnlimitedRWPoolResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		/// <summary>
		/// Listed because IsVisible reads PoolRWEnabled.
		/// </summary>
		static string[] m_dependencies = new string[]{"PoolRWEnabled"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			
			// Hidden only when PoolRWEnabled compares equal to false.
			if (TypedCompare (propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_SQLCEPOOLSIZE_RWResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		/// <summary>
		/// Both entries are read by IsVisible, and UnlimitedRWPool is also read by IsValid.
		/// </summary>
		static string[] m_dependencies = new string[]{"PoolRWEnabled", "UnlimitedRWPool",};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default of 10 satisfies IsValid whatever UnlimitedRWPool holds.
			value = 10;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			
			if (TypedCompare (propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			
			// An unlimited pool has no size to set, so the field is hidden.
			if (TypedCompare (propertyBag, "UnlimitedRWPool", true) == 0)
				return false;
			
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Zero is rejected only when the pool is limited. For example, size 0 with
			// UnlimitedRWPool false returns false, and size 0 with UnlimitedRWPool true returns
			// true.
			if (TypedCompare (propertyBag, value, 0) == 0 && 
				TypedCompare (propertyBag, "UnlimitedRWPool", false) == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
    }

	internal sealed class DS_SQLCEPOOL_STARTUPResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Values are stored as the strings "No" and "Yes", not as booleans.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("No", "No"),
														  new ValuesItem("Yes", "Yes")};
		static string[] m_dependencies = new string[]{"PoolRWEnabled", "UnlimitedRWPool",};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "No" must match a stored value in m_values for GetName to find it.
			value = "No";
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			
			// Uses the same gates as POOLSIZE_RW, so startup is offered only for an enabled,
			// limited JDBC pool.
			if (TypedCompare (propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			
			if (TypedCompare (propertyBag, "UnlimitedRWPool", true) == 0)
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

	internal sealed class DS_SQLCERecycleRWResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		static string[] m_dependencies = new string[]{"PoolRWEnabled"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Recycling is on by default, so RecycleRWType and RecycleRWMin are shown once the
			// pool is enabled.
			value = true;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			
			if (TypedCompare (propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_SQLCERecycleRWTypeResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// The stored values are the strings "1" and "2", not integers.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("1", "By creation time"),
														  new ValuesItem("2", "By idle time")};
		static string[] m_dependencies = new string[]{"PoolRWEnabled", "RecycleRW"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default must be the string "1" to match the first entry in m_values.
			value = "1";
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			
			if (TypedCompare (propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			
			// Hidden when RecycleRW is false, as well as when the pool is disabled.
			if (TypedCompare (propertyBag, "RecycleRW", false) == 0)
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

	internal sealed class DS_SQLCERecycleRWMinResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		/// <summary>
		/// UnlimitedRWPool is listed because IsValid reads it, even though IsVisible does not.
		/// </summary>
		static string[] m_dependencies = new string[]{"PoolRWEnabled", "RecycleRW", "UnlimitedRWPool",};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is 30. Like the pool size, a non-zero default always passes IsValid.
			value = 30;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext (propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			
			if (TypedCompare (propertyBag, "PoolRWEnabled", false) == 0)
				return false;
			
			if (TypedCompare (propertyBag, "RecycleRW", false) == 0)
				return false;
			
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Zero is rejected only while UnlimitedRWPool is false. For example, 0 with
			// UnlimitedRWPool false returns false, and 0 with UnlimitedRWPool true returns true.
			if (TypedCompare (propertyBag, value, 0) == 0 && 
				TypedCompare (propertyBag, "UnlimitedRWPool", false) == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class DS_SQLCEPRIMARY_KEY_TYPEResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("PK", "Primary key"),
														  new ValuesItem("IDX", "Index"),
														  new ValuesItem("CNST", "Constraint")};
		/// <summary>
		/// MAIN_DS is listed because IsVisible reads it.
		/// </summary>
		static string[] m_dependencies = new string[]{"MAIN_DS"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default "PK" is the first of the three stored values.
			value = "PK";
			return true;
		}
		/// <summary>
		/// Any MAIN_DS value that does not compare equal to false keeps the property visible.
		/// </summary>
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			//Visible only if property MAIN_DS is true
			if (TypedCompare (propertyBag, "MAIN_DS", false) == 0)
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

	internal sealed class DS_SQLCEDCL_REF_INT_DBResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Three stored values, each equal to its display text.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("No", "No"),
														  new ValuesItem("Yes", "Yes"),
														  new ValuesItem("Remove", "Remove")};
		static string[] m_dependencies = new string[]{"MAIN_DS"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is "Yes", the second entry, not the first.
			value = "Yes";
			return true;
		}
		/// <summary>
		/// Uses the same MAIN_DS gate as PRIMARY_KEY_TYPE and COMMENT_ON.
		/// </summary>
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			//Visible only if property MAIN_DS is true
			if (TypedCompare (propertyBag, "MAIN_DS", false) == 0)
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

	internal sealed class DS_SQLCECOMMENT_ONResolver : DS_SQLCEResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Stored as the strings "No" and "Yes".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("No", "No"),
														  new ValuesItem("Yes", "Yes")};
		static string[] m_dependencies = new string[]{"MAIN_DS"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default "No" is the first entry in m_values.
			value = "No";
			return true;
		}
		/// <summary>
		/// Shown whenever MAIN_DS does not compare equal to false.
		/// </summary>
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			//Visible only if property MAIN_DS is true
			if (TypedCompare (propertyBag, "MAIN_DS", false) == 0)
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

		/// <summary>
		/// MAIN_DS is the only sibling property this resolver reads.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
    }
}
