/*
 * Builds the property-name-to-resolver tables for a SQL Server data store by filling the maps it
 * inherits from ResolverFactoryBase. Every property here gets a resolver in m_BasicResolvers. Some
 * also get a default resolver, a read-only check or an after-set handler from Common.Resolvers,
 * keyed by the same property name, which layers extra behaviour over the basic one. Several
 * connection properties reuse the read-only check and after-set handler created for CS_DBNAME
 * instead of getting their own. All work happens in the constructor, which finishes by setting a
 * single context resolver.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DS_SQLSERVERPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Each Add pairs a property name with its resolver. Within one map each name is added
		/// once, while the same name may appear in several maps to combine behaviours for that
		/// property.
		/// </summary>
		public DS_SQLSERVERPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DS_SQLSERVERHelpKeywordResolver());
			m_BasicResolvers.Add("REORG_GEN", new DS_SQLSERVERREORG_GENResolver());
			m_BasicResolvers.Add("MAIN_DS", new DS_SQLSERVERMAIN_DSResolver());
			m_BasicResolvers.Add("DS_LAST_CHANGE", new DS_SQLSERVERDS_LAST_CHANGEResolver());
			m_BasicResolvers.Add("ACCESS_TECHNO", new DS_SQLSERVERACCESS_TECHNOResolver());
			// ACCESS_TECHNO uses CheckIfTrialReadonlyResolver for its read-only check, unlike the
			// connection fields below, which share the CheckIfTrialStandardReadonlyResolver
			// registered under CS_DBNAME.
			m_CustomDefaultResolver.Add("ACCESS_TECHNO", new Common.Resolvers.DataStoreAccessTechnologyDefaultResolver());
			m_CustomReadOnlyResolver.Add("ACCESS_TECHNO", new Common.Resolvers.Readonly.CheckIfTrialReadonlyResolver());
			m_BasicResolvers.Add("CS_RPCPGML", new DS_SQLSERVERCS_RPCPGMLResolver());
			m_BasicResolvers.Add("DTALIB", new DS_SQLSERVERDTALIBResolver());
			m_BasicResolvers.Add("PGMLIB", new DS_SQLSERVERPGMLIBResolver());
			m_BasicResolvers.Add("CREATE_SAVF", new DS_SQLSERVERCREATE_SAVFResolver());
			m_BasicResolvers.Add("JRN400", new DS_SQLSERVERJRN400Resolver());
			m_BasicResolvers.Add("SORT_ATTRIBUTES", new DS_SQLSERVERSORT_ATTRIBUTESResolver());
			m_BasicResolvers.Add("CONNECT_METHOD", new DS_SQLSERVERCONNECT_METHODResolver());
			m_BasicResolvers.Add("JDBC_DRIVER", new DS_SQLSERVERJDBC_DRIVERResolver());
			m_BasicResolvers.Add("JDBC_CUSTOM_DRIVER", new DS_SQLSERVERJDBC_CUSTOM_DRIVERResolver());
			m_BasicResolvers.Add("JDBC_CUSTOM_URL", new DS_SQLSERVERJDBC_CUSTOM_URLResolver());
			m_BasicResolvers.Add("DB_URL", new DS_SQLSERVERDB_URLResolver());
			m_BasicResolvers.Add("CS_USETOCONNECT", new DS_SQLSERVERCS_USETOCONNECTResolver());
			m_BasicResolvers.Add("CS_DSNAME", new DS_SQLSERVERCS_DSNAMEResolver());
			m_BasicResolvers.Add("CS_DRVNAME", new DS_SQLSERVERCS_DRVNAMEResolver());
			m_BasicResolvers.Add("CS_FLEDSNAME", new DS_SQLSERVERCS_FLEDSNAMEResolver());
			m_BasicResolvers.Add("CS_DBNAME", new DS_SQLSERVERCS_DBNAMEResolver());
			m_CustomDefaultResolver.Add("CS_DBNAME", new Common.Resolvers.DataStoreDBNameDefaultResolver());
			// The after-set handler and read-only check created for CS_DBNAME are the only new
			// instances of their kinds here. Later registrations fetch these same objects back by
			// the CS_DBNAME key.
			m_AfterSetHandlersResolver.Add("CS_DBNAME", new Common.Resolvers.Handlers.DeployToCloudSettingAfterSetHandler());
			m_CustomReadOnlyResolver.Add("CS_DBNAME", new Common.Resolvers.Readonly.CheckIfTrialStandardReadonlyResolver());
			m_BasicResolvers.Add("CS_SERVER", new DS_SQLSERVERCS_SERVERResolver());
			m_CustomDefaultResolver.Add("CS_SERVER", new Common.Resolvers.DataStoreServerNameDefaultResolver());
			// This reads back the CS_DBNAME entries, so it and the similar lines below must stay
			// after those registrations, since an earlier lookup would find no such key.
			// CS_SERVER, USER_ID and USER_PASSWORD therefore share one handler object with
			// CS_DBNAME, and any state it holds is shared among them.
			m_AfterSetHandlersResolver.Add("CS_SERVER", m_AfterSetHandlersResolver["CS_DBNAME"]);
			m_CustomReadOnlyResolver.Add("CS_SERVER", m_CustomReadOnlyResolver["CS_DBNAME"]);
			m_BasicResolvers.Add("DBMS_PORT", new DS_SQLSERVERDBMS_PORTResolver());
			m_CustomDefaultResolver.Add("DBMS_PORT", new Common.Resolvers.DataStoreServerTcpIpPortDefaultResolver());
			// DBMS_PORT and TRUSTED_CONNECTION reuse only the CS_DBNAME read-only check, and no
			// after-set handler is registered for them.
			m_CustomReadOnlyResolver.Add("DBMS_PORT", m_CustomReadOnlyResolver["CS_DBNAME"]);
			m_BasicResolvers.Add("CS_CONNECT", new DS_SQLSERVERCS_CONNECTResolver());
			m_BasicResolvers.Add("CS_CNTDLG", new DS_SQLSERVERCS_CNTDLGResolver());
			m_BasicResolvers.Add("TRUSTED_CONNECTION", new DS_SQLSERVERTRUSTED_CONNECTIONResolver());
			m_CustomDefaultResolver.Add("TRUSTED_CONNECTION", new Common.Resolvers.DataStoreTrustedConnectionDefaultResolver());
			m_CustomReadOnlyResolver.Add("TRUSTED_CONNECTION", m_CustomReadOnlyResolver["CS_DBNAME"]);
			m_BasicResolvers.Add("USER_ID", new DS_SQLSERVERUSER_IDResolver());
			m_CustomDefaultResolver.Add("USER_ID", new Common.Resolvers.DataStoreUserIdDefaultResolver());
			m_AfterSetHandlersResolver.Add("USER_ID", m_AfterSetHandlersResolver["CS_DBNAME"]);
			m_CustomReadOnlyResolver.Add("USER_ID", m_CustomReadOnlyResolver["CS_DBNAME"]);
			m_BasicResolvers.Add("USER_PASSWORD", new DS_SQLSERVERUSER_PASSWORDResolver());
			m_CustomDefaultResolver.Add("USER_PASSWORD", new Common.Resolvers.DataStoreUserPasswordDefaultResolver());
			m_AfterSetHandlersResolver.Add("USER_PASSWORD", m_AfterSetHandlersResolver["CS_DBNAME"]);
			m_CustomReadOnlyResolver.Add("USER_PASSWORD", m_CustomReadOnlyResolver["CS_DBNAME"]);
			m_BasicResolvers.Add("DS_DBMS_ADDINFO", new DS_SQLSERVERDS_DBMS_ADDINFOResolver());
			m_CustomDefaultResolver.Add("DS_DBMS_ADDINFO", new Common.Resolvers.DataStoreConnStringAttsDefaultResolver());
			m_BasicResolvers.Add("USE_JDBC_DATASOURCE", new DS_SQLSERVERUSE_JDBC_DATASOURCEResolver());
			m_BasicResolvers.Add("JDBC_DATASOURCE", new DS_SQLSERVERJDBC_DATASOURCEResolver());
			// The pool and recycle settings register only basic resolvers, with no custom default,
			// read-only or after-set entry.
			m_BasicResolvers.Add("PoolRWEnabled", new DS_SQLSERVERPoolRWEnabledResolver());
			m_BasicResolvers.Add("UnlimitedRWPool", new DS_SQLSERVERUnlimitedRWPoolResolver());
			m_BasicResolvers.Add("POOLSIZE_RW", new DS_SQLSERVERPOOLSIZE_RWResolver());
			m_BasicResolvers.Add("POOL_STARTUP", new DS_SQLSERVERPOOL_STARTUPResolver());
			m_BasicResolvers.Add("RecycleRW", new DS_SQLSERVERRecycleRWResolver());
			m_BasicResolvers.Add("RecycleRWType", new DS_SQLSERVERRecycleRWTypeResolver());
			m_BasicResolvers.Add("RecycleRWMin", new DS_SQLSERVERRecycleRWMinResolver());
			// The CC_ names parallel the CS_ connection properties but, like the pool settings,
			// register basic resolvers only.
			m_BasicResolvers.Add("CC_DBNAME", new DS_SQLSERVERCC_DBNAMEResolver());
			m_BasicResolvers.Add("CC_SERVER", new DS_SQLSERVERCC_SERVERResolver());
			m_BasicResolvers.Add("CC_USER_ID", new DS_SQLSERVERCC_USER_IDResolver());
			m_BasicResolvers.Add("CC_USER_PASS", new DS_SQLSERVERCC_USER_PASSResolver());
			m_BasicResolvers.Add("CS_SCHEMA", new DS_SQLSERVERCS_SCHEMAResolver());
			m_CustomDefaultResolver.Add("CS_SCHEMA", new Common.Resolvers.DatabaseSchemaDefaultResolver());
			m_BasicResolvers.Add("PRIMARY_KEY_TYPE", new DS_SQLSERVERPRIMARY_KEY_TYPEResolver());
			m_BasicResolvers.Add("CLUSTERED_PRIMARY_KEY", new DS_SQLSERVERCLUSTERED_PRIMARY_KEYResolver());
			m_BasicResolvers.Add("DCL_REF_INT_DB", new DS_SQLSERVERDCL_REF_INT_DBResolver());
			m_BasicResolvers.Add("DFT_TBL_TBLSPACE", new DS_SQLSERVERDFT_TBL_TBLSPACEResolver());
			m_BasicResolvers.Add("DFT_IDX_TBLSPACE", new DS_SQLSERVERDFT_IDX_TBLSPACEResolver());
			m_BasicResolvers.Add("DFT_TMP_TBLSPACE", new DS_SQLSERVERDFT_TMP_TBLSPACEResolver());
			m_BasicResolvers.Add("COMMENT_ON", new DS_SQLSERVERCOMMENT_ONResolver());
			// SQLSERVER_VERSION has both a custom default resolver and a basic resolver that
			// implements IDefaultResolver itself, offering "9" in SQLServer.cs.
			m_CustomDefaultResolver.Add("SQLSERVER_VERSION", new Common.Resolvers.DataStoreSQLServerVersionDefaultResolver());
			m_BasicResolvers.Add("SQLSERVER_VERSION", new DS_SQLSERVERSQLSERVER_VERSIONResolver());
			m_BasicResolvers.Add("WAIT_RECORD", new DS_SQLSERVERWAIT_RECORDResolver());
			m_BasicResolvers.Add("LOCK_RETRY", new DS_SQLSERVERLOCK_RETRYResolver());
			// The context resolver is one object rather than a per-property map, and it is set
			// after all tables are filled.
			m_ContextResolver = new Common.Resolvers.ContextResolverBase();
		}
	}
}
