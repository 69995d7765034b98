using System.Collections.Generic;
namespace CaldaTro.Resolvers
{
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStylePropertyResolverFactory is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    /// <summary>
    /// Builds the resolver tables for the group separator theme style. Each table is keyed by
    /// property name, so a key here must match the name given to the matching PropDefinition in the
    /// loader or it will not be used. No basic resolver is registered for ThemeStyleCanRename in
    /// this factory, so its default comes only from the DefaultValue set in the loader.
    /// </summary>
    public class GroupSeparatorSDClassThemeStylePropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
    {
        public GroupSeparatorSDClassThemeStylePropertyResolverFactory()
        {
            //Family:BasicResolvers
            m_BasicResolvers["ThemeStyleName"] = new GroupSeparatorSDClassThemeStyleThemeStyleNameResolver();
            // The description's default is supplied by ObjectDescriptionResolver, registered
            // below. This basic resolver only declares that the description depends on
            // ThemeStyleName.
            m_BasicResolvers["ThemeStyleDescription"] = new GroupSeparatorSDClassThemeStyleThemeStyleDescriptionResolver();
            m_BasicResolvers["ResponsiveRuleId"] = new GroupSeparatorSDClassThemeStyleResponsiveRuleIdResolver();
            // Its default value is the string "warning", not a color literal, so the ColorType2
            // value resolution has to accept named values.
            m_BasicResolvers["background_color"] = new GroupSeparatorSDClassThemeStylebackground_colorResolver();
            m_BasicResolvers["background_image"] = new GroupSeparatorSDClassThemeStylebackground_imageResolver();
            m_BasicResolvers["sd_border_color"] = new GroupSeparatorSDClassThemeStylesd_border_colorResolver();
            // Top and bottom paddings default to 10px and left and right to 0px. Each of the four
            // also gets the length validator and after-set handler registered below.
            m_BasicResolvers["sd_padding_bottom"] = new GroupSeparatorSDClassThemeStylesd_padding_bottomResolver();
            m_BasicResolvers["sd_padding_left"] = new GroupSeparatorSDClassThemeStylesd_padding_leftResolver();
            m_BasicResolvers["sd_padding_right"] = new GroupSeparatorSDClassThemeStylesd_padding_rightResolver();
            m_BasicResolvers["sd_padding_top"] = new GroupSeparatorSDClassThemeStylesd_padding_topResolver();
            //Family:CustomReadOnlyResolver
            m_CustomReadOnlyResolver["ThemeStyleName"] = new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver();
            //Family:AfterSetHandlersResolver
            m_AfterSetHandlersResolver["ThemeStyleName"] = new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler();
            //Family:CustomDefaultResolver
            m_CustomDefaultResolver["ThemeStyleDescription"] = new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver();
            //Family:CustomVisibleResolver
            m_CustomVisibleResolver["ThemeStyleCanRename"] = new CaldaTro.Common.Resolvers.IsDebugVisibleResolver();
            // ResponsiveRuleId shares the same IsDebugVisibleResolver instance as
            // ThemeStyleCanRename, so both properties are shown or hidden together. Replacing the
            // first entry without also changing this one would leave the two out of step.
            m_CustomVisibleResolver["ResponsiveRuleId"] = m_CustomVisibleResolver["ThemeStyleCanRename"];
            //Family:CustomValidResolver
            m_CustomValidResolver["sd_border_width"] = new CaldaTro.Common.Resolvers.SDLengthPropertyValidResolver();
            // Border radius uses the percent-length validator and after-set handler, unlike border
            // width, so a percentage is accepted here.
            m_CustomValidResolver["sd_border_radius"] = new CaldaTro.Common.Resolvers.SDPercentLengthPropertyValidResolver();
            m_CustomValidResolver["sd_font_size"] = new CaldaTro.Common.Resolvers.FontSizePropertyValidResolver();
            // The composite padding and its four sides are checked and handled separately. The
            // composite uses the multiple-padding validator and handler, while each side uses the
            // single-length ones.
            m_CustomValidResolver["sd_padding"] = new CaldaTro.Common.Resolvers.SDMultiplePaddingPropertyValidResolver();
            m_CustomValidResolver["sd_padding_bottom"] = new CaldaTro.Common.Resolvers.SDLengthPropertyValidResolver();
            m_CustomValidResolver["sd_padding_left"] = new CaldaTro.Common.Resolvers.SDLengthPropertyValidResolver();
            m_CustomValidResolver["sd_padding_right"] = new CaldaTro.Common.Resolvers.SDLengthPropertyValidResolver();
            m_CustomValidResolver["sd_padding_top"] = new CaldaTro.Common.Resolvers.SDLengthPropertyValidResolver();
            //Family:AfterSetHandlersResolver
            m_AfterSetHandlersResolver["sd_border_width"] = new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler();
            m_AfterSetHandlersResolver["sd_border_radius"] = new CaldaTro.Common.Resolvers.Handlers.SDPercentLengthPropertyAfterSetValueHandler();
            m_AfterSetHandlersResolver["sd_font_size"] = new CaldaTro.Common.Resolvers.Handlers.FontSizePropertyAfterSetValueHandler();
            m_AfterSetHandlersResolver["sd_padding"] = new CaldaTro.Common.Resolvers.Handlers.SDMultiplePaddingPropertyAfterSetValueHandler();
            m_AfterSetHandlersResolver["sd_padding_bottom"] = new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler();
            m_AfterSetHandlersResolver["sd_padding_left"] = new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler();
            m_AfterSetHandlersResolver["sd_padding_right"] = new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler();
            m_AfterSetHandlersResolver["sd_padding_top"] = new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler();
            //Family:SubtypeResolver
            m_SubtypeResolver["background_image"] = new CaldaTro.Common.Resolvers.ImageHelperBackgroundImageResolver();
            //Context
            m_ContextResolver = new CaldaTro.Common.Resolvers.ContextResolverBase();
        }
    }
#endif
    /// <summary>
    /// Adds the group separator style's property definitions to the collection. The order of Add
    /// calls is the order the definitions enter the collection. The two Base properties come first,
    /// followed by the group-separator-specific ones.
    /// </summary>
    public sealed class GroupSeparatorSDClassThemeStyleDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
    {
        /// <summary>
        /// The context resolver is set before any definitions are added, so it is already in place
        /// for each SetResolvers call that follows.
        /// </summary>
        public void Accept(Jalnora.Common.Properties.PropDefinitionCollection properties)
        {
            // The factory and parent resolver are static, so every loader instance shares a single
            // set of resolver tables.
            properties.ContextResolver = m_factory.GetContextResolver();
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("ThemeStyleName", "System.String");
                a.DisplayName = "Name";
                a.Description = "Name";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.ShouldSerializeType = "true";
                a.Category = "\\Base SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                // The first argument is the style type name and the second must equal the property
                // name given above. That name is the key looked up in the factory's tables.
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("ThemeStyleDescription", "System.String");
                a.DisplayName = "Description";
                a.Description = "Description";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.ShouldSerializeType = "true";
                a.Category = "\\Base SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("ThemeStyleCanRename", "System.Boolean");
                a.DisplayName = "CanRename";
                a.Description = "CanRename";
                a.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.ShouldSerializeType = "true";
                a.Category = "\\Base SD Theme Style Properties";
                // The definition's DefaultValue of true agrees with the value returned by the
                // CanRename default resolver.
                a.DefaultValue = true;
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("ResponsiveRuleId", "System.String");
                a.DisplayName = "ResponsiveRuleId";
                a.Description = "ResponsiveRuleId";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.ShouldSerializeType = "true";
                a.Category = "\\Base SD Theme Style Properties";
                // An empty string means no responsive rule is assigned. This matches the
                // ResponsiveRuleId default resolver.
                a.DefaultValue = "";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("Export","true");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                a.DisplayName = "Background Color";
                a.Description = "Sets the background color of an element.";
                a.ConverterTypeName = "";
                a.ShouldSerializeType = "true";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"All");
                a.AddFlag("Export","true");
                // The last argument is true only for the color-typed properties: background_color,
                // sd_border_color and color.
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                a.DisplayName = "Background Image";
                a.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
                a.ConverterTypeName = "";
                a.ShouldSerializeType = "true";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"All");
                a.AddFlag("Export","true");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                // sd_border_style has no ShouldSerializeType, and neither do any of the sd_
                // properties that follow. Its values come from StandardValuesConverter.
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_border_style", "System.String");
                a.DisplayName = "Border Style";
                a.Description = "Border Style";
                a.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                // The SendToCss flag values vary in case ("All" and "ALL") and some are empty.
                // Keep each string as it stands, because the consumer's comparison rules are not
                // shown here.
                a.AddFlag("SendToCss", @"ALL");
                a.AddFlag("Export","true");
                // JsonName supplies the exported key without the "sd_" prefix, for example
                // border_style.
                a.AddFlag("JsonName","border_style");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_border_style", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                a.DisplayName = "Border Color";
                a.Description = "Border Color";
                a.ConverterTypeName = "";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"All");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","border_color");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_border_color", m_parentResolver, m_factory, true);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_border_width", "System.String");
                a.DisplayName = "Border Width";
                a.Description = "Border Width";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"ALL");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","border_width");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_border_width", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_border_radius", "System.String");
                a.DisplayName = "Border Radius";
                a.Description = "Border Radius";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","border_radius");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_border_radius", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                // sd_font sets no flags, so it is neither exported nor sent to CSS. Its parts are
                // exported through the separate sd_font_* properties.
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_font", "CaldaTro.Common.Objects.Themes.CustomTypes.SDFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                a.DisplayName = "Font";
                a.Description = "Font";
                a.ConverterTypeName = "";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_font", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_font_family", "System.String");
                a.DisplayName = "Font Family";
                a.Description = "Font Family";
                a.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyList, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
                a.ConverterTypeName = "CaldaTro.Common.Objects.Themes.CustomTypes.SDThemeFamilyConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","font_family");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_font_family", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_font_size", "System.String");
                a.DisplayName = "Font Size";
                a.Description = "Font Size";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                // With this flag, a bare number in the font size is read using "dip" as its unit.
                a.AddFlag("DefaultLengthUnit",@"dip");
                a.AddFlag("SendToCss", @"");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","font_size");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_font_size", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_font_weight", "System.String");
                a.DisplayName = "Font Weight";
                a.Description = "Font Weight";
                a.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","font_weight");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_font_weight", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_font_style", "System.String");
                a.DisplayName = "Font Style";
                a.Description = "Font Style";
                a.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","font_style");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_font_style", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_font_category", "System.String");
                a.DisplayName = "Font Category";
                a.Description = "Font semantic meaning";
                a.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","font_category");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_font_category", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                // color is exported without a JsonName flag.
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                a.DisplayName = "Forecolor";
                a.Description = "Forecolor";
                a.ConverterTypeName = "";
                a.ShouldSerializeType = "true";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"");
                a.AddFlag("Export","true");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "color", m_parentResolver, m_factory, true);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_padding", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                a.DisplayName = "Padding";
                a.Description = "Padding";
                a.ConverterTypeName = "";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                // The composite padding is neither exported nor sent to CSS. Only the four side
                // properties carry those flags. NoParent and SilentReset are flags without values.
                a.AddFlag("NoParent",@"");
                a.AddFlag("SilentReset",@"");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_padding", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_padding_bottom", "System.String");
                a.DisplayName = "Padding Bottom";
                a.Description = "Padding Bottom";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"All");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","padding_bottom");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_padding_bottom", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_padding_left", "System.String");
                a.DisplayName = "Padding Left";
                a.Description = "Padding Left";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"All");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","padding_left");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_padding_left", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_padding_right", "System.String");
                a.DisplayName = "Padding Right";
                a.Description = "Padding Right";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"All");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","padding_right");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_padding_right", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
           {
                Jalnora.Common.Properties.PropDefinition a = new Jalnora.Common.Properties.PropDefinition("sd_padding_top", "System.String");
                a.DisplayName = "Padding Top";
                a.Description = "Padding Top";
                a.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                a.Category = "\\Group Separator SD Theme Style Properties";
                List<System.Attribute> attrs = new List<System.Attribute>();
                a.AddFlag("SendToCss", @"All");
                a.AddFlag("Export","true");
                a.AddFlag("JsonName","padding_top");
                a.Resolvers.SetResolvers("GroupSeparatorSDClassThemeStyle", "sd_padding_top", m_parentResolver, m_factory, false);
                a.Attributes = attrs.ToArray();
                properties.Add(a);
            }
        }
        /// <summary>
        /// These static fields are initialized before the first Accept call runs, which means the
        /// factory constructor builds all the tables exactly once.
        /// </summary>
        static Jalnora.Common.Properties.IResolverFactory m_factory = new GroupSeparatorSDClassThemeStylePropertyResolverFactory();
        static Jalnora.Common.Properties.IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();
    } 
    #region Auxiliary Classes
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStyleResourceResolverBase is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    /// <summary>
    /// Every resolver for this style shares one lazily created ResourceManager that reads the
    /// "CaldaTro.Resolvers.Resources" resources from this assembly. The field is internal
    /// and static, and the check-then-create step is not synchronized, so concurrent first calls
    /// can each create a manager and the last one stored wins.
    /// </summary>
    internal class GroupSeparatorSDClassThemeStyleResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
    {
        internal static System.Resources.ResourceManager m_ResourceManager;
        public System.Resources.ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }
#endif
    #endregion
    #region Basic Resolvers
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStyleThemeStyleNameResolver is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    internal sealed class GroupSeparatorSDClassThemeStyleThemeStyleNameResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValidResolver
    {
        /// <summary>
        /// A name is rejected if it is null or an empty string, so a style always keeps a non-empty
        /// name.
        /// </summary>
        public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
        {
            if (this.Compare(propertyBag, value, null) == 0) //Cannot return empty value
                return false;
            if (this.TypedCompare(propertyBag, value, "") == 0) //Cannot be empty
                return false;
            return true;
        }
        /// <summary>
        /// The name is re-evaluated whenever ThemeStyleCanRename changes.
        /// </summary>
        static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
#endif
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStyleThemeStyleDescriptionResolver is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    internal sealed class GroupSeparatorSDClassThemeStyleThemeStyleDescriptionResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// Because the description depends on ThemeStyleName, renaming the style refreshes the
        /// description default.
        /// </summary>
        static string[] m_dependencies = new string[] { "ThemeStyleName" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
#endif
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStyleThemeStyleCanRenameResolver is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    /// <summary>
    /// This class is never registered in this file's factory; the CanRename default comes from the
    /// loader's DefaultValue.
    /// </summary>
    internal sealed class GroupSeparatorSDClassThemeStyleThemeStyleCanRenameResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
#endif
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStyleResponsiveRuleIdResolver is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    internal sealed class GroupSeparatorSDClassThemeStyleResponsiveRuleIdResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
#endif
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStylebackground_colorResolver is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    internal sealed class GroupSeparatorSDClassThemeStylebackground_colorResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            // The value is the name "warning", not a color code, and the returned true marks it as
            // a default.
            value = "warning";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
#endif
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStylebackground_imageResolver is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    internal sealed class GroupSeparatorSDClassThemeStylebackground_imageResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
#endif
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStylesd_border_colorResolver is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    internal sealed class GroupSeparatorSDClassThemeStylesd_border_colorResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
#endif
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStylesd_padding_bottomResolver is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    internal sealed class GroupSeparatorSDClassThemeStylesd_padding_bottomResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = "10px";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
#endif
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStylesd_padding_leftResolver is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    internal sealed class GroupSeparatorSDClassThemeStylesd_padding_leftResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = "0px";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
#endif
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStylesd_padding_rightResolver is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    internal sealed class GroupSeparatorSDClassThemeStylesd_padding_rightResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = "0px";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
#endif
#if REPEATED_CLASS // GroupSeparatorSDClassThemeStylesd_padding_topResolver is built from GroupSeparatorSDClassThemeStyleResolverFactories.cs and the single files
    internal sealed class GroupSeparatorSDClassThemeStylesd_padding_topResolver : GroupSeparatorSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
        {
            value = "10px";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
#endif
    #endregion
}
