/*
 * Fills the resolver tables for HTMLCONTHOLDER properties when constructed. Each property name is
 * mapped to its basic resolver, and ControlName also gets custom validity and default resolvers. A
 * nested context resolver is installed as well. The definition loader passes the same name strings
 * to SetResolvers, so the names here and there change together.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class HTMLCONTHOLDERPropertyResolverFactory : ResolverFactoryBase
	{
		public HTMLCONTHOLDERPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new HTMLCONTHOLDERHelpKeywordResolver());
			m_BasicResolvers.Add("idIsSDControl", new HTMLCONTHOLDERidIsSDControlResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLCONTHOLDERIsAbstractLayoutControlResolver());
			m_BasicResolvers.Add("ControlName", new HTMLCONTHOLDERControlNameResolver());
			m_CustomValidResolver.Add("ControlName", new ControlNameValidResolver());
			m_CustomDefaultResolver.Add("ControlName", new OBJ_CTRL_NAME_DefaultResolver());
			m_BasicResolvers.Add("PROP_OBJ_CTRL_PGMNAME", new HTMLCONTHOLDERPROP_OBJ_CTRL_PGMNAMEResolver());
			m_BasicResolvers.Add("PROP_OBJ_CTRL_PGMDESC", new HTMLCONTHOLDERPROP_OBJ_CTRL_PGMDESCResolver());
			m_ContextResolver = new HTMLCONTHOLDERPropertyResolverFactory.TXT_CONTROLContextResolver();
		}
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			/// <summary>
			/// The ten context values this resolver reports as dependencies, with UserMode first;
			/// UserMode is the value the applicability resolvers in this namespace compare.
			/// </summary>
			private string[] m_Dependencies = { "UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", "VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType" };

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
}
