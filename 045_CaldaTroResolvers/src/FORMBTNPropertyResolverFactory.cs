/*
 * Builds the per-property resolver tables for form buttons. The constructor registers one basic
 * resolver for each of the 33 properties the definition loader declares, under the same names. It
 * adds extra entries for a few of them: a validity resolver for Name, custom default resolvers for
 * Caption, CaptionExpression, Font, Width and Height, and an after-set handler for
 * CaptionExpression. It ends by installing a nested context resolver that only reports a fixed
 * list of dependency names.
 */
using System;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Resolvers
{
	public sealed class FORMBTNPropertyResolverFactory : ResolverFactoryBase
	{
        #region Constructor
        /// <summary>
        /// The tables written here are inherited from ResolverFactoryBase and keyed by property
        /// name. Each key must be spelled exactly as the loader spells it, including the lowercase
        /// visible.
        /// </summary>
        public FORMBTNPropertyResolverFactory()
		{
            m_BasicResolvers.Add("HelpKeyword",new FORMBTNHelpKeywordResolver());
            m_BasicResolvers.Add("FormType",new FORMBTNFormTypeResolver());
            m_BasicResolvers.Add("Name",new FORMBTNNameResolver());


            // Name is the only property given a custom validity resolver.
            m_CustomValidResolver.Add("Name", new ControlNameValidResolver());
            m_BasicResolvers.Add("Tag", new FORMBTNTagResolver());
            m_CustomDefaultResolver.Add("Caption", new BtnCaptionDefaultResolver());            
            m_BasicResolvers.Add("Caption", new FORMBTNCaptionResolver());
            m_BasicResolvers.Add("CaptionExpression", new FORMBTNCaptionExpressionResolver());
            // CaptionExpression is the only property with an after-set handler, alongside its
            // basic and custom default resolvers.
            m_AfterSetHandlersResolver.Add("CaptionExpression", new CaldaTro.Common.Resolvers.Handlers.CaptionExpressionAfterSetValueHandler());
            m_CustomDefaultResolver.Add("CaptionExpression", new CaptionExpressionDefaultResolver());
            m_BasicResolvers.Add("Event", new FORMBTNEventResolver());
            m_BasicResolvers.Add("Type", new FORMBTNTypeResolver());
            m_BasicResolvers.Add("Image", new FORMBTNImageResolver());
            m_BasicResolvers.Add("Default", new FORMBTNDefaultResolver());
            m_BasicResolvers.Add("Tooltip", new FORMBTNTooltipResolver());
            m_BasicResolvers.Add("ImageWidth",new FORMBTNImageWidthResolver());
            m_BasicResolvers.Add("ImageHeight", new FORMBTNImageHeightResolver());
            m_BasicResolvers.Add("FromDefault",new FORMBTNFromDefaultResolver());
            m_BasicResolvers.Add("FromStyle",new FORMBTNFromStyleResolver());
            m_BasicResolvers.Add("Enabled", new FORMBTNEnabledResolver());
            m_BasicResolvers.Add("visible", new FORMBTNvisibleResolver());
            m_BasicResolvers.Add("BackColor", new FORMBTNBackColorResolver());
            m_BasicResolvers.Add("ForeColor", new FORMBTNForeColorResolver());
            m_BasicResolvers.Add("Fill", new FORMBTNFillResolver());
            m_BasicResolvers.Add("BorderWidth", new FORMBTNBorderWidthResolver());
            m_BasicResolvers.Add("Font", new FORMBTNFontResolver());
            m_CustomDefaultResolver.Add("Font", new DefaultBtnFontDefaultResolver());
            m_BasicResolvers.Add("FontSize", new FORMBTNFontSizeResolver());
            m_BasicResolvers.Add("FontName", new FORMBTNFontNameResolver());
            m_BasicResolvers.Add("FontBold", new FORMBTNFontBoldResolver());
            m_BasicResolvers.Add("FontItalic", new FORMBTNFontItalicResolver());
            m_BasicResolvers.Add("FontUnderline",new FORMBTNFontUnderlineResolver());
            m_BasicResolvers.Add("FontStrikethru", new FORMBTNFontStrikethruResolver());
            m_BasicResolvers.Add("AutoResize",new FORMBTNAutoResizeResolver());
            m_BasicResolvers.Add("Left", new FORMBTNLeftResolver());
            m_BasicResolvers.Add("Top", new FORMBTNTopResolver());
            m_BasicResolvers.Add("Width", new FORMBTNWidthResolver());
            m_CustomDefaultResolver.Add("Width", new FormButtonWidthDefaultResolver());
            m_BasicResolvers.Add("Height", new FORMBTNHeightResolver());
            m_CustomDefaultResolver.Add("Height", new FormButtonHeightDefaultResolver());
            // Assigned last, after every table entry. The loader asks the factory for its context
            // resolver through GetContextResolver.
            m_ContextResolver = new FORMWNDContextResolver();
        }
        #endregion
        class FORMWNDContextResolver : ContextResolverBase
        {
            /// <summary>
            /// Fourteen names, stored once per resolver instance. GetDependencies returns this same
            /// array on every call, not a copy.
            /// </summary>
            private string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE", "OBJ_DATATYPE", "IsEnumerated", "AttCollection", "VarDimsProtected", "AttEditReadonly", "idATTISFORMULA", "GxObjClass", "IsAbstractLayoutControl", "idIsSDControl", "AttType", "BorderStyle", "ControlType" };
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }

        }
	}
}
