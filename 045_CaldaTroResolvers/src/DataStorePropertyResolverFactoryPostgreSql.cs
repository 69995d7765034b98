/*
 * Supplies per-property behaviour for a PostgreSQL data store: defaults, visibility, allowed
 * values, applicability and dependencies. Four resolver classes answer for COMMENT_ON,
 * POSTGRESQL_VERSION, WAIT_RECORD and LOCK_RETRY by comparing other properties in the bag through
 * the base class's TypedCompare helpers. The public factory's constructor fills lookup tables
 * keyed by property name. Each property gets a basic resolver, and some also get a custom default,
 * a read-only check or an after-set handler. Several connection properties reuse the handler and
 * read-only check registered for CS_DBNAME, so registration order matters, and a context resolver
 * is installed last.
 */
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Dependencies;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Collections;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Offers a No/Yes choice that defaults to "No" and is hidden depending on MAIN_DS; it lists
	/// MAIN_DS as its dependency.
	/// </summary>
	internal sealed class DS_POSTGRESQLCOMMENT_ONResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Static and shared by every instance; GetValueFromName and GetNameFromValue translate
		/// through this same array, so both directions see the same two pairs.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("No", "No"), new ValuesItem("Yes", "Yes")};
		private static string[] m_dependencies = new string[]{"MAIN_DS"};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
		#endregion
		#region IVisibleResolver
		/// <summary>
		/// Hides the property when TypedCompare of MAIN_DS against false returns 0, and shows it
		/// for every other result.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}
		#endregion
		#region IValuesResolver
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
		/// Returning false means only one value from the list may be chosen at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion
		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	/// <summary>
	/// The last pair's first element, "8_3", is the value GetDefaultValue returns, so the default
	/// corresponds to the "8.3 or higher" choice.
	/// </summary>
	internal sealed class DS_POSTGRESQLPOSTGRESQL_VERSIONResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]{new ValuesItem("7_1", "7.x"), new ValuesItem("8", "8.0"), new ValuesItem("8_1", "8.1 or 8.2"), new ValuesItem("8_3", "8.3 or higher")};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "8_3";
			return true;
		}
		#endregion
		#region IValuesResolver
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
		#region IResolver
		/// <summary>
		/// Returns null rather than an empty array, so callers see no dependencies for this
		/// property.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
	internal sealed class DS_POSTGRESQLWAIT_RECORDResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO"};

		#region IDefaultResolver
		/// <summary>
		/// Reports a default only when the context value SQLSERVER_VERSION compares equal to "6";
		/// in every other case it returns false with value still set to 0, so the out parameter is
		/// always assigned.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if(TypedCompareFromContext(propertyBag, "SQLSERVER_VERSION", "6") == 0)
			{
				value = 0;
				return true;
			}
			value = 0;
			return false;
		}
		#endregion
		#region IApplyResolver
		/// <summary>
		/// Applicable only when two conditions both hold: the context SQLSERVER_VERSION differs
		/// from "6" and ACCESS_TECHNO is not "ADONET". For example, a version of "6" gives false
		/// whatever ACCESS_TECHNO is, and a version other than "6" with "ODBC" gives true.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "SQLSERVER_VERSION", "6") != 0)
			{
				// The empty branch makes "ADONET" fall through to the final return false.
				if ( TypedCompare(propertyBag, "ACCESS_TECHNO", "ADONET") == 0 )
				{
				}
				else
				{
					return true;
				}
			}
			return false;
		}
		#endregion
		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	/// <summary>
	/// Retry setting with a fixed default of 10, used only by the ODBC, JDBC and Ruby access
	/// technologies.
	/// </summary>
	internal sealed class DS_POSTGRESQLLOCK_RETRYResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[]{"ACCESS_TECHNO"};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10;
			return true;
		}
		#endregion
		#region IApplyResolver
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Each comparison is against ACCESS_TECHNO, so a technology such as "ADONET" makes the
			// property not applicable.
			if(	TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0	||
				TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 ||
				TypedCompare(propertyBag, "ACCESS_TECHNO", "Ruby") == 0 )
			{
				return true;
			}
			return false;
		}
		#endregion
		#region IResolver
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}

	public sealed class DS_POSTGRESQLPropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
	{
		/// <summary>
		/// Context resolver for this factory; the constructor assigns it to m_ContextResolver after
		/// all property resolvers are registered.
		/// </summary>
		private class DS_POSTGRESQLContextResolver : CaldaTro.Common.Resolvers.ContextResolverBase
		{
			/// <summary>
			/// SQLSERVER_VERSION listed here is the context value that the WAIT_RECORD resolver
			/// reads through TypedCompareFromContext.
			/// </summary>
			private string[] m_Dependencies = new string[]{"TRUSTED_CONNECTION", "SQLSERVER_VERSION"};
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}

		/// <summary>
		/// Each property maps to one entry per table, keyed by its name; a property may appear in
		/// several tables at once, as ACCESS_TECHNO does with a custom default, a read-only check
		/// and a basic resolver.
		/// </summary>
		public DS_POSTGRESQLPropertyResolverFactory()
		{
			#region Default Resolver

			m_BasicResolvers.Add("HelpKeyword",								new DS_POSTGRESQLHelpKeywordResolver());
			m_BasicResolvers.Add("REORG_GEN",								new DS_POSTGRESQLREORG_GENResolver());
			m_BasicResolvers.Add("MAIN_DS",									new DS_POSTGRESQLMAIN_DSResolver());
			m_BasicResolvers.Add("DS_LAST_CHANGE",							new DS_POSTGRESQLDS_LAST_CHANGEResolver());
			m_CustomDefaultResolver.Add("ACCESS_TECHNO",					new CaldaTro.Common.Resolvers.DataStoreAccessTechnologyDefaultResolver());
			m_CustomReadOnlyResolver.Add("ACCESS_TECHNO",					new CaldaTro.Common.Resolvers.Readonly.CheckIfTrialReadonlyResolver());
			m_BasicResolvers.Add("ACCESS_TECHNO",							new DS_POSTGRESQLACCESS_TECHNOResolver());
			m_BasicResolvers.Add("CS_RPCPGML",								new DS_POSTGRESQLCS_RPCPGMLResolver());

			m_BasicResolvers.Add("CONNECT_METHOD",							new DS_POSTGRESQLCONNECT_METHODResolver());
			m_BasicResolvers.Add("JDBC_DRIVER",								new DS_POSTGRESQLJDBC_DRIVERResolver());
			m_BasicResolvers.Add("JDBC_CUSTOM_DRIVER",						new DS_POSTGRESQLJDBC_CUSTOM_DRIVERResolver());
			m_BasicResolvers.Add("JDBC_CUSTOM_URL",							new DS_POSTGRESQLJDBC_CUSTOM_URLResolver());
			m_BasicResolvers.Add("DB_URL",									new DS_POSTGRESQLDB_URLResolver());

			m_BasicResolvers.Add("CS_USETOCONNECT",							new DS_POSTGRESQLCS_USETOCONNECTResolver());

			m_BasicResolvers.Add("CS_DSNAME",								new DS_POSTGRESQLCS_DSNAMEResolver());
			
			m_BasicResolvers.Add("CS_DRVNAME",								new DS_POSTGRESQLCS_DRVNAMEResolver());
			m_BasicResolvers.Add("CS_FLEDSNAME",							new DS_POSTGRESQLCS_FLEDSNAMEResolver());
			m_BasicResolvers.Add("CS_DBNAME",								new DS_POSTGRESQLCS_DBNAMEResolver());
			m_CustomDefaultResolver.Add("CS_DBNAME",						new CaldaTro.Common.Resolvers.DataStoreDBNameDefaultResolver());
			// This after-set handler and the read-only check on the next line are created once
			// here and then reused by CS_SERVER, DBMS_PORT, USER_ID and USER_PASSWORD.
			m_AfterSetHandlersResolver.Add("CS_DBNAME",						new CaldaTro.Common.Resolvers.Handlers.DeployToCloudSettingAfterSetHandler());
			m_CustomReadOnlyResolver.Add("CS_DBNAME",						new CaldaTro.Common.Resolvers.Readonly.CheckIfTrialStandardReadonlyResolver());
			m_BasicResolvers.Add("CS_SERVER",								new DS_POSTGRESQLCS_SERVERResolver());
			m_CustomDefaultResolver.Add("CS_SERVER",						new CaldaTro.Common.Resolvers.DataStoreServerNameDefaultResolver());
			// The indexer reads the CS_DBNAME entries, so they must already be registered above;
			// moving these lines before the CS_DBNAME registrations would make the lookups fail.
			m_AfterSetHandlersResolver.Add("CS_SERVER",						m_AfterSetHandlersResolver["CS_DBNAME"]);
			m_CustomReadOnlyResolver.Add("CS_SERVER",						m_CustomReadOnlyResolver["CS_DBNAME"]);

			m_BasicResolvers.Add("DBMS_PORT",								new DS_POSTGRESQLDBMS_PORTResolver());
			m_CustomDefaultResolver.Add("DBMS_PORT",						new CaldaTro.Common.Resolvers.DataStoreServerTcpIpPortDefaultResolver());
			// DBMS_PORT reuses only the read-only check and gets no after-set handler, unlike
			// CS_SERVER, USER_ID and USER_PASSWORD.
			m_CustomReadOnlyResolver.Add("DBMS_PORT",						m_CustomReadOnlyResolver["CS_DBNAME"]);
			// Conectar to Postgre
			m_BasicResolvers.Add("CS_CONNECT",								new DS_POSTGRESQLCS_CONNECTResolver());
			// CS_CNTDLG
			m_BasicResolvers.Add("CS_CNTDLG",								new DS_POSTGRESQLCS_CNTDLGResolver());

			m_BasicResolvers.Add("USER_ID",									new DS_POSTGRESQLUSER_IDResolver());
			m_CustomDefaultResolver.Add("USER_ID",							new CaldaTro.Common.Resolvers.DataStoreUserIdDefaultResolver());
			m_AfterSetHandlersResolver.Add("USER_ID",						m_AfterSetHandlersResolver["CS_DBNAME"]);
			m_CustomReadOnlyResolver.Add("USER_ID",							m_CustomReadOnlyResolver["CS_DBNAME"]);

			m_BasicResolvers.Add("USER_PASSWORD",							new DS_POSTGRESQLUSER_PASSWORDResolver());
			m_CustomDefaultResolver.Add("USER_PASSWORD",					new CaldaTro.Common.Resolvers.DataStoreUserPasswordDefaultResolver());
			m_AfterSetHandlersResolver.Add("USER_PASSWORD",					m_AfterSetHandlersResolver["CS_DBNAME"]);
			m_CustomReadOnlyResolver.Add("USER_PASSWORD",					m_CustomReadOnlyResolver["CS_DBNAME"]);


			m_BasicResolvers.Add("DS_DBMS_ADDINFO",							new DS_POSTGRESQLDS_DBMS_ADDINFOResolver());
			m_CustomDefaultResolver.Add("DS_DBMS_ADDINFO",					new CaldaTro.Common.Resolvers.DataStoreConnStringAttsDefaultResolver());
			m_BasicResolvers.Add("USE_JDBC_DATASOURCE",						new DS_POSTGRESQLUSE_JDBC_DATASOURCEResolver());
			m_BasicResolvers.Add("JDBC_DATASOURCE",							new DS_POSTGRESQLJDBC_DATASOURCEResolver());

			m_BasicResolvers.Add("PoolRWEnabled",							new DS_POSTGRESQLPoolRWEnabledResolver());
			m_BasicResolvers.Add("UnlimitedRWPool",							new DS_POSTGRESQLUnlimitedRWPoolResolver());
			m_BasicResolvers.Add("POOLSIZE_RW",								new DS_POSTGRESQLPOOLSIZE_RWResolver());
			m_BasicResolvers.Add("POOL_STARTUP",							new DS_POSTGRESQLPOOL_STARTUPResolver());
			m_BasicResolvers.Add("RecycleRW",								new DS_POSTGRESQLRecycleRWResolver());
			m_BasicResolvers.Add("RecycleRWType",							new DS_POSTGRESQLRecycleRWTypeResolver());
			m_BasicResolvers.Add("RecycleRWMin",							new DS_POSTGRESQLRecycleRWMinResolver());
			
			m_BasicResolvers.Add("CS_SCHEMA",								new DS_POSTGRESQLCS_SCHEMAResolver());
			m_CustomDefaultResolver.Add("CS_SCHEMA",						new CaldaTro.Common.Resolvers.DatabaseSchemaDefaultResolver());
			m_BasicResolvers.Add("PRIMARY_KEY_TYPE",						new DS_POSTGRESQLPRIMARY_KEY_TYPEResolver());
			m_BasicResolvers.Add("DCL_REF_INT_DB",							new DS_POSTGRESQLDCL_REF_INT_DBResolver());

			// The four resolver classes defined in this file are registered here under the
			// property names they serve.
			m_BasicResolvers.Add("COMMENT_ON",								new DS_POSTGRESQLCOMMENT_ONResolver());
			m_BasicResolvers.Add("POSTGRESQL_VERSION",						new DS_POSTGRESQLPOSTGRESQL_VERSIONResolver());
			m_BasicResolvers.Add("WAIT_RECORD",								new DS_POSTGRESQLWAIT_RECORDResolver());
			m_BasicResolvers.Add("LOCK_RETRY",								new DS_POSTGRESQLLOCK_RETRYResolver());

			#endregion
			// Assigned after the property tables are filled, so the factory's context resolver is
			// in place once construction finishes.
			m_ContextResolver = new DS_POSTGRESQLContextResolver();			
		}

	}

}
