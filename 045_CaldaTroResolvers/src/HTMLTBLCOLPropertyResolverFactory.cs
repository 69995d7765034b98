/*
 * Builds the table column resolver set, which is smaller than the cell factory's. It registers
 * basic resolvers for HelpKeyword, IsAbstractLayoutControl, Id, title, align, vAlign,
 * backgroundGX, bgColor and width, a TooltipDefaultResolver as title's custom default, and a
 * MeasureValidResolver for width. No span, height, border or class resolvers are registered here.
 */
using static CaldaTro.Resolvers.TableControlProperties;
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	public sealed class HTMLTBLCOLPropertyResolverFactory : ResolverFactoryBase
	{
		public HTMLTBLCOLPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new HTMLTBLCOLHelpKeywordResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl", new HTMLTBLCOLIsAbstractLayoutControlResolver());
			m_BasicResolvers.Add("Id", new HTMLTBLCOLIdResolver());		
			m_CustomDefaultResolver.Add("title", new TooltipDefaultResolver());
			m_BasicResolvers.Add("title", new HTMLTBLCOLtitleResolver());
			m_BasicResolvers.Add("align", new HTMLTBLCOLalignResolver());
			m_BasicResolvers.Add("vAlign", new HTMLTBLCOLvAlignResolver());
			m_BasicResolvers.Add("backgroundGX", new HTMLTBLCOLbackgroundGXResolver());
			m_BasicResolvers.Add("bgColor", new HTMLTBLCOLbgColorResolver());
			m_CustomValidResolver.Add("width", new MeasureValidResolver());
			m_BasicResolvers.Add("width", new HTMLTBLCOLwidthResolver());
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}


		/// <summary>
		/// Lists the same twenty dependency names, in the same order, as the cell factory's context
		/// resolver; the two arrays are separate, so a change to one is not reflected in the other.
		/// </summary>
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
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
