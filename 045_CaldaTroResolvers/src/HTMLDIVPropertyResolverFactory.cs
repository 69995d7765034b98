/*
 * Builds the resolver set for HTMLDIV. The constructor registers one basic resolver for each
 * property name the HTMLDIV loader defines. It adds custom default resolvers for BaseClass and
 * classref, custom validity resolvers for id, height and width, and a context resolver. The keys
 * must match the property names that the loader passes to SetResolvers.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	public sealed class HTMLDIVPropertyResolverFactory : ResolverFactoryBase
	{
		public HTMLDIVPropertyResolverFactory()
            : base()
		{
            m_BasicResolvers.Add("HelpKeyword", new HTMLDIVHelpKeywordResolver());
            m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLDIVIsAbstractLayoutControlResolver());
            m_CustomDefaultResolver.Add("BaseClass", new ControlBaseClassDefaultResolver());
            m_BasicResolvers.Add("BaseClass", new HTMLDIVBaseClassResolver());
            m_CustomDefaultResolver.Add("classref", new ControlClassDefaultResolver());
            m_BasicResolvers.Add("classref", new HTMLDIVclassrefResolver());
            m_BasicResolvers.Add("id", new HTMLDIVidResolver());
            m_CustomValidResolver.Add("id", new ControlNameValidResolver());
            m_CustomValidResolver.Add("height", new MeasureValidResolver());
            m_BasicResolvers.Add("height", new HTMLDIVheightResolver());
            // Reuses the MeasureValidResolver instance registered for height, so this line must
            // stay after that registration; width and height validate through one shared object.
            m_CustomValidResolver.Add("width", m_CustomValidResolver["height"]);
            m_BasicResolvers.Add("width", new HTMLDIVwidthResolver());
            m_BasicResolvers.Add("SemanticContent", new HTMLDIVSemanticContentResolver());
            m_BasicResolvers.Add("Internalname", new HTMLDIVInternalnameResolver());
            m_BasicResolvers.Add("visible", new HTMLDIVvisibleResolver());
            m_BasicResolvers.Add("align", new HTMLDIValignResolver());
            m_BasicResolvers.Add("vAlign", new HTMLDIVvAlignResolver());
        
           m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			/// <summary>
			/// The same ten keys as the HTMLDATAREA context resolver, plus idIsSDControl, which
			/// HTMLDIVvisibleResolver reads from the context.
			/// </summary>
			private string[] m_Dependencies = new string[]{"UserMode","OBJ_TYPE","HAS_DOMAIN","OBJ_DATATYPE","VarDimsProtected","AttEditReadonly","ColReadOnly","FormType","idATTISFORMULA","AttType","idIsSDControl"};

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
