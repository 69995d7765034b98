/*
 * Fills the SYNC resolver tables by property name: each property gets a basic SYNC resolver, and
 * some also get custom default, applicable, visible or valid resolvers or after-set handlers.
 * IntegratedSecurityObjClientSecret reuses the applicable resolver already registered for
 * IntegratedSecurityObjClientID. The context resolver lists IsMain as a dependency, which the
 * client ID and secret visibility rules read from context.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers.Default;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class SYNCPropertyResolverFactory : ResolverFactoryBase
	{
		public SYNCPropertyResolverFactory()
		{
			m_BasicResolvers.Add("Name", new SYNCNameResolver());
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new SYNCDescriptionResolver());
			m_BasicResolvers.Add("Signatures", new SYNCSignaturesResolver());
			m_CustomDefaultResolver.Add("idEventReplicator", new EventReplicatorDefaultResolver());
			m_BasicResolvers.Add("idEventReplicator", new SYNCidEventReplicatorResolver());
			// IntegratedSecurityLevel is the only property here with a custom visible resolver;
			// its basic resolver supplies the three selectable levels.
			m_CustomApplicableResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityLevelApplyResolver());
			m_CustomVisibleResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityVisibleResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityLevelDefaultResolverFormVersion());
			m_BasicResolvers.Add("IntegratedSecurityLevel", new SYNCIntegratedSecurityLevelResolver());
			// The permission prefix adds a custom valid resolver to its default and applicable
			// ones.
			m_CustomDefaultResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixDefaultResolver());
			m_CustomApplicableResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixApplyResolver());
			m_CustomValidResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixValidResolver());
			m_BasicResolvers.Add("IntegratedSecurityPermissionPrefix", new SYNCIntegratedSecurityPermissionPrefixResolver());
			m_BasicResolvers.Add("IntegratedSecurityObjClientID", new SYNCIntegratedSecurityObjClientIDResolver());
			m_CustomApplicableResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityApplicationClientApplyResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdValidResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdAfterSetHandler());
			m_BasicResolvers.Add("IntegratedSecurityObjClientSecret", new SYNCIntegratedSecurityObjClientSecretResolver());
			// Indexes the entry added for IntegratedSecurityObjClientID, so it must stay after
			// that registration; both properties then share one resolver instance.
			m_CustomApplicableResolver.Add("IntegratedSecurityObjClientSecret", m_CustomApplicableResolver["IntegratedSecurityObjClientID"]);
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretValidResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretAfterSetHandler());
			// The encryption key has a custom default and an after-set handler but no applicable
			// or valid resolver, and its basic resolver always hides it.
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientEncriptionKey", new IntegratedSecurityClientEncryptionKeyDefaultResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientEncriptionKey", new IntegratedSecurityClientEncryptionKeyAfterSetHandler());
			m_BasicResolvers.Add("IntegratedSecurityObjClientEncriptionKey", new SYNCIntegratedSecurityObjClientEncriptionKeyResolver());
			// The last five properties rely only on their basic resolvers for values, defaults and
			// visibility.
			m_BasicResolvers.Add("idDataSyncCriteria", new SYNCidDataSyncCriteriaResolver());
			m_BasicResolvers.Add("idMinTimeBetweenSync", new SYNCidMinTimeBetweenSyncResolver());
			m_BasicResolvers.Add("idDataSyncGranularity", new SYNCidDataSyncGranularityResolver());
			m_BasicResolvers.Add("LocalChangesProcessing", new SYNCLocalChangesProcessingResolver());
			m_BasicResolvers.Add("MinTimeBetweenSends", new SYNCMinTimeBetweenSendsResolver());
			m_ContextResolver = new SYNCContextResolver();
		}

		#region SYNCContextResolver
		/// <summary>
		/// Nested private type; it differs from ContextResolverBase only in its dependency list.
		/// </summary>
		private class SYNCContextResolver : ContextResolverBase
		{
			#region m_Dependencies
			/// <summary>
			/// One array per instance, returned as is by GetDependencies.
			/// </summary>
			private string[] m_Dependencies = new string[] { "IsMain" };
			#endregion
			#region GetDependencies
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
			#endregion
		}
		#endregion
	}
}
