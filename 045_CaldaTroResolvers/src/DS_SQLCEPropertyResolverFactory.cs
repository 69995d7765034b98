/*
 * Builds the DS_SQLCE data store's resolver tables. The constructor registers one basic resolver
 * per property name in m_BasicResolvers. For CS_DBNAME, USER_PASSWORD and DS_DBMS_ADDINFO it also
 * adds custom default, after-set and read-only entries to parallel tables keyed by the same name.
 * A nested context resolver lists the context settings the resolvers read. All of these tables
 * come from ResolverFactoryBase.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Readonly;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	public sealed class DS_SQLCEPropertyResolverFactory : ResolverFactoryBase 
    {
		/// <summary>
		/// Each property name is registered once per table. Extra entries for a property are
		/// written right after its basic resolver, so one property's registrations stay together.
		/// </summary>
		public DS_SQLCEPropertyResolverFactory()
        {
			m_BasicResolvers.Add("HelpKeyword", new DS_SQLCEHelpKeywordResolver());
			m_BasicResolvers.Add("REORG_GEN", new DS_SQLCEREORG_GENResolver());
			m_BasicResolvers.Add("MAIN_DS", new DS_SQLCEMAIN_DSResolver());
			m_BasicResolvers.Add("DS_LAST_CHANGE", new DS_SQLCEDS_LAST_CHANGEResolver());
			m_BasicResolvers.Add("CONNECT_METHOD", new DS_SQLCECONNECT_METHODResolver());
			m_BasicResolvers.Add("CS_DBNAME", new DS_SQLCECS_DBNAMEResolver());
				// CS_DBNAME gets a default resolver, an after-set handler and a read-only rule on
				// top of its basic resolver.
				m_CustomDefaultResolver.Add("CS_DBNAME",new DataStoreDBNameDefaultResolver());
				m_AfterSetHandlersResolver.Add("CS_DBNAME", new DeployToCloudSettingAfterSetHandler());
				m_CustomReadOnlyResolver.Add("CS_DBNAME", new CheckIfTrialStandardReadonlyResolver());
			m_BasicResolvers.Add("USER_PASSWORD", new DS_SQLCEUSER_PASSWORDResolver());
				m_CustomDefaultResolver.Add("USER_PASSWORD",new DataStoreUserPasswordDefaultResolver());
				// USER_PASSWORD reuses the same after-set and read-only instances as CS_DBNAME, so
				// both properties share one object. The CS_DBNAME entries must be added first,
				// because these lookups need them.
				m_AfterSetHandlersResolver.Add("USER_PASSWORD", m_AfterSetHandlersResolver["CS_DBNAME"]);
				m_CustomReadOnlyResolver.Add("USER_PASSWORD", m_CustomReadOnlyResolver["CS_DBNAME"]);
			m_BasicResolvers.Add("DS_DBMS_ADDINFO", new DS_SQLCEDS_DBMS_ADDINFOResolver());
				m_CustomDefaultResolver.Add("DS_DBMS_ADDINFO",new DataStoreConnStringAttsDefaultResolver());
			m_BasicResolvers.Add("PoolRWEnabled", new DS_SQLCEPoolRWEnabledResolver());
			m_BasicResolvers.Add("UnlimitedRWPool", new DS_SQLCEUnlimitedRWPoolResolver());
			m_BasicResolvers.Add("POOLSIZE_RW", new DS_SQLCEPOOLSIZE_RWResolver());
			m_BasicResolvers.Add("POOL_STARTUP", new DS_SQLCEPOOL_STARTUPResolver());
			m_BasicResolvers.Add("RecycleRW", new DS_SQLCERecycleRWResolver());
			m_BasicResolvers.Add("RecycleRWType", new DS_SQLCERecycleRWTypeResolver());
			m_BasicResolvers.Add("RecycleRWMin", new DS_SQLCERecycleRWMinResolver());
			m_BasicResolvers.Add("PRIMARY_KEY_TYPE", new DS_SQLCEPRIMARY_KEY_TYPEResolver());
			m_BasicResolvers.Add("DCL_REF_INT_DB", new DS_SQLCEDCL_REF_INT_DBResolver());
			m_BasicResolvers.Add("COMMENT_ON", new DS_SQLCECOMMENT_ONResolver());

            // The context resolver is assigned after the property tables are filled.
            m_ContextResolver = new DS_SQLCEContextResolver();
        }

        class DS_SQLCEContextResolver : ContextResolverBase
        {
            /// <summary>
            /// These four names are the settings that the property resolvers read through
            /// TypedCompareFromContext. A new context read should be added here as well.
            /// </summary>
            string[] m_Dependencies = new string[] { "ACCESS_TECHNO", "JDBC_CUSTOM_URL", "CS_USETOCONNECT", "TRUSTED_CONNECTION" };

            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }
        }

    }
}
