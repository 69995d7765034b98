/*
 * Property resolvers for a DB2/400 data store. Each resolver class handles one property: it gives
 * a default value and, where needed, rules for visibility, validity or applicability, plus a fixed
 * list of allowed values. Each rule reads other properties from the IPropertyBag through
 * TypedCompare, and GetDependencies names those same properties. DS_DB2400PropertyResolverFactory
 * registers each resolver under its property name in the inherited collections. It adds custom
 * default, read-only and after-set resolvers for some connection properties and sets a context
 * resolver.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Readonly;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Resolver for the minimum value of the RecycleRW setting. It defaults to 30, is shown only
    /// under JDBC with pooling and recycling not switched off, and rejects 0 unless the pool is
    /// unlimited.
    /// </summary>
    internal sealed class DS_DB2400RecycleRWMinResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
    {
#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is an int, not a string, so value comparisons such as the one in IsValid
			// work on a number.
			value = 30;
			return true;
		}

#endregion

#region IVisibleResolver Members

		/// <summary>
		/// Each check returns false as soon as it fails, so all three conditions must hold. For
		/// example, ACCESS_TECHNO "ADONET" hides the property whatever the pool flags hold. JDBC
		/// with PoolRWEnabled false also hides it.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The comparison reports 0 on a match, so any technology other than JDBC hides the
			// property.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;

            if (TypedCompare(propertyBag, "PoolRWEnabled", false) == 0)
				return false;

			if (TypedCompare(propertyBag, "RecycleRW", false) == 0)
				return false;

			return true;
		}

#endregion

#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The candidate value itself, not a named property, is compared with 0. A value of 0
			// is rejected only when UnlimitedRWPool is false. For example, 0 with UnlimitedRWPool
			// true is valid, and 15 is valid either way.
			if (TypedCompare(propertyBag, value, 0) == 0 && TypedCompare(propertyBag, "UnlimitedRWPool", false) == 0)
				return false;

			return true;
		}

#endregion

		/// <summary>
		/// Lists exactly the four properties read by IsVisible and IsValid. A condition added to
		/// either method needs its property name added here too.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "PoolRWEnabled", "RecycleRW", "UnlimitedRWPool" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
    }

    /// <summary>
    /// Resolver for the kind of key generated: primary key, index or constraint. It defaults to
    /// "PK" and is hidden when MAIN_DS is false.
    /// </summary>
    internal sealed class DS_DB2400PRIMARY_KEY_TYPEResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
	#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "PK" matches the first argument of the first entry in m_values. The default has to
			// stay one of the listed values.
			value = "PK";
			return true;
		}

	#endregion

	#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // Only an explicit false for MAIN_DS hides the property; any other value keeps it
            // visible.
            if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
				return false;

			return true;
		}

	#endregion

	#region IValuesResolver Members

		/// <summary>
		/// Static and shared by every instance of this resolver; GetValues hands out this same
		/// array.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("PK", "Primary key"),
			new ValuesItem("IDX", "Index"),
			new ValuesItem("CNST", "Constraint")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			// Both lookups go through the base class helpers over m_values, so the list is the
			// single source for name and value mapping.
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

	#endregion

		/// <summary>
		/// MAIN_DS is the only property IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "MAIN_DS" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
    }

    /// <summary>
    /// Resolver with three choices: No, Yes and Remove. It defaults to "Yes" and follows the same
    /// MAIN_DS visibility rule as the primary key type.
    /// </summary>
    internal sealed class DS_DB2400DCL_REF_INT_DBResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
	#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "Yes" is the second entry of m_values, not the first, so the default is not tied to
			// list order.
			value = "Yes";
			return true;
		}

	#endregion

	#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
				return false;

			return true;
		}

	#endregion

	#region IValuesResolver Members

		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("Remove", "Remove")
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

	#endregion

		private static string[] m_dependencies = new string[] { "MAIN_DS" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
    }

    /// <summary>
    /// Two-choice Yes/No resolver that defaults to "No". It is hidden when MAIN_DS is false.
    /// </summary>
    internal sealed class DS_DB2400COMMENT_ONResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
	#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

	#endregion

	#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
				return false;

			return true;
		}

	#endregion

	#region IValuesResolver Members

		/// <summary>
		/// Unlike the previous resolver, this list has no "Remove" entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Yes")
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
	#endregion

		private static string[] m_dependencies = new string[] { "MAIN_DS" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
    }

    /// <summary>
    /// Implements none of the default, visibility or values interfaces, so only base class
    /// behaviour applies to CS_LIBL400.
    /// </summary>
    internal sealed class DS_DB2400CS_LIBL400Resolver : DS_DB2400ResourceResolverBase
    {
		public string[] GetDependencies()
		{
			// Returns null rather than an empty array to report that there are no dependencies.
			return null;
		}
    }

    /// <summary>
    /// Resolver for the OS/400 release. It offers a fixed list and defaults to "V5R4", which is not
    /// the last entry.
    /// </summary>
    internal sealed class DS_DB2400OS400_VERSIONResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IValuesResolver
    {
#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default must match the first argument of one of the m_values entries.
			value = "V5R4";
			return true;
		}

#endregion

#region IValuesResolver Members

		/// <summary>
		/// The last entry's display text differs from its value, so it covers later releases too.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("V5R1", "V5R1"),
            new ValuesItem("V5R2", "V5R2"),
            new ValuesItem("V5R3", "V5R3"),
            new ValuesItem("V5R4", "V5R4"),
            new ValuesItem("V6R1", "V6R1 or higher")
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

#endregion

		/// <summary>
		/// The values and default never read the property bag, so there is nothing to depend on.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
    }

    /// <summary>
    /// Resolver for the package name. It defaults to "gxjava" and applies only when the access
    /// technology is JDBC.
    /// </summary>
    internal sealed class DS_DB2400CS_PACKAGE400Resolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IApplyResolver
    {
#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = "gxjava";
			return true;
		}

#endregion

#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // An exact match on "JDBC" is required; every other technology, including an unset
            // one, makes the property not applicable.
            if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
				return true;

			return false;
		}

#endregion

		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
    }

    /// <summary>
    /// Resolver for the package library. It defaults to "QGPL" and applies only for ADO.NET with
    /// the HIS driver.
    /// </summary>
    internal sealed class DS_DB2400CS_PACKGLIB400Resolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IApplyResolver
    {
#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "QGPL";
			return true;
		}

#endregion

#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // Both conditions must match. For example, ACCESS_TECHNO "ADONET" with any other
            // ADONET_DRIVER returns false, and so does JDBC.
            if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 && TypedCompare(propertyBag, "ADONET_DRIVER", "HIS") == 0)
				return true;

			return false;
		}

#endregion

		/// <summary>
		/// Names both properties read by IsApplicable.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO", "ADONET_DRIVER" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
    }

    /// <summary>
    /// Resolver for how dates are stored: character or date type. It defaults to "Character".
    /// </summary>
    internal sealed class DS_DB2400DB2400_DATE_DATATYPEResolver : DS_DB2400ResourceResolverBase, IDefaultResolver, IValuesResolver
    {
#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = "Character";
			return true;
		}

#endregion

#region IValuesResolver Members

        /// <summary>
        /// The display text for "Character" gives the column type, Char(8).
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("Character", "Char(8)"),
            new ValuesItem("Date", "Date"),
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

#endregion

		public string[] GetDependencies()
		{
			return null;
		}
    }

    /// <summary>
    /// Builds the full resolver table for DB2/400 data store properties when it is constructed.
    /// </summary>
    public sealed class DS_DB2400PropertyResolverFactory : ResolverFactoryBase
    {
        /// <summary>
        /// Context resolver whose only dependency is TRUSTED_CONNECTION.
        /// </summary>
        private class DS_DB2400ContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies = new string[] { "TRUSTED_CONNECTION" };
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}

        public DS_DB2400PropertyResolverFactory() : base()
        {
            // Each property name is added once to m_BasicResolvers. A property may also get
            // entries in the custom default, read-only or after-set collections.
            m_BasicResolvers.Add("HelpKeyword", new DS_DB2400HelpKeywordResolver());
            m_BasicResolvers.Add("REORG_GEN", new DS_DB2400REORG_GENResolver());
            m_BasicResolvers.Add("MAIN_DS", new DS_DB2400MAIN_DSResolver());
            m_BasicResolvers.Add("DS_LAST_CHANGE", new DS_DB2400DS_LAST_CHANGEResolver());
            m_BasicResolvers.Add("ACCESS_TECHNO", new DS_DB2400ACCESS_TECHNOResolver());
            // ACCESS_TECHNO gets a shared default resolver and a read-only resolver alongside its
            // basic resolver.
            m_CustomDefaultResolver.Add("ACCESS_TECHNO", new DataStoreAccessTechnologyDefaultResolver());
			m_CustomReadOnlyResolver.Add("ACCESS_TECHNO", new CheckIfTrialReadonlyResolver());
            m_BasicResolvers.Add("CS_RPCPGML", new DS_DB2400CS_RPCPGMLResolver());
            m_BasicResolvers.Add("DTALIB", new DS_DB2400DTALIBResolver());
            m_BasicResolvers.Add("PGMLIB", new DS_DB2400PGMLIBResolver());
            m_BasicResolvers.Add("CREATE_SAVF", new DS_DB2400CREATE_SAVFResolver());
            m_BasicResolvers.Add("JRN400", new DS_DB2400JRN400Resolver());
            m_BasicResolvers.Add("SORT_ATTRIBUTES", new DS_DB2400SORT_ATTRIBUTESResolver());
            m_BasicResolvers.Add("CONNECT_METHOD", new DS_DB2400CONNECT_METHODResolver());
            m_BasicResolvers.Add("JDBC_DRIVER", new DS_DB2400JDBC_DRIVERResolver());
            m_BasicResolvers.Add("ADONET_DRIVER", new DS_DB2400ADONET_DRIVERResolver());
            m_BasicResolvers.Add("JDBC_CUSTOM_DRIVER", new DS_DB2400JDBC_CUSTOM_DRIVERResolver());
            m_BasicResolvers.Add("JDBC_CUSTOM_URL", new DS_DB2400JDBC_CUSTOM_URLResolver());
            m_BasicResolvers.Add("DB_URL", new DS_DB2400DB_URLResolver());
            m_BasicResolvers.Add("CS_USETOCONNECT", new DS_DB2400CS_USETOCONNECTResolver());
            m_BasicResolvers.Add("CS_DSNAME", new DS_DB2400CS_DSNAMEResolver());
            m_BasicResolvers.Add("CS_DRVNAME", new DS_DB2400CS_DRVNAMEResolver());
            m_BasicResolvers.Add("CS_FLEDSNAME", new DS_DB2400CS_FLEDSNAMEResolver());
            m_BasicResolvers.Add("CS_CATALOG", new DS_DB2400CS_CATALOGResolver());
            m_BasicResolvers.Add("CS_DBNAME", new DS_DB2400CS_DBNAMEResolver());
			m_CustomDefaultResolver.Add("CS_DBNAME", new DataStoreDBNameDefaultResolver());
            // The after-set handler and read-only resolver created for CS_DBNAME are reused below
            // for CS_SERVER, USER_ID and USER_PASSWORD.
            m_AfterSetHandlersResolver.Add("CS_DBNAME", new DeployToCloudSettingAfterSetHandler());
			m_CustomReadOnlyResolver.Add("CS_DBNAME", new CheckIfTrialStandardReadonlyResolver());
            m_BasicResolvers.Add("CS_SERVER", new DS_DB2400CS_SERVERResolver());
			m_CustomDefaultResolver.Add("CS_SERVER", new DataStoreServerNameDefaultResolver());
			// Looks up the CS_DBNAME entry by key, so the CS_DBNAME registrations must come before
			// these lines. All four properties then share one handler instance.
			m_AfterSetHandlersResolver.Add("CS_SERVER", m_AfterSetHandlersResolver["CS_DBNAME"]);
			m_CustomReadOnlyResolver.Add("CS_SERVER", m_CustomReadOnlyResolver["CS_DBNAME"]);
            m_BasicResolvers.Add("CS_CONNECT", new DS_DB2400CS_CONNECTResolver());
            m_BasicResolvers.Add("CS_CNTDLG", new DS_DB2400CS_CNTDLGResolver());
            m_BasicResolvers.Add("USER_ID", new DS_DB2400USER_IDResolver());
            m_CustomDefaultResolver.Add("USER_ID", new DataStoreUserIdDefaultResolver());
			m_AfterSetHandlersResolver.Add("USER_ID", m_AfterSetHandlersResolver["CS_DBNAME"]);
			m_CustomReadOnlyResolver.Add("USER_ID", m_CustomReadOnlyResolver["CS_DBNAME"]);
            m_BasicResolvers.Add("USER_PASSWORD", new DS_DB2400USER_PASSWORDResolver());
			m_CustomDefaultResolver.Add("USER_PASSWORD", new DataStoreUserPasswordDefaultResolver());
			m_AfterSetHandlersResolver.Add("USER_PASSWORD", m_AfterSetHandlersResolver["CS_DBNAME"]);
			m_CustomReadOnlyResolver.Add("USER_PASSWORD", m_CustomReadOnlyResolver["CS_DBNAME"]);
            m_BasicResolvers.Add("DS_DBMS_ADDINFO", new DS_DB2400DS_DBMS_ADDINFOResolver());
			m_CustomDefaultResolver.Add("DS_DBMS_ADDINFO", new DataStoreConnStringAttsDefaultResolver());
            m_BasicResolvers.Add("USE_JDBC_DATASOURCE", new DS_DB2400USE_JDBC_DATASOURCEResolver());
            m_BasicResolvers.Add("JDBC_DATASOURCE", new DS_DB2400JDBC_DATASOURCEResolver());
            m_BasicResolvers.Add("PoolRWEnabled", new DS_DB2400PoolRWEnabledResolver());
            m_BasicResolvers.Add("UnlimitedRWPool", new DS_DB2400UnlimitedRWPoolResolver());
            m_BasicResolvers.Add("POOLSIZE_RW", new DS_DB2400POOLSIZE_RWResolver());
            m_BasicResolvers.Add("POOL_STARTUP", new DS_DB2400POOL_STARTUPResolver());
            m_BasicResolvers.Add("RecycleRW", new DS_DB2400RecycleRWResolver());
            m_BasicResolvers.Add("RecycleRWType", new DS_DB2400RecycleRWTypeResolver());
            // Registers the RecycleRWMin resolver defined above. Its dependencies PoolRWEnabled,
            // UnlimitedRWPool and RecycleRW are registered just before it.
            m_BasicResolvers.Add("RecycleRWMin", new DS_DB2400RecycleRWMinResolver());
            m_BasicResolvers.Add("PRIMARY_KEY_TYPE", new DS_DB2400PRIMARY_KEY_TYPEResolver());
            m_BasicResolvers.Add("DCL_REF_INT_DB", new DS_DB2400DCL_REF_INT_DBResolver());
            m_BasicResolvers.Add("COMMENT_ON", new DS_DB2400COMMENT_ONResolver());
            m_BasicResolvers.Add("CS_LIBL400", new DS_DB2400CS_LIBL400Resolver());
            m_BasicResolvers.Add("OS400_VERSION", new DS_DB2400OS400_VERSIONResolver());
            m_BasicResolvers.Add("CS_PACKAGE400", new DS_DB2400CS_PACKAGE400Resolver());
            m_BasicResolvers.Add("CS_PACKGLIB400", new DS_DB2400CS_PACKGLIB400Resolver());
            m_BasicResolvers.Add("DB2400_DATE_DATATYPE", new DS_DB2400DB2400_DATE_DATATYPEResolver());

            // The context resolver is assigned after all property registrations.
            this.m_ContextResolver = new DS_DB2400ContextResolver();
        }
    }
}
