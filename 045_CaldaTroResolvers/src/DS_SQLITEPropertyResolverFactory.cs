/*
 * Builds the full set of resolvers for the data-store properties, keyed by property name in the
 * base class's maps. A property can have entries in several maps: basic behavior, a custom
 * default, a read-only check and an after-set handler.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Resolvers.Readonly;

namespace CaldaTro.Resolvers
{
	public sealed class DS_SQLITEPropertyResolverFactory : ResolverFactoryBase
	{
		public DS_SQLITEPropertyResolverFactory() : base()
		{
			// ------------------------------------------------------------
			// Basic resolvers
			// ------------------------------------------------------------
			m_BasicResolvers.Add("HelpKeyword", new DS_SQLITEHelpKeywordResolver());
			m_BasicResolvers.Add("REORG_GEN", new DS_SQLITEREORG_GENResolver());
			m_BasicResolvers.Add("MAIN_DS", new DS_SQLITEMAIN_DSResolver());
			m_BasicResolvers.Add("DS_LAST_CHANGE", new DS_SQLITEDS_LAST_CHANGEResolver());
			// ACCESS_TECHNO gets a custom default and a read-only check in addition to its basic
			// resolver, and most other resolvers depend on it.
			m_CustomDefaultResolver.Add("ACCESS_TECHNO", new DataStoreAccessTechnologyDefaultResolver());
			m_CustomReadOnlyResolver.Add("ACCESS_TECHNO", new CheckIfTrialReadonlyResolver());
			m_BasicResolvers.Add("ACCESS_TECHNO", new DS_SQLITEACCESS_TECHNOResolver());
			m_BasicResolvers.Add("CONNECT_METHOD", new DS_SQLITECONNECT_METHODResolver());
			m_BasicResolvers.Add("JDBC_DRIVER", new DS_SQLITEJDBC_DRIVERResolver());
			m_BasicResolvers.Add("JDBC_CUSTOM_DRIVER", new DS_SQLITEJDBC_CUSTOM_DRIVERResolver());
			m_BasicResolvers.Add("JDBC_CUSTOM_URL", new DS_SQLITEJDBC_CUSTOM_URLResolver());
			m_BasicResolvers.Add("DB_URL", new DS_SQLITEDB_URLResolver());
			m_BasicResolvers.Add("CS_DBNAME", new DS_SQLITECS_DBNAMEResolver());
			// CS_DBNAME combines its basic visibility and validity rules with a separate default,
			// a handler run after it is set and a read-only check.
			m_CustomDefaultResolver.Add("CS_DBNAME", new DataStoreDBNameDefaultResolver());
			m_AfterSetHandlersResolver.Add("CS_DBNAME", new DeployToCloudSettingAfterSetHandler());
			m_CustomReadOnlyResolver.Add("CS_DBNAME", new CheckIfTrialStandardReadonlyResolver());
			// The pool and recycle resolvers registered from here on all depend on PoolRWEnabled,
			// and some depend on UnlimitedRWPool or RecycleRW.
			m_BasicResolvers.Add("PoolRWEnabled", new DS_SQLITEPoolRWEnabledResolver());
			m_BasicResolvers.Add("UnlimitedRWPool", new DS_SQLITEUnlimitedRWPoolResolver());
			m_BasicResolvers.Add("POOLSIZE_RW", new DS_SQLITEPOOLSIZE_RWResolver());
			m_BasicResolvers.Add("POOL_STARTUP", new DS_SQLITEPOOL_STARTUPResolver());
			m_BasicResolvers.Add("RecycleRW", new DS_SQLITERecycleRWResolver());
			m_BasicResolvers.Add("RecycleRWType", new DS_SQLITERecycleRWTypeResolver());
			m_BasicResolvers.Add("RecycleRWMin", new DS_SQLITERecycleRWMinResolver());
			m_BasicResolvers.Add("LOCK_RETRY", new DS_SQLITELOCK_RETRYResolver());
			// The context resolver supplies CS_USETOCONNECT, which the CS_DBNAME validity rule
			// reads through TypedCompareFromContext.
			m_ContextResolver = new DS_SQLITEContextResolver();
		}
		
		private class DS_SQLITEContextResolver : ContextResolverBase
		{
			public override string[] GetDependencies() 
			{
				return m_Dependencies;
			}
			/// <summary>
			/// The only context value this factory declares as a dependency.
			/// </summary>
			private string[] m_Dependencies = new string[] { "CS_USETOCONNECT" };
		}    
	}
}
