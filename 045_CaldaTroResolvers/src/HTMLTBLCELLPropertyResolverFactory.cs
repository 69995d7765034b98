/*
 * Builds the table cell resolver set once per instance. The constructor fills the base class's
 * basic, custom-default and custom-valid lookups keyed by property name, then sets the context
 * resolver. Property name constants come from TableControlProperties through the static using
 * directive.
 */
using static CaldaTro.Resolvers.TableControlProperties;
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	public sealed class HTMLTBLCELLPropertyResolverFactory : ResolverFactoryBase
	{
		public HTMLTBLCELLPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new HTMLTBLCELLHelpKeywordResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLTBLCELLIsAbstractLayoutControlResolver());
			m_BasicResolvers.Add("id", new HTMLTBLCELLidResolver());
			// id appears in both the basic and the custom validity tables; these are separate
			// lookups, so the same key can be added to each.
			m_CustomValidResolver.Add("id", new ControlNameEmptyValidResolver());
			m_CustomDefaultResolver.Add("title", new TooltipDefaultResolver());
			m_BasicResolvers.Add("title", new HTMLTBLCELLtitleResolver());
			m_BasicResolvers.Add("align", new HTMLTBLCELLalignResolver());
			m_BasicResolvers.Add("vAlign", new HTMLTBLCELLvAlignResolver());
			m_CustomDefaultResolver.Add("BaseClass", new ControlBaseClassDefaultResolver());
			m_BasicResolvers.Add("BaseClass", new HTMLTBLCELLBaseClassResolver());
			m_CustomDefaultResolver.Add("classref", new ControlClassDefaultResolver());
			m_BasicResolvers.Add("classref", new HTMLTBLCELLclassrefResolver());
			m_BasicResolvers.Add("backgroundGX", new HTMLTBLCELLbackgroundGXResolver());
			m_BasicResolvers.Add("bgColor", new HTMLTBLCELLbgColorResolver());
			m_BasicResolvers.Add("borderColor", new HTMLTBLCELLborderColorResolver());
			m_CustomDefaultResolver.Add("borderColor", new BorderColorDefaultResolver());
			m_CustomValidResolver.Add("height", new MeasureValidResolver());
			m_BasicResolvers.Add("height", new HTMLTBLCELLheightResolver());
			// width reuses the height validator object through the indexer, so this line must run
			// after height is added; moving it earlier would look up a key not yet present.
			m_CustomValidResolver.Add("width", m_CustomValidResolver["height"]);
			m_BasicResolvers.Add("width", new HTMLTBLCELLwidthResolver());
			m_BasicResolvers.Add("colspan", new HTMLTBLCELLcolspanResolver());
			m_BasicResolvers.Add("rowspan", new HTMLTBLCELLrowspanResolver());
			// The loader asks this factory for a context resolver through GetContextResolver
			// before it adds any property.
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Twenty property names from TableControlProperties, including UserModeProperty, which
			/// the cell color resolvers compare through TypedCompareFromContext. Every call returns
			/// this same array object.
			/// </summary>
			private string[] m_Dependencies = new string[]
			{ 
				UserModeProperty, ObjTypeProperty, HasDomainProperty, ObjDataTypeProperty, VarDimsProtectedProperty, AttEditReadonlyProperty, ColReadonlyProperty, FormTypeProperty, 
				IdAttIsFormula, AttTypeProperty, IsSDControlProperty, ControlTypeProperty, AutoResizeProperty, AttisUserControlWithDynamicValuesProperty, DataSourceFromProperty, EditAutocompleteProperty,
				InputTypeProperty, AttisUserControlProperty, BackColorStyleProperty, ReadOnlyProperty
            };
			
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}	
	}

}
