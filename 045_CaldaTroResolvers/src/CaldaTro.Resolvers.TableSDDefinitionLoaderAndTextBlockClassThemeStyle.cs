/*
 * Builds the property definitions for the "TableSDClassThemeStyle" class and declares the resolver
 * classes used by TextBlockClassThemeStyle properties.
 * TableSDClassThemeStyleDefinitionLoader.Accept fills a PropDefinitionCollection: it first sets
 * the collection's context resolver and then adds one PropDefinition per property, in the order
 * written. Each definition gets display text, a converter type name, a category path and flags,
 * and is bound through SetResolvers to a static resolver factory and parent resolver that every
 * definition and every call shares. The resolver classes all derive from
 * TextBlockClassThemeStyleResourceResolverBase, which lazily creates one ResourceManager that all
 * of them share. Each resolver adds validation, a default value or a fixed list of values, plus a
 * dependency list.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Resources;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Implements IDefinitionLoader with no instance state. Everything Accept needs comes from its
    /// argument and the two static fields declared at the end of the class. Instances can therefore
    /// be created freely and all behave the same.
    /// </summary>
    public sealed class TableSDClassThemeStyleDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Mutates the given collection in place and returns nothing. Each call builds brand-new
        /// PropDefinition objects, so definitions are never shared between collections. Every block
        /// below follows the same steps: construct with a property name and a type name, set
        /// display text, converter, category, optional default and flags, bind resolvers, assign
        /// attributes, then Add. Dropping the final Add in any block would leave that property out
        /// of the collection while its setup still runs.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // Assigned before any definition is added, so the collection already has its context
            // resolver when the first Add runs. The resolver comes from the same static factory
            // that each definition passes to SetResolvers below.
            properties.ContextResolver = TableSDClassThemeStyleDefinitionLoader.m_factory.GetContextResolver();
            // The first constructor argument is the property key and the second is the value type
            // as a string. The same key is repeated as the second argument of SetResolvers, so
            // renaming a property means changing both strings together.
            PropDefinition name = new PropDefinition("ThemeStyleName", "System.String");
            name.DisplayName = "Name";
            name.Description = "Name";
            // The converter is given as an assembly-qualified type name string rather than a Type
            // object, so nothing is loaded or checked here. A typo in this string would only show
            // up wherever the name is later resolved.
            name.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // ShouldSerializeType takes the text "true", not a bool. Only the first four
            // definitions and the background color, highlighted color, background image and image
            // mode definitions set it; all the others leave it untouched.
            name.ShouldSerializeType = "true";
            // The escaped literal "\\" becomes a single backslash, so the category path starts
            // with one backslash. The definitions here use three roots: "Base SD Theme Style
            // Properties", the same with " 2", and "Table SD Theme Style Properties".
            name.Category = "\\Base SD Theme Style Properties";
            // Nothing is ever added to this list, so the Attributes assignment two lines below
            // always receives an empty array. Every later block has the same pattern.
            List<Attribute> nameAttributes = new List<Attribute>();
            // Arguments are the class name, the property key, the shared parent resolver, the
            // shared factory and a bool. In this method the bool is true for
            // ThemeTransformationReference, ThemeAnimated, sd_border_color, background_color,
            // highlighted_background_color, background_image_mode,
            // sd_row_horizontal_line_separator_table and both motion offsets. It is false
            // everywhere else.
            name.Resolvers.SetResolvers("TableSDClassThemeStyle", "ThemeStyleName", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            name.Attributes = nameAttributes.ToArray();
            properties.Add(name);
            
            // Same shape as the name block. Only the key and the display text differ; there is no
            // default value and no flags.
            PropDefinition description = new PropDefinition("ThemeStyleDescription", "System.String");
            description.DisplayName = "Description";
            description.Description = "Description";
            description.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            description.ShouldSerializeType = "true";
            description.Category = "\\Base SD Theme Style Properties";
            List<Attribute> descriptionAttributes = new List<Attribute>();
            description.Resolvers.SetResolvers("TableSDClassThemeStyle", "ThemeStyleDescription", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            description.Attributes = descriptionAttributes.ToArray();
            properties.Add(description);
            
            // Boolean property using BooleanConverter. Its type string "System.Boolean" agrees
            // with the boxed bool default assigned below.
            PropDefinition canRename = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
            canRename.DisplayName = "CanRename";
            canRename.Description = "CanRename";
            canRename.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            canRename.ShouldSerializeType = "true";
            canRename.Category = "\\Base SD Theme Style Properties";
            // The default is a boxed bool true. That matches what
            // TextBlockClassThemeStyleThemeStyleCanRenameResolver further down returns from
            // GetDefaultValue.
            canRename.DefaultValue = true;
            List<Attribute> canRenameAttributes = new List<Attribute>();
            canRename.Resolvers.SetResolvers("TableSDClassThemeStyle", "ThemeStyleCanRename", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            canRename.Attributes = canRenameAttributes.ToArray();
            properties.Add(canRename);
            
            // First definition in this method that carries flags. It gets only "Export", without
            // the "SendToCss" flag that most later style properties add.
            PropDefinition responsiveRuleId = new PropDefinition("ResponsiveRuleId", "System.String");
            responsiveRuleId.DisplayName = "ResponsiveRuleId";
            responsiveRuleId.Description = "ResponsiveRuleId";
            responsiveRuleId.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            responsiveRuleId.ShouldSerializeType = "true";
            responsiveRuleId.Category = "\\Base SD Theme Style Properties";
            // Empty-string default. This agrees with the value
            // TextBlockClassThemeStyleResponsiveRuleIdResolver hands out as its default.
            responsiveRuleId.DefaultValue = "";
            List<Attribute> responsiveRuleIdAttributes = new List<Attribute>();
            // Flags are added as name/value string pairs. "Export" is always paired with the text
            // "true" in this method.
            responsiveRuleId.AddFlag("Export", "true");
            responsiveRuleId.Resolvers.SetResolvers("TableSDClassThemeStyle", "ResponsiveRuleId", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            responsiveRuleId.Attributes = responsiveRuleIdAttributes.ToArray();
            properties.Add(responsiveRuleId);
            
            // The type is a custom type from CaldaTro.Common, named by an assembly-qualified
            // string. From here on definitions go into the "\\Base SD Theme Style Properties 2"
            // category.
            PropDefinition ThemeTransformationReference = new PropDefinition("ThemeTransformationReference", "CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            ThemeTransformationReference.DisplayName = "Transformation";
            ThemeTransformationReference.Description = "Transformation";
            // An empty converter name is used for every custom-typed property here
            // (transformation, colors, images, margin, padding, class references). Only the
            // string, bool and int properties name a System.ComponentModel converter or
            // StandardValuesConverter.
            ThemeTransformationReference.ConverterTypeName = "";
            ThemeTransformationReference.Category = "\\Base SD Theme Style Properties 2";
            // The default is the string "(none)", while the declared property type is the custom
            // ThemeTransformationReference type. The value is stored exactly as given.
            ThemeTransformationReference.DefaultValue = "(none)";
            List<Attribute> ThemeTransformationReferenceAttributes = new List<Attribute>();
            // "SendToCss" is added with an empty value here. Other definitions pass "All" or
            // "ALL"; the value string is stored exactly as written.
            ThemeTransformationReference.AddFlag("SendToCss", "");
            ThemeTransformationReference.AddFlag("Export", "true");
            ThemeTransformationReference.Resolvers.SetResolvers("TableSDClassThemeStyle", "ThemeTransformationReference", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, true);
            ThemeTransformationReference.Attributes = ThemeTransformationReferenceAttributes.ToArray();
            properties.Add(ThemeTransformationReference);

            // Boolean with a false default, sent to CSS with an empty flag value and exported. Its
            // SetResolvers call ends with true.
            PropDefinition ThemeAnimated = new PropDefinition("ThemeAnimated", "System.Boolean");
            ThemeAnimated.DisplayName = "Animated";
            ThemeAnimated.Description = "Animated";
            ThemeAnimated.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            ThemeAnimated.Category = "\\Base SD Theme Style Properties 2";
            ThemeAnimated.DefaultValue = false;
            List<Attribute> ThemeAnimatedAttributes = new List<Attribute>();
            ThemeAnimated.AddFlag("SendToCss", "");
            ThemeAnimated.AddFlag("Export", "true");
            ThemeAnimated.Resolvers.SetResolvers("TableSDClassThemeStyle", "ThemeAnimated", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, true);
            ThemeAnimated.Attributes = ThemeAnimatedAttributes.ToArray();
            properties.Add(ThemeAnimated);

            // String property whose converter is StandardValuesConverter rather than
            // StringConverter. The same converter is used by background_image_mode below.
            PropDefinition border_style = new PropDefinition("sd_border_style", "System.String");
            border_style.DisplayName = "Border Style";
            border_style.Description = "Border Style";
            border_style.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            border_style.Category = "\\Base SD Theme Style Properties 2";
            List<Attribute> border_styleAttributes = new List<Attribute>();
            border_style.AddFlag("SendToCss", "ALL");
            border_style.AddFlag("Export", "true");
            // The JSON name drops the "sd_" prefix of the key, so "sd_border_style" is exported as
            // "border_style". The width, radius, color, margin side and padding side properties
            // follow the same rule.
            border_style.AddFlag("JsonName", "border_style");
            border_style.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_border_style", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            border_style.Attributes = border_styleAttributes.ToArray();
            properties.Add(border_style);

            // Color property of the custom ColorType2 type, with an empty converter name. Unlike
            // border style and width, it passes true as the last SetResolvers argument.
            PropDefinition border_color = new PropDefinition("sd_border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            border_color.DisplayName = "Border Color";
            border_color.Description = "Border Color";
            border_color.ConverterTypeName = "";
            border_color.Category = "\\Base SD Theme Style Properties 2";
            List<Attribute> border_colorAttributes = new List<Attribute>();
            border_color.AddFlag("SendToCss", "All");
            border_color.AddFlag("Export", "true");
            border_color.AddFlag("JsonName", "border_color");
            border_color.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_border_color", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, true);
            border_color.Attributes = border_colorAttributes.ToArray();
            properties.Add(border_color);

            // Plain string with StringConverter. Its flags are the same as those of border style.
            PropDefinition border_width = new PropDefinition("sd_border_width", "System.String");
            border_width.DisplayName = "Border Width";
            border_width.Description = "Border Width";
            border_width.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            border_width.Category = "\\Base SD Theme Style Properties 2";
            List<Attribute> border_widthAttributes = new List<Attribute>();
            border_width.AddFlag("SendToCss", "ALL");
            border_width.AddFlag("Export", "true");
            border_width.AddFlag("JsonName", "border_width");
            border_width.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_border_width", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            border_width.Attributes = border_widthAttributes.ToArray();
            properties.Add(border_width);

            // Same as border width, except that "SendToCss" carries an empty value here instead of
            // "ALL".
            PropDefinition border_radius = new PropDefinition("sd_border_radius", "System.String");
            border_radius.DisplayName = "Border Radius";
            border_radius.Description = "Border Radius";
            border_radius.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            border_radius.Category = "\\Base SD Theme Style Properties 2";
            List<Attribute> border_radiusAttributes = new List<Attribute>();
            border_radius.AddFlag("SendToCss", "");
            border_radius.AddFlag("Export", "true");
            border_radius.AddFlag("JsonName", "border_radius");
            border_radius.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_border_radius", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            border_radius.Attributes = border_radiusAttributes.ToArray();
            properties.Add(border_radius);

            // Composite margin of the custom SDMultipleMarginType. It carries only "SilentReset"
            // and "NoParent", both with empty values, and has neither "Export" nor "SendToCss".
            // The four side properties that follow are separate string definitions that do carry
            // those flags.
            PropDefinition margin = new PropDefinition("sd_margin", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            margin.DisplayName = "Margin";
            margin.Description = "Margin";
            margin.ConverterTypeName = "";
            margin.Category = "\\Base SD Theme Style Properties 2";
            List<Attribute> marginAttributes = new List<Attribute>();
            margin.AddFlag("SilentReset", "");
            margin.AddFlag("NoParent", "");
            margin.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_margin", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            margin.Attributes = marginAttributes.ToArray();
            properties.Add(margin);

            // First of four margin sides (bottom, left, right, top). The four blocks differ only
            // in the side word inside the key, display text and JSON name.
            PropDefinition margin_bottom = new PropDefinition("sd_margin_bottom", "System.String");
            margin_bottom.DisplayName = "Margin Bottom";
            margin_bottom.Description = "Margin Bottom";
            margin_bottom.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            margin_bottom.Category = "\\Base SD Theme Style Properties 2";
            List<Attribute> margin_bottomAttributes = new List<Attribute>();
            margin_bottom.AddFlag("SendToCss", "All");
            margin_bottom.AddFlag("Export", "true");
            margin_bottom.AddFlag("JsonName", "margin_bottom");
            margin_bottom.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_margin_bottom", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            margin_bottom.Attributes = margin_bottomAttributes.ToArray();
            properties.Add(margin_bottom);

            PropDefinition margin_left = new PropDefinition("sd_margin_left", "System.String");
            margin_left.DisplayName = "Margin Left";
            margin_left.Description = "Margin Left";
            margin_left.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            margin_left.Category = "\\Base SD Theme Style Properties 2";
            List<Attribute> margin_leftAttributes = new List<Attribute>();
            margin_left.AddFlag("SendToCss", "All");
            margin_left.AddFlag("Export", "true");
            margin_left.AddFlag("JsonName", "margin_left");
            margin_left.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_margin_left", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            margin_left.Attributes = margin_leftAttributes.ToArray();
            properties.Add(margin_left);

            PropDefinition margin_right = new PropDefinition("sd_margin_right", "System.String");
            margin_right.DisplayName = "Margin Right";
            margin_right.Description = "Margin Right";
            margin_right.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            margin_right.Category = "\\Base SD Theme Style Properties 2";
            List<Attribute> margin_rightAttributes = new List<Attribute>();
            margin_right.AddFlag("SendToCss", "All");
            margin_right.AddFlag("Export", "true");
            margin_right.AddFlag("JsonName", "margin_right");
            margin_right.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_margin_right", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            margin_right.Attributes = margin_rightAttributes.ToArray();
            properties.Add(margin_right);

            PropDefinition margin_top = new PropDefinition("sd_margin_top", "System.String");
            margin_top.DisplayName = "Margin Top";
            margin_top.Description = "Margin Top";
            margin_top.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            margin_top.Category = "\\Base SD Theme Style Properties 2";
            List<Attribute> margin_topAttributes = new List<Attribute>();
            margin_top.AddFlag("SendToCss", "All");
            margin_top.AddFlag("Export", "true");
            margin_top.AddFlag("JsonName", "margin_top");
            margin_top.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_margin_top", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            margin_top.Attributes = margin_topAttributes.ToArray();
            properties.Add(margin_top);
            
            // First definition in the "\\Table SD Theme Style Properties" category. Like the other
            // plain background properties, it has no JsonName flag, so its key is already free of
            // the "sd_" prefix.
            PropDefinition background_color = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            background_color.DisplayName = "Background Color";
            // One of the few definitions whose Description is a real sentence rather than a copy
            // of the DisplayName.
            background_color.Description = "Sets the background color of an element.";
            background_color.ConverterTypeName = "";
            background_color.ShouldSerializeType = "true";
            background_color.Category = "\\Table SD Theme Style Properties";
            List<Attribute> background_colorAttributes = new List<Attribute>();
            background_color.AddFlag("SendToCss", "All");
            background_color.AddFlag("Export", "true");
            background_color.Resolvers.SetResolvers("TableSDClassThemeStyle", "background_color", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, true);
            background_color.Attributes = background_colorAttributes.ToArray();
            properties.Add(background_color);

            // Same color type and category as background_color. It differs in that "SendToCss" is
            // given an empty value instead of "All".
            PropDefinition highlighted_background_color = new PropDefinition("highlighted_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            highlighted_background_color.DisplayName = "Highlighted Background Color";
            highlighted_background_color.Description = "Sets the highlighted background color of an element.";
            highlighted_background_color.ConverterTypeName = "";
            highlighted_background_color.ShouldSerializeType = "true";
            highlighted_background_color.Category = "\\Table SD Theme Style Properties";
            List<Attribute> highlighted_background_colorAttributes = new List<Attribute>();
            highlighted_background_color.AddFlag("SendToCss", "");
            highlighted_background_color.AddFlag("Export", "true");
            highlighted_background_color.Resolvers.SetResolvers("TableSDClassThemeStyle", "highlighted_background_color", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, true);
            highlighted_background_color.Attributes = highlighted_background_colorAttributes.ToArray();
            properties.Add(highlighted_background_color);

            PropDefinition background_image = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            background_image.DisplayName = "Background Image";
            // The description contains a carriage-return/line-feed pair, so it spans two lines
            // wherever it is shown.
            background_image.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
            background_image.ConverterTypeName = "";
            background_image.ShouldSerializeType = "true";
            background_image.Category = "\\Table SD Theme Style Properties";
            List<Attribute> background_imageAttributes = new List<Attribute>();
            background_image.AddFlag("SendToCss", "All");
            background_image.AddFlag("Export", "true");
            background_image.Resolvers.SetResolvers("TableSDClassThemeStyle", "background_image", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            background_image.Attributes = background_imageAttributes.ToArray();
            properties.Add(background_image);

            // Image reference property whose key keeps the "sd_" prefix. Its JsonName
            // "highlighted_image" drops both the prefix and the word "background".
            PropDefinition sd_highlighted_image = new PropDefinition("sd_highlighted_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            sd_highlighted_image.DisplayName = "Highlighted Background Image";
            sd_highlighted_image.Description = "Highlighted Background Image";
            sd_highlighted_image.ConverterTypeName = "";
            sd_highlighted_image.Category = "\\Table SD Theme Style Properties";
            List<Attribute> sd_highlighted_imageAttributes = new List<Attribute>();
            sd_highlighted_image.AddFlag("SendToCss", "All");
            sd_highlighted_image.AddFlag("Export", "true");
            sd_highlighted_image.AddFlag("JsonName", "highlighted_image");
            sd_highlighted_image.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_highlighted_image", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            sd_highlighted_image.Attributes = sd_highlighted_imageAttributes.ToArray();
            properties.Add(sd_highlighted_image);

            // String property limited by StandardValuesConverter, with a "stretch" default. It is
            // one of the table-category properties whose SetResolvers flag is true.
            PropDefinition background_image_mode = new PropDefinition("background_image_mode", "System.String");
            background_image_mode.DisplayName = "BackgroundImageFillMode";
            background_image_mode.Description = "BackgroundImageFillMode";
            background_image_mode.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            background_image_mode.ShouldSerializeType = "true";
            background_image_mode.Category = "\\Table SD Theme Style Properties";
            background_image_mode.DefaultValue = "stretch";
            List<Attribute> background_image_modeAttributes = new List<Attribute>();
            background_image_mode.AddFlag("SendToCss", "All");
            background_image_mode.AddFlag("Export", "true");
            background_image_mode.Resolvers.SetResolvers("TableSDClassThemeStyle", "background_image_mode", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, true);
            background_image_mode.Attributes = background_image_modeAttributes.ToArray();
            properties.Add(background_image_mode);

            // Composite padding of type SDMultiplePaddingType. Like sd_margin, it has only
            // "NoParent" and "SilentReset" (added here in the reverse order) and no export flags.
            // The four padding sides follow as separate strings.
            PropDefinition padding = new PropDefinition("sd_padding", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            padding.DisplayName = "Padding";
            padding.Description = "Padding";
            padding.ConverterTypeName = "";
            padding.Category = "\\Table SD Theme Style Properties";
            List<Attribute> paddingAttributes = new List<Attribute>();
            padding.AddFlag("NoParent", "");
            padding.AddFlag("SilentReset", "");
            padding.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_padding", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            padding.Attributes = paddingAttributes.ToArray();
            properties.Add(padding);

            // First of four padding sides, mirroring the margin sides. The only differences are
            // the category and the word "padding".
            PropDefinition padding_bottom = new PropDefinition("sd_padding_bottom", "System.String");
            padding_bottom.DisplayName = "Padding Bottom";
            padding_bottom.Description = "Padding Bottom";
            padding_bottom.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            padding_bottom.Category = "\\Table SD Theme Style Properties";
            List<Attribute> padding_bottomAttributes = new List<Attribute>();
            padding_bottom.AddFlag("SendToCss", "All");
            padding_bottom.AddFlag("Export", "true");
            padding_bottom.AddFlag("JsonName", "padding_bottom");
            padding_bottom.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_padding_bottom", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            padding_bottom.Attributes = padding_bottomAttributes.ToArray();
            properties.Add(padding_bottom);

            PropDefinition padding_left = new PropDefinition("sd_padding_left", "System.String");
            padding_left.DisplayName = "Padding Left";
            padding_left.Description = "Padding Left";
            padding_left.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            padding_left.Category = "\\Table SD Theme Style Properties";
            List<Attribute> padding_leftAttributes = new List<Attribute>();
            padding_left.AddFlag("SendToCss", "All");
            padding_left.AddFlag("Export", "true");
            padding_left.AddFlag("JsonName", "padding_left");
            padding_left.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_padding_left", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            padding_left.Attributes = padding_leftAttributes.ToArray();
            properties.Add(padding_left);

            PropDefinition padding_right = new PropDefinition("sd_padding_right", "System.String");
            padding_right.DisplayName = "Padding Right";
            padding_right.Description = "Padding Right";
            padding_right.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            padding_right.Category = "\\Table SD Theme Style Properties";
            List<Attribute> padding_rightAttributes = new List<Attribute>();
            padding_right.AddFlag("SendToCss", "All");
            padding_right.AddFlag("Export", "true");
            padding_right.AddFlag("JsonName", "padding_right");
            padding_right.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_padding_right", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            padding_right.Attributes = padding_rightAttributes.ToArray();
            properties.Add(padding_right);

            PropDefinition padding_top = new PropDefinition("sd_padding_top", "System.String");
            padding_top.DisplayName = "Padding Top";
            padding_top.Description = "Padding Top";
            padding_top.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            padding_top.Category = "\\Table SD Theme Style Properties";
            List<Attribute> padding_topAttributes = new List<Attribute>();
            padding_top.AddFlag("SendToCss", "All");
            padding_top.AddFlag("Export", "true");
            padding_top.AddFlag("JsonName", "padding_top");
            padding_top.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_padding_top", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            padding_top.Attributes = padding_topAttributes.ToArray();
            properties.Add(padding_top);

			// Boolean property whose JsonName is "sd_row_horizontal_line_separator". The JSON name
			// keeps the "sd_" prefix and drops the "_table" suffix of the key.
			PropDefinition row_horizontal_line_separator_table = new PropDefinition("sd_row_horizontal_line_separator_table", "System.Boolean");
			row_horizontal_line_separator_table.DisplayName = "Show Horizontal Line Separator Between Rows";
			row_horizontal_line_separator_table.Description = "Show Horizontal Line Separator Between Rows";
			row_horizontal_line_separator_table.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			row_horizontal_line_separator_table.Category = "\\Table SD Theme Style Properties";
			List<Attribute> row_horizontal_line_separator_tableAttributes = new List<Attribute>();
			row_horizontal_line_separator_table.AddFlag("SendToCss", "");
			row_horizontal_line_separator_table.AddFlag("Export", "true");
			row_horizontal_line_separator_table.AddFlag("JsonName", "sd_row_horizontal_line_separator");
			row_horizontal_line_separator_table.Resolvers.SetResolvers("TableSDClassThemeStyle", "sd_row_horizontal_line_separator_table", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, true);
			row_horizontal_line_separator_table.Attributes = row_horizontal_line_separator_tableAttributes.ToArray();
			properties.Add(row_horizontal_line_separator_table);

            // Custom class-reference type with an empty converter name. It has no JsonName, so no
            // export name other than the key is given.
            PropDefinition ThemeHorizontalLineClassReference = new PropDefinition("ThemeHorizontalLineClassReference", "CaldaTro.Common.CustomTypes.HorizontalLineThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            ThemeHorizontalLineClassReference.DisplayName = "Horizontal Line Separator";
            ThemeHorizontalLineClassReference.Description = "Horizontal Line Separator";
            ThemeHorizontalLineClassReference.ConverterTypeName = "";
            ThemeHorizontalLineClassReference.Category = "\\Table SD Theme Style Properties";
            List<Attribute> ThemeHorizontalLineClassReferenceAttributes = new List<Attribute>();
            ThemeHorizontalLineClassReference.AddFlag("SendToCss", "");
            ThemeHorizontalLineClassReference.AddFlag("Export", "true");
            ThemeHorizontalLineClassReference.Resolvers.SetResolvers("TableSDClassThemeStyle", "ThemeHorizontalLineClassReference", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            ThemeHorizontalLineClassReference.Attributes = ThemeHorizontalLineClassReferenceAttributes.ToArray();
            properties.Add(ThemeHorizontalLineClassReference);

            // The local variable drag_over_class holds the definition keyed
            // "SDStartDraggingClassReference". The drag-over definition is the
            // SDDragOverClassReference block further down.
            PropDefinition drag_over_class = new PropDefinition("SDStartDraggingClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            drag_over_class.DisplayName = "Start Dragging Class";
            drag_over_class.Description = "Start Dragging Class";
            drag_over_class.ConverterTypeName = "";
            // A second backslash nests the path one level deeper. The four class-reference-list
            // properties from here on sit under "Drag & Drop" inside the table category.
            drag_over_class.Category = "\\Table SD Theme Style Properties\\Drag & Drop";
            List<Attribute> drag_over_classAttributes = new List<Attribute>();
            drag_over_class.AddFlag("SendToCss", "");
            drag_over_class.AddFlag("Export", "true");
            drag_over_class.AddFlag("JsonName", "start_dragging_class");
            drag_over_class.Resolvers.SetResolvers("TableSDClassThemeStyle", "SDStartDraggingClassReference", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            drag_over_class.Attributes = drag_over_classAttributes.ToArray();
            properties.Add(drag_over_class);

            // The key is spelled "SDAccetpDragClassReference" in the constructor, the variable and
            // SetResolvers alike. Any code looking the property up must use this exact spelling.
            PropDefinition SDAccetpDragClassReference = new PropDefinition("SDAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SDAccetpDragClassReference.DisplayName = "Accept Drag";
            SDAccetpDragClassReference.Description = "Accept Drag";
            SDAccetpDragClassReference.ConverterTypeName = "";
            SDAccetpDragClassReference.Category = "\\Table SD Theme Style Properties\\Drag & Drop";
            List<Attribute> SDAccetpDragClassReferenceAttributes = new List<Attribute>();
            SDAccetpDragClassReference.AddFlag("SendToCss", "");
            SDAccetpDragClassReference.AddFlag("Export", "true");
            SDAccetpDragClassReference.AddFlag("JsonName", "accept_drag_class");
            SDAccetpDragClassReference.Resolvers.SetResolvers("TableSDClassThemeStyle", "SDAccetpDragClassReference", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            SDAccetpDragClassReference.Attributes = SDAccetpDragClassReferenceAttributes.ToArray();
            properties.Add(SDAccetpDragClassReference);

            // Same list type and flags as the accept-drag property. Its JSON name is
            // "no_accept_drag_class".
            PropDefinition SDNoAccetpDragClassReference = new PropDefinition("SDNoAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SDNoAccetpDragClassReference.DisplayName = "No Accept Drag";
            SDNoAccetpDragClassReference.Description = "No Accept Drag";
            SDNoAccetpDragClassReference.ConverterTypeName = "";
            SDNoAccetpDragClassReference.Category = "\\Table SD Theme Style Properties\\Drag & Drop";
            List<Attribute> SDNoAccetpDragClassReferenceAttributes = new List<Attribute>();
            SDNoAccetpDragClassReference.AddFlag("SendToCss", "");
            SDNoAccetpDragClassReference.AddFlag("Export", "true");
            SDNoAccetpDragClassReference.AddFlag("JsonName", "no_accept_drag_class");
            SDNoAccetpDragClassReference.Resolvers.SetResolvers("TableSDClassThemeStyle", "SDNoAccetpDragClassReference", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            SDNoAccetpDragClassReference.Attributes = SDNoAccetpDragClassReferenceAttributes.ToArray();
            properties.Add(SDNoAccetpDragClassReference);

            // Last of the four drag-and-drop class lists. Its JSON name "drag_over_class" is the
            // same text as the local variable used for the start-dragging block.
            PropDefinition SDDragOverClassReference = new PropDefinition("SDDragOverClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            SDDragOverClassReference.DisplayName = "DragOver";
            SDDragOverClassReference.Description = "DragOver";
            SDDragOverClassReference.ConverterTypeName = "";
            SDDragOverClassReference.Category = "\\Table SD Theme Style Properties\\Drag & Drop";
            List<Attribute> SDDragOverClassReferenceAttributes = new List<Attribute>();
            SDDragOverClassReference.AddFlag("SendToCss", "");
            SDDragOverClassReference.AddFlag("Export", "true");
            SDDragOverClassReference.AddFlag("JsonName", "drag_over_class");
            SDDragOverClassReference.Resolvers.SetResolvers("TableSDClassThemeStyle", "SDDragOverClassReference", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, false);
            SDDragOverClassReference.Attributes = SDDragOverClassReferenceAttributes.ToArray();
            properties.Add(SDDragOverClassReference);

			// Integer property using Int32Converter. The type string "System.Int32" agrees with
			// the boxed int default of 0 assigned below.
			PropDefinition SDMotionEffectMaxHorizontalOffset = new PropDefinition("SDMotionEffectMaxHorizontalOffset", "System.Int32");
			SDMotionEffectMaxHorizontalOffset.DisplayName = "Max Horizontal Offset";
			SDMotionEffectMaxHorizontalOffset.Description = "Max Horizontal Offset";
			SDMotionEffectMaxHorizontalOffset.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Nested under a "Motion Effect (iOS 7 Only)" subcategory of the table category, as is
			// the vertical offset below.
			SDMotionEffectMaxHorizontalOffset.Category = "\\Table SD Theme Style Properties\\Motion Effect (iOS 7 Only)";
			SDMotionEffectMaxHorizontalOffset.DefaultValue = 0;
			List<Attribute> SDMotionEffectMaxHorizontalOffsetAttributes = new List<Attribute>();
			SDMotionEffectMaxHorizontalOffset.AddFlag("SendToCss", "");
			SDMotionEffectMaxHorizontalOffset.AddFlag("Export", "true");
			SDMotionEffectMaxHorizontalOffset.AddFlag("JsonName", "sdmotion_max_horizontal");
			SDMotionEffectMaxHorizontalOffset.Resolvers.SetResolvers("TableSDClassThemeStyle", "SDMotionEffectMaxHorizontalOffset", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, true);
			SDMotionEffectMaxHorizontalOffset.Attributes = SDMotionEffectMaxHorizontalOffsetAttributes.ToArray();
			properties.Add(SDMotionEffectMaxHorizontalOffset);

			// Vertical twin of the horizontal offset: same type, default 0, same flags, JSON name
			// "sdmotion_max_vertical", last SetResolvers argument true. It is the final definition
			// added, so it ends up last among those Accept adds.
			PropDefinition SDMotionEffectMaxVerticalOffset = new PropDefinition("SDMotionEffectMaxVerticalOffset", "System.Int32");
			SDMotionEffectMaxVerticalOffset.DisplayName = "Max Vertical Offset";
			SDMotionEffectMaxVerticalOffset.Description = "Max Vertical Offset";
			SDMotionEffectMaxVerticalOffset.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			SDMotionEffectMaxVerticalOffset.Category = "\\Table SD Theme Style Properties\\Motion Effect (iOS 7 Only)";
			SDMotionEffectMaxVerticalOffset.DefaultValue = 0;
			List<Attribute> SDMotionEffectMaxVerticalOffsetAttributes = new List<Attribute>();
			SDMotionEffectMaxVerticalOffset.AddFlag("SendToCss", "");
			SDMotionEffectMaxVerticalOffset.AddFlag("Export", "true");
			SDMotionEffectMaxVerticalOffset.AddFlag("JsonName", "sdmotion_max_vertical");
			SDMotionEffectMaxVerticalOffset.Resolvers.SetResolvers("TableSDClassThemeStyle", "SDMotionEffectMaxVerticalOffset", TableSDClassThemeStyleDefinitionLoader.m_parentResolver, TableSDClassThemeStyleDefinitionLoader.m_factory, true);
			SDMotionEffectMaxVerticalOffset.Attributes = SDMotionEffectMaxVerticalOffsetAttributes.ToArray();
			properties.Add(SDMotionEffectMaxVerticalOffset);
        }
        /// <summary>
        /// Static initializers run before the type is first used, so both fields are set by the
        /// time Accept runs even though they are declared after it. A single factory instance
        /// serves every definition and every call.
        /// </summary>
        private static IResolverFactory m_factory = new TableSDClassThemeStylePropertyResolverFactory();
        /// <summary>
        /// One parent resolver instance is shared the same way and passed to each SetResolvers call
        /// above.
        /// </summary>
        private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();
    }
    
	#region TextBlockClassThemeStyle Resolvers
	#region TextBlockClassThemeStyle Base Resolvers
	/// <summary>
	/// Shared base class for the TextBlock style resolvers. It supplies one ResourceManager for the
	/// resource set "CaldaTro.Resolvers.Resources".
	/// </summary>
	class TextBlockClassThemeStyleResourceResolverBase: ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// Lazily creates the manager on first call and returns that same object on every later
        /// call. Because the field is static in this base class, all derived resolver types share
        /// one manager.
        /// </summary>
        public ResourceManager GetResourceManager()
        {
            if (null == m_ResourceManager)
            {
                // The assembly is taken from the runtime type of the first instance to call this.
                // The base name "CaldaTro.Resolvers.Resources" is looked up in that assembly.
                m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            }
            return m_ResourceManager;
        }

        /// <summary>
        /// Starts as null, and the null check above is the only place it is ever assigned.
        /// </summary>
        private static ResourceManager m_ResourceManager = null;
    }

    #region TextBlockClassThemeStyleThemeStyleNameResolver
    /// <summary>
    /// Adds validation to the base behaviour through IValidResolver. It also declares
    /// ThemeStyleCanRename as the property it depends on.
    /// </summary>
    sealed class TextBlockClassThemeStyleThemeStyleNameResolver : TextBlockClassThemeStyleResourceResolverBase, IValidResolver
    {
        /// <summary>
        /// Returns false in two cases: the base Compare against null yields 0, or the base
        /// TypedCompare against the empty string yields 0. Any other value passes. For example,
        /// "Header" gives true, while "" reaches the second check and gives false.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // The null comparison runs first, so a value matching null is rejected before the
            // typed comparison with "" is tried.
            if (Compare(propertyBag, value, null) == 0)
                return false;
            #region IsNull
            if (this.TypedCompare(propertyBag, value, "") == 0)
                return false;
            #endregion
            return true;
        }

        /// <summary>
        /// Held in a static field, so GetDependencies returns the same array instance to every
        /// caller. A caller that changes an element would change it for all.
        /// </summary>
        private static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
    #endregion TextBlockClassThemeStyleThemeStyleNameResolver

    #region TextBlockClassThemeStyleThemeStyleDescriptionResolver
    /// <summary>
    /// Adds nothing beyond the base class except a dependency on ThemeStyleName.
    /// </summary>
    sealed class TextBlockClassThemeStyleThemeStyleDescriptionResolver : TextBlockClassThemeStyleResourceResolverBase
    {
        /// <summary>
        /// Static array shared by every call, holding one dependency name.
        /// </summary>
        private static string[] m_dependencies = new string[] { "ThemeStyleName" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
	#endregion TextBlockClassThemeStyleThemeStyleDescriptionResolver

	#region TextBlockClassThemeStyleThemeStyleCanRenameResolver
	/// <summary>
	/// Supplies a default through IDefaultResolver and needs nothing from the property bag.
	/// </summary>
	sealed class TextBlockClassThemeStyleThemeStyleCanRenameResolver : TextBlockClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// Always sets value to a boxed true and returns true, so a default is reported as found
		/// for every bag. This matches the canRename default in the loader.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		/// <summary>
		/// Returns null rather than an empty array, so callers get no array to iterate. The other
		/// default and values resolvers below do the same.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

	}
	#endregion TextBlockClassThemeStyleThemeStyleCanRenameResolver

    #region TextBlockClassThemeStyleResponsiveRuleIdResolver
    /// <summary>
    /// Default resolver whose value is the empty string.
    /// </summary>
    sealed class TextBlockClassThemeStyleResponsiveRuleIdResolver : TextBlockClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The bag is ignored. Every call yields "" and returns true.
			value = "";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
	#endregion TextBlockClassThemeStyleResponsiveRuleIdResolver

	#region TextBlockClassThemeStyleThemeStyleExternalClassResolver
	/// <summary>
	/// Default resolver whose value is false.
	/// </summary>
	sealed class TextBlockClassThemeStyleThemeStyleExternalClassResolver : TextBlockClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Returns true with a boxed false. It reports a default as available and that default
			// is false, the same as the loader's ThemeAnimated default.
			value = false;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
    #endregion TextBlockClassThemeStyleThemeStyleExternalClassResolver

    #region TextBlockClassThemeStylebackground_attachmentResolver
    /// <summary>
    /// Serves a fixed list of allowed values through IValuesResolver. Names and values are
    /// identical strings.
    /// </summary>
    sealed class TextBlockClassThemeStylebackground_attachmentResolver : TextBlockClassThemeStyleResourceResolverBase, IValuesResolver
    {
        /// <summary>
        /// Three entries, the first pairing an empty name with an empty value. An empty selection
        /// therefore maps to a real list entry.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("", ""), 
			new ValuesItem("scroll", "scroll"), 
			new ValuesItem("fixed",  "fixed")};

		/// <summary>
		/// Ignores the bag and returns the static array itself, so every caller sees the same three
		/// items.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Delegates to the base GetValue helper with this resolver's table. For example, "fixed"
        /// is looked up among the three entries.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        /// <summary>
        /// Reverse lookup through the base GetName helper over the same table.
        /// </summary>
        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        /// <summary>
        /// Always false: this resolver does not claim support for non-exclusive values.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// No dependencies are declared; null is returned.
        /// </summary>
        public string[] GetDependencies()
        {
			return null;
        }
    }
	#endregion TextBlockClassThemeStylebackground_attachmentResolver

    #region TextBlockClassThemeStylebackground_positionResolver
    /// <summary>
    /// Only declares an empty (null) dependency list. It has no values, defaults or validation of
    /// its own beyond the shared resource base.
    /// </summary>
    sealed class TextBlockClassThemeStylebackground_positionResolver : TextBlockClassThemeStyleResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
    #endregion TextBlockClassThemeStylebackground_positionResolver
    #endregion TextBlockClassThemeStyle Base Resolvers

    #endregion TextBlockClassThemeStyle Resolvers
}
