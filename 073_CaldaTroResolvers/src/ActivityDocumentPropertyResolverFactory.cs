/*
 * Builds the resolver table for ActivityDocument by registering one resolver instance per property
 * name, then setting a plain context resolver.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Resources;
	using CaldaTro.Common.Resolvers;

	public sealed class ActivityDocumentPropertyResolverFactory : ResolverFactoryBase
	{
		public ActivityDocumentPropertyResolverFactory()
		{
			// Each key is the property name given in the matching resolver's Id comment, so
			// renaming a property means changing both places; each factory gets its own resolver
			// instances.
			m_BasicResolvers.Add("PWFDocRef", new ActivityDocumentPWFDocRefResolver());
			m_BasicResolvers.Add("PWFDocCreateEnabled", new ActivityDocumentPWFDocCreateEnabledResolver());
			m_BasicResolvers.Add("PWFDocCreateRequired", new ActivityDocumentPWFDocCreateRequiredResolver());
			m_BasicResolvers.Add("PWFDocReadEnabled", new ActivityDocumentPWFDocReadEnabledResolver());
			m_BasicResolvers.Add("PWFDocReadRequired", new ActivityDocumentPWFDocReadRequiredResolver());
			m_BasicResolvers.Add("PWFDocUpdateEnabled", new ActivityDocumentPWFDocUpdateEnabledResolver());
			m_BasicResolvers.Add("PWFDocUpdateRequired", new ActivityDocumentPWFDocUpdateRequiredResolver());
			m_BasicResolvers.Add("PWFDocDeleteEnabled", new ActivityDocumentPWFDocDeleteEnabledResolver());
			m_BasicResolvers.Add("PWFDocDeleteRequired", new ActivityDocumentPWFDocDeleteRequiredResolver());

			// A fresh ContextResolverBase with no ActivityDocument-specific behaviour is used as
			// the context resolver.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
