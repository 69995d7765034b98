/*
 * Maps each document property name to the resolver object that serves it, filling the base class's
 * tables in the constructor. Every property defined by DocumentDefinitionLoader gets an entry in
 * m_BasicResolvers. Description also gets an ObjectDescriptionResolver in m_CustomDefaultResolver.
 * The context resolver is a plain ContextResolverBase.
 */
namespace CaldaTro.Resolvers
{
    using Jalnora.Common.Properties;
    using CaldaTro.Common.Resolvers;
    using Jalnora.Architecture.Common.Resolvers;

    public sealed class DocumentPropertyResolverFactory: ResolverFactoryBase
    {
        #region  --- Constructors ---
        public DocumentPropertyResolverFactory()
        {
            m_BasicResolvers.Add("Name", new DocumentNameResolver());
            m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
            m_BasicResolvers.Add("Description", new DocumentDescriptionResolver());
            m_BasicResolvers.Add("PWFDocType", new DocumentPWFDocTypeResolver());
            m_BasicResolvers.Add("PWFDocBasedOnTpl", new DocumentPWFDocBasedOnTplResolver());
            m_BasicResolvers.Add("PWFDocTpl", new DocumentPWFDocTplResolver());
            m_BasicResolvers.Add("PWFDocFullTextSearch", new DocumentPWFDocFullTextSearchResolver());
            m_BasicResolvers.Add("PWFDocDigSigReq", new DocumentPWFDocDigSigReqResolver());
            m_BasicResolvers.Add("PWFOnActionPerformed", new DocumentPWFOnActionPerformedResolver());
            m_ContextResolver = new ContextResolverBase();
        }
        #endregion
    }
}
