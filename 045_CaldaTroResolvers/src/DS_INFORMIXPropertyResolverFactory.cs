/*
 * Builds, for one kind of data store, the tables that map each property name to the objects that
 * resolve it: a basic resolver for every listed name, and for some names also a custom default
 * resolver, a read-only check and an after-set handler. All tables are filled once in the
 * constructor. A few entries reuse the instance already stored under CS_DBNAME rather than
 * creating their own. A nested context resolver, attached last, reports the property names that
 * context depends on.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
   /// <summary>
   /// Sealed, so no subclass can add to or replace these registrations by deriving from this
   /// factory.
   /// </summary>
   public sealed class DS_INFORMIXPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// The base constructor runs before this body, and every table written below is an
		/// inherited field, so each factory instance carries its own set of registrations.
		/// </summary>
		public DS_INFORMIXPropertyResolverFactory() : base()
      {
         #region Basic
         m_BasicResolvers.Add("HelpKeyword", new DS_INFORMIXHelpKeywordResolver());
         m_BasicResolvers.Add("REORG_GEN", new DS_INFORMIXREORG_GENResolver());
         m_BasicResolvers.Add("MAIN_DS", new DS_INFORMIXMAIN_DSResolver());
         m_BasicResolvers.Add("DS_LAST_CHANGE", new DS_INFORMIXDS_LAST_CHANGEResolver());
         // ACCESS_TECHNO uses the trial read-only check below, not the trial-standard one that
         // CS_DBNAME and the connection fields share.
         m_CustomDefaultResolver.Add("ACCESS_TECHNO", new DataStoreAccessTechnologyDefaultResolver());

         m_CustomReadOnlyResolver.Add("ACCESS_TECHNO", new Common.Resolvers.Readonly.CheckIfTrialReadonlyResolver());
         m_BasicResolvers.Add("ACCESS_TECHNO", new DS_INFORMIXACCESS_TECHNOResolver());
         m_BasicResolvers.Add("CS_RPCPGML", new DS_INFORMIXCS_RPCPGMLResolver());
         m_BasicResolvers.Add("DTALIB", new DS_INFORMIXDTALIBResolver());
         m_BasicResolvers.Add("PGMLIB", new DS_INFORMIXPGMLIBResolver());
         m_BasicResolvers.Add("CREATE_SAVF", new DS_INFORMIXCREATE_SAVFResolver());
         m_BasicResolvers.Add("JRN400", new DS_INFORMIXJRN400Resolver());
         m_BasicResolvers.Add("SORT_ATTRIBUTES", new DS_INFORMIXSORT_ATTRIBUTESResolver());
         m_BasicResolvers.Add("CONNECT_METHOD", new DS_INFORMIXCONNECT_METHODResolver());
         m_BasicResolvers.Add("JDBC_DRIVER", new DS_INFORMIXJDBC_DRIVERResolver());
         m_BasicResolvers.Add("JDBC_CUSTOM_DRIVER", new DS_INFORMIXJDBC_CUSTOM_DRIVERResolver());
         m_BasicResolvers.Add("JDBC_CUSTOM_URL", new DS_INFORMIXJDBC_CUSTOM_URLResolver());
         m_BasicResolvers.Add("DB_URL", new DS_INFORMIXDB_URLResolver());
         m_BasicResolvers.Add("CS_USETOCONNECT", new DS_INFORMIXCS_USETOCONNECTResolver());
         m_BasicResolvers.Add("CS_DSNAME", new DS_INFORMIXCS_DSNAMEResolver());
         m_BasicResolvers.Add("CS_DRVNAME", new DS_INFORMIXCS_DRVNAMEResolver());
         m_BasicResolvers.Add("CS_FLEDSNAME", new DS_INFORMIXCS_FLEDSNAMEResolver());
         m_BasicResolvers.Add("CS_DBNAME", new DS_INFORMIXCS_DBNAMEResolver());
         m_CustomDefaultResolver.Add("CS_DBNAME", new DataStoreDBNameDefaultResolver());
         // This handler and the read-only check on the next line are created once here and then
         // read back by key for CS_SERVER, USER_ID and USER_PASSWORD, so these CS_DBNAME lines
         // must stay above those lookups.
         m_AfterSetHandlersResolver.Add("CS_DBNAME", new Common.Resolvers.Handlers.DeployToCloudSettingAfterSetHandler());
         m_CustomReadOnlyResolver.Add("CS_DBNAME", new Common.Resolvers.Readonly.CheckIfTrialStandardReadonlyResolver());
         m_BasicResolvers.Add("CS_SERVER", new DS_INFORMIXCS_SERVERResolver());
         m_CustomDefaultResolver.Add("CS_SERVER", new DataStoreServerNameDefaultResolver());
         // Reusing the CS_DBNAME entries means changing CS_DBNAME's handler or read-only check
         // also changes what CS_SERVER gets.
         m_AfterSetHandlersResolver.Add("CS_SERVER", m_AfterSetHandlersResolver["CS_DBNAME"]);
         m_CustomReadOnlyResolver.Add("CS_SERVER", m_CustomReadOnlyResolver["CS_DBNAME"]);
         m_BasicResolvers.Add("DBMS_PORT", new DS_INFORMIXDBMS_PORTResolver());
         m_CustomDefaultResolver.Add("DBMS_PORT", new DataStoreServerTcpIpPortDefaultResolver());
         // DBMS_PORT shares the read-only check but, unlike the server, database, user and
         // password properties, gets no after-set handler.
         m_CustomReadOnlyResolver.Add("DBMS_PORT", m_CustomReadOnlyResolver["CS_DBNAME"]);
         m_BasicResolvers.Add("CS_CONNECT", new DS_INFORMIXCS_CONNECTResolver());
         m_BasicResolvers.Add("CS_CNTDLG", new DS_INFORMIXCS_CNTDLGResolver());
         m_BasicResolvers.Add("USER_ID", new DS_INFORMIXUSER_IDResolver());
         m_CustomDefaultResolver.Add("USER_ID", new DataStoreUserIdDefaultResolver());
         m_AfterSetHandlersResolver.Add("USER_ID", m_AfterSetHandlersResolver["CS_DBNAME"]);
         m_CustomReadOnlyResolver.Add("USER_ID", m_CustomReadOnlyResolver["CS_DBNAME"]);
         m_BasicResolvers.Add("USER_PASSWORD", new DS_INFORMIXUSER_PASSWORDResolver());
         m_CustomDefaultResolver.Add("USER_PASSWORD", new DataStoreUserPasswordDefaultResolver());
         m_AfterSetHandlersResolver.Add("USER_PASSWORD", m_AfterSetHandlersResolver["CS_DBNAME"]);
         m_CustomReadOnlyResolver.Add("USER_PASSWORD", m_CustomReadOnlyResolver["CS_DBNAME"]);
         // DS_DBMS_ADDINFO and IFX_SERVER_INST have their own default resolvers but no read-only
         // check or after-set handler.
         m_BasicResolvers.Add("DS_DBMS_ADDINFO", new DS_INFORMIXDS_DBMS_ADDINFOResolver());
         m_CustomDefaultResolver.Add("DS_DBMS_ADDINFO", new DataStoreConnStringAttsDefaultResolver());
         m_BasicResolvers.Add("IFX_SERVER_INST", new DS_INFORMIXIFX_SERVER_INSTResolver());
         m_CustomDefaultResolver.Add("IFX_SERVER_INST", new DataStoreServerInstanceDefaultResolver());
         m_BasicResolvers.Add("USE_JDBC_DATASOURCE", new DS_INFORMIXUSE_JDBC_DATASOURCEResolver());
         m_BasicResolvers.Add("JDBC_DATASOURCE", new DS_INFORMIXJDBC_DATASOURCEResolver());
         // Pool and recycle settings register only a basic resolver, like most names in this list.
         m_BasicResolvers.Add("PoolRWEnabled", new DS_INFORMIXPoolRWEnabledResolver());
         m_BasicResolvers.Add("UnlimitedRWPool", new DS_INFORMIXUnlimitedRWPoolResolver());
         m_BasicResolvers.Add("POOLSIZE_RW", new DS_INFORMIXPOOLSIZE_RWResolver());
         m_BasicResolvers.Add("POOL_STARTUP", new DS_INFORMIXPOOL_STARTUPResolver());
         m_BasicResolvers.Add("RecycleRW", new DS_INFORMIXRecycleRWResolver());
         m_BasicResolvers.Add("RecycleRWType", new DS_INFORMIXRecycleRWTypeResolver());
         m_BasicResolvers.Add("RecycleRWMin", new DS_INFORMIXRecycleRWMinResolver());
         // CS_SCHEMA is the last name with a custom default; every name after it gets only a basic
         // resolver.
         m_BasicResolvers.Add("CS_SCHEMA", new DS_INFORMIXCS_SCHEMAResolver());
         m_CustomDefaultResolver.Add("CS_SCHEMA", new DatabaseSchemaDefaultResolver());
         m_BasicResolvers.Add("PRIMARY_KEY_TYPE", new DS_INFORMIXPRIMARY_KEY_TYPEResolver());
         m_BasicResolvers.Add("CLUSTERED_PRIMARY_KEY", new DS_INFORMIXCLUSTERED_PRIMARY_KEYResolver());
         m_BasicResolvers.Add("DCL_REF_INT_DB", new DS_INFORMIXDCL_REF_INT_DBResolver());
         m_BasicResolvers.Add("DFT_TBL_TBLSPACE", new DS_INFORMIXDFT_TBL_TBLSPACEResolver());
         m_BasicResolvers.Add("DFT_IDX_TBLSPACE", new DS_INFORMIXDFT_IDX_TBLSPACEResolver());
         m_BasicResolvers.Add("DFT_TMP_TBLSPACE", new DS_INFORMIXDFT_TMP_TBLSPACEResolver());
         m_BasicResolvers.Add("COMMENT_ON", new DS_INFORMIXCOMMENT_ONResolver());
         m_BasicResolvers.Add("INFORMIX_SERVER", new DS_INFORMIXINFORMIX_SERVERResolver());
         m_BasicResolvers.Add("INFORMIX_DB", new DS_INFORMIXINFORMIX_DBResolver());
         m_BasicResolvers.Add("INFX_LOCK", new DS_INFORMIXINFX_LOCKResolver());
         m_BasicResolvers.Add("INFORMIX_VERSION", new DS_INFORMIXINFORMIX_VERSIONResolver());
         m_BasicResolvers.Add("WAIT_RECORD", new DS_INFORMIXWAIT_RECORDResolver());
         m_BasicResolvers.Add("LOCK_RETRY", new DS_INFORMIXLOCK_RETRYResolver());
         #endregion

         // Assigned after the tables are filled; it supplies the dependency list held by the
         // nested class below.
         m_ContextResolver = new DS_INFORMIXContextResolver();
      }

		/// <summary>
		/// Private, so only this factory creates it; it overrides just GetDependencies from
		/// ContextResolverBase.
		/// </summary>
		private class DS_INFORMIXContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Returns the field's array itself, not a copy, so every call yields the same two
			/// names in the same order.
			/// </summary>
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}

			/// <summary>
			/// Set once per context resolver instance, with TRUSTED_CONNECTION first and
			/// SQLSERVER_VERSION second.
			/// </summary>
			private string[] m_Dependencies = new string[] { "TRUSTED_CONNECTION", "SQLSERVER_VERSION" };
		}
	}
}
