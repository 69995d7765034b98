/*
 * Fills the resolver tables for the eight SDT properties. Every one gets a basic resolver; Name
 * also gets an after-set handler, and Description, ExternalName and ExternalNamespace each also
 * get a custom default resolver. The context resolver is a plain ContextResolverBase.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This class is a PropertyResolverFactory specialization for SDT.xml.
	/// </summary>
	public sealed class SDTPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// The constructor for this class.
		/// </summary>
		public SDTPropertyResolverFactory()
		{
			//*** Basic resolvers.
			
			m_BasicResolvers.Add("Name", new SDTNameResolver());
			// Name is the only entry in m_AfterSetHandlersResolver here.
			m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());

			// None of the three basic resolvers that are paired with a custom default resolver
			// implements IDefaultResolver itself.
			m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description", new SDTDescriptionResolver());
			m_BasicResolvers.Add("Key", new SDTKeyResolver());

			m_CustomDefaultResolver.Add("ExternalName", new ExposedNameDefaultResolver());
			m_BasicResolvers.Add("ExternalName", new SDTExternalNameResolver());

			m_CustomDefaultResolver.Add("ExternalNamespace", new ExposedNamespaceDefaultResolver());
			m_BasicResolvers.Add("ExternalNamespace", new SDTExternalNamespaceResolver());

			m_BasicResolvers.Add("SdtTypes", new SDTSdtTypesResolver());

			m_BasicResolvers.Add("Signatures", new SDTSignaturesResolver());

			m_BasicResolvers.Add("idDYNAMIC_SDT", new SDTidDYNAMIC_SDTResolver());

			//*** Context resolver.			
			
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
