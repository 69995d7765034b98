/*
 * Fills the base class's resolver tables for a report line, keyed by the same names the line
 * definition loader passes to SetResolvers. Each of the thirteen keys gets a basic resolver.
 * RPT_INTERNAL_NAME also gets a custom read-only resolver, and RPT_WIDTH and RPT_HEIGHT get custom
 * default resolvers. The constructor ends by setting the context resolver that the loader assigns
 * to the collection.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Parts.Layout;

namespace CaldaTro.Resolvers
{
	public sealed class RPT_LINEPropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
	{
		public RPT_LINEPropertyResolverFactory()
		{
			m_BasicResolvers.Add("RPT_TEXT_MODE", new RPT_LINERPT_TEXT_MODEResolver());
			m_CustomReadOnlyResolver.Add("RPT_INTERNAL_NAME", new RptNameReadonlyResolver());
			m_BasicResolvers.Add("RPT_INTERNAL_NAME", new RPT_LINERPT_INTERNAL_NAMEResolver());
			m_BasicResolvers.Add("RPT_ID", new RPT_LINERPT_IDResolver());
			m_BasicResolvers.Add("RPT_VISIBLE", new RPT_LINERPT_VISIBLEResolver());
			m_BasicResolvers.Add("RPT_X", new RPT_LINERPT_XResolver());
			m_BasicResolvers.Add("RPT_Y", new RPT_LINERPT_YResolver());
			m_BasicResolvers.Add("RPT_WIDTH", new RPT_LINERPT_WIDTHResolver());
			m_CustomDefaultResolver.Add("RPT_WIDTH", new RptLineWidthDefaultResolver());
			m_BasicResolvers.Add("RPT_HEIGHT", new RPT_LINERPT_HEIGHTResolver());
			m_CustomDefaultResolver.Add("RPT_HEIGHT", new RptLineHeightDefaultResolver());
			m_BasicResolvers.Add("RPT_FORECOLOR", new RPT_LINERPT_FORECOLORResolver());
			m_BasicResolvers.Add("RPT_LINEDIRECTION", new RPT_LINERPT_LINEDIRECTIONResolver());
			m_BasicResolvers.Add("RPT_LINEWIDTH", new RPT_LINERPT_LINEWIDTHResolver());
			m_BasicResolvers.Add("RPT_STYLE_LINE", new RPT_LINERPT_STYLE_LINEResolver());
			m_BasicResolvers.Add("RPT_ALIGNMENT", new RPT_LINERPT_ALIGNMENTResolver());
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			public override string[] GetDependencies()
			{
				// Returns the fixed list of names ending with RPT_TEXT_MODE. It hands back the
				// same array instance on every call, not a copy.
				return m_Dependencies;
			}
			private string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE" , "HAS_DOMAIN" , "OBJ_DATATYPE" , "VarDimsProtected" , "AttEditReadonly" , "ColReadOnly" , "FormType" , "idATTISFORMULA" , "AttType" , "idIsSDControl" , "ControlType" , "AutoResize" , "IsUserControlWithDynamicValues" , "DataSourceFrom" , "EditAutocomplete" , "InputType" , "IsUserControl" , "BackColorStyle" , "ReadOnly", "RPT_TEXT_MODE" };
		}
	}
}
