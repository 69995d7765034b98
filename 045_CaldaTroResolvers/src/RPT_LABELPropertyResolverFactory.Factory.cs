/*
 * Fills the resolver tables for the label properties. The constructor registers one basic resolver
 * for each property name used by RPT_LABELDefinitionLoader, adds custom read-only, default and
 * validity resolvers for a few names, and installs a context resolver. The tables and
 * m_ContextResolver are fields of ResolverFactoryBase, so the base constructor runs first and this
 * constructor only fills them.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace  CaldaTro.Resolvers
{
	public sealed class RPT_LABELPropertyResolverFactory : ResolverFactoryBase
	{
		#region ResolverFactoryBase implementation
		/// <summary>
		/// Keys are the property name strings. RPT_INTERNAL_NAME, RPT_WIDTH, RPT_HEIGHT, RPT_FONT
		/// and RPT_BORDERWIDTH each appear in two tables: once as a basic resolver and once in a
		/// custom table.
		/// </summary>
		public RPT_LABELPropertyResolverFactory () : base()
		{
			this.m_BasicResolvers.Add("RPT_TEXT_MODE", new RPT_LABELRPT_TEXT_MODEResolver());
				
			this.m_CustomReadOnlyResolver.Add("RPT_INTERNAL_NAME", new RptNameReadonlyResolver());
			this.m_BasicResolvers.Add("RPT_INTERNAL_NAME", new RPT_LABELRPT_INTERNAL_NAMEResolver());
			
			this.m_BasicResolvers.Add("RPT_ID", new RPT_LABELRPT_IDResolver());
			
			this.m_BasicResolvers.Add("RPT_VISIBLE", new RPT_LABELRPT_VISIBLEResolver());
			
			this.m_BasicResolvers.Add("RPT_TEXT", new RPT_LABELRPT_TEXTResolver());
			
			this.m_BasicResolvers.Add("RPT_X", new RPT_LABELRPT_XResolver());
			
			this.m_BasicResolvers.Add("RPT_Y", new RPT_LABELRPT_YResolver());
			
			this.m_BasicResolvers.Add("RPT_WIDTH", new RPT_LABELRPT_WIDTHResolver());
			this.m_CustomDefaultResolver.Add("RPT_WIDTH", new RptLabelWidthDefaultResolver()); 
			
			this.m_CustomDefaultResolver.Add("RPT_HEIGHT", new RptLabelHeightDefaultResolver()); 
			this.m_BasicResolvers.Add("RPT_HEIGHT", new RPT_LABELRPT_HEIGHTResolver());
			
			this.m_BasicResolvers.Add("RPT_FORECOLOR", new RPT_LABELRPT_FORECOLORResolver());
			
			this.m_BasicResolvers.Add("RPT_BACKCOLOR", new RPT_LABELRPT_BACKCOLORResolver());
			
			this.m_BasicResolvers.Add("RPT_BORDERS", new RPT_LABELRPT_BORDERSResolver());
			
			this.m_BasicResolvers.Add("RPT_BORDERWIDTH", new RPT_LABELRPT_BORDERWIDTHResolver());
			this.m_CustomValidResolver.Add("RPT_BORDERWIDTH", new RptBorderWidthValidResolver()); 
			
			this.m_BasicResolvers.Add("RPT_BORDERCOLOR", new RPT_LABELRPT_BORDERCOLORResolver());
			
			this.m_BasicResolvers.Add("RPT_ALIGNMENT", new RPT_LABELRPT_ALIGNMENTResolver());
			
			this.m_BasicResolvers.Add("RPT_FONT", new RPT_LABELRPT_FONTResolver());
			this.m_CustomDefaultResolver.Add("RPT_FONT", new RptTxtFontDefaultResolver()); 
			
			this.m_BasicResolvers.Add("RPT_WORDWRAP", new RPT_LABELRPT_WORDWRAPResolver());
			
			// Each factory instance gets its own context resolver instance, created after all
			// property tables are filled.
			this.m_ContextResolver = new TXT_CONTROLContextResolver();
		}
		#endregion
		#region ContextResolver implementation
		/// <summary>
		/// Declares the context names that this factory's properties depend on. The list ends with
		/// RPT_TEXT_MODE, the only entry that is itself a label property.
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
			/// <summary>
			/// Returns the field itself rather than a copy, so a caller that writes into the array
			/// changes it for every later call on this resolver.
			/// </summary>
			public override string[] GetDependencies()
			{
				return this.m_Dependencies;
			}
		}
		#endregion
    }
}
