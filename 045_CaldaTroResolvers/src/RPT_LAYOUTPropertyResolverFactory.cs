/*
 * Fills the resolver tables for the report layout properties: paper size, orientation, width and
 * height, right margin, two fonts and text mode. Besides one basic resolver per name, it registers
 * an after-set handler for paper size, custom default and read-only resolvers for the paper
 * dimensions, and custom defaults for both fonts. It then installs a context resolver with the
 * same dependency list as the label factory.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;


namespace  CaldaTro.Resolvers
{
	public sealed class RPT_LAYOUTPropertyResolverFactory : ResolverFactoryBase
	{
		#region ResolverFactoryBase implementation
		public RPT_LAYOUTPropertyResolverFactory () : base()
		{
			this.m_BasicResolvers.Add("RPT_TEXT_MODE", new RPT_LAYOUTRPT_TEXT_MODEResolver());
				
			// Paper size is the only property here with an after-set handler,
			// PaperSizeAfterSetValueHandler, in addition to its basic resolver.
			this.m_AfterSetHandlersResolver.Add("RPT_PAPER_SIZE", new PaperSizeAfterSetValueHandler());
			this.m_BasicResolvers.Add("RPT_PAPER_SIZE", new RPT_LAYOUTRPT_PAPER_SIZEResolver());
			
			this.m_BasicResolvers.Add("RPT_PAPER_ORIENTATION", new RPT_LAYOUTRPT_PAPER_ORIENTATIONResolver());
			
			this.m_CustomDefaultResolver.Add("RPT_PAPER_WIDTH", new PaperWidthDefaultResolver()); 
			this.m_CustomReadOnlyResolver.Add("RPT_PAPER_WIDTH", new IsPaperCustomReadonlyResolver());
			this.m_BasicResolvers.Add("RPT_PAPER_WIDTH", new RPT_LAYOUTRPT_PAPER_WIDTHResolver());
			
			this.m_CustomDefaultResolver.Add("RPT_PAPER_HEIGHT", new PaperHeightDefaultResolver()); 
			// Reuses the resolver instance registered for RPT_PAPER_WIDTH, so width and height
			// share one read-only resolver object. This lookup needs the width entry to exist
			// already, so the width registration must stay before it.
			this.m_CustomReadOnlyResolver.Add("RPT_PAPER_HEIGHT", this.m_CustomReadOnlyResolver["RPT_PAPER_WIDTH"]);
			this.m_BasicResolvers.Add("RPT_PAPER_HEIGHT", new RPT_LAYOUTRPT_PAPER_HEIGHTResolver());
			
			this.m_BasicResolvers.Add("RPT_RIGHT_MARGIN", new RPT_LAYOUTRPT_RIGHT_MARGINResolver());
			
			this.m_BasicResolvers.Add("RPT_ATT_FONT", new RPT_LAYOUTRPT_ATT_FONTResolver());
			this.m_CustomDefaultResolver.Add("RPT_ATT_FONT", new RptAttFontDefaultResolver()); 
			
			this.m_BasicResolvers.Add("RPT_TXT_FONT", new RPT_LAYOUTRPT_TXT_FONTResolver());
			this.m_CustomDefaultResolver.Add("RPT_TXT_FONT", new RptTxtFontDefaultResolver()); 
			
			this.m_ContextResolver = new TXT_CONTROLContextResolver();
		}
		#endregion
		#region ContextResolver implementation
		/// <summary>
		/// Has the same name and dependency list as the nested class in
		/// RPT_LABELPropertyResolverFactory. Because it is private and nested, each factory has its
		/// own copy, and a change to one list does not reach the other.
		/// </summary>
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			private string[] m_Dependencies = new string[] {
				"UserMode",
				"OBJ_TYPE",
				"HAS_DOMAIN",
				"OBJ_DATATYPE",
				"VarDimsProtected",
				"AttEditReadonly",
				"ColReadOnly",
				"FormType",
				"idATTISFORMULA",
				"AttType",
				"idIsSDControl",
				"ControlType",
				"AutoResize",
				"IsUserControlWithDynamicValues",
				"DataSourceFrom",
				"EditAutocomplete",
				"InputType",
				"IsUserControl",
				"BackColorStyle",
				"ReadOnly",
				"RPT_TEXT_MODE"
				};
			public override string[] GetDependencies()
			{
				return this.m_Dependencies;
			}
		}
		#endregion
    }
}
