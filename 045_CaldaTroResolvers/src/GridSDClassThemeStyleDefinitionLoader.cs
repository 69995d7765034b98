/*
 * Builds every property definition for the "GridSDClassThemeStyle" class and appends them to a
 * PropDefinitionCollection supplied by the caller. Accept first gives the collection a context
 * resolver from the shared factory. It then builds one PropDefinition after another: it fills in
 * display text, converter, category path, optional default and flags, wires the resolvers through
 * SetResolvers, and adds the definition. Two static objects, a resolver factory and a parent
 * resolver, are shared by every definition and by every call. Definitions are added in a fixed
 * sequence, grouped by category path: base, second base, grid, advanced, and drag and drop.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Holds no instance state, so every instance behaves the same; the only shared objects are the
    /// two static fields.
    /// </summary>
    public sealed class GridSDClassThemeStyleDefinitionLoader : IDefinitionLoader
    {

        /// <summary>
        /// Created once when the type is initialized and reused by every Accept call. It supplies
        /// the collection's context resolver and is passed to every SetResolvers call, so all
        /// resolvers here come from this one factory.
        /// </summary>
        static IResolverFactory m_factory = new GridSDClassThemeStylePropertyResolverFactory();
        /// <summary>
        /// One parent resolver is handed to every definition's SetResolvers call; no property gets
        /// a parent resolver of its own.
        /// </summary>
        static IParentResolver m_parentResolver = new ThemeStyleParentResolver();

        #region IDefinitionLoader Members

        /// <summary>
        /// Appends definitions to properties and returns nothing; properties must not be null,
        /// because its ContextResolver is assigned before anything else. Every block follows the
        /// same steps: construct with a name and a type name, set the text, converter and category,
        /// then any default and flags, call SetResolvers, copy the attribute list into Attributes,
        /// and Add. In every block the class name given to SetResolvers is "GridSDClassThemeStyle",
        /// and the property name is the same literal given to the PropDefinition constructor.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // Done before the first Add, so the collection has its context resolver from the same
            // static factory that builds each property's resolvers.
            properties.ContextResolver = m_factory.GetContextResolver();

            // item and attributes are reused by every block, and each block reassigns both before
            // use. A block that is copied without its own new PropDefinition would modify the
            // definition already added by the block above it.
            PropDefinition item;
            List<System.Attribute> attributes;

            #region Base SD Class Style Properties

            // The name, description and can-rename entries share the "\\Base SD Theme Style
            // Properties" category and set ShouldSerializeType to "true". None of them adds a
            // flag, so they carry no SendToCss, Export or JsonName entry.
            item = new PropDefinition("ThemeStyleName", "System.String");
            item.DisplayName = "Name";
            item.Description = "Name";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.ShouldSerializeType = "true";
            item.Category = "\\Base SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            // The last argument is false here. In this method it is true only for
            // ThemeTransformationReference, ThemeAnimated, sd_border_color, background_color,
            // highlighted_background_color, background_image_mode and
            // sd_row_horizontal_line_separator.
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);
            item = new PropDefinition("ThemeStyleDescription", "System.String");
            item.DisplayName = "Description";
            item.Description = "Description";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.ShouldSerializeType = "true";
            item.Category = "\\Base SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);
            item = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
            item.DisplayName = "CanRename";
            item.Description = "CanRename";
            item.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.ShouldSerializeType = "true";
            item.Category = "\\Base SD Theme Style Properties";
            // The default is a boxed bool, which matches the "System.Boolean" type name given to
            // the constructor.
            item.DefaultValue = true;
            attributes = new List<System.Attribute>();
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // The only entry in the first category that carries a flag; it is marked with Export
            // set to "true".
            item = new PropDefinition("ResponsiveRuleId", "System.String");
            item.DisplayName = "ResponsiveRuleId";
            item.Description = "ResponsiveRuleId";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.ShouldSerializeType = "true";
            item.Category = "\\Base SD Theme Style Properties";
            item.DefaultValue = "";
            attributes = new List<System.Attribute>();
            // Flags are attached by name with a string value, and other code reads them by those
            // names.
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            #endregion //Base SD Class Style Properties

            #region Base SD Theme Style Properties 2

            // The type is named by a string, so the compiler does not check it. Renaming or moving
            // ThemeTransformationReference requires editing this text, and the same holds for
            // every custom type name below.
            item = new PropDefinition("ThemeTransformationReference", "CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Transformation";
            item.Description = "Transformation";
            item.ConverterTypeName = "";
            item.Category = "\\Base SD Theme Style Properties 2";
            item.DefaultValue = "(none)";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            // Passes true as the last argument to SetResolvers, as ThemeAnimated does next.
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "ThemeTransformationReference", m_parentResolver, m_factory, true);
            item.Attributes = attributes.ToArray();
            properties.Add(item);
            
            // Unlike the base entries, this one sets no ShouldSerializeType; its default is the
            // bool false.
            item = new PropDefinition("ThemeAnimated", "System.Boolean");
            item.DisplayName = "Animated";
            item.Description = "Animated";
            item.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Base SD Theme Style Properties 2";
            item.DefaultValue = false;
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "ThemeAnimated", m_parentResolver, m_factory, true);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // StandardValuesConverter is used only here and for background_image_mode. Every other
            // System.String entry uses StringConverter.
            item = new PropDefinition("sd_border_style", "System.String");
            item.DisplayName = "Border Style";
            item.Description = "Border Style";
            item.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            item.Category = "\\Base SD Theme Style Properties 2";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "ALL");
            item.AddFlag("Export", "true");
            // JsonName maps the definition to a second name without the "sd_" prefix:
            // "sd_border_style" becomes "border_style". The border, margin, padding and
            // highlighted image entries follow the same pattern; the drag-and-drop entries map
            // differently, so "SDStartDraggingClassReference" becomes "start_dragging_class".
            item.AddFlag("JsonName", "border_style");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_border_style", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // Uses the ColorType2 type and names no converter; background_color and
            // highlighted_background_color use the same type.
            item = new PropDefinition("sd_border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Border Color";
            item.Description = "Border Color";
            item.ConverterTypeName = "";
            item.Category = "\\Base SD Theme Style Properties 2";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "border_color");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_border_color", m_parentResolver, m_factory, true);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            item = new PropDefinition("sd_border_width", "System.String");
            item.DisplayName = "Border Width";
            item.Description = "Border Width";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Base SD Theme Style Properties 2";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "ALL");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "border_width");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_border_width", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // Same shape as sd_border_width, but its SendToCss value differs.
            item = new PropDefinition("sd_border_radius", "System.String");
            item.DisplayName = "Border Radius";
            item.Description = "Border Radius";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Base SD Theme Style Properties 2";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "border_radius");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_border_radius", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // The composite margin entry carries only NoParent and SilentReset; it has no
            // SendToCss, Export or JsonName flag. The four string entries that follow hold the
            // individual sides, and each of those carries all three flags.
            item = new PropDefinition("sd_margin", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Margin";
            item.Description = "Margin";
            item.ConverterTypeName = "";
            item.Category = "\\Base SD Theme Style Properties 2";
            attributes = new List<System.Attribute>();
            item.AddFlag("SilentReset", "");
            item.AddFlag("NoParent", "");
            // Passes false, like every margin and padding entry.
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_margin", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // The four side blocks differ only in property name, display text, description and
            // JsonName. Adding a side means copying a block and changing all four consistently,
            // including the SetResolvers name.
            item = new PropDefinition("sd_margin_bottom", "System.String");
            item.DisplayName = "Margin Bottom";
            item.Description = "Margin Bottom";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Base SD Theme Style Properties 2";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "margin_bottom");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_margin_bottom", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            item = new PropDefinition("sd_margin_left", "System.String");
            item.DisplayName = "Margin Left";
            item.Description = "Margin Left";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Base SD Theme Style Properties 2";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "margin_left");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_margin_left", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            item = new PropDefinition("sd_margin_right", "System.String");
            item.DisplayName = "Margin Right";
            item.Description = "Margin Right";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Base SD Theme Style Properties 2";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "margin_right");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_margin_right", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            item = new PropDefinition("sd_margin_top", "System.String");
            item.DisplayName = "Margin Top";
            item.Description = "Margin Top";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Base SD Theme Style Properties 2";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "margin_top");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_margin_top", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);
            #endregion //Base SD Theme Style Properties 2

            #region Grid SD Class Style Properties

            // Starts the grid category. Both background colors here set ShouldSerializeType to
            // "true" and pass true to SetResolvers; they differ in their SendToCss value.
            item = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Background Color";
            item.Description = "Sets the background color of an element.";
            item.ConverterTypeName = "";
            item.ShouldSerializeType = "true";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            item = new PropDefinition("highlighted_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Highlighted Background Color";
            item.Description = "Sets the highlighted background color of an element.";
            item.ConverterTypeName = "";
            item.ShouldSerializeType = "true";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "highlighted_background_color", m_parentResolver, m_factory, true);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // The description holds a CR LF pair and a sample value, and is stored exactly as
            // written.
            item = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Background Image";
            item.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
            item.ConverterTypeName = "";
            item.ShouldSerializeType = "true";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // Shares the LocalizableImageReference type with background_image but sets no
            // ShouldSerializeType, and adds a JsonName that drops the "sd_" prefix.
            item = new PropDefinition("sd_highlighted_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Highlighted Background Image";
            item.Description = "Highlighted Background Image";
            item.ConverterTypeName = "";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "highlighted_image");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_highlighted_image", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // The default is the string "stretch", which matches the System.String type; this is
            // the second entry that uses StandardValuesConverter.
            item = new PropDefinition("background_image_mode", "System.String");
            item.DisplayName = "BackgroundImageFillMode";
            item.Description = "BackgroundImageFillMode";
            item.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            item.ShouldSerializeType = "true";
            item.Category = "\\Grid SD Theme Style Properties";
            item.DefaultValue = "stretch";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "background_image_mode", m_parentResolver, m_factory, true);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // Defaults to true, so the row separator is on until a value is set.
            item = new PropDefinition("sd_row_horizontal_line_separator", "System.Boolean");
            item.DisplayName = "Show Horizontal Line Separator Between Rows";
            item.Description = "Show Horizontal Line Separator Between Rows";
            item.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Grid SD Theme Style Properties";
            item.DefaultValue = true;
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_row_horizontal_line_separator", m_parentResolver, m_factory, true);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // The separator, odd row, even row and group separator entries each hold a class
            // reference. The odd and even rows share GridRowThemeClassReference, and the other two
            // use their own reference types.
            item = new PropDefinition("ThemeHorizontalLineClassReference", "CaldaTro.Common.CustomTypes.HorizontalLineThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Horizontal Line Separator";
            item.Description = "Horizontal Line Separator";
            item.ConverterTypeName = "";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "ThemeHorizontalLineClassReference", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // The odd and even blocks are identical apart from their names and display text; keep
            // them in step when changing one.
            item = new PropDefinition("ThemeGridOddRowClassReference", "CaldaTro.Common.CustomTypes.GridRowThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Odd Row Class";
            item.Description = "Odd Row Class";
            item.ConverterTypeName = "";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "ThemeGridOddRowClassReference", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            item = new PropDefinition("ThemeGridEvenRowClassReference", "CaldaTro.Common.CustomTypes.GridRowThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Even Row Class";
            item.Description = "Even Row Class";
            item.ConverterTypeName = "";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "ThemeGridEvenRowClassReference", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            item = new PropDefinition("ThemeGroupSeparatorClassReference", "CaldaTro.Common.CustomTypes.GroupSeparatorThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Group Separator";
            item.Description = "Group Separator";
            item.ConverterTypeName = "";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "ThemeGroupSeparatorClassReference", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // Mirrors sd_margin: it is composite, carries only NoParent and SilentReset (added in
            // the reverse order), and its four sides follow as separate string entries.
            item = new PropDefinition("sd_padding", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Padding";
            item.Description = "Padding";
            item.ConverterTypeName = "";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("NoParent", "");
            item.AddFlag("SilentReset", "");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_padding", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // Each padding side carries SendToCss, Export and a JsonName without the "sd_" prefix;
            // for example, "sd_padding_bottom" maps to "padding_bottom".
            item = new PropDefinition("sd_padding_bottom", "System.String");
            item.DisplayName = "Padding Bottom";
            item.Description = "Padding Bottom";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "padding_bottom");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_padding_bottom", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            item = new PropDefinition("sd_padding_left", "System.String");
            item.DisplayName = "Padding Left";
            item.Description = "Padding Left";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "padding_left");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_padding_left", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            item = new PropDefinition("sd_padding_right", "System.String");
            item.DisplayName = "Padding Right";
            item.Description = "Padding Right";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "padding_right");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_padding_right", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            item = new PropDefinition("sd_padding_top", "System.String");
            item.DisplayName = "Padding Top";
            item.Description = "Padding Top";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.Category = "\\Grid SD Theme Style Properties";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "All");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "padding_top");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "sd_padding_top", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);


            #endregion //Grid SD Class Style Properties


            #region Grid SD Class Custom Style Properties

            // The only entry whose category path has an "Advanced" segment beneath the grid
            // category.
            item = new PropDefinition("customCssProperties", "System.String");
            item.DisplayName = "Custom Properties";
            item.Description = "Custom Properties";
            item.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            item.ShouldSerializeType = "true";
            item.Category = "\\Grid SD Theme Style Properties\\Advanced";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            #endregion //Grid SD Class Custom Style Properties


            #region Grid SD Class Drag & Drop Style Properties

            // All four drag-and-drop entries use ThemeClassReferenceList, share the "\\Grid SD
            // Theme Style Properties\\Drag & Drop" path, carry SendToCss, Export and JsonName
            // flags, and pass false to SetResolvers.
            item = new PropDefinition("SDStartDraggingClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Start Dragging Class";
            item.Description = "Start Dragging Class";
            item.ConverterTypeName = "";
            item.Category = "\\Grid SD Theme Style Properties\\Drag & Drop";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "start_dragging_class");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "SDStartDraggingClassReference", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // The property name appears as the same literal in the constructor and in
            // SetResolvers; if it is changed in one place, it must be changed in the other and in
            // any code that reads it.
            item = new PropDefinition("SDAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "Accept Drag";
            item.Description = "Accept Drag";
            item.ConverterTypeName = "";
            item.Category = "\\Grid SD Theme Style Properties\\Drag & Drop";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "accept_drag_class");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "SDAccetpDragClassReference", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            item = new PropDefinition("SDNoAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "No Accept Drag";
            item.Description = "No Accept Drag";
            item.ConverterTypeName = "";
            item.Category = "\\Grid SD Theme Style Properties\\Drag & Drop";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "no_accept_drag_class");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "SDNoAccetpDragClassReference", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);

            // The last definition added; nothing else happens in Accept after this Add.
            item = new PropDefinition("SDDragOverClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            item.DisplayName = "DragOver";
            item.Description = "DragOver";
            item.ConverterTypeName = "";
            item.Category = "\\Grid SD Theme Style Properties\\Drag & Drop";
            attributes = new List<System.Attribute>();
            item.AddFlag("SendToCss", "");
            item.AddFlag("Export", "true");
            item.AddFlag("JsonName", "drag_over_class");
            item.Resolvers.SetResolvers("GridSDClassThemeStyle", "SDDragOverClassReference", m_parentResolver, m_factory, false);
            item.Attributes = attributes.ToArray();
            properties.Add(item);
            #endregion //Grid SD Class Drag & Drop Style Properties

        }

        #endregion
    }
}
