/*
 * The constructor builds the resolver tables that the table control's definitions bind to by
 * property name. Each property gets one basic resolver, and some also get custom default, validity
 * or applicability resolvers. Several entries reuse an instance already registered under another
 * name, so registration order matters. A private context resolver lists the context keys the
 * properties may read.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class HTMLTBLPropertyResolverFactory : ResolverFactoryBase
	{
		#region HTMLTBLPropertyResolverFactory Constructors
		public HTMLTBLPropertyResolverFactory()
		{
			 // Keys here must match the property names that HTMLTBLDefinitionLoader passes to
			 // SetResolvers.
			 m_BasicResolvers.Add("HelpKeyword", new HTMLTBLHelpKeywordResolver());
			 m_BasicResolvers.Add("idIsSDControl", new HTMLTBLidIsSDControlResolver());
			 m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLTBLIsAbstractLayoutControlResolver());
			 m_BasicResolvers.Add("id", new HTMLTBLidResolver());
			 m_CustomValidResolver.Add("id", new ControlNameValidResolver());
			 m_CustomDefaultResolver.Add("BaseClass", new ControlBaseClassDefaultResolver());
			 m_BasicResolvers.Add("BaseClass", new HTMLTBLBaseClassResolver());
			 m_CustomDefaultResolver.Add("classref", new ControlClassDefaultResolver());
			 m_BasicResolvers.Add("classref", new HTMLTBLclassrefResolver());
			 m_CustomDefaultResolver.Add("title", new TooltipDefaultResolver());
			 m_BasicResolvers.Add("title", new HTMLTBLtitleResolver());
			 m_BasicResolvers.Add("align", new HTMLTBLalignResolver());
			 m_BasicResolvers.Add("backgroundGX", new HTMLTBLbackgroundGXResolver());
			 m_BasicResolvers.Add("bgColor", new HTMLTBLbgColorResolver());
			 m_CustomDefaultResolver.Add("bgColor", new TableBackColorDefaultResolver());
			 m_BasicResolvers.Add("border", new HTMLTBLborderResolver());
			 m_CustomDefaultResolver.Add("border", new ControlBorderWidthDefaultResolver());
			 m_CustomApplicableResolver.Add("border", new TabularTableApplyResolver());
			 m_BasicResolvers.Add("borderColor", new HTMLTBLborderColorResolver());
			 m_CustomDefaultResolver.Add("borderColor", new BorderColorDefaultResolver());
			 // borderColor, cellPadding and cellSpacing reuse the TabularTableApplyResolver
			 // instance added for border. That entry must be registered before these lines read it
			 // back; moving them above the border line would break the lookup.
			 m_CustomApplicableResolver.Add("borderColor", m_CustomApplicableResolver["border"]);
			 m_CustomApplicableResolver.Add("cellPadding", m_CustomApplicableResolver["border"]);
			 m_BasicResolvers.Add("cellPadding", new HTMLTBLcellPaddingResolver());
			 m_CustomApplicableResolver.Add("cellSpacing", m_CustomApplicableResolver["border"]);
			 m_BasicResolvers.Add("cellSpacing", new HTMLTBLcellSpacingResolver());
			 m_CustomValidResolver.Add("height", new MeasureValidResolver());
			 m_BasicResolvers.Add("height", new HTMLTBLheightResolver());
			 // width shares the MeasureValidResolver registered for height, so height must be
			 // registered first.
			 m_CustomValidResolver.Add("width", m_CustomValidResolver["height"]);
			 m_BasicResolvers.Add("width", new HTMLTBLwidthResolver());
			 m_BasicResolvers.Add("rules", new HTMLTBLrulesResolver());
			 m_BasicResolvers.Add("Internalname", new HTMLTBLInternalnameResolver());
			 m_BasicResolvers.Add("visible", new HTMLTBLvisibleResolver());
			// Set last. The loader fetches the context resolver through GetContextResolver when it
			// fills the property collection.
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}
		#endregion
		#region Context Resolver
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}

			/// <summary>
			/// Context keys the properties may read, including UserMode, which the Internalname,
			/// rules and visible resolvers use. The array is held per instance.
			/// </summary>
			private string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", "VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType", "idIsSDControl", "ControlType", "AutoResize", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl", "BackColorStyle", "ReadOnly" };
		}
		#endregion
		
	}
}
