/*
 * Builds the resolver tables for the DS_DB2COMMONSERVERS property set. Each property name is
 * mapped in m_BasicResolvers to its own resolver, and some properties also get entries in
 * m_CustomDefaultResolver, m_CustomReadOnlyResolver or m_AfterSetHandlersResolver. Several of
 * these extra entries are not new objects but the instance already stored under CS_DBNAME, so
 * CS_SERVER, DBMS_PORT, USER_ID and USER_PASSWORD share an after-set handler or a read-only
 * resolver with it. All tables are filled in the constructor, which also sets m_ContextResolver to
 * a nested resolver whose only dependency is TRUSTED_CONNECTION.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	public sealed class DS_DB2COMMONSERVERSPropertyResolverFactory : ResolverFactoryBase
	{
		public DS_DB2COMMONSERVERSPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new DS_DB2COMMONSERVERSHelpKeywordResolver());
			m_BasicResolvers.Add("REORG_GEN", new DS_DB2COMMONSERVERSREORG_GENResolver());
			m_BasicResolvers.Add("MAIN_DS", new DS_DB2COMMONSERVERSMAIN_DSResolver());
			m_BasicResolvers.Add("DS_LAST_CHANGE", new DS_DB2COMMONSERVERSDS_LAST_CHANGEResolver());
			// ACCESS_TECHNO is registered in three tables: a custom default resolver, a
			// CheckIfTrialReadonlyResolver for read-only state, and its basic resolver.
			m_CustomDefaultResolver.Add("ACCESS_TECHNO" , new DataStoreAccessTechnologyDefaultResolver()); 
			m_CustomReadOnlyResolver.Add("ACCESS_TECHNO", new CaldaTro.Common.Resolvers.Readonly.CheckIfTrialReadonlyResolver());
			m_BasicResolvers.Add("ACCESS_TECHNO", new DS_DB2COMMONSERVERSACCESS_TECHNOResolver());
			m_BasicResolvers.Add("CS_RPCPGML", new DS_DB2COMMONSERVERSCS_RPCPGMLResolver());
			m_BasicResolvers.Add("DTALIB", new DS_DB2COMMONSERVERSDTALIBResolver());
			m_BasicResolvers.Add("PGMLIB", new DS_DB2COMMONSERVERSPGMLIBResolver());
			m_BasicResolvers.Add("CREATE_SAVF", new DS_DB2COMMONSERVERSCREATE_SAVFResolver());
			m_BasicResolvers.Add("JRN400", new DS_DB2COMMONSERVERSJRN400Resolver());
			m_BasicResolvers.Add("SORT_ATTRIBUTES", new DS_DB2COMMONSERVERSSORT_ATTRIBUTESResolver());
			m_BasicResolvers.Add("CONNECT_METHOD", new DS_DB2COMMONSERVERSCONNECT_METHODResolver());
			m_BasicResolvers.Add("JDBC_DRIVER", new DS_DB2COMMONSERVERSJDBC_DRIVERResolver());
			m_BasicResolvers.Add("JDBC_CUSTOM_DRIVER", new DS_DB2COMMONSERVERSJDBC_CUSTOM_DRIVERResolver());
			m_BasicResolvers.Add("JDBC_CUSTOM_URL", new DS_DB2COMMONSERVERSJDBC_CUSTOM_URLResolver());
			m_BasicResolvers.Add("DB_URL", new DS_DB2COMMONSERVERSDB_URLResolver());
			m_BasicResolvers.Add("CS_USETOCONNECT", new DS_DB2COMMONSERVERSCS_USETOCONNECTResolver());
			m_BasicResolvers.Add("CS_DSNAME", new DS_DB2COMMONSERVERSCS_DSNAMEResolver());
			m_BasicResolvers.Add("CS_DRVNAME", new DS_DB2COMMONSERVERSCS_DRVNAMEResolver());
			m_BasicResolvers.Add("CS_FLEDSNAME", new DS_DB2COMMONSERVERSCS_FLEDSNAMEResolver());
			m_BasicResolvers.Add("CS_DBNAME", new DS_DB2COMMONSERVERSCS_DBNAMEResolver());
			// CS_DBNAME is the first property given an after-set handler and a
			// CheckIfTrialStandardReadonlyResolver; the instances created here are reused for
			// later properties.
			m_CustomDefaultResolver.Add("CS_DBNAME" , new DataStoreDBNameDefaultResolver()); 
			m_AfterSetHandlersResolver.Add("CS_DBNAME" , new CaldaTro.Common.Resolvers.Handlers.DeployToCloudSettingAfterSetHandler());
			m_CustomReadOnlyResolver.Add("CS_DBNAME", new CaldaTro.Common.Resolvers.Readonly.CheckIfTrialStandardReadonlyResolver());
			m_BasicResolvers.Add("CS_SERVER", new DS_DB2COMMONSERVERSCS_SERVERResolver());
			m_CustomDefaultResolver.Add("CS_SERVER" , new DataStoreServerNameDefaultResolver()); 
			// Reads back the handler stored under CS_DBNAME instead of creating a new one, so
			// CS_SERVER shares that instance. The lookup needs the CS_DBNAME entry to have been
			// added earlier in this constructor; moving those lines below this one would break it.
			m_AfterSetHandlersResolver.Add("CS_SERVER" , m_AfterSetHandlersResolver["CS_DBNAME"]);
			// The read-only resolver is shared the same way, again read back from the CS_DBNAME
			// entry.
			m_CustomReadOnlyResolver.Add("CS_SERVER", m_CustomReadOnlyResolver["CS_DBNAME"]);
			m_BasicResolvers.Add("DBMS_PORT", new DS_DB2COMMONSERVERSDBMS_PORTResolver());
			m_CustomDefaultResolver.Add("DBMS_PORT" , new DataStoreServerTcpIpPortDefaultResolver()); 
			// DBMS_PORT shares only the read-only resolver; it has a custom default of its own but
			// no after-set handler.
			m_CustomReadOnlyResolver.Add("DBMS_PORT", m_CustomReadOnlyResolver["CS_DBNAME"]);
			m_BasicResolvers.Add("CS_CONNECT", new DS_DB2COMMONSERVERSCS_CONNECTResolver());
			m_BasicResolvers.Add("CS_CNTDLG", new DS_DB2COMMONSERVERSCS_CNTDLGResolver());
			m_BasicResolvers.Add("USER_ID", new DS_DB2COMMONSERVERSUSER_IDResolver());
			m_CustomDefaultResolver.Add("USER_ID" , new DataStoreUserIdDefaultResolver()); 
			// USER_ID and USER_PASSWORD follow the CS_SERVER pattern: each has its own custom
			// default, plus the after-set handler and read-only resolver shared from CS_DBNAME.
			m_AfterSetHandlersResolver.Add("USER_ID" , m_AfterSetHandlersResolver["CS_DBNAME"]);
			m_CustomReadOnlyResolver.Add("USER_ID", m_CustomReadOnlyResolver["CS_DBNAME"]);
			m_BasicResolvers.Add("USER_PASSWORD", new DS_DB2COMMONSERVERSUSER_PASSWORDResolver());
			m_CustomDefaultResolver.Add("USER_PASSWORD" , new DataStoreUserPasswordDefaultResolver()); 
			m_AfterSetHandlersResolver.Add("USER_PASSWORD" , m_AfterSetHandlersResolver["CS_DBNAME"]);
			m_CustomReadOnlyResolver.Add("USER_PASSWORD", m_CustomReadOnlyResolver["CS_DBNAME"]);
			m_BasicResolvers.Add("DS_DBMS_ADDINFO", new DS_DB2COMMONSERVERSDS_DBMS_ADDINFOResolver());
			m_CustomDefaultResolver.Add("DS_DBMS_ADDINFO" , new DataStoreConnStringAttsDefaultResolver()); 
			m_BasicResolvers.Add("DS_ODBC_CNT_SRV_NAME", new DS_DB2COMMONSERVERSDS_ODBC_CNT_SRV_NAMEResolver());
			m_BasicResolvers.Add("USE_JDBC_DATASOURCE", new DS_DB2COMMONSERVERSUSE_JDBC_DATASOURCEResolver());
			m_BasicResolvers.Add("JDBC_DATASOURCE", new DS_DB2COMMONSERVERSJDBC_DATASOURCEResolver());
			m_BasicResolvers.Add("PoolRWEnabled", new DS_DB2COMMONSERVERSPoolRWEnabledResolver());
			m_BasicResolvers.Add("UnlimitedRWPool", new DS_DB2COMMONSERVERSUnlimitedRWPoolResolver());
			m_BasicResolvers.Add("POOLSIZE_RW", new DS_DB2COMMONSERVERSPOOLSIZE_RWResolver());
			m_BasicResolvers.Add("POOL_STARTUP", new DS_DB2COMMONSERVERSPOOL_STARTUPResolver());
			m_BasicResolvers.Add("RecycleRW", new DS_DB2COMMONSERVERSRecycleRWResolver());
			m_BasicResolvers.Add("RecycleRWType", new DS_DB2COMMONSERVERSRecycleRWTypeResolver());
			m_BasicResolvers.Add("RecycleRWMin", new DS_DB2COMMONSERVERSRecycleRWMinResolver());
			// The four CC_ properties have only basic resolvers, and their visibility and validity
			// rules read ACCESS_TECHNO.
			m_BasicResolvers.Add("CC_DBNAME", new DS_DB2COMMONSERVERSCC_DBNAMEResolver());
			m_BasicResolvers.Add("CC_SERVER", new DS_DB2COMMONSERVERSCC_SERVERResolver());
			m_BasicResolvers.Add("CC_USER_ID", new DS_DB2COMMONSERVERSCC_USER_IDResolver());
			m_BasicResolvers.Add("CC_USER_PASS", new DS_DB2COMMONSERVERSCC_USER_PASSResolver());
			m_BasicResolvers.Add("CS_SCHEMA", new DS_DB2COMMONSERVERSCS_SCHEMAResolver());
			// CS_SCHEMA is the last property given a custom default; the remaining entries, down
			// to DB2UDB_VERSION, have basic resolvers only.
			m_CustomDefaultResolver.Add("CS_SCHEMA" , new DatabaseSchemaDefaultResolver()); 
			m_BasicResolvers.Add("PRIMARY_KEY_TYPE", new DS_DB2COMMONSERVERSPRIMARY_KEY_TYPEResolver());
			m_BasicResolvers.Add("DCL_REF_INT_DB", new DS_DB2COMMONSERVERSDCL_REF_INT_DBResolver());
			m_BasicResolvers.Add("DFT_TBL_TBLSPACE", new DS_DB2COMMONSERVERSDFT_TBL_TBLSPACEResolver());
			m_BasicResolvers.Add("DFT_IDX_TBLSPACE", new DS_DB2COMMONSERVERSDFT_IDX_TBLSPACEResolver());
			m_BasicResolvers.Add("DFT_TMP_TBLSPACE", new DS_DB2COMMONSERVERSDFT_TMP_TBLSPACEResolver());
			m_BasicResolvers.Add("COMMENT_ON", new DS_DB2COMMONSERVERSCOMMENT_ONResolver());
			m_BasicResolvers.Add("DB2UDB_VERSION", new DS_DB2COMMONSERVERSDB2UDB_VERSIONResolver());

			// The context resolver is assigned once all tables are filled; it is held in its own
			// field rather than as a table entry.
			m_ContextResolver = new DS_DB2COMMONSERVERSContextResolver();
		}
		
		/// <summary>
		/// Nested context resolver that differs from ContextResolverBase only by reporting
		/// TRUSTED_CONNECTION as its dependency.
		/// </summary>
		private class DS_DB2COMMONSERVERSContextResolver: ContextResolverBase
		{
			private string[] m_Dependencies = new string[] {"TRUSTED_CONNECTION"};
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
