/*
 * Fills the DATASELECTOR resolver tables, keyed by property name, that
 * DATASELECTORDefinitionLoader reaches through SetResolvers. Each property has a basic resolver.
 * In addition, Name gets an after-set handler, Description a custom default and
 * idDataSelectorParms a custom applicable resolver.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers.Default;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class DATASELECTORPropertyResolverFactory : ResolverFactoryBase
	{
		public DATASELECTORPropertyResolverFactory()
		{
			m_BasicResolvers.Add("Name", new DATASELECTORNameResolver());
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new DATASELECTORDescriptionResolver());
			m_BasicResolvers.Add("idDataSelector", new DATASELECTORidDataSelectorResolver());
			m_CustomApplicableResolver.Add("idDataSelectorParms", new DataSelectorParamsApplyResolver());
			m_BasicResolvers.Add("idDataSelectorParms", new DATASELECTORidDataSelectorParmsResolver());
			m_BasicResolvers.Add("Signatures", new DATASELECTORSignaturesResolver());
			m_BasicResolvers.Add("SdtTypes", new DATASELECTORSdtTypesResolver());
			// A plain context resolver, with no extra context dependencies.
			m_ContextResolver = new ContextResolverBase();
		}


	}
}
