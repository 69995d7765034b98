/*
 * Builds the resolver set for HTMLDATAREA. The constructor registers the HelpKeyword resolver
 * under its property name and installs a private context resolver whose GetDependencies returns a
 * fixed list of ten context keys, starting with UserMode.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	public sealed class HTMLDATAREAPropertyResolverFactory : ResolverFactoryBase
	{
		public HTMLDATAREAPropertyResolverFactory()
            : base()
		{
            m_BasicResolvers.Add("HelpKeyword", new HTMLDATAREAHelpKeywordResolver());
        
           m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies = new string[]{"UserMode","OBJ_TYPE","HAS_DOMAIN","OBJ_DATATYPE","VarDimsProtected","AttEditReadonly","ColReadOnly","FormType","idATTISFORMULA","AttType"};

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
