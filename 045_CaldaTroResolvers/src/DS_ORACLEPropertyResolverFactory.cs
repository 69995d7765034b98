/*
 * Builds the tables that map data store property names to the objects that resolve them, filling
 * collections inherited from ResolverFactoryBase. Each listed property gets a basic resolver, and
 * some also get a custom default resolver, a custom read-only resolver or an after-set handler,
 * each kept in its own collection under the same name string. Several properties reuse the handler
 * or read-only instance stored under CS_DBNAME, so those entries must be added after CS_DBNAME's.
 * A nested context resolver, set last, reports the one property name it depends on.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Styles;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Resources = Jalnora.Architecture.Common.Resources;

namespace CaldaTro.Resolvers
{
	public sealed class DS_ORACLEPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// All registration happens here, so each new factory creates its own resolver objects, and
		/// the string keys must match the property names callers look up.
		/// </summary>
		public DS_ORACLEPropertyResolverFactory()
		{
			m_BasicResolvers.Add( "HelpKeyword", new DS_ORACLEHelpKeywordResolver() );
			m_BasicResolvers.Add( "REORG_GEN", new DS_ORACLEREORG_GENResolver() );
			m_BasicResolvers.Add( "MAIN_DS", new DS_ORACLEMAIN_DSResolver() );
			m_BasicResolvers.Add( "DS_LAST_CHANGE", new DS_ORACLEDS_LAST_CHANGEResolver() );
			// ACCESS_TECHNO is entered in three collections; because each is a separate collection
			// under the same key, adding the default and read-only entries before the basic one
			// does not change any lookup.
			m_CustomDefaultResolver.Add( "ACCESS_TECHNO", new DataStoreAccessTechnologyDefaultResolver() );
			// This read-only resolver is used only for ACCESS_TECHNO, while the connection
			// properties below share a different read-only instance created for CS_DBNAME.
			m_CustomReadOnlyResolver.Add( "ACCESS_TECHNO", new CaldaTro.Common.Resolvers.Readonly.CheckIfTrialReadonlyResolver() );
			m_BasicResolvers.Add( "ACCESS_TECHNO", new DS_ORACLEACCESS_TECHNOResolver() );
			m_BasicResolvers.Add( "CS_RPCPGML", new DS_ORACLECS_RPCPGMLResolver() );
			m_BasicResolvers.Add( "DTALIB", new DS_ORACLEDTALIBResolver() );
			m_BasicResolvers.Add( "PGMLIB", new DS_ORACLEPGMLIBResolver() );
			m_BasicResolvers.Add( "CREATE_SAVF", new DS_ORACLECREATE_SAVFResolver() );
			m_BasicResolvers.Add( "JRN400", new DS_ORACLEJRN400Resolver() );
			m_BasicResolvers.Add( "SORT_ATTRIBUTES", new DS_ORACLESORT_ATTRIBUTESResolver() );
			m_BasicResolvers.Add( "CONNECT_METHOD", new DS_ORACLECONNECT_METHODResolver() );
			m_BasicResolvers.Add( "JDBC_DRIVER", new DS_ORACLEJDBC_DRIVERResolver() );
			m_BasicResolvers.Add( "ADONET_DRIVER", new DS_ORACLEADONET_DRIVERResolver() );
			m_BasicResolvers.Add( "JDBC_CUSTOM_DRIVER", new DS_ORACLEJDBC_CUSTOM_DRIVERResolver() );
			m_BasicResolvers.Add( "JDBC_CUSTOM_URL", new DS_ORACLEJDBC_CUSTOM_URLResolver() );
			m_BasicResolvers.Add( "DB_URL", new DS_ORACLEDB_URLResolver() );
			m_BasicResolvers.Add( "CS_USETOCONNECT", new DS_ORACLECS_USETOCONNECTResolver() );
			m_BasicResolvers.Add( "CS_DSNAME", new DS_ORACLECS_DSNAMEResolver() );
			m_BasicResolvers.Add( "CS_DRVNAME", new DS_ORACLECS_DRVNAMEResolver() );
			m_BasicResolvers.Add( "DS_CS_ORADRVTYPE", new DS_ORACLEDS_CS_ORADRVTYPEResolver() );
			m_BasicResolvers.Add( "CS_FLEDSNAME", new DS_ORACLECS_FLEDSNAMEResolver() );
			m_BasicResolvers.Add( "CS_DBNAME", new DS_ORACLECS_DBNAMEResolver() );
			// CS_DBNAME is the first property to get all four kinds of entry, and its handler and
			// read-only instances are the ones later properties reuse.
			m_CustomDefaultResolver.Add( "CS_DBNAME", new DataStoreDBNameDefaultResolver() );
			// This one handler object is also registered for CS_SERVER, USER_ID and USER_PASSWORD,
			// so any state it holds is shared across all four properties.
			m_AfterSetHandlersResolver.Add( "CS_DBNAME", new CaldaTro.Common.Resolvers.Handlers.DeployToCloudSettingAfterSetHandler() );
			m_CustomReadOnlyResolver.Add( "CS_DBNAME", new CaldaTro.Common.Resolvers.Readonly.CheckIfTrialStandardReadonlyResolver() );
			m_BasicResolvers.Add( "CS_SERVER", new DS_ORACLECS_SERVERResolver() );
			m_CustomDefaultResolver.Add( "CS_SERVER", new DataStoreServerNameDefaultResolver() );
			// Reads back the instance stored under CS_DBNAME instead of creating one; placing this
			// registration before the CS_DBNAME entries would make the lookup run before that key
			// exists.
			m_AfterSetHandlersResolver.Add( "CS_SERVER", m_AfterSetHandlersResolver[ "CS_DBNAME" ] );
			m_CustomReadOnlyResolver.Add( "CS_SERVER", m_CustomReadOnlyResolver[ "CS_DBNAME" ] );
			m_BasicResolvers.Add( "DBMS_PORT", new DS_ORACLEDBMS_PORTResolver() );
			m_CustomDefaultResolver.Add( "DBMS_PORT", new DataStoreServerTcpIpPortDefaultResolver() );
			// DBMS_PORT and TRUSTED_CONNECTION share the CS_DBNAME read-only resolver, but this
			// factory gives them no after-set handler.
			m_CustomReadOnlyResolver.Add( "DBMS_PORT", m_CustomReadOnlyResolver[ "CS_DBNAME" ] );
			m_BasicResolvers.Add( "CS_CONNECT", new DS_ORACLECS_CONNECTResolver() );
			m_BasicResolvers.Add( "CS_CNTDLG", new DS_ORACLECS_CNTDLGResolver() );
			m_BasicResolvers.Add( "TRUSTED_CONNECTION", new DS_ORACLETRUSTED_CONNECTIONResolver() );
			m_CustomDefaultResolver.Add( "TRUSTED_CONNECTION", new DataStoreTrustedConnectionDefaultResolver() );
			m_CustomReadOnlyResolver.Add( "TRUSTED_CONNECTION", m_CustomReadOnlyResolver[ "CS_DBNAME" ] );
			m_BasicResolvers.Add( "USER_ID", new DS_ORACLEUSER_IDResolver() );
			m_CustomDefaultResolver.Add( "USER_ID", new DataStoreUserIdDefaultResolver() );
			m_AfterSetHandlersResolver.Add( "USER_ID", m_AfterSetHandlersResolver[ "CS_DBNAME" ] );
			m_CustomReadOnlyResolver.Add( "USER_ID", m_CustomReadOnlyResolver[ "CS_DBNAME" ] );
			m_BasicResolvers.Add( "USER_PASSWORD", new DS_ORACLEUSER_PASSWORDResolver() );
			m_CustomDefaultResolver.Add( "USER_PASSWORD", new DataStoreUserPasswordDefaultResolver() );
			m_AfterSetHandlersResolver.Add( "USER_PASSWORD", m_AfterSetHandlersResolver[ "CS_DBNAME" ] );
			m_CustomReadOnlyResolver.Add( "USER_PASSWORD", m_CustomReadOnlyResolver[ "CS_DBNAME" ] );
			m_BasicResolvers.Add( "DS_DBMS_ADDINFO", new DS_ORACLEDS_DBMS_ADDINFOResolver() );
			m_CustomDefaultResolver.Add( "DS_DBMS_ADDINFO", new DataStoreConnStringAttsDefaultResolver() );
			m_BasicResolvers.Add( "DS_ODBCDRV_CNTSTR_DBATT", new DS_ORACLEDS_ODBCDRV_CNTSTR_DBATTResolver() );
			m_BasicResolvers.Add( "DS_ODBCDRV_CNTSTR_ORASVC", new DS_ORACLEDS_ODBCDRV_CNTSTR_ORASVCResolver() );
			m_BasicResolvers.Add( "DS_ODBCDRV_CNT_SRV_SRVATT", new DS_ORACLEDS_ODBCDRV_CNT_SRV_SRVATTResolver() );
			m_BasicResolvers.Add( "USE_JDBC_DATASOURCE", new DS_ORACLEUSE_JDBC_DATASOURCEResolver() );
			m_BasicResolvers.Add( "JDBC_DATASOURCE", new DS_ORACLEJDBC_DATASOURCEResolver() );
			m_BasicResolvers.Add( "PoolRWEnabled", new DS_ORACLEPoolRWEnabledResolver() );
			m_BasicResolvers.Add( "UnlimitedRWPool", new DS_ORACLEUnlimitedRWPoolResolver() );
			m_BasicResolvers.Add( "POOLSIZE_RW", new DS_ORACLEPOOLSIZE_RWResolver() );
			m_BasicResolvers.Add( "POOL_STARTUP", new DS_ORACLEPOOL_STARTUPResolver() );
			m_BasicResolvers.Add( "RecycleRW", new DS_ORACLERecycleRWResolver() );
			m_BasicResolvers.Add( "RecycleRWType", new DS_ORACLERecycleRWTypeResolver() );
			m_BasicResolvers.Add( "RecycleRWMin", new DS_ORACLERecycleRWMinResolver() );
			m_BasicResolvers.Add( "CS_SCHEMA", new DS_ORACLECS_SCHEMAResolver() );
			m_CustomDefaultResolver.Add( "CS_SCHEMA", new DatabaseSchemaDefaultResolver() );
			m_BasicResolvers.Add( "PRIMARY_KEY_TYPE", new DS_ORACLEPRIMARY_KEY_TYPEResolver() );
			m_BasicResolvers.Add( "DCL_REF_INT_DB", new DS_ORACLEDCL_REF_INT_DBResolver() );
			m_BasicResolvers.Add( "DFT_TBL_TBLSPACE", new DS_ORACLEDFT_TBL_TBLSPACEResolver() );
			m_BasicResolvers.Add( "DFT_IDX_TBLSPACE", new DS_ORACLEDFT_IDX_TBLSPACEResolver() );
			m_BasicResolvers.Add( "DFT_TMP_TBLSPACE", new DS_ORACLEDFT_TMP_TBLSPACEResolver() );
			m_BasicResolvers.Add( "COMMENT_ON", new DS_ORACLECOMMENT_ONResolver() );
			m_BasicResolvers.Add( "CS_ORA_FORUPD", new DS_ORACLECS_ORA_FORUPDResolver() );
			m_BasicResolvers.Add( "SVCHAR_AS_VARCHAR2", new DS_ORACLESVCHAR_AS_VARCHAR2Resolver() );
			m_BasicResolvers.Add( "ORACLE_VERSION", new DS_ORACLEORACLE_VERSIONResolver() );
			m_BasicResolvers.Add( "WAIT_RECORD", new DS_ORACLEWAIT_RECORDResolver() );
			m_BasicResolvers.Add( "LOCK_RETRY", new DS_ORACLELOCK_RETRYResolver() );
			// Unlike the keyed tables, the context resolver is a single object for the whole
			// factory.
			m_ContextResolver = new DS_ORACLEContextResolver();
		}

		/// <summary>
		/// Private and nested, so only this factory creates it; it overrides only GetDependencies
		/// and takes the rest from ContextResolverBase.
		/// </summary>
		private class DS_ORACLEContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Holds the single property name this context depends on, created once per context
			/// resolver instance.
			/// </summary>
			private string[] m_Dependencies = new string[] {  "SQLSERVER_VERSION"  };
			public override string[] GetDependencies()
			{
				// Returns the field itself, not a copy, so a caller that writes into the returned
				// array changes what later calls return.
				return m_Dependencies;
			}
		}
	}
}
