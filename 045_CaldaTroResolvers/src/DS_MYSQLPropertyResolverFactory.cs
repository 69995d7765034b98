/*
 * Fills the base class's per-property tables, keyed by property name, with the resolvers for this
 * kind of data store. Each property gets a basic resolver, and some also get custom default,
 * read-only and after-set resolvers. Several properties share one after-set handler or read-only
 * resolver instance, looked up from the entry added for CS_DBNAME, so those lookups depend on
 * CS_DBNAME being registered first. The constructor ends by installing a nested context resolver.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Readonly;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class DS_MYSQLPropertyResolverFactory : ResolverFactoryBase
	{
		public DS_MYSQLPropertyResolverFactory()
		{
				m_BasicResolvers.Add("HelpKeyword", new DS_MYSQLHelpKeywordResolver());
				m_BasicResolvers.Add("REORG_GEN", new DS_MYSQLREORG_GENResolver());
				m_BasicResolvers.Add("MAIN_DS", new DS_MYSQLMAIN_DSResolver());
				m_BasicResolvers.Add("DS_LAST_CHANGE", new DS_MYSQLDS_LAST_CHANGEResolver());
				// ACCESS_TECHNO gets its own default and read-only resolvers besides the basic
				// one, and the LOCK_RETRY resolver registered below reads this property to decide
				// whether it applies.
				m_CustomDefaultResolver.Add("ACCESS_TECHNO", new DataStoreAccessTechnologyDefaultResolver());
				m_CustomReadOnlyResolver.Add("ACCESS_TECHNO", new CheckIfTrialReadonlyResolver());
				m_BasicResolvers.Add("ACCESS_TECHNO", new DS_MYSQLACCESS_TECHNOResolver());
				m_BasicResolvers.Add("CS_RPCPGML", new DS_MYSQLCS_RPCPGMLResolver());
				m_BasicResolvers.Add("CONNECT_METHOD", new DS_MYSQLCONNECT_METHODResolver());
				m_BasicResolvers.Add("JDBC_DRIVER", new DS_MYSQLJDBC_DRIVERResolver());
				m_BasicResolvers.Add("JDBC_CUSTOM_DRIVER", new DS_MYSQLJDBC_CUSTOM_DRIVERResolver());
				m_BasicResolvers.Add("JDBC_CUSTOM_URL", new DS_MYSQLJDBC_CUSTOM_URLResolver());
				m_BasicResolvers.Add("DB_URL", new DS_MYSQLDB_URLResolver());
				m_BasicResolvers.Add("CS_USETOCONNECT", new DS_MYSQLCS_USETOCONNECTResolver());
				m_BasicResolvers.Add("CS_DSNAME", new DS_MYSQLCS_DSNAMEResolver());
				m_BasicResolvers.Add("CS_DRVNAME", new DS_MYSQLCS_DRVNAMEResolver());
				m_BasicResolvers.Add("CS_FLEDSNAME", new DS_MYSQLCS_FLEDSNAMEResolver());
				m_BasicResolvers.Add("CS_DBNAME", new DS_MYSQLCS_DBNAMEResolver());
				m_CustomDefaultResolver.Add("CS_DBNAME", new DataStoreDBNameDefaultResolver());
				// This handler instance is later reused for CS_SERVER, USER_ID and USER_PASSWORD,
				// so those four properties share one after-set handler object.
				m_AfterSetHandlersResolver.Add("CS_DBNAME", new CaldaTro.Common.Resolvers.Handlers.DeployToCloudSettingAfterSetHandler());
				// This read-only resolver is likewise reused for CS_SERVER, DBMS_PORT, USER_ID and
				// USER_PASSWORD, although DBMS_PORT gets no after-set handler.
				m_CustomReadOnlyResolver.Add("CS_DBNAME", new CheckIfTrialStandardReadonlyResolver());
				m_BasicResolvers.Add("CS_SERVER", new DS_MYSQLCS_SERVERResolver());
				m_CustomDefaultResolver.Add("CS_SERVER", new DataStoreServerNameDefaultResolver());
				// Reads the entry already added for CS_DBNAME instead of creating a new instance,
				// so this line and the similar lookups below must stay after that registration.
				m_AfterSetHandlersResolver.Add("CS_SERVER", m_AfterSetHandlersResolver["CS_DBNAME"]);
				m_CustomReadOnlyResolver.Add("CS_SERVER", m_CustomReadOnlyResolver["CS_DBNAME"]);
				m_BasicResolvers.Add("DBMS_PORT", new DS_MYSQLDBMS_PORTResolver());
				m_CustomDefaultResolver.Add("DBMS_PORT", new DataStoreServerTcpIpPortDefaultResolver());
				m_CustomReadOnlyResolver.Add("DBMS_PORT", m_CustomReadOnlyResolver["CS_DBNAME"]);
				m_BasicResolvers.Add("CS_CONNECT", new DS_MYSQLCS_CONNECTResolver());
				m_BasicResolvers.Add("CS_CNTDLG", new DS_MYSQLCS_CNTDLGResolver());
				m_BasicResolvers.Add("USER_ID", new DS_MYSQLUSER_IDResolver());
				m_CustomDefaultResolver.Add("USER_ID", new DataStoreUserIdDefaultResolver());
				m_AfterSetHandlersResolver.Add("USER_ID", m_AfterSetHandlersResolver["CS_DBNAME"]);
				m_CustomReadOnlyResolver.Add("USER_ID", m_CustomReadOnlyResolver["CS_DBNAME"]);
				m_BasicResolvers.Add("USER_PASSWORD", new DS_MYSQLUSER_PASSWORDResolver());
				m_CustomDefaultResolver.Add("USER_PASSWORD", new DataStoreUserPasswordDefaultResolver());
				m_AfterSetHandlersResolver.Add("USER_PASSWORD", m_AfterSetHandlersResolver["CS_DBNAME"]);
				m_CustomReadOnlyResolver.Add("USER_PASSWORD", m_CustomReadOnlyResolver["CS_DBNAME"]);
				m_BasicResolvers.Add("DS_DBMS_ADDINFO", new DS_MYSQLDS_DBMS_ADDINFOResolver());
				m_CustomDefaultResolver.Add("DS_DBMS_ADDINFO", new DataStoreConnStringAttsDefaultResolver());
				m_BasicResolvers.Add("USE_JDBC_DATASOURCE", new DS_MYSQLUSE_JDBC_DATASOURCEResolver());
				m_BasicResolvers.Add("JDBC_DATASOURCE", new DS_MYSQLJDBC_DATASOURCEResolver());
				m_BasicResolvers.Add("PoolRWEnabled", new DS_MYSQLPoolRWEnabledResolver());
				m_BasicResolvers.Add("UnlimitedRWPool", new DS_MYSQLUnlimitedRWPoolResolver());
				m_BasicResolvers.Add("POOLSIZE_RW", new DS_MYSQLPOOLSIZE_RWResolver());
				m_BasicResolvers.Add("POOL_STARTUP", new DS_MYSQLPOOL_STARTUPResolver());
				m_BasicResolvers.Add("RecycleRW", new DS_MYSQLRecycleRWResolver());
				m_BasicResolvers.Add("RecycleRWType", new DS_MYSQLRecycleRWTypeResolver());
				m_BasicResolvers.Add("RecycleRWMin", new DS_MYSQLRecycleRWMinResolver());
				m_BasicResolvers.Add("PRIMARY_KEY_TYPE", new DS_MYSQLPRIMARY_KEY_TYPEResolver());
				m_BasicResolvers.Add("DCL_REF_INT_DB", new DS_MYSQLDCL_REF_INT_DBResolver());
				m_BasicResolvers.Add("MYSQL_VERSION", new DS_MYSQLMYSQL_VERSIONResolver());
				// Its default is 10, and it applies only for the ADONET, ODBC, JDBC or Ruby access
				// technologies.
				m_BasicResolvers.Add("LOCK_RETRY", new DS_MYSQLLOCK_RETRYResolver());
				// Unlike the tables above, the context resolver is a single object rather than one
				// entry per property.
				m_ContextResolver = new DS_MYSQLContextResolver();;
		}
		/// <summary>
		/// Adds nothing to the base context resolver except its own dependency list.
		/// </summary>
		private class DS_MYSQLContextResolver : ContextResolverBase
		{
			/// <summary>
			/// The only dependency reported is TRUSTED_CONNECTION, and GetDependencies returns this
			/// same array instance on every call.
			/// </summary>
			private string[] m_Dependencies = new string[] { "TRUSTED_CONNECTION" };
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
