/*
 * Builds an HTMLELEM resolver factory with no per-property resolvers. The constructor only
 * installs a context resolver whose dependency list matches the HTMLDIV one: eleven keys, ending
 * with idIsSDControl.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	public sealed class HTMLELEMPropertyResolverFactory : ResolverFactoryBase
	{
		public HTMLELEMPropertyResolverFactory()
            : base()
		{
		
           m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies = new string[]{"UserMode","OBJ_TYPE","HAS_DOMAIN","OBJ_DATATYPE","VarDimsProtected","AttEditReadonly","ColReadOnly","FormType","idATTISFORMULA","AttType","idIsSDControl"};

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
