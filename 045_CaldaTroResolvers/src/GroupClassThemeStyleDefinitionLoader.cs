/*
 * Builds the complete list of editable style properties for a group-class theme style by filling a
 * PropDefinitionCollection in a single pass of Accept. The collection first gets a context
 * resolver from the shared static factory. Each property is then built as a PropDefinition with a
 * name and type name, display text, a converter (and sometimes an editor) type name, a category
 * path, an optional default, string flags, and a resolver binding made from the shared parent
 * resolver and factory. Definitions are appended in source order: base theme-style fields, then
 * background, title, box, classification, extensions, mouse and keyboard, text and advanced
 * groups. Warning 1591, which reports public members without XML documentation, is turned off for
 * the whole file and restored after the namespace.
 */
#pragma warning disable 1591

namespace CaldaTro.Resolvers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using Jalnora.Common.Properties;
    using CaldaTro.Common.Resolvers;

    /// <summary>
    /// Sealed implementation of IDefinitionLoader that holds no instance state. All instances share
    /// the two static helpers below, so creating several loaders gives the same resolvers to each
    /// collection they fill.
    /// </summary>
    public sealed class GroupClassThemeStyleDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Created by the static field initializer the first time the class is used, and shared by
        /// every instance and every call to Accept. It supplies the collection's context resolver
        /// and is also passed to each SetResolvers call as the factory argument. If its constructor
        /// throws, the class cannot be initialised and the error surfaces as a
        /// TypeInitializationException.
        /// </summary>
        private static IResolverFactory m_factory = new GroupClassThemeStylePropertyResolverFactory();
        /// <summary>
        /// Shared parent resolver passed to every SetResolvers call in Accept. Neither static field
        /// is readonly, so assigning a new object to either one would change the helpers that all
        /// later Accept calls use, on any instance.
        /// </summary>
        private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();

        /// <summary>
        /// Appends the group-class theme style definitions to the given collection in a fixed
        /// order. A null collection fails at the first statement with a NullReferenceException.
        /// Nothing is cleared first, so existing entries stay and the new ones are added after
        /// them. Calling Accept twice on the same collection hands Add a second definition for each
        /// name, and how duplicates are handled is up to PropDefinitionCollection.Add.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // The context resolver is set before any definition is built, so it is already on the
            // collection when the first Add runs. It replaces any context resolver the collection
            // had before.
            properties.ContextResolver = m_factory.GetContextResolver();
            // A single local is reused for all definitions. Each block begins by assigning a new
            // PropDefinition to it, so no setting carries over from the previous block.
            PropDefinition prop;
			#region *** ThemeStyleName ***
			// First of five base theme-style entries. It registers a string under the internal
			// name ThemeStyleName but shows "Name" to the user. Primitive value types are written
			// in short form such as "System.String", while converters and custom types are given
			// as assembly-qualified strings. No flags are added, so this entry has neither
			// SendToCss nor Export.
			prop = new PropDefinition("ThemeStyleName","System.String");
			prop.DisplayName = @"Name";
			prop.Description = @"Name";
			// StringConverter is named by an assembly-qualified string rather than by a type
			// reference, so the definition stores only text and nothing in this method loads the
			// converter type.
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			// The category is a verbatim string, so the leading backslash stays a literal
			// character. The base entries use a one-level path; the group-class entries further
			// down use two levels, such as \Group Class Properties\Background.
			prop.Category = @"\Base CSS Theme Style Properties";
			// Nothing is added to this list before ToArray is called below, so Attributes receives
			// a zero-length array. Every block in this method follows the same create-then-convert
			// pattern with an empty list.
			List<Attribute> ThemeStyleNameAttributes = new List<Attribute>();
			// The resolver binding pairs the owner key "GroupClassThemeStyle" with the property's
			// own name and passes the two static helpers. Every block repeats this call, with its
			// own name as the second argument, so renaming a property means changing both the
			// PropDefinition name and this argument. The final argument is false here, as in most
			// blocks.
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			prop.Attributes = ThemeStyleNameAttributes.ToArray();
			// The definition is fully configured before it is added, so the code does not rely on
			// whether Add keeps the reference or takes a copy. After this line the local is free
			// to be reassigned by the next block.
			properties.Add(prop);
			#endregion
			#region *** ThemeStyleDescription ***
			// Same shape as ThemeStyleName: a string with StringConverter, shown as "Description",
			// with no default and no flags.
			prop = new PropDefinition("ThemeStyleDescription","System.String");
			prop.DisplayName = @"Description";
			prop.Description = @"Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Base CSS Theme Style Properties";
			List<Attribute> ThemeStyleDescriptionAttributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			prop.Attributes = ThemeStyleDescriptionAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** ThemeStyleCanRename ***
			// Boolean base entry using BooleanConverter. It is one of three definitions here that
			// set DefaultValue; the others are ResponsiveRuleId and ThemeStyleExternalClass.
			prop = new PropDefinition("ThemeStyleCanRename","System.Boolean");
			prop.DisplayName = @"CanRename";
			prop.Description = @"CanRename";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Base CSS Theme Style Properties";
			// The default is the bool true, not the string "true" used for ShouldSerializeType.
			// DefaultValue is given a bool here and a string in the next block, so both kinds of
			// value are accepted.
			prop.DefaultValue = true;
			List<Attribute> ThemeStyleCanRenameAttributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			prop.Attributes = ThemeStyleCanRenameAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** ResponsiveRuleId ***
			// Unlike the three entries above it, this base field carries an Export flag, and its
			// default is assigned as an empty string literal rather than left unset.
			prop = new PropDefinition("ResponsiveRuleId","System.String");
			prop.DisplayName = @"ResponsiveRuleId";
			prop.Description = @"ResponsiveRuleId";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Base CSS Theme Style Properties";
			prop.DefaultValue = @"";
			List<Attribute> ResponsiveRuleIdAttributes = new List<Attribute>();
			// Flags are name and value string pairs. Export is the only flag on this entry; it has
			// no SendToCss flag, unlike most group-class entries below.
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			prop.Attributes = ResponsiveRuleIdAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** ThemeStyleExternalClass ***
			// Boolean with a default of false. This is the only definition in the method that
			// never assigns ShouldSerializeType, so that property keeps the value a new
			// PropDefinition starts with. It also carries no flags.
			prop = new PropDefinition("ThemeStyleExternalClass","System.Boolean");
			prop.DisplayName = @"External class";
			prop.Description = @"External class";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\Base CSS Theme Style Properties";
			prop.DefaultValue = false;
			List<Attribute> ThemeStyleExternalClassAttributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);
			prop.Attributes = ThemeStyleExternalClassAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** background_attachment ***
			// Opens the Background category. It uses StandardValuesConverter from
			// Jalnora.Common.Properties instead of StringConverter. In this method that converter
			// goes with keyword-valued CSS properties such as repeat, border style, display,
			// cursor and the font style entries, while free-form lengths and strings keep
			// StringConverter.
			prop = new PropDefinition("background_attachment","System.String");
			prop.DisplayName = @"BackgroundAttachment";
			prop.Description = @"If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Background";
			List<Attribute> background_attachmentAttributes = new List<Attribute>();
			// SendToCss is added here with an empty value. Other entries pass "All" or a
			// comma-separated list of target names; in every case the flag itself is present.
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "background_attachment", m_parentResolver, m_factory, false);
			prop.Attributes = background_attachmentAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** background_color ***
			// A colour held in a custom type named by an assembly-qualified string without a
			// version part. ConverterTypeName is set to an empty string instead of a converter
			// name, as it is on every custom-typed entry in this method.
			prop = new PropDefinition("background_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Background Color";
			prop.Description = @"Sets the background color of an element.";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Background";
			List<Attribute> background_colorAttributes = new List<Attribute>();
			// SendToCss "All" plus Export "true" is the most common flag pair in this method, used
			// on nearly all box and background entries.
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			// One of four SetResolvers calls in this method whose last argument is true; the
			// others are border_style, border_width and color. All other calls pass false.
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			prop.Attributes = background_colorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** background_image ***
			// Background image held in a localizable image reference type, again with an empty
			// converter name. Like background_color, it sends to CSS with "All".
			prop = new PropDefinition("background_image","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Background Image";
			// This verbatim description runs over two source lines, so the line break becomes part
			// of the stored text.
			prop.Description = @"Sets the background image of an element.
Format: url(url) (f.e.: url(file://filename)";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Background";
			List<Attribute> background_imageAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			prop.Attributes = background_imageAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** background_position ***
			// A free-form string with StringConverter, unlike attachment and repeat on either side
			// of it, which use StandardValuesConverter. Its SendToCss value is empty and Export is
			// true.
			prop = new PropDefinition("background_position","System.String");
			prop.DisplayName = @"Background Position";
			prop.Description = @"Background Position";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Background";
			List<Attribute> background_positionAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "background_position", m_parentResolver, m_factory, false);
			prop.Attributes = background_positionAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** background_repeat ***
			// Keyword entry with StandardValuesConverter, the same flag pair as
			// background_attachment, and the last entry in the Background category.
			prop = new PropDefinition("background_repeat","System.String");
			prop.DisplayName = @"BackgroundRepeat";
			prop.Description = @"If a background image is specified, the value of this property determines how/if the image is repeated.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Background";
			List<Attribute> background_repeatAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "background_repeat", m_parentResolver, m_factory, false);
			prop.Attributes = background_repeatAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** title_font_family ***
			// Opens the Title category. Besides a converter, this entry names an editor type
			// through EditorTypeName. Only this entry and font_family in the Text category set an
			// editor.
			prop = new PropDefinition("title_font_family","System.String");
			prop.DisplayName = @"FontFamily";
			prop.Description = @"FontFamily";
			prop.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Title";
			List<Attribute> title_font_familyAttributes = new List<Attribute>();
			// The SendToCss value is a comma-separated list of three target names.
			// title_background_color lists only Title and Footer, which makes it the only title
			// entry with SendToCss that leaves out UniformTitle.
			prop.AddFlag("SendToCss", "UniformTitle,Title,Footer");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "title_font_family", m_parentResolver, m_factory, false);
			prop.Attributes = title_font_familyAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** title_font_size ***
			// Title font size kept as a string with StringConverter, so units are part of the
			// text.
			prop = new PropDefinition("title_font_size","System.String");
			prop.DisplayName = @"FontSize";
			prop.Description = @"FontSize";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Title";
			List<Attribute> title_font_sizeAttributes = new List<Attribute>();
			// DefaultLengthUnit with the value "pt" is added before SendToCss. font_size in the
			// Text category repeats this, and they are the only two entries in the method that
			// carry it.
			prop.AddFlag("DefaultLengthUnit", "pt");
			prop.AddFlag("SendToCss", "UniformTitle,Title,Footer");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "title_font_size", m_parentResolver, m_factory, false);
			prop.Attributes = title_font_sizeAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** title_font_style ***
			// Keyword entry using StandardValuesConverter with the same three-target SendToCss
			// list as the other title font entries.
			prop = new PropDefinition("title_font_style","System.String");
			prop.DisplayName = @"FontStyle";
			prop.Description = @"FontStyle";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Title";
			List<Attribute> title_font_styleAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "UniformTitle,Title,Footer");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "title_font_style", m_parentResolver, m_factory, false);
			prop.Attributes = title_font_styleAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** title_font_variant ***
			// Title font variant, built like title_font_style: StandardValuesConverter, three
			// title targets and Export true.
			prop = new PropDefinition("title_font_variant","System.String");
			prop.DisplayName = @"FontVariant";
			prop.Description = @"FontVariant";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Title";
			List<Attribute> title_font_variantAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "UniformTitle,Title,Footer");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "title_font_variant", m_parentResolver, m_factory, false);
			prop.Attributes = title_font_variantAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** title_font_weight ***
			// Title font weight, with the same converter and flags as the title style and variant
			// entries.
			prop = new PropDefinition("title_font_weight","System.String");
			prop.DisplayName = @"FontWeight";
			prop.Description = @"FontWeight";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Title";
			List<Attribute> title_font_weightAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "UniformTitle,Title,Footer");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "title_font_weight", m_parentResolver, m_factory, false);
			prop.Attributes = title_font_weightAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** title_text_decoration ***
			// Title text decoration, the last keyword entry in the title group, with the same
			// three SendToCss targets.
			prop = new PropDefinition("title_text_decoration","System.String");
			prop.DisplayName = @"TextDecoration";
			prop.Description = @"TextDecoration";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Title";
			List<Attribute> title_text_decorationAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "UniformTitle,Title,Footer");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "title_text_decoration", m_parentResolver, m_factory, false);
			prop.Attributes = title_text_decorationAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** title_background_color ***
			// Title background colour in the custom colour type. Its SendToCss list is Title and
			// Footer only, two names instead of the three used by the neighbouring title entries.
			prop = new PropDefinition("title_background_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Title Back Color";
			prop.Description = @"Title Back Color";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Title";
			List<Attribute> title_background_colorAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "Title,Footer");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "title_background_color", m_parentResolver, m_factory, false);
			prop.Attributes = title_background_colorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** title_font ***
			// Composite title font type with no flags at all. The separate title_font_* string
			// entries each carry SendToCss and Export. The Text category shows the same split
			// between font and font_family with its siblings.
			prop = new PropDefinition("title_font","CaldaTro.Common.Objects.Themes.CustomTypes.ThemeTitleFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Title Font";
			prop.Description = @"Title Font";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Title";
			List<Attribute> title_fontAttributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "title_font", m_parentResolver, m_factory, false);
			prop.Attributes = title_fontAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** title_color ***
			// Title foreground colour in the custom colour type, sent to all three title targets
			// and exported.
			prop = new PropDefinition("title_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Title Fore Color";
			prop.Description = @"Title Fore Color";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Title";
			List<Attribute> title_colorAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "UniformTitle,Title,Footer");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "title_color", m_parentResolver, m_factory, false);
			prop.Attributes = title_colorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_bottom ***
			// Opens the Box category, which holds most definitions here: borders, radii, shadows,
			// positioning, margin, padding, sizing and visibility. The per-side border shorthands
			// are free-form strings with SendToCss All.
			prop = new PropDefinition("border_bottom","System.String");
			prop.DisplayName = @"Border Bottom";
			prop.Description = @"Border Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_bottomAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = border_bottomAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_color ***
			// A multiple-colour composite type. Its flags are only SilentReset and NoParent, with
			// no SendToCss and no Export. The four per-side colour entries that follow carry
			// SendToCss All and Export true instead. SilentReset and NoParent also appear, in
			// either order, on margin, padding, box_shadow and text_shadow.
			prop = new PropDefinition("border_color","CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"BorderColor";
			prop.Description = @"Sets the color of the four borders.";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_colorAttributes = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_color", m_parentResolver, m_factory, false);
			prop.Attributes = border_colorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_bottom_color ***
			// Per-side border colour in the single custom colour type, not the multiple-colour
			// type above, with SendToCss All and Export true.
			prop = new PropDefinition("border_bottom_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Border Bottom Color";
			prop.Description = @"Border Bottom Color";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_bottom_colorAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory, false);
			prop.Attributes = border_bottom_colorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_left_color ***
			// Left border colour, built exactly like border_bottom_color apart from its name and
			// label.
			prop = new PropDefinition("border_left_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Border Left Color";
			prop.Description = @"Border Left Color";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_left_colorAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_left_color", m_parentResolver, m_factory, false);
			prop.Attributes = border_left_colorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_right_color ***
			// Right border colour, again built like border_bottom_color.
			prop = new PropDefinition("border_right_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Border Right Color";
			prop.Description = @"Border Right Color";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_right_colorAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_right_color", m_parentResolver, m_factory, false);
			prop.Attributes = border_right_colorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_top_color ***
			// Top border colour, the last of the four per-side colour entries.
			prop = new PropDefinition("border_top_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Border Top Color";
			prop.Description = @"Border Top Color";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_top_colorAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_top_color", m_parentResolver, m_factory, false);
			prop.Attributes = border_top_colorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_left ***
			// Left border shorthand as a free-form string, with the same flags as border_bottom.
			prop = new PropDefinition("border_left","System.String");
			prop.DisplayName = @"Border Left";
			prop.Description = @"Border Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_leftAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_left", m_parentResolver, m_factory, false);
			prop.Attributes = border_leftAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_right ***
			// Right border shorthand, built like border_left.
			prop = new PropDefinition("border_right","System.String");
			prop.DisplayName = @"Border Right";
			prop.Description = @"Border Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_rightAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_right", m_parentResolver, m_factory, false);
			prop.Attributes = border_rightAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_style ***
			// Border style uses StandardValuesConverter, since its values are keywords, and sets
			// SendToCss to an all-capital value instead of "All".
			prop = new PropDefinition("border_style","System.String");
			prop.DisplayName = @"Border Style";
			prop.Description = @"Sets the style of the four borders.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_styleAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "ALL");
			prop.AddFlag("Export", "true");
			// Second of the four SetResolvers calls that pass true as the last argument.
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_style", m_parentResolver, m_factory, true);
			prop.Attributes = border_styleAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_top ***
			// Top border shorthand. It is defined after border_style, so per-side shorthands are
			// not grouped together in the collection order.
			prop = new PropDefinition("border_top","System.String");
			prop.DisplayName = @"Border Top";
			prop.Description = @"Border Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_topAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_top", m_parentResolver, m_factory, false);
			prop.Attributes = border_topAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_width ***
			// Width for all four borders as one free-form string with StringConverter.
			prop = new PropDefinition("border_width","System.String");
			prop.DisplayName = @"Border Width";
			prop.Description = @"Sets the width of the four borders.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_widthAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			// Third SetResolvers call that passes true as the last argument; the fourth is on
			// color in the Text category.
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_width", m_parentResolver, m_factory, true);
			prop.Attributes = border_widthAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_radius ***
			// Composite radius type with no flags. The four corner entries after it are plain
			// strings with SendToCss All and Export true, and all four reuse this entry's
			// description text.
			prop = new PropDefinition("border_radius","CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Border Radius";
			prop.Description = @"Sets the radius of the borders's corners.";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_radiusAttributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_radius", m_parentResolver, m_factory, false);
			prop.Attributes = border_radiusAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_top_left_radius ***
			// Top-left corner radius as a string. Only the DisplayName sets the four corner
			// entries apart for the user; their descriptions are identical.
			prop = new PropDefinition("border_top_left_radius","System.String");
			prop.DisplayName = @"Top Left Radius";
			prop.Description = @"Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_top_left_radiusAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory, false);
			prop.Attributes = border_top_left_radiusAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_top_right_radius ***
			// Top-right corner radius, built like the top-left entry.
			prop = new PropDefinition("border_top_right_radius","System.String");
			prop.DisplayName = @"Top Right Radius";
			prop.Description = @"Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_top_right_radiusAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory, false);
			prop.Attributes = border_top_right_radiusAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_bottom_right_radius ***
			// Bottom-right corner radius. The corners are added clockwise from top-left.
			prop = new PropDefinition("border_bottom_right_radius","System.String");
			prop.DisplayName = @"Bottom Right Radius";
			prop.Description = @"Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_bottom_right_radiusAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory, false);
			prop.Attributes = border_bottom_right_radiusAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** border_bottom_left_radius ***
			// Bottom-left corner radius, the last corner entry.
			prop = new PropDefinition("border_bottom_left_radius","System.String");
			prop.DisplayName = @"Bottom Left Radius";
			prop.Description = @"Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> border_bottom_left_radiusAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory, false);
			prop.Attributes = border_bottom_left_radiusAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** bottom ***
			// Positional offset as a free-form string with SendToCss All.
			prop = new PropDefinition("bottom","System.String");
			prop.DisplayName = @"Bottom";
			prop.Description = @"Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> bottomAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "bottom", m_parentResolver, m_factory, false);
			prop.Attributes = bottomAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** box_sizing ***
			// Keyword entry with StandardValuesConverter and an empty SendToCss value.
			prop = new PropDefinition("box_sizing","System.String");
			prop.DisplayName = @"BoxSizing";
			prop.Description = @"BoxSizing";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> box_sizingAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "box_sizing", m_parentResolver, m_factory, false);
			prop.Attributes = box_sizingAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** box_shadow ***
			// Composite box shadow type. It is one of two entries, with text_shadow, whose Export
			// flag is "false" and which add SendDefaultToCss "true". It also carries SilentReset,
			// NoParent and SendToCss All.
			prop = new PropDefinition("box_shadow","CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Box Shadow";
			prop.Description = @"Attaches one or more drop-shadows to the box";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> box_shadowAttributes = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("SendDefaultToCss", "true");
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "box_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = box_shadowAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** h_boxshadow ***
			// This entry and the five after it (v_boxshadow, boxblur, boxspread, boxshadow_color,
			// boxshadow_inset) each carry ForceParent with an empty value and Export true, but no
			// SendToCss. box_shadow above carries NoParent instead.
			prop = new PropDefinition("h_boxshadow","System.String");
			prop.DisplayName = @"Horizontal";
			prop.Description = @"Required. The position of the horizontal shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> h_boxshadowAttributes = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory, false);
			prop.Attributes = h_boxshadowAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** v_boxshadow ***
			// Vertical shadow offset as a string, with the same ForceParent and Export pair as
			// h_boxshadow.
			prop = new PropDefinition("v_boxshadow","System.String");
			prop.DisplayName = @"Vertical";
			prop.Description = @"Required. The position of the vertical shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> v_boxshadowAttributes = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory, false);
			prop.Attributes = v_boxshadowAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** boxblur ***
			// Blur distance as a string. Export is added before ForceParent here, the reverse of
			// the two entries above; the set of flags is the same.
			prop = new PropDefinition("boxblur","System.String");
			prop.DisplayName = @"Blur";
			prop.Description = @"The blur distance";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> boxblurAttributes = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "boxblur", m_parentResolver, m_factory, false);
			prop.Attributes = boxblurAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** boxspread ***
			// Spread size as a string, with the same flags as boxblur.
			prop = new PropDefinition("boxspread","System.String");
			prop.DisplayName = @"Spread";
			prop.Description = @"The size of the shadow";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> boxspreadAttributes = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "boxspread", m_parentResolver, m_factory, false);
			prop.Attributes = boxspreadAttributes.ToArray();
			properties.Add(prop);
			#endregion
			
#region *** boxshadow_color ***
			// Shadow colour in the single custom colour type, with ForceParent and Export true.
			prop = new PropDefinition("boxshadow_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Color";
			prop.Description = @"The color of the shadow.";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> boxshadow_colorAttributes = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory, false);
			prop.Attributes = boxshadow_colorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** boxshadow_inset ***
			// Inset keyword for the box shadow with StandardValuesConverter. It is the last of the
			// six ForceParent parts of box_shadow.
			prop = new PropDefinition("boxshadow_inset","System.String");
			prop.DisplayName = @"Inset";
			prop.Description = @"Changes the shadow from an outer shadow (outset) to an inner shadow";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> boxshadow_insetAttributes = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory, false);
			prop.Attributes = boxshadow_insetAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** clear ***
			// Keyword entry with StandardValuesConverter and an empty SendToCss value.
			prop = new PropDefinition("clear","System.String");
			prop.DisplayName = @"Clear";
			prop.Description = @"Specifies if an element allows floating elements on its sides.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> clearAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "clear", m_parentResolver, m_factory, false);
			prop.Attributes = clearAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** float ***
			// Float keyword, with the same converter and flags as clear.
			prop = new PropDefinition("float","System.String");
			prop.DisplayName = @"Float";
			prop.Description = @"With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> floatAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "float", m_parentResolver, m_factory, false);
			prop.Attributes = floatAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** ime_mode ***
			// Keyword entry with StandardValuesConverter and the same flag pair as clear and
			// float.
			prop = new PropDefinition("ime_mode","System.String");
			prop.DisplayName = @"ImeMode";
			prop.Description = @"ImeMode";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> ime_modeAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "ime_mode", m_parentResolver, m_factory, false);
			prop.Attributes = ime_modeAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** left ***
			// Left positional offset as a free-form string, with SendToCss All like bottom, right
			// and top.
			prop = new PropDefinition("left","System.String");
			prop.DisplayName = @"Left";
			prop.Description = @"Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> leftAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "left", m_parentResolver, m_factory, false);
			prop.Attributes = leftAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** margin ***
			// Composite margin type with NoParent and SilentReset and no SendToCss or Export. The
			// four margin sides below are not marked ForceParent, unlike the shadow parts; each
			// carries SendToCss All and Export true.
			prop = new PropDefinition("margin","CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Margin";
			// Verbatim description that runs over two source lines, so its line break is stored in
			// the text.
			prop.Description = @"Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).
If four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> marginAttributes = new List<Attribute>();
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SilentReset", "");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "margin", m_parentResolver, m_factory, false);
			prop.Attributes = marginAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** margin_bottom ***
			// Bottom margin as a free-form string with StringConverter.
			prop = new PropDefinition("margin_bottom","System.String");
			prop.DisplayName = @"Margin Bottom";
			prop.Description = @"Margin Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> margin_bottomAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "margin_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = margin_bottomAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** margin_left ***
			// Left margin, built like margin_bottom.
			prop = new PropDefinition("margin_left","System.String");
			prop.DisplayName = @"Margin Left";
			prop.Description = @"Margin Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> margin_leftAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "margin_left", m_parentResolver, m_factory, false);
			prop.Attributes = margin_leftAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** margin_right ***
			// Right margin, built like margin_bottom.
			prop = new PropDefinition("margin_right","System.String");
			prop.DisplayName = @"Margin Right";
			prop.Description = @"Margin Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> margin_rightAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "margin_right", m_parentResolver, m_factory, false);
			prop.Attributes = margin_rightAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** margin_top ***
			// Top margin, the last of the four margin sides. Sides are added bottom, left, right,
			// top.
			prop = new PropDefinition("margin_top","System.String");
			prop.DisplayName = @"Margin Top";
			prop.Description = @"Margin Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> margin_topAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "margin_top", m_parentResolver, m_factory, false);
			prop.Attributes = margin_topAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** overflow ***
			// Overflow keyword with StandardValuesConverter and an empty SendToCss value.
			prop = new PropDefinition("overflow","System.String");
			prop.DisplayName = @"Overflow";
			prop.Description = @"Overflow";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> overflowAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "overflow", m_parentResolver, m_factory, false);
			prop.Attributes = overflowAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** padding ***
			// Composite padding type with SilentReset and NoParent, mirroring margin. Its verbatim
			// description spans three source lines, so both line breaks are part of the stored
			// text.
			prop = new PropDefinition("padding","CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Padding";
			prop.Description = @"Padding: space between the content and the border.
Sets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).
If four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> paddingAttributes = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "padding", m_parentResolver, m_factory, false);
			prop.Attributes = paddingAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** padding_bottom ***
			// Bottom padding as a free-form string with SendToCss All and Export true.
			prop = new PropDefinition("padding_bottom","System.String");
			prop.DisplayName = @"PaddingBottom";
			prop.Description = @"PaddingBottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> padding_bottomAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "padding_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = padding_bottomAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** padding_left ***
			// Left padding, built like padding_bottom.
			prop = new PropDefinition("padding_left","System.String");
			prop.DisplayName = @"PaddingLeft";
			prop.Description = @"PaddingLeft";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> padding_leftAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "padding_left", m_parentResolver, m_factory, false);
			prop.Attributes = padding_leftAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** padding_right ***
			// Right padding, built like padding_bottom.
			prop = new PropDefinition("padding_right","System.String");
			prop.DisplayName = @"PaddingRight";
			prop.Description = @"PaddingRight";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> padding_rightAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "padding_right", m_parentResolver, m_factory, false);
			prop.Attributes = padding_rightAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** padding_top ***
			// Top padding, the last padding side, in the same bottom, left, right, top order as
			// the margins.
			prop = new PropDefinition("padding_top","System.String");
			prop.DisplayName = @"PaddingTop";
			prop.Description = @"PaddingTop";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> padding_topAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "padding_top", m_parentResolver, m_factory, false);
			prop.Attributes = padding_topAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** position ***
			// Position keyword with StandardValuesConverter, but unlike most keyword entries its
			// SendToCss value is "All" rather than empty.
			prop = new PropDefinition("position","System.String");
			prop.DisplayName = @"Position";
			prop.Description = @"Position";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> positionAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "position", m_parentResolver, m_factory, false);
			prop.Attributes = positionAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** right ***
			// Right positional offset as a free-form string.
			prop = new PropDefinition("right","System.String");
			prop.DisplayName = @"Right";
			prop.Description = @"Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> rightAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "right", m_parentResolver, m_factory, false);
			prop.Attributes = rightAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** top ***
			// Top positional offset as a free-form string.
			prop = new PropDefinition("top","System.String");
			prop.DisplayName = @"Top";
			prop.Description = @"Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> topAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "top", m_parentResolver, m_factory, false);
			prop.Attributes = topAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** z_index ***
			// Stacking order kept as a string with StringConverter, so this definition applies no
			// numeric check to the value.
			prop = new PropDefinition("z_index","System.String");
			prop.DisplayName = @"Z-Index";
			prop.Description = @"Z-Index";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> z_indexAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "z_index", m_parentResolver, m_factory, false);
			prop.Attributes = z_indexAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** visibility ***
			// Visibility keyword with StandardValuesConverter and an empty SendToCss value.
			prop = new PropDefinition("visibility","System.String");
			prop.DisplayName = @"Visibility";
			prop.Description = @"Visibility";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> visibilityAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "visibility", m_parentResolver, m_factory, false);
			prop.Attributes = visibilityAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** height ***
			// Height as a free-form string with SendToCss All.
			prop = new PropDefinition("height","System.String");
			prop.DisplayName = @"Height";
			prop.Description = @"Height";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> heightAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "height", m_parentResolver, m_factory, false);
			prop.Attributes = heightAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** max_height ***
			// Maximum height as a string. The description lists the accepted forms, but
			// StringConverter does not enforce them.
			prop = new PropDefinition("max_height","System.String");
			prop.DisplayName = @"Max-Height";
			prop.Description = @"Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> max_heightAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "max_height", m_parentResolver, m_factory, false);
			prop.Attributes = max_heightAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** min_height ***
			// Minimum height as a string, built like max_height.
			prop = new PropDefinition("min_height","System.String");
			prop.DisplayName = @"Min-Height";
			prop.Description = @"Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> min_heightAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "min_height", m_parentResolver, m_factory, false);
			prop.Attributes = min_heightAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** width ***
			// Width as a free-form string with SendToCss All.
			prop = new PropDefinition("width","System.String");
			prop.DisplayName = @"Width";
			prop.Description = @"Width";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> widthAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "width", m_parentResolver, m_factory, false);
			prop.Attributes = widthAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** max_width ***
			// Maximum width, built like max_height.
			prop = new PropDefinition("max_width","System.String");
			prop.DisplayName = @"Max-Width";
			prop.Description = @"Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> max_widthAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "max_width", m_parentResolver, m_factory, false);
			prop.Attributes = max_widthAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** min_width ***
			// Minimum width, the last entry in the Box category.
			prop = new PropDefinition("min_width","System.String");
			prop.DisplayName = @"Min-Width";
			prop.Description = @"Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Box";
			List<Attribute> min_widthAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "min_width", m_parentResolver, m_factory, false);
			prop.Attributes = min_widthAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** display ***
			// Opens the Classification category with a keyword entry that uses
			// StandardValuesConverter.
			prop = new PropDefinition("display","System.String");
			prop.DisplayName = @"Display";
			prop.Description = @"This property describes how/if an element is displayed on the canvas.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Classification";
			List<Attribute> displayAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "display", m_parentResolver, m_factory, false);
			prop.Attributes = displayAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** list_style_image ***
			// List marker image in the localizable image reference type. Unlike background_image,
			// its SendToCss value is empty rather than "All".
			prop = new PropDefinition("list_style_image","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"ListStyleImage";
			prop.Description = @"Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Classification";
			List<Attribute> list_style_imageAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "list_style_image", m_parentResolver, m_factory, false);
			prop.Attributes = list_style_imageAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** list_style_position ***
			// Keyword entry with StandardValuesConverter. Its verbatim description spans two
			// source lines, so the line break is part of the text.
			prop = new PropDefinition("list_style_position","System.String");
			prop.DisplayName = @"ListStylePosition";
			prop.Description = @"Determines how the list-item marker is drawn with regard to the content.
Format: url(url) (f.e.: url(file://filename)";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Classification";
			List<Attribute> list_style_positionAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "list_style_position", m_parentResolver, m_factory, false);
			prop.Attributes = list_style_positionAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** list_style_type ***
			// List marker type keyword with StandardValuesConverter and an empty SendToCss value.
			prop = new PropDefinition("list_style_type","System.String");
			prop.DisplayName = @"ListStyleType";
			prop.Description = @"Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Classification";
			List<Attribute> list_style_typeAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "list_style_type", m_parentResolver, m_factory, false);
			prop.Attributes = list_style_typeAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** white_space ***
			// White-space keyword, the last entry in the Classification category.
			prop = new PropDefinition("white_space","System.String");
			prop.DisplayName = @"WhiteSpace";
			prop.Description = @"Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Classification";
			List<Attribute> white_spaceAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "white_space", m_parentResolver, m_factory, false);
			prop.Attributes = white_spaceAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** _moz_box_sizing ***
			// The only entry in the Extensions category: a keyword entry with
			// StandardValuesConverter, an empty SendToCss value and Export true.
			prop = new PropDefinition("_moz_box_sizing","System.String");
			prop.DisplayName = @"MozBoxSizing";
			prop.Description = @"MozBoxSizing";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Extensions";
			List<Attribute> _moz_box_sizingAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory, false);
			prop.Attributes = _moz_box_sizingAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** cursor ***
			// The only entry in the Mouse and Keyboard category, built as a keyword entry like
			// box_sizing.
			prop = new PropDefinition("cursor","System.String");
			prop.DisplayName = @"Cursor";
			prop.Description = @"Cursor";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Mouse and Keyboard";
			List<Attribute> cursorAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "cursor", m_parentResolver, m_factory, false);
			prop.Attributes = cursorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** font ***
			// Opens the Text category with a composite font type that has no flags. The font_*
			// string entries that follow each carry SendToCss and Export.
			prop = new PropDefinition("font","CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Font";
			prop.Description = @"Font";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> fontAttributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "font", m_parentResolver, m_factory, false);
			prop.Attributes = fontAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** font_family ***
			// Second and last entry in this method with an EditorTypeName, using the same editor
			// as title_font_family.
			prop = new PropDefinition("font_family","System.String");
			prop.DisplayName = @"FontFamily";
			prop.Description = @"FontFamily";
			prop.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> font_familyAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "font_family", m_parentResolver, m_factory, false);
			prop.Attributes = font_familyAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** font_size ***
			// Font size as a string. Its DefaultLengthUnit "pt" flag matches title_font_size, and
			// here SendToCss is empty instead of the title target list.
			prop = new PropDefinition("font_size","System.String");
			prop.DisplayName = @"FontSize";
			prop.Description = @"FontSize";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> font_sizeAttributes = new List<Attribute>();
			prop.AddFlag("DefaultLengthUnit", "pt");
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "font_size", m_parentResolver, m_factory, false);
			prop.Attributes = font_sizeAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** font_style ***
			// Font style keyword with StandardValuesConverter and an empty SendToCss value.
			prop = new PropDefinition("font_style","System.String");
			prop.DisplayName = @"FontStyle";
			prop.Description = @"FontStyle";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> font_styleAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "font_style", m_parentResolver, m_factory, false);
			prop.Attributes = font_styleAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** font_variant ***
			// Font variant keyword, built like font_style.
			prop = new PropDefinition("font_variant","System.String");
			prop.DisplayName = @"FontVariant";
			prop.Description = @"FontVariant";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> font_variantAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "font_variant", m_parentResolver, m_factory, false);
			prop.Attributes = font_variantAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** font_weight ***
			// Font weight keyword, built like font_style.
			prop = new PropDefinition("font_weight","System.String");
			prop.DisplayName = @"FontWeight";
			prop.Description = @"FontWeight";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> font_weightAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "font_weight", m_parentResolver, m_factory, false);
			prop.Attributes = font_weightAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** text_decoration ***
			// Text decoration keyword, built like font_style.
			prop = new PropDefinition("text_decoration","System.String");
			prop.DisplayName = @"TextDecoration";
			prop.Description = @"TextDecoration";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> text_decorationAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "text_decoration", m_parentResolver, m_factory, false);
			prop.Attributes = text_decorationAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** color ***
			// Foreground colour in the single custom colour type. Its SendToCss value is empty,
			// while most other colour entries use "All".
			prop = new PropDefinition("color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Forecolor";
			prop.Description = @"Forecolor";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> colorAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			// Fourth and last SetResolvers call in this method that passes true as the final
			// argument.
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "color", m_parentResolver, m_factory, true);
			prop.Attributes = colorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** letter_spacing ***
			// Extra spacing between characters as a free-form string with StringConverter.
			prop = new PropDefinition("letter_spacing","System.String");
			prop.DisplayName = @"LetterSpacing";
			prop.Description = @"Indicates an addition to the default space between characters. It may also be influenced by justification.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> letter_spacingAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "letter_spacing", m_parentResolver, m_factory, false);
			prop.Attributes = letter_spacingAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** text_align ***
			// Alignment keyword with StandardValuesConverter and an empty SendToCss value.
			prop = new PropDefinition("text_align","System.String");
			prop.DisplayName = @"TextAlign";
			prop.Description = @"Describes how text is aligned within the element.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> text_alignAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "text_align", m_parentResolver, m_factory, false);
			prop.Attributes = text_alignAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** text_indent ***
			// First-line indentation as a free-form string with StringConverter.
			prop = new PropDefinition("text_indent","System.String");
			prop.DisplayName = @"TextIndent";
			prop.Description = @"Specifies the indentation that appears before the first formatted line.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> text_indentAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "text_indent", m_parentResolver, m_factory, false);
			prop.Attributes = text_indentAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** text_transform ***
			// Case transform keyword with StandardValuesConverter.
			prop = new PropDefinition("text_transform","System.String");
			prop.DisplayName = @"TextTransform";
			prop.Description = @"TextTransform";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> text_transformAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "text_transform", m_parentResolver, m_factory, false);
			prop.Attributes = text_transformAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** vertical_align ***
			// Vertical alignment keyword with StandardValuesConverter and an empty SendToCss
			// value.
			prop = new PropDefinition("vertical_align","System.String");
			prop.DisplayName = @"VerticalAlign";
			prop.Description = @"Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> vertical_alignAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "vertical_align", m_parentResolver, m_factory, false);
			prop.Attributes = vertical_alignAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** word_spacing ***
			// Extra spacing between words as a free-form string, built like letter_spacing.
			prop = new PropDefinition("word_spacing","System.String");
			prop.DisplayName = @"WordSpacing";
			prop.Description = @"Indicates an addition to the default space between words. It may also be influenced by justification.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> word_spacingAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "word_spacing", m_parentResolver, m_factory, false);
			prop.Attributes = word_spacingAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** text_overflow ***
			// Text overflow keyword with StandardValuesConverter.
			prop = new PropDefinition("text_overflow","System.String");
			prop.DisplayName = @"Text Overflow";
			prop.Description = @"Specifies what should happen when text overflows the containing element";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> text_overflowAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "text_overflow", m_parentResolver, m_factory, false);
			prop.Attributes = text_overflowAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** text_shadow ***
			// Composite text shadow type. Like box_shadow, it carries SilentReset, NoParent,
			// SendToCss All, SendDefaultToCss "true" and Export "false", though the flags are
			// added in a different order.
			prop = new PropDefinition("text_shadow","CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Text Shadow";
			prop.Description = @"Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> text_shadowAttributes = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "false");
			prop.AddFlag("SendDefaultToCss", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "text_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = text_shadowAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** h_shadow ***
			// This entry and the three after it (v_shadow, blur, shadow_color) are the parts of
			// text_shadow. Each carries ForceParent and Export true and no SendToCss.
			prop = new PropDefinition("h_shadow","System.String");
			prop.DisplayName = @"Horizontal Shadow";
			prop.Description = @"The position of the horizontal shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> h_shadowAttributes = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "h_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = h_shadowAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** v_shadow ***
			// Vertical text-shadow offset as a string, with the same flags as h_shadow.
			prop = new PropDefinition("v_shadow","System.String");
			prop.DisplayName = @"Vertical Shadow";
			prop.Description = @"The position of the vertical shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> v_shadowAttributes = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "v_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = v_shadowAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** blur ***
			// Text-shadow blur distance. Its internal name is blur, distinct from boxblur used for
			// the box shadow, so the two can coexist in one collection.
			prop = new PropDefinition("blur","System.String");
			prop.DisplayName = @"Blur";
			prop.Description = @"The blur distance";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> blurAttributes = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "blur", m_parentResolver, m_factory, false);
			prop.Attributes = blurAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** shadow_color ***
			// Text-shadow colour in the single custom colour type, the last ForceParent entry.
			prop = new PropDefinition("shadow_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = @"Shadow Color";
			prop.Description = @"The color of the shadow.";
			prop.ConverterTypeName = ""; 
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Text";
			List<Attribute> shadow_colorAttributes = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "shadow_color", m_parentResolver, m_factory, false);
			prop.Attributes = shadow_colorAttributes.ToArray();
			properties.Add(prop);
			#endregion
			#region *** customCssProperties ***
			// Final entry and the only one in the Advanced category: a free-form string with
			// StringConverter, an empty SendToCss value and Export true. Adding it completes
			// Accept.
			prop = new PropDefinition("customCssProperties","System.String");
			prop.DisplayName = @"Custom Properties";
			prop.Description = @"Custom Properties";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Group Class Properties\Advanced";
			List<Attribute> customCssPropertiesAttributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GroupClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
			prop.Attributes = customCssPropertiesAttributes.ToArray();
			properties.Add(prop);
			#endregion
        }
    }
}
#pragma warning restore 1591
