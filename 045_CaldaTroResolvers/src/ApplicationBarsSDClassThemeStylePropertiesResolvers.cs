/*
 * Declares the editable properties of an application-bar theme style and the resolvers behind
 * them. ApplicationBarsSDClassThemeStyleDefinitionLoader.Accept builds nineteen PropDefinition
 * objects in a fixed order. Each one is bound through SetResolvers to the class key
 * "ApplicationBarsSDClassThemeStyle", its own property name, one shared parent resolver and one
 * shared factory. The resolver classes derive from a base that lazily creates one ResourceManager
 * for all of them. Each resolver supplies some mix of validation, defaults, allowed values and
 * dependency names for one property. ApplicationSDClassThemeStylePropertyResolverFactory's
 * constructor fills its inherited name-keyed tables with these resolvers and with shared
 * read-only, visibility, default and after-set helpers.
 */
namespace CaldaTro.Resolvers
{
    using System;
    using System.Collections.Generic;
    using Jalnora.Common.Properties;
    using CaldaTro.Common.Resolvers;
    using System.Resources;
    using CaldaTro.Common.Objects.Themes.CustomTypes;
    using CaldaTro.Common.Exceptions;
    using CaldaTro.Common;
    using CaldaTro.Common.CustomTypes;


    /// <summary>
    /// Both static fields are created once per type and shared by every Accept call, so every
    /// collection this loader fills refers to the same factory and parent resolver objects.
    /// </summary>
    public sealed class ApplicationBarsSDClassThemeStyleDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Supplies the collection's context resolver and is passed unchanged to every SetResolvers
        /// call in Accept.
        /// </summary>
        static IResolverFactory m_factory = new CaldaTro.Resolvers.ApplicationBarsSDClassThemeStylePropertyResolverFactory();
        /// <summary>
        /// Passed to every property's SetResolvers; one instance serves all nineteen definitions.
        /// </summary>
        static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();
        #region IDefinitionLoader Members

        /// <summary>
        /// Fills the given collection: first the context resolver, then four base theme-style
        /// properties and fifteen application-bar properties, added in a fixed order. Each
        /// definition goes through the same steps: construct it with a property name and a type
        /// name, set display text, converter and category, add any flags, bind resolvers, assign
        /// attributes, then Add.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {

            // Assigned before any definition is added, so the collection has its context resolver
            // before the first Add runs.
            properties.ContextResolver = m_factory.GetContextResolver();
            // One local per definition. The numeric suffixes on the application-bar locals run
            // from 0001 to 0016 and skip 0012. The suffixes play no part in the property names the
            // collection receives.
            PropDefinition ThemeStyleNameProp;
			PropDefinition ThemeStyleDescriptionProp;
			PropDefinition ThemeStyleCanRenameProp;
			PropDefinition ResponsiveRuleIdProp;
       PropDefinition SD_THEME_SD_familywideColor_0001;
            PropDefinition SD_THEME_SD_familywideImage_0002;
            PropDefinition SD_THEME_SD_familywideImage_0003;
            PropDefinition SD_THEME_SD_familywideColor_0004;
            PropDefinition SD_THEME_SD_familywideImage_0005;
            PropDefinition SD_THEME_SD_familywideFont_0006;
            PropDefinition SD_THEME_SD_familywideString_0007;
            PropDefinition SD_THEME_SD_familywideString_0008;
            PropDefinition SD_THEME_SD_familywideEnumeration_0009;
            PropDefinition SD_THEME_SD_familywideEnumeration_0010;
            PropDefinition SD_THEME_SD_familywideEnumeration_0011;
            PropDefinition SD_THEME_SD_familywideButtonClassReference_0013;
            PropDefinition SD_THEME_SD_familywideButtonClassReference_0014;
            PropDefinition SD_THEME_SD_familywideImage_0015;
            PropDefinition SD_THEME_SD_familywideString_0016;
            
            // SetResolvers receives the property name again as a separate string, so renaming a
            // property means changing both the constructor argument and the SetResolvers argument.
            ThemeStyleNameProp = new PropDefinition("ThemeStyleName", "System.String");
            ThemeStyleNameProp.DisplayName = "Name";
            ThemeStyleNameProp.Description = "Name";
            // The converter is named by an assembly-qualified string rather than a Type reference,
            // so the compiler does not check it. Every plain string property uses this
            // StringConverter string except the font-family and enumeration-style font properties.
            ThemeStyleNameProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // ShouldSerializeType takes a string, not a bool. It is set on the four base
            // properties and on background_color, background_image, title_image and color, and
            // left unassigned from application_bar_icon onward.
            ThemeStyleNameProp.ShouldSerializeType = "true";
            // Starts with a backslash and groups the four base properties. The application-bar
            // properties use a second category string.
            ThemeStyleNameProp.Category = @"\Base SD Theme Style Properties";
            // Nothing is ever added to this list or to any of the per-property attribute lists in
            // Accept, so ToArray gives Attributes an empty array.
            List<Attribute> ThemeStyleNameProp_attributes = new List<Attribute>();
            // The last argument is false here; in Accept it is true only for background_color and
            // color.
            ThemeStyleNameProp.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
            ThemeStyleNameProp.Attributes = ThemeStyleNameProp_attributes.ToArray();
            properties.Add(ThemeStyleNameProp);
            ThemeStyleDescriptionProp = new PropDefinition("ThemeStyleDescription", "System.String");
            ThemeStyleDescriptionProp.DisplayName = "Description";
            ThemeStyleDescriptionProp.Description = "Description";
            ThemeStyleDescriptionProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            ThemeStyleDescriptionProp.ShouldSerializeType = "true";
            ThemeStyleDescriptionProp.Category = @"\Base SD Theme Style Properties";
            List<Attribute> ThemeStyleDescriptionProp_attributes = new List<Attribute>();
            ThemeStyleDescriptionProp.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
            ThemeStyleDescriptionProp.Attributes = ThemeStyleDescriptionProp_attributes.ToArray();
            properties.Add(ThemeStyleDescriptionProp);
            ThemeStyleCanRenameProp = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
            ThemeStyleCanRenameProp.DisplayName = "CanRename";
            ThemeStyleCanRenameProp.Description = "CanRename";
            ThemeStyleCanRenameProp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            ThemeStyleCanRenameProp.ShouldSerializeType = "true";
            ThemeStyleCanRenameProp.Category = @"\Base SD Theme Style Properties";
            // Matches what ApplicationSDClassThemeStyleThemeStyleCanRenameResolver.GetDefaultValue
            // reports, so the definition default and the resolver default agree; change them
            // together.
            ThemeStyleCanRenameProp.DefaultValue = true;
            List<Attribute> ThemeStyleCanRenameProp_attributes = new List<Attribute>();
            ThemeStyleCanRenameProp.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
            ThemeStyleCanRenameProp.Attributes = ThemeStyleCanRenameProp_attributes.ToArray();
            properties.Add(ThemeStyleCanRenameProp);
            ResponsiveRuleIdProp = new PropDefinition("ResponsiveRuleId", "System.String");
            ResponsiveRuleIdProp.DisplayName = "ResponsiveRuleId";
            ResponsiveRuleIdProp.Description = "ResponsiveRuleId";
            ResponsiveRuleIdProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            ResponsiveRuleIdProp.ShouldSerializeType = "true";
            ResponsiveRuleIdProp.Category = @"\Base SD Theme Style Properties";
            // Same literal that
            // ApplicationSDClassThemeStyleResponsiveRuleIdResolver.GetDefaultValue returns; keep
            // the two in step.
            ResponsiveRuleIdProp.DefaultValue = @"";
            List<Attribute> ResponsiveRuleIdProp_attributes = new List<Attribute>();
            // Only the Export flag is added here, with no SendToCss flag. Every application-bar
            // property after this one except sd_font does carry SendToCss.
            ResponsiveRuleIdProp.AddFlag("Export", "true");
            ResponsiveRuleIdProp.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
            ResponsiveRuleIdProp.Attributes = ResponsiveRuleIdProp_attributes.ToArray();
            properties.Add(ResponsiveRuleIdProp);
            // The type is named by an assembly-qualified string with a public key token.
            // ConverterTypeName is set to an empty string for this and every other custom-typed
            // property (colors, images, font, button class references), unlike the string-typed
            // ones.
            SD_THEME_SD_familywideColor_0001 = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SD_THEME_SD_familywideColor_0001.DisplayName = "Background Color";
            SD_THEME_SD_familywideColor_0001.Description = @"Sets the background color of an element.";
            SD_THEME_SD_familywideColor_0001.ConverterTypeName = "";
            SD_THEME_SD_familywideColor_0001.ShouldSerializeType = "true";
            SD_THEME_SD_familywideColor_0001.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideColor_0001_attributes = new List<Attribute>();
            // SendToCss is "All" for background_color, background_image, title_image and
            // application_bar_icon. Every other application-bar property except sd_font passes an
            // empty string instead.
            SD_THEME_SD_familywideColor_0001.AddFlag("SendToCss", "All");
            SD_THEME_SD_familywideColor_0001.AddFlag("Export", "true");
            // One of only two calls in Accept with true as the last argument; color is the other.
            SD_THEME_SD_familywideColor_0001.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
            SD_THEME_SD_familywideColor_0001.Attributes = SD_THEME_SD_familywideColor_0001_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideColor_0001);
            SD_THEME_SD_familywideImage_0002 = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SD_THEME_SD_familywideImage_0002.DisplayName = "Background Image";
            // A verbatim string spanning two source lines, so the description text contains a line
            // break before "Format:". title_image uses the same pattern.
            SD_THEME_SD_familywideImage_0002.Description = @"Sets the background image of an element.
Format: url(url) (f.e.: url(file://filename)";
            SD_THEME_SD_familywideImage_0002.ConverterTypeName = "";
            SD_THEME_SD_familywideImage_0002.ShouldSerializeType = "true";
            SD_THEME_SD_familywideImage_0002.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideImage_0002_attributes = new List<Attribute>();
            SD_THEME_SD_familywideImage_0002.AddFlag("SendToCss", "All");
            SD_THEME_SD_familywideImage_0002.AddFlag("Export", "true");
            SD_THEME_SD_familywideImage_0002.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideImage_0002.Attributes = SD_THEME_SD_familywideImage_0002_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideImage_0002);
            SD_THEME_SD_familywideImage_0003 = new PropDefinition("title_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SD_THEME_SD_familywideImage_0003.DisplayName = "Title Image";
            SD_THEME_SD_familywideImage_0003.Description = @"Sets the title image of an element.
Format: url(url) (f.e.: url(file://filename)";
            SD_THEME_SD_familywideImage_0003.ConverterTypeName = "";
            SD_THEME_SD_familywideImage_0003.ShouldSerializeType = "true";
            SD_THEME_SD_familywideImage_0003.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideImage_0003_attributes = new List<Attribute>();
            SD_THEME_SD_familywideImage_0003.AddFlag("SendToCss", "All");
            SD_THEME_SD_familywideImage_0003.AddFlag("Export", "true");
            SD_THEME_SD_familywideImage_0003.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "title_image", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideImage_0003.Attributes = SD_THEME_SD_familywideImage_0003_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideImage_0003);
            SD_THEME_SD_familywideColor_0004 = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SD_THEME_SD_familywideColor_0004.DisplayName = "Forecolor";
            SD_THEME_SD_familywideColor_0004.Description = @"Forecolor";
            SD_THEME_SD_familywideColor_0004.ConverterTypeName = "";
            SD_THEME_SD_familywideColor_0004.ShouldSerializeType = "true";
            SD_THEME_SD_familywideColor_0004.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideColor_0004_attributes = new List<Attribute>();
            SD_THEME_SD_familywideColor_0004.AddFlag("SendToCss", "");
            SD_THEME_SD_familywideColor_0004.AddFlag("Export", "true");
            SD_THEME_SD_familywideColor_0004.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "color", m_parentResolver, m_factory, true);
            SD_THEME_SD_familywideColor_0004.Attributes = SD_THEME_SD_familywideColor_0004_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideColor_0004);
            // From here to the end of Accept, ShouldSerializeType is never assigned, so these
            // definitions keep whatever value PropDefinition starts with.
            SD_THEME_SD_familywideImage_0005 = new PropDefinition("application_bar_icon", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SD_THEME_SD_familywideImage_0005.DisplayName = "Icon";
            SD_THEME_SD_familywideImage_0005.Description = @"Icon";
            SD_THEME_SD_familywideImage_0005.ConverterTypeName = "";
            SD_THEME_SD_familywideImage_0005.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideImage_0005_attributes = new List<Attribute>();
            SD_THEME_SD_familywideImage_0005.AddFlag("SendToCss", "All");
            SD_THEME_SD_familywideImage_0005.AddFlag("Export", "true");
            SD_THEME_SD_familywideImage_0005.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "application_bar_icon", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideImage_0005.Attributes = SD_THEME_SD_familywideImage_0005_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideImage_0005);
            // sd_font gets no flags at all, making it the only application-bar property without an
            // Export flag.
            SD_THEME_SD_familywideFont_0006 = new PropDefinition("sd_font", "CaldaTro.Common.Objects.Themes.CustomTypes.SDFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SD_THEME_SD_familywideFont_0006.DisplayName = "Font";
            SD_THEME_SD_familywideFont_0006.Description = @"Font";
            SD_THEME_SD_familywideFont_0006.ConverterTypeName = "";
            SD_THEME_SD_familywideFont_0006.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideFont_0006_attributes = new List<Attribute>();
            SD_THEME_SD_familywideFont_0006.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "sd_font", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideFont_0006.Attributes = SD_THEME_SD_familywideFont_0006_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideFont_0006);
            SD_THEME_SD_familywideString_0007 = new PropDefinition("sd_font_family", "System.String");
            SD_THEME_SD_familywideString_0007.DisplayName = "Font Family";
            SD_THEME_SD_familywideString_0007.Description = @"Font Family";
            // The only definition in Accept with an EditorTypeName. Both the editor and the
            // converter are named by strings and are loaded outside this code.
            SD_THEME_SD_familywideString_0007.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyList, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
            SD_THEME_SD_familywideString_0007.ConverterTypeName = "CaldaTro.Common.Objects.Themes.CustomTypes.SDThemeFamilyConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
            SD_THEME_SD_familywideString_0007.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideString_0007_attributes = new List<Attribute>();
            SD_THEME_SD_familywideString_0007.AddFlag("SendToCss", "");
            SD_THEME_SD_familywideString_0007.AddFlag("Export", "true");
            // The JsonName value is the property name without its sd_ prefix. Size, weight, style
            // and category follow the same rule, for example sd_font_size carries JsonName
            // font_size.
            SD_THEME_SD_familywideString_0007.AddFlag("JsonName", "font_family");
            SD_THEME_SD_familywideString_0007.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "sd_font_family", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideString_0007.Attributes = SD_THEME_SD_familywideString_0007_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideString_0007);
            SD_THEME_SD_familywideString_0008 = new PropDefinition("sd_font_size", "System.String");
            SD_THEME_SD_familywideString_0008.DisplayName = "Font Size";
            SD_THEME_SD_familywideString_0008.Description = @"Font Size";
            SD_THEME_SD_familywideString_0008.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            SD_THEME_SD_familywideString_0008.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideString_0008_attributes = new List<Attribute>();
            // DefaultLengthUnit appears only on sd_font_size. The size itself is stored as a
            // System.String, not a number.
            SD_THEME_SD_familywideString_0008.AddFlag("DefaultLengthUnit", "dip");
            SD_THEME_SD_familywideString_0008.AddFlag("SendToCss", "");
            SD_THEME_SD_familywideString_0008.AddFlag("Export", "true");
            SD_THEME_SD_familywideString_0008.AddFlag("JsonName", "font_size");
            SD_THEME_SD_familywideString_0008.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "sd_font_size", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideString_0008.Attributes = SD_THEME_SD_familywideString_0008_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideString_0008);
            SD_THEME_SD_familywideEnumeration_0009 = new PropDefinition("sd_font_weight", "System.String");
            SD_THEME_SD_familywideEnumeration_0009.DisplayName = "Font Weight";
            SD_THEME_SD_familywideEnumeration_0009.Description = @"Font Weight";
            // Weight, style and category share this StandardValuesConverter string, while their
            // declared type stays System.String.
            SD_THEME_SD_familywideEnumeration_0009.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            SD_THEME_SD_familywideEnumeration_0009.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideEnumeration_0009_attributes = new List<Attribute>();
            SD_THEME_SD_familywideEnumeration_0009.AddFlag("SendToCss", "");
            SD_THEME_SD_familywideEnumeration_0009.AddFlag("Export", "true");
            SD_THEME_SD_familywideEnumeration_0009.AddFlag("JsonName", "font_weight");
            SD_THEME_SD_familywideEnumeration_0009.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "sd_font_weight", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideEnumeration_0009.Attributes = SD_THEME_SD_familywideEnumeration_0009_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideEnumeration_0009);
            SD_THEME_SD_familywideEnumeration_0010 = new PropDefinition("sd_font_style", "System.String");
            SD_THEME_SD_familywideEnumeration_0010.DisplayName = "Font Style";
            SD_THEME_SD_familywideEnumeration_0010.Description = @"Font Style";
            SD_THEME_SD_familywideEnumeration_0010.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            SD_THEME_SD_familywideEnumeration_0010.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideEnumeration_0010_attributes = new List<Attribute>();
            SD_THEME_SD_familywideEnumeration_0010.AddFlag("SendToCss", "");
            SD_THEME_SD_familywideEnumeration_0010.AddFlag("Export", "true");
            SD_THEME_SD_familywideEnumeration_0010.AddFlag("JsonName", "font_style");
            SD_THEME_SD_familywideEnumeration_0010.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "sd_font_style", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideEnumeration_0010.Attributes = SD_THEME_SD_familywideEnumeration_0010_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideEnumeration_0010);
            SD_THEME_SD_familywideEnumeration_0011 = new PropDefinition("sd_font_category", "System.String");
            SD_THEME_SD_familywideEnumeration_0011.DisplayName = "Font Category";
            SD_THEME_SD_familywideEnumeration_0011.Description = @"Font semantic meaning";
            SD_THEME_SD_familywideEnumeration_0011.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            SD_THEME_SD_familywideEnumeration_0011.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideEnumeration_0011_attributes = new List<Attribute>();
            SD_THEME_SD_familywideEnumeration_0011.AddFlag("SendToCss", "");
            SD_THEME_SD_familywideEnumeration_0011.AddFlag("Export", "true");
            SD_THEME_SD_familywideEnumeration_0011.AddFlag("JsonName", "font_category");
            SD_THEME_SD_familywideEnumeration_0011.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "sd_font_category", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideEnumeration_0011.Attributes = SD_THEME_SD_familywideEnumeration_0011_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideEnumeration_0011);
            // The default and back button class definitions differ only in property name and
            // labels. Both are ButtonThemeClassReference values with an empty converter name and
            // the same two flags.
            SD_THEME_SD_familywideButtonClassReference_0013 = new PropDefinition("application_bar_default_button_class", "CaldaTro.Common.CustomTypes.ButtonThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SD_THEME_SD_familywideButtonClassReference_0013.DisplayName = "Default Button Class";
            SD_THEME_SD_familywideButtonClassReference_0013.Description = @"Default Button Class";
            SD_THEME_SD_familywideButtonClassReference_0013.ConverterTypeName = "";
            SD_THEME_SD_familywideButtonClassReference_0013.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideButtonClassReference_0013_attributes = new List<Attribute>();
            SD_THEME_SD_familywideButtonClassReference_0013.AddFlag("SendToCss", "");
            SD_THEME_SD_familywideButtonClassReference_0013.AddFlag("Export", "true");
            SD_THEME_SD_familywideButtonClassReference_0013.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "application_bar_default_button_class", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideButtonClassReference_0013.Attributes = SD_THEME_SD_familywideButtonClassReference_0013_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideButtonClassReference_0013);
            SD_THEME_SD_familywideButtonClassReference_0014 = new PropDefinition("application_bar_back_button_class", "CaldaTro.Common.CustomTypes.ButtonThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SD_THEME_SD_familywideButtonClassReference_0014.DisplayName = "Back Button Class";
            SD_THEME_SD_familywideButtonClassReference_0014.Description = @"Back Button Class";
            SD_THEME_SD_familywideButtonClassReference_0014.ConverterTypeName = "";
            SD_THEME_SD_familywideButtonClassReference_0014.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideButtonClassReference_0014_attributes = new List<Attribute>();
            SD_THEME_SD_familywideButtonClassReference_0014.AddFlag("SendToCss", "");
            SD_THEME_SD_familywideButtonClassReference_0014.AddFlag("Export", "true");
            SD_THEME_SD_familywideButtonClassReference_0014.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "application_bar_back_button_class", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideButtonClassReference_0014.Attributes = SD_THEME_SD_familywideButtonClassReference_0014_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideButtonClassReference_0014);
            SD_THEME_SD_familywideImage_0015 = new PropDefinition("application_bar_back_button_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SD_THEME_SD_familywideImage_0015.DisplayName = "Back Button Image";
            SD_THEME_SD_familywideImage_0015.Description = @"Back Button Image";
            SD_THEME_SD_familywideImage_0015.ConverterTypeName = "";
            SD_THEME_SD_familywideImage_0015.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideImage_0015_attributes = new List<Attribute>();
            SD_THEME_SD_familywideImage_0015.AddFlag("SendToCss", "");
            SD_THEME_SD_familywideImage_0015.AddFlag("Export", "true");
            SD_THEME_SD_familywideImage_0015.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "application_bar_back_button_image", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideImage_0015.Attributes = SD_THEME_SD_familywideImage_0015_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideImage_0015);
            SD_THEME_SD_familywideString_0016 = new PropDefinition("application_bar_back_button_text", "System.String");
            SD_THEME_SD_familywideString_0016.DisplayName = "Back Button Text";
            SD_THEME_SD_familywideString_0016.Description = @"Back Button Text";
            SD_THEME_SD_familywideString_0016.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            SD_THEME_SD_familywideString_0016.Category = @"\Application Bar SD Theme Style Properties";
            List<Attribute> SD_THEME_SD_familywideString_0016_attributes = new List<Attribute>();
            SD_THEME_SD_familywideString_0016.AddFlag("SendToCss", "");
            // SendNonDefault is set on this property alone, with an empty value.
            SD_THEME_SD_familywideString_0016.AddFlag("SendNonDefault", "");
            SD_THEME_SD_familywideString_0016.AddFlag("Export", "true");
            SD_THEME_SD_familywideString_0016.Resolvers.SetResolvers("ApplicationBarsSDClassThemeStyle", "application_bar_back_button_text", m_parentResolver, m_factory, false);
            SD_THEME_SD_familywideString_0016.Attributes = SD_THEME_SD_familywideString_0016_attributes.ToArray();
            properties.Add(SD_THEME_SD_familywideString_0016);

        }

        #endregion
    }
    

    

    

    

    

    #region ApplicationSDClassThemeStyleResourceResolverBase // "Base Resolver that retain the DefinitionResources"

    /// <summary>
    /// Common base for the resolvers below. It inherits the Compare, TypedCompare, GetValue and
    /// GetName helpers the subclasses call from ResolverBase. It answers IResourceManagerResolver
    /// with one resource manager shared across every subclass.
    /// </summary>
    internal class ApplicationSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
    {

        #region IResourceManagerResolver Members
        /// <summary>
        /// Static on the base class, so one field serves every derived resolver type. It stays null
        /// until the first GetResourceManager call.
        /// </summary>
        static ResourceManager m_ResourceManager;
        /// <summary>
        /// Creates the manager on the first call and returns that same instance on every later
        /// call, whichever subclass makes it.
        /// </summary>
        public ResourceManager GetResourceManager()
        {

            if (m_ResourceManager == null)
            {
                // base.GetType() still returns the runtime type, so the assembly is the one
                // holding the concrete resolver. All resolver classes here are declared in the
                // same assembly, so the manager is the same whichever subclass calls first. The
                // base name "CaldaTro.Resolvers.Resources" is fixed.
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
            }
            return m_ResourceManager;
            
        }

        #endregion
    }

    #endregion

    
	
	#region AddEditPropertyResolver ThemeStyleName // "System.String"

	/// <summary>
	/// Validates the style name and lists ThemeStyleCanRename as its only dependency.
	/// </summary>
	internal sealed class ApplicationSDClassThemeStyleThemeStyleNameResolver : ApplicationSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IValidResolver 
	{
        /// <summary>
        /// Static and returned directly by GetDependencies, so every instance hands out the same
        /// array object.
        /// </summary>
        static string[] m_dependencies = new string[] { @"ThemeStyleCanRename" };
 
		/// <summary>
		/// Runs two checks in order, and a zero result from either one means equal and returns
		/// false. A value that Compare finds equal to null stops at the first check. A value that
		/// passes that check but that TypedCompare finds equal to an empty string stops at the
		/// second. Only when both comparisons are non-zero does it return true.
		/// </summary>
		public bool IsValid (IPropertyBag propertyBag, object value)
		{
		      if (Compare(propertyBag, value, null) == 0)
		         return false; 
		      // Reached only after the null comparison came back non-zero.
		      if (TypedCompare(propertyBag, value, @"") == 0)
		         return false; 
            return true;

		}
		

		#region IResolver Members

		public string[] GetDependencies ()
		{
			return m_dependencies;
		}
		#endregion
	}
		#endregion

	#region AddEditPropertyResolver ThemeStyleDescription // "System.String"

	/// <summary>
	/// Adds nothing beyond its dependency list. The factory registers an ObjectDescriptionResolver
	/// as the custom default resolver for the same property name.
	/// </summary>
	internal sealed class ApplicationSDClassThemeStyleThemeStyleDescriptionResolver : ApplicationSDClassThemeStyleResourceResolverBase
	{
        /// <summary>
        /// ThemeStyleName is the single dependency listed.
        /// </summary>
        static string[] m_dependencies = new string[] { @"ThemeStyleName" };
 

		#region IResolver Members

		public string[] GetDependencies ()
		{
			return m_dependencies;
		}
		#endregion
	}
		#endregion

	#region AddEditPropertyResolver ThemeStyleCanRename // "System.Boolean"

	/// <summary>
	/// GetDefaultValue always sets true and returns true. GetDependencies returns null rather than
	/// an empty array.
	/// </summary>
	internal sealed class ApplicationSDClassThemeStyleThemeStyleCanRenameResolver : ApplicationSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver 
	{

		public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		

		#region IResolver Members

		public string[] GetDependencies ()
		{
			return null;
		}
		#endregion
	}
		#endregion

	#region AddEditPropertyResolver ResponsiveRuleId // "System.String"

	/// <summary>
	/// Same shape as the CanRename resolver, but the default it sets is the same string literal the
	/// loader assigns as DefaultValue for ResponsiveRuleId.
	/// </summary>
	internal sealed class ApplicationSDClassThemeStyleResponsiveRuleIdResolver : ApplicationSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver 
	{

		public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
		{
			value = @"";
			return true;
		}
		

		#region IResolver Members

		public string[] GetDependencies ()
		{
			return null;
		}
		#endregion
	}
		#endregion

	#region AddEditPropertyResolver background_color // "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"

	/// <summary>
	/// Sets the default to the string "Base" and returns true with it. The loader declares
	/// background_color with type ColorType2.
	/// </summary>
	internal sealed class ApplicationSDClassThemeStylebackground_colorResolver : ApplicationSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver 
	{

		public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
		{
			value = @"Base";
			return true;
		}
		

		#region IResolver Members

		public string[] GetDependencies ()
		{
			return null;
		}
		#endregion
	}
		#endregion

	#region AddEditPropertyResolver background_image // "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"

	/// <summary>
	/// Has no default and no values, and reports null dependencies. The sd_placeholder_image,
	/// sd_image_loading_indicator, datepicker_image and prompt_image resolvers below have the same
	/// shape; each gives its property its own resolver instance that inherits the shared resource
	/// manager.
	/// </summary>
	internal sealed class ApplicationSDClassThemeStylebackground_imageResolver : ApplicationSDClassThemeStyleResourceResolverBase
	{
 

		#region IResolver Members

		public string[] GetDependencies ()
		{
			return null;
		}
		#endregion
	}
		#endregion

	#region AddEditPropertyResolver background_image_mode // "System.String"

	/// <summary>
	/// Supplies both a default and a fixed list of two choices for background_image_mode.
	/// </summary>
	internal sealed class ApplicationSDClassThemeStylebackground_image_modeResolver : ApplicationSDClassThemeStyleResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValuesResolver 
	{
 		/// <summary>
 		/// The first argument of each item is the form the default uses ("stretch"), and the second
 		/// is the longer text ("Scale To Fill"). Lookups in both directions run over this same
 		/// static array, so adding a mode means adding an item here.
 		/// </summary>
 		static ValuesItem[] m_values = new ValuesItem[]{ new ValuesItem("stretch","Scale To Fill"), new ValuesItem("tile","Tile")};
 
		/// <summary>
		/// "stretch" matches the first entry of m_values. If the list changes, keep the default
		/// equal to one of its entries.
		/// </summary>
		public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
		{
			value = "stretch";
			return true;
		}
		

		#region IValuesResolver Members

		/// <summary>
		/// Returns the shared array itself, whatever property bag is passed.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
		{
			return m_values; 
		}
		/// <summary>
		/// This method and GetNameFromValue both delegate to ResolverBase helpers over m_values, so
		/// conversions stay consistent with what GetValues offers.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		
		/// <summary>
		/// Returns false for non-exclusive support, so stretch and tile are treated as alternatives
		/// rather than a combination.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion
		#region IResolver Members

		public string[] GetDependencies ()
		{
			return null;
		}
		#endregion
	}
		#endregion

	#region AddEditPropertyResolver sd_placeholder_image // "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"

	/// <summary>
	/// Same empty shape as the background_image resolver: no default, no values, null dependencies.
	/// </summary>
	internal sealed class ApplicationSDClassThemeStylesd_placeholder_imageResolver : ApplicationSDClassThemeStyleResourceResolverBase
	{
 

		#region IResolver Members

		public string[] GetDependencies ()
		{
			return null;
		}
		#endregion
	}
		#endregion

	#region AddEditPropertyResolver sd_image_loading_indicator // "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"

	internal sealed class ApplicationSDClassThemeStylesd_image_loading_indicatorResolver : ApplicationSDClassThemeStyleResourceResolverBase
	{
 

		#region IResolver Members

		public string[] GetDependencies ()
		{
			return null;
		}
		#endregion
	}
		#endregion

	#region AddEditPropertyResolver datepicker_image // "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"

	internal sealed class ApplicationSDClassThemeStyledatepicker_imageResolver : ApplicationSDClassThemeStyleResourceResolverBase
	{
 

		#region IResolver Members

		public string[] GetDependencies ()
		{
			return null;
		}
		#endregion
	}
		#endregion

	#region AddEditPropertyResolver prompt_image // "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"

	internal sealed class ApplicationSDClassThemeStyleprompt_imageResolver : ApplicationSDClassThemeStyleResourceResolverBase
	{
 

		#region IResolver Members

		public string[] GetDependencies ()
		{
			return null;
		}
		#endregion
	}
		#endregion

	
	


	


		/// <summary>
		/// Its constructor fills the name-keyed resolver tables inherited from ResolverFactoryBase;
		/// nothing else in this class adds to them.
		/// </summary>
		public sealed class ApplicationSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Order matters in one place: the ResponsiveRuleId visibility entry is read back from the
		/// ThemeStyleCanRename entry, so that entry must be registered first.
		/// </summary>
		public ApplicationSDClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName gets three registrations under the same key in three tables: the
			// validating basic resolver, a read-only resolver and an after-set handler.
			m_BasicResolvers.Add("ThemeStyleName", new ApplicationSDClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver() );
			
        	m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// ThemeStyleDescription gets its custom default from ObjectDescriptionResolver, while
			// its basic resolver only lists dependencies.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver() );
			
			m_BasicResolvers.Add("ThemeStyleDescription",  new ApplicationSDClassThemeStyleThemeStyleDescriptionResolver());
			
			// Visibility for ThemeStyleCanRename goes through IsDebugVisibleResolver in the custom
			// visible table.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new CaldaTro.Common.Resolvers.IsDebugVisibleResolver() );
			
			m_BasicResolvers.Add("ThemeStyleCanRename", new ApplicationSDClassThemeStyleThemeStyleCanRenameResolver());
			
			// Reuses the IsDebugVisibleResolver instance just registered instead of creating a
			// second one. The indexer lookup needs the ThemeStyleCanRename entry to exist already,
			// so this statement must stay after it.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new ApplicationSDClassThemeStyleResponsiveRuleIdResolver());
			
			// The remaining properties have no extra handlers, so each goes only into the basic
			// table with its own new resolver instance.
			m_BasicResolvers.Add("background_color", new ApplicationSDClassThemeStylebackground_colorResolver());
			
			m_BasicResolvers.Add("background_image", new ApplicationSDClassThemeStylebackground_imageResolver());
			
			m_BasicResolvers.Add("background_image_mode", new ApplicationSDClassThemeStylebackground_image_modeResolver());
			
			m_BasicResolvers.Add("sd_placeholder_image", new ApplicationSDClassThemeStylesd_placeholder_imageResolver());
			
			m_BasicResolvers.Add("sd_image_loading_indicator", new ApplicationSDClassThemeStylesd_image_loading_indicatorResolver());
			
			m_BasicResolvers.Add("datepicker_image", new ApplicationSDClassThemeStyledatepicker_imageResolver());
			
			m_BasicResolvers.Add("prompt_image", new ApplicationSDClassThemeStyleprompt_imageResolver());
			
			// The context resolver is a plain ContextResolverBase; no property-specific logic is
			// attached here.
			m_ContextResolver = new ContextResolverBase();
			
    	}
	}
}
