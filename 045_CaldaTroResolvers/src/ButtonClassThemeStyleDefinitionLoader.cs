/*
 * Registers the editable property definitions of a button theme style. Accept first gives the
 * collection a context resolver from the shared static factory, then builds 93 PropDefinition
 * objects one after another and adds each to the collection in turn. Each definition gets a type
 * name, display text, a converter type name, a backslash-separated category path and optional
 * flags through AddFlag. It also gets resolvers wired by SetResolvers from the same two static
 * objects, the class key "ButtonClassThemeStyle" and its own name. The factory and parent resolver
 * are static and shared by every instance and every call, so the loader keeps no state of its own
 * between calls.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Implements IDefinitionLoader with a single Accept method and two static fields. Because it
    /// is sealed, no subclass can add to or replace the set of definitions that Accept writes
    /// below.
    /// </summary>
    public sealed class ButtonClassThemeStyleDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Fills the given collection in place and returns nothing. Nothing here checks for names
        /// already present, so a second call on the same collection passes every name to Add again.
        /// A null argument fails at the first statement, where ContextResolver is assigned, before
        /// any definition is built.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // Set before any definition is added, so the context resolver is on the collection by
            // the time the first Add runs. It comes from the same static factory that each
            // SetResolvers call below receives, which ties the collection and all its definitions
            // to one factory.
            properties.ContextResolver = m_factory.GetContextResolver();
			
			// A single local is reused for every block. Each block starts by assigning a fresh
			// PropDefinition, so no setting from the previous definition carries over. The object
			// passed to the previous Add is not touched again.
			PropDefinition prop;
			
			// The constructor takes the property name first and the type name second, the type as
			// a string rather than a Type. The same name is repeated as the second argument of
			// SetResolvers in this block. Every block keeps the two equal, so renaming a property
			// means changing both.
			prop = new PropDefinition("ThemeStyleName", "System.String");
			prop.DisplayName = "Name";
			prop.Description = "Name";
			// The converter is named by an assembly-qualified string. Since it is only text, the
			// compiler does not catch a mistyped name. String-typed definitions here use either
			// the framework StringConverter or StandardValuesConverter, while custom-typed ones
			// further down set an empty name instead.
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType takes the string "true", not a bool. Most blocks set it. The
			// ones that leave it unset are ThemeStyleExternalClass, ButtonBorderStyle and
			// ButtonImagesBuilder.
			prop.ShouldSerializeType = "true";
			// The doubled backslashes are C# escapes, so the runtime value is \Base CSS Theme
			// Style Properties, a single level. Later paths such as "\\Button Theme Style
			// Properties\\Box" become \Button Theme Style Properties\Box, which is two levels, and
			// the Border Style blocks reach three.
			prop.Category = "\\Base CSS Theme Style Properties";
			// Each block creates its own list and never adds to it. The array assigned to
			// Attributes is therefore zero-length for every definition in this method; the list
			// exists only to produce that array.
			List<Attribute> list44 = new List<Attribute>();
			// The arguments are the class key, this property's name, the shared parent resolver,
			// the shared factory and a final bool. The bool is false here and in all but five
			// blocks: background_color, border_style, border_width, color and ButtonBorderStyle
			// pass true.
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			// ToArray on an empty list returns a new zero-length array, not null, so anything
			// reading Attributes gets an empty array for this definition and every other one built
			// here.
			prop.Attributes = list44.ToArray();
			// Added only after every setting is in place. The next block reassigns the local, so
			// nothing later in this method changes this definition once it is in the collection.
			properties.Add(prop);
			
			// Same settings as ThemeStyleName apart from the name and display text. Neither of
			// these first two definitions sets a DefaultValue or any flag.
			prop = new PropDefinition("ThemeStyleDescription", "System.String");
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base CSS Theme Style Properties";
			List<Attribute> list45 = new List<Attribute>();
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			prop.Attributes = list45.ToArray();
			properties.Add(prop);
			
			// Declared as System.Boolean and paired with BooleanConverter, unlike the string
			// definitions on either side of it.
			prop = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			prop.DisplayName = "CanRename";
			prop.Description = "CanRename";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base CSS Theme Style Properties";
			// The literal true is a bool, matching the declared type name. ThemeStyleCanRename is
			// the first definition here to carry a default value.
			prop.DefaultValue = true;
			List<Attribute> list46 = new List<Attribute>();
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			prop.Attributes = list46.ToArray();
			properties.Add(prop);
			
			// The display name and description both repeat the property name unchanged.
			prop = new PropDefinition("ResponsiveRuleId", "System.String");
			prop.DisplayName = "ResponsiveRuleId";
			prop.Description = "ResponsiveRuleId";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base CSS Theme Style Properties";
			// An empty-string default for a string property. ResponsiveRuleId is the only one of
			// the first five definitions that also gets a flag.
			prop.DefaultValue = "";
			List<Attribute> list47 = new List<Attribute>();
			// The first AddFlag call in the method; both the flag name and its value are strings,
			// here "true". ResponsiveRuleId gets only Export, with no SendToCss flag.
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			prop.Attributes = list47.ToArray();
			properties.Add(prop);
			
			// The second Boolean definition of the base group, paired with BooleanConverter like
			// ThemeStyleCanRename.
			prop = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
			prop.DisplayName = "External class";
			prop.Description = "External class";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType is not assigned in this block, unlike the four definitions
			// before it, so it keeps whatever value a new PropDefinition starts with.
			prop.Category = "\\Base CSS Theme Style Properties";
			// The literal false is a bool, like the declared type. This is the last definition in
			// the single-level base category.
			prop.DefaultValue = false;
			List<Attribute> list48 = new List<Attribute>();
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);
			prop.Attributes = list48.ToArray();
			properties.Add(prop);
			
			// The first of three definitions in the Background category. Its name follows the
			// pattern of the style names below: lowercase words joined by underscores, shaped like
			// a CSS property name with its hyphens turned into underscores.
			prop = new PropDefinition("background_attachment", "System.String");
			prop.DisplayName = "BackgroundAttachment";
			prop.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
			// StandardValuesConverter is used instead of StringConverter. Across this method it
			// goes with names such as background_repeat, clear, float, display, position and
			// cursor, while border_bottom, margin_top, width and similar names use
			// StringConverter.
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			// A two-level category path shared by the three background blocks.
			prop.Category = "\\Button Theme Style Properties\\Background";
			List<Attribute> list49 = new List<Attribute>();
			// SendToCss is given an empty value here. Across the method this flag takes the values
			// "", "All", "ALL", "no", "left", "right" and "background", each passed exactly as
			// written.
			prop.AddFlag("SendToCss", "");
			// Export is "true" on most definitions here. box_shadow and text_shadow pass "false",
			// and the base group except ResponsiveRuleId, margin, padding, border_color,
			// border_radius, font and ButtonImagesBuilder add no Export flag at all.
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "background_attachment", m_parentResolver, m_factory, false);
			prop.Attributes = list49.ToArray();
			properties.Add(prop);
			
			// Same shape as background_attachment but with StringConverter. That converter
			// supplies no list of standard values, so the value is free text.
			prop = new PropDefinition("background_position", "System.String");
			prop.DisplayName = "Background Position";
			prop.Description = "Background Position";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Background";
			List<Attribute> list50 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "background_position", m_parentResolver, m_factory, false);
			prop.Attributes = list50.ToArray();
			properties.Add(prop);
			
			// The third and last background block, again with StandardValuesConverter, SendToCss
			// "" and Export "true".
			prop = new PropDefinition("background_repeat", "System.String");
			prop.DisplayName = "BackgroundRepeat";
			prop.Description = "If a background image is specified, the value of this property determines how/if the image is repeated.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Background";
			List<Attribute> list51 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "background_repeat", m_parentResolver, m_factory, false);
			prop.Attributes = list51.ToArray();
			properties.Add(prop);
			
			// Start of the Box category, the largest group in this method with 32 definitions. The
			// four border side blocks differ only in the side word, which appears in the name, the
			// display text and the SetResolvers name.
			prop = new PropDefinition("border_bottom", "System.String");
			prop.DisplayName = "Border Bottom";
			prop.Description = "Border Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list52 = new List<Attribute>();
			// The border, offset, margin and padding side blocks pass "All" to SendToCss, where
			// the background blocks above passed an empty string.
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = list52.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("border_left", "System.String");
			prop.DisplayName = "Border Left";
			prop.Description = "Border Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list53 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_left", m_parentResolver, m_factory, false);
			prop.Attributes = list53.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("border_right", "System.String");
			prop.DisplayName = "Border Right";
			prop.Description = "Border Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list54 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_right", m_parentResolver, m_factory, false);
			prop.Attributes = list54.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("border_top", "System.String");
			prop.DisplayName = "Border Top";
			prop.Description = "Border Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list55 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_top", m_parentResolver, m_factory, false);
			prop.Attributes = list55.ToArray();
			properties.Add(prop);
			
			// bottom, left, right and top are the four offset names. Each has the same settings as
			// the border sides: StringConverter, SendToCss "All" and Export "true".
			prop = new PropDefinition("bottom", "System.String");
			prop.DisplayName = "Bottom";
			prop.Description = "Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list56 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "bottom", m_parentResolver, m_factory, false);
			prop.Attributes = list56.ToArray();
			properties.Add(prop);
			
			// box_sizing uses StandardValuesConverter with SendToCss "". _moz_box_sizing in the
			// Extensions category repeats these settings under its own name.
			prop = new PropDefinition("box_sizing", "System.String");
			prop.DisplayName = "BoxSizing";
			prop.Description = "BoxSizing";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list57 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "box_sizing", m_parentResolver, m_factory, false);
			prop.Attributes = list57.ToArray();
			properties.Add(prop);
			
			// The custom type is named by an assembly-qualified string with no Version part,
			// unlike the converter names. box_shadow is followed by six definitions, h_boxshadow
			// through boxshadow_inset, all of which carry ForceParent.
			prop = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Box Shadow";
			prop.Description = "Attaches one or more drop-shadows to the box";
			// An empty converter name instead of an assembly-qualified one. The same is done for
			// every definition whose type is one of the custom types, and for no System-typed
			// definition.
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list58 = new List<Attribute>();
			// SilentReset and NoParent are added together on box_shadow, margin, padding,
			// border_color and text_shadow, each with an empty value. The order of the two calls
			// varies between those blocks.
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SendToCss", "All");
			// SendDefaultToCss "true" appears only here and on text_shadow, in both cases next to
			// SendToCss "All".
			prop.AddFlag("SendDefaultToCss", "true");
			// Export is "false" here rather than "true". Of all the definitions built here, only
			// box_shadow and text_shadow pass "false".
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "box_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = list58.ToArray();
			properties.Add(prop);
			
			// The first of the six box-shadow parts. Each part is its own string definition in the
			// Box category, with its own resolver entry under the same class key.
			prop = new PropDefinition("h_boxshadow", "System.String");
			prop.DisplayName = "Horizontal";
			prop.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list59 = new List<Attribute>();
			// ForceParent with an empty value. The six box-shadow parts and the four text-shadow
			// parts are the only definitions that get it, and none of those ten gets a SendToCss
			// flag.
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory, false);
			prop.Attributes = list59.ToArray();
			properties.Add(prop);
			
			// The vertical counterpart of h_boxshadow, with identical converter, category and
			// flags.
			prop = new PropDefinition("v_boxshadow", "System.String");
			prop.DisplayName = "Vertical";
			prop.Description = "Required. The position of the vertical shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list60 = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory, false);
			prop.Attributes = list60.ToArray();
			properties.Add(prop);
			
			// Export is added before ForceParent here, while the h_ and v_ blocks add them in the
			// other order; the flag values are the same either way.
			prop = new PropDefinition("boxblur", "System.String");
			prop.DisplayName = "Blur";
			prop.Description = "The blur distance";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list61 = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "boxblur", m_parentResolver, m_factory, false);
			prop.Attributes = list61.ToArray();
			properties.Add(prop);
			
			// The spread part, with the same flags, converter and category as boxblur.
			prop = new PropDefinition("boxspread", "System.String");
			prop.DisplayName = "Spread";
			prop.Description = "The size of the shadow";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list62 = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "boxspread", m_parentResolver, m_factory, false);
			prop.Attributes = list62.ToArray();
			properties.Add(prop);
			
			// The color part uses the custom ColorType2 type with an empty converter name, like
			// the other color definitions further down.
			prop = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Color";
			prop.Description = "The color of the shadow.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list63 = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory, false);
			prop.Attributes = list63.ToArray();
			properties.Add(prop);
			
			// boxshadow_inset is the one box-shadow part with StandardValuesConverter; the other
			// string parts use StringConverter.
			prop = new PropDefinition("boxshadow_inset", "System.String");
			prop.DisplayName = "Inset";
			prop.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list64 = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory, false);
			prop.Attributes = list64.ToArray();
			properties.Add(prop);
			
			// clear and float both use StandardValuesConverter with SendToCss "" and Export
			// "true".
			prop = new PropDefinition("clear", "System.String");
			prop.DisplayName = "Clear";
			prop.Description = "Specifies if an element allows floating elements on its sides.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list65 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "clear", m_parentResolver, m_factory, false);
			prop.Attributes = list65.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("float", "System.String");
			prop.DisplayName = "Float";
			prop.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list66 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "float", m_parentResolver, m_factory, false);
			prop.Attributes = list66.ToArray();
			properties.Add(prop);
			
			// ime_mode shares the StandardValuesConverter settings of clear and float, and its
			// description repeats its display name.
			prop = new PropDefinition("ime_mode", "System.String");
			prop.DisplayName = "ImeMode";
			prop.Description = "ImeMode";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list67 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "ime_mode", m_parentResolver, m_factory, false);
			prop.Attributes = list67.ToArray();
			properties.Add(prop);
			
			// left matches the other offsets: StringConverter, SendToCss "All" and Export "true".
			prop = new PropDefinition("left", "System.String");
			prop.DisplayName = "Left";
			prop.Description = "Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list68 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "left", m_parentResolver, m_factory, false);
			prop.Attributes = list68.ToArray();
			properties.Add(prop);
			
			// margin is a composite custom type, and the four side definitions margin_bottom to
			// margin_top follow it as plain strings. Unlike the box-shadow parts, those sides
			// carry no ForceParent flag.
			prop = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Margin";
			prop.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list69 = new List<Attribute>();
			// NoParent is added before SilentReset here. There is no SendToCss or Export flag on
			// margin, padding or border_color.
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SilentReset", "");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "margin", m_parentResolver, m_factory, false);
			prop.Attributes = list69.ToArray();
			properties.Add(prop);
			
			// The four margin sides are identical apart from the side word, in the order bottom,
			// left, right, top.
			prop = new PropDefinition("margin_bottom", "System.String");
			prop.DisplayName = "Margin Bottom";
			prop.Description = "Margin Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list70 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "margin_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = list70.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("margin_left", "System.String");
			prop.DisplayName = "Margin Left";
			prop.Description = "Margin Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list71 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "margin_left", m_parentResolver, m_factory, false);
			prop.Attributes = list71.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("margin_right", "System.String");
			prop.DisplayName = "Margin Right";
			prop.Description = "Margin Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list72 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "margin_right", m_parentResolver, m_factory, false);
			prop.Attributes = list72.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("margin_top", "System.String");
			prop.DisplayName = "Margin Top";
			prop.Description = "Margin Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list73 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "margin_top", m_parentResolver, m_factory, false);
			prop.Attributes = list73.ToArray();
			properties.Add(prop);
			
			// overflow returns to StandardValuesConverter with SendToCss "" and sits between the
			// margin and padding groups.
			prop = new PropDefinition("overflow", "System.String");
			prop.DisplayName = "Overflow";
			prop.Description = "Overflow";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list74 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "overflow", m_parentResolver, m_factory, false);
			prop.Attributes = list74.ToArray();
			properties.Add(prop);
			
			// padding mirrors margin: a composite custom type with SilentReset and NoParent,
			// followed by four string sides that get SendToCss "All".
			prop = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Padding";
			prop.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list75 = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "padding", m_parentResolver, m_factory, false);
			prop.Attributes = list75.ToArray();
			properties.Add(prop);
			
			// The padding side display names have no space, unlike the margin sides. The names
			// passed to the constructor and to SetResolvers use underscores in both groups.
			prop = new PropDefinition("padding_bottom", "System.String");
			prop.DisplayName = "PaddingBottom";
			prop.Description = "PaddingBottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list76 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "padding_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = list76.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("padding_left", "System.String");
			prop.DisplayName = "PaddingLeft";
			prop.Description = "PaddingLeft";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list77 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "padding_left", m_parentResolver, m_factory, false);
			prop.Attributes = list77.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("padding_right", "System.String");
			prop.DisplayName = "PaddingRight";
			prop.Description = "PaddingRight";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list78 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "padding_right", m_parentResolver, m_factory, false);
			prop.Attributes = list78.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("padding_top", "System.String");
			prop.DisplayName = "PaddingTop";
			prop.Description = "PaddingTop";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list79 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "padding_top", m_parentResolver, m_factory, false);
			prop.Attributes = list79.ToArray();
			properties.Add(prop);
			
			// position uses StandardValuesConverter but sends "All" to SendToCss, while most other
			// standard-value definitions send an empty value.
			prop = new PropDefinition("position", "System.String");
			prop.DisplayName = "Position";
			prop.Description = "Position";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list80 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "position", m_parentResolver, m_factory, false);
			prop.Attributes = list80.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("right", "System.String");
			prop.DisplayName = "Right";
			prop.Description = "Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list81 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "right", m_parentResolver, m_factory, false);
			prop.Attributes = list81.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("top", "System.String");
			prop.DisplayName = "Top";
			prop.Description = "Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list82 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "top", m_parentResolver, m_factory, false);
			prop.Attributes = list82.ToArray();
			properties.Add(prop);
			
			// visibility closes the Box category. Like overflow, it has StandardValuesConverter
			// and SendToCss "".
			prop = new PropDefinition("visibility", "System.String");
			prop.DisplayName = "Visibility";
			prop.Description = "Visibility";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Box";
			List<Attribute> list83 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "visibility", m_parentResolver, m_factory, false);
			prop.Attributes = list83.ToArray();
			properties.Add(prop);
			
			// Start of the Classification category, five definitions ending with white_space.
			prop = new PropDefinition("display", "System.String");
			prop.DisplayName = "Display";
			prop.Description = "This property describes how/if an element is displayed on the canvas.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Classification";
			List<Attribute> list84 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "display", m_parentResolver, m_factory, false);
			prop.Attributes = list84.ToArray();
			properties.Add(prop);
			
			// list_style_image uses the custom LocalizableImageReference type, which
			// background_image and the three button image definitions also use.
			prop = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "ListStyleImage";
			prop.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Classification";
			List<Attribute> list85 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "list_style_image", m_parentResolver, m_factory, false);
			prop.Attributes = list85.ToArray();
			properties.Add(prop);
			
			// list_style_position and list_style_type differ only in name and text. Both use
			// StandardValuesConverter with SendToCss "" and Export "true".
			prop = new PropDefinition("list_style_position", "System.String");
			prop.DisplayName = "ListStylePosition";
			prop.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Classification";
			List<Attribute> list86 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "list_style_position", m_parentResolver, m_factory, false);
			prop.Attributes = list86.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("list_style_type", "System.String");
			prop.DisplayName = "ListStyleType";
			prop.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Classification";
			List<Attribute> list87 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "list_style_type", m_parentResolver, m_factory, false);
			prop.Attributes = list87.ToArray();
			properties.Add(prop);
			
			// white_space has the same converter and flags as the two list-style definitions
			// before it.
			prop = new PropDefinition("white_space", "System.String");
			prop.DisplayName = "WhiteSpace";
			prop.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Classification";
			List<Attribute> list88 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "white_space", m_parentResolver, m_factory, false);
			prop.Attributes = list88.ToArray();
			properties.Add(prop);
			
			// The only definition in the Extensions category. Its name starts with an underscore,
			// and both the constructor and SetResolvers receive it unchanged.
			prop = new PropDefinition("_moz_box_sizing", "System.String");
			prop.DisplayName = "MozBoxSizing";
			prop.Description = "MozBoxSizing";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Extensions";
			List<Attribute> list89 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory, false);
			prop.Attributes = list89.ToArray();
			properties.Add(prop);
			
			// Start of the Defaults for Button Control Properties category, which holds 28
			// definitions before its Border Style subcategory begins.
			prop = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Background Color";
			prop.Description = "Sets the background color of an element.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list90 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			// The final argument is true, making this one of the five blocks that pass true.
			// Others in this category, such as background_image, pass false.
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			prop.Attributes = list90.ToArray();
			properties.Add(prop);
			
			// A LocalizableImageReference-typed definition with SendToCss "All" and Export "true",
			// like background_color.
			prop = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Background Image";
			prop.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list91 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			prop.Attributes = list91.ToArray();
			properties.Add(prop);
			
			// border_color uses MultipleColorType, a different custom type from the ColorType2
			// used by the four side colors that follow it.
			prop = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "BorderColor";
			prop.Description = "Sets the color of the four borders.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list92 = new List<Attribute>();
			// SilentReset and then NoParent, with no SendToCss or Export, as on margin and
			// padding.
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_color", m_parentResolver, m_factory, false);
			prop.Attributes = list92.ToArray();
			properties.Add(prop);
			
			// The four side colors are ColorType2 with empty converter names, SendToCss "All" and
			// Export "true"; only the side word changes between them.
			prop = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Bottom Color";
			prop.Description = "Border Bottom Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list93 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory, false);
			prop.Attributes = list93.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Left Color";
			prop.Description = "Border Left Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list94 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_left_color", m_parentResolver, m_factory, false);
			prop.Attributes = list94.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Right Color";
			prop.Description = "Border Right Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list95 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_right_color", m_parentResolver, m_factory, false);
			prop.Attributes = list95.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Top Color";
			prop.Description = "Border Top Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list96 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_top_color", m_parentResolver, m_factory, false);
			prop.Attributes = list96.ToArray();
			properties.Add(prop);
			
			// border_style is a string definition with StandardValuesConverter, placed among the
			// border settings of this category.
			prop = new PropDefinition("border_style", "System.String");
			prop.DisplayName = "Border Style";
			prop.Description = "Sets the style of the four borders.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list97 = new List<Attribute>();
			prop.AddFlag("SendToCss", "ALL");
			prop.AddFlag("Export", "true");
			// Passes true as the last argument, like border_width directly after it.
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_style", m_parentResolver, m_factory, true);
			prop.Attributes = list97.ToArray();
			properties.Add(prop);
			
			// border_width uses StringConverter, SendToCss "All" and the true final argument.
			prop = new PropDefinition("border_width", "System.String");
			prop.DisplayName = "Border Width";
			prop.Description = "Sets the width of the four borders.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list98 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_width", m_parentResolver, m_factory, true);
			prop.Attributes = list98.ToArray();
			properties.Add(prop);
			
			// border_radius is a custom MultipleBRadiusType with no AddFlag call at all. font and
			// ButtonImagesBuilder are the only other definitions left without flags.
			prop = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list99 = new List<Attribute>();
			// With no flags added, this definition is configured only by its type, display text,
			// category and resolvers.
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_radius", m_parentResolver, m_factory, false);
			prop.Attributes = list99.ToArray();
			properties.Add(prop);
			
			// The four corner radii are strings with StringConverter, SendToCss "All" and Export
			// "true", and they share the same description text. They run top-left, top-right,
			// bottom-right, bottom-left.
			prop = new PropDefinition("border_top_left_radius", "System.String");
			prop.DisplayName = "Top Left Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list100 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory, false);
			prop.Attributes = list100.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("border_top_right_radius", "System.String");
			prop.DisplayName = "Top Right Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list101 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory, false);
			prop.Attributes = list101.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("border_bottom_right_radius", "System.String");
			prop.DisplayName = "Bottom Right Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list102 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory, false);
			prop.Attributes = list102.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("border_bottom_left_radius", "System.String");
			prop.DisplayName = "Bottom Left Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list103 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory, false);
			prop.Attributes = list103.ToArray();
			properties.Add(prop);
			
			// font is a custom ThemeFontType with no flags. The five font_ definitions after it
			// are plain strings.
			prop = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Font";
			prop.Description = "Font";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list104 = new List<Attribute>();
			// font's resolvers use the same class key and shared objects as every other
			// definition, with false as the final argument.
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "font", m_parentResolver, m_factory, false);
			prop.Attributes = list104.ToArray();
			properties.Add(prop);
			
			// font_family is the only definition here that sets EditorTypeName, and it keeps
			// StringConverter as its converter.
			prop = new PropDefinition("font_family", "System.String");
			prop.DisplayName = "FontFamily";
			prop.Description = "FontFamily";
			// Like the converters, the editor is named by an assembly-qualified string; this
			// method only stores the name and does not load the type.
			prop.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list105 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "font_family", m_parentResolver, m_factory, false);
			prop.Attributes = list105.ToArray();
			properties.Add(prop);
			
			// font_size uses StringConverter and adds one extra flag before the usual pair.
			prop = new PropDefinition("font_size", "System.String");
			prop.DisplayName = "FontSize";
			prop.Description = "FontSize";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list106 = new List<Attribute>();
			// DefaultLengthUnit "pt" is the only length-unit flag in this method, and it is added
			// before SendToCss and Export.
			prop.AddFlag("DefaultLengthUnit", "pt");
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "font_size", m_parentResolver, m_factory, false);
			prop.Attributes = list106.ToArray();
			properties.Add(prop);
			
			// font_style, font_variant and font_weight share StandardValuesConverter, SendToCss ""
			// and Export "true".
			prop = new PropDefinition("font_style", "System.String");
			prop.DisplayName = "FontStyle";
			prop.Description = "FontStyle";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list107 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "font_style", m_parentResolver, m_factory, false);
			prop.Attributes = list107.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("font_variant", "System.String");
			prop.DisplayName = "FontVariant";
			prop.Description = "FontVariant";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list108 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "font_variant", m_parentResolver, m_factory, false);
			prop.Attributes = list108.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("font_weight", "System.String");
			prop.DisplayName = "FontWeight";
			prop.Description = "FontWeight";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list109 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "font_weight", m_parentResolver, m_factory, false);
			prop.Attributes = list109.ToArray();
			properties.Add(prop);
			
			// text_decoration is in the Defaults category rather than Text, with the same settings
			// as the font standard-value blocks.
			prop = new PropDefinition("text_decoration", "System.String");
			prop.DisplayName = "TextDecoration";
			prop.Description = "TextDecoration";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list110 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "text_decoration", m_parentResolver, m_factory, false);
			prop.Attributes = list110.ToArray();
			properties.Add(prop);
			
			// color's display name is Forecolor, but the name passed to the constructor and to
			// SetResolvers stays "color".
			prop = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Forecolor";
			prop.Description = "Forecolor";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list111 = new List<Attribute>();
			// ColorType2 with SendToCss "" here, while background_color and the border side colors
			// pass "All".
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			// The last argument is true, matching background_color, border_style, border_width and
			// ButtonBorderStyle.
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "color", m_parentResolver, m_factory, true);
			prop.Attributes = list111.ToArray();
			properties.Add(prop);
			
			// height, max_height and min_height, then width, max_width and min_width, all use
			// StringConverter, SendToCss "All" and Export "true".
			prop = new PropDefinition("height", "System.String");
			prop.DisplayName = "Height";
			prop.Description = "Height";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list112 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "height", m_parentResolver, m_factory, false);
			prop.Attributes = list112.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("max_height", "System.String");
			prop.DisplayName = "Max-Height";
			prop.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list113 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "max_height", m_parentResolver, m_factory, false);
			prop.Attributes = list113.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("min_height", "System.String");
			prop.DisplayName = "Min-Height";
			prop.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list114 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "min_height", m_parentResolver, m_factory, false);
			prop.Attributes = list114.ToArray();
			properties.Add(prop);
			
			// The width definitions follow the same order as the height ones: plain, then max,
			// then min.
			prop = new PropDefinition("width", "System.String");
			prop.DisplayName = "Width";
			prop.Description = "Width";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list115 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "width", m_parentResolver, m_factory, false);
			prop.Attributes = list115.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("max_width", "System.String");
			prop.DisplayName = "Max-Width";
			prop.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list116 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "max_width", m_parentResolver, m_factory, false);
			prop.Attributes = list116.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("min_width", "System.String");
			prop.DisplayName = "Min-Width";
			prop.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties";
			List<Attribute> list117 = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "min_width", m_parentResolver, m_factory, false);
			prop.Attributes = list117.ToArray();
			properties.Add(prop);
			
			// ButtonBorderStyle opens the Border Style subcategory. Its name is in mixed case with
			// no underscores, and it sets no ShouldSerializeType.
			prop = new PropDefinition("ButtonBorderStyle", "System.String");
			prop.DisplayName = "BorderStyle";
			prop.Description = "BorderStyle";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// A three-level path, \Button Theme Style Properties\Defaults for Button Control
			// Properties\Border Style, shared by the five blocks from here to
			// buttonBackground_background_image.
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties\\Border Style";
			List<Attribute> list118 = new List<Attribute>();
			// The SendToCss value "no" is used only on this definition.
			prop.AddFlag("SendToCss", "no");
			prop.AddFlag("Export", "true");
			// The fifth and last block that passes true as the final argument.
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "ButtonBorderStyle", m_parentResolver, m_factory, true);
			prop.Attributes = list118.ToArray();
			properties.Add(prop);
			
			// ButtonImagesBuilder's type is a custom type from the same assembly as
			// LocalizableImageReference. It sets neither flags nor ShouldSerializeType.
			prop = new PropDefinition("ButtonImagesBuilder", "CaldaTro.Common.CustomTypes.ButtonImagesBuilder, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Create Images";
			prop.Description = "Create Images";
			prop.ConverterTypeName = "";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties\\Border Style";
			List<Attribute> list119 = new List<Attribute>();
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "ButtonImagesBuilder", m_parentResolver, m_factory, false);
			prop.Attributes = list119.ToArray();
			properties.Add(prop);
			
			// The first of three image reference definitions, for left, right and background. They
			// differ only in name, display text and SendToCss value.
			prop = new PropDefinition("buttonLeft_background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "LeftImage";
			prop.Description = "LeftImage";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties\\Border Style";
			List<Attribute> list120 = new List<Attribute>();
			// SendToCss is "left" here; the next two blocks use "right" and "background".
			prop.AddFlag("SendToCss", "left");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "buttonLeft_background_image", m_parentResolver, m_factory, false);
			prop.Attributes = list120.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("buttonRight_background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "RightImage";
			prop.Description = "RightImage";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties\\Border Style";
			List<Attribute> list121 = new List<Attribute>();
			// The right image mirrors the left one, with "right" as its SendToCss value.
			prop.AddFlag("SendToCss", "right");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "buttonRight_background_image", m_parentResolver, m_factory, false);
			prop.Attributes = list121.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("buttonBackground_background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "BackImage";
			prop.Description = "BackImage";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Defaults for Button Control Properties\\Border Style";
			List<Attribute> list122 = new List<Attribute>();
			// The value "background" ends the three image blocks, which are the only definitions
			// with a side or part word as their SendToCss value.
			prop.AddFlag("SendToCss", "background");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "buttonBackground_background_image", m_parentResolver, m_factory, false);
			prop.Attributes = list122.ToArray();
			properties.Add(prop);
			
			// cursor is the only definition in the Mouse and Keyboard category.
			prop = new PropDefinition("cursor", "System.String");
			prop.DisplayName = "Cursor";
			prop.Description = "Cursor";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Mouse and Keyboard";
			List<Attribute> list123 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "cursor", m_parentResolver, m_factory, false);
			prop.Attributes = list123.ToArray();
			properties.Add(prop);
			
			// Start of the Text category, twelve definitions including the composite text_shadow
			// and its four parts.
			prop = new PropDefinition("letter_spacing", "System.String");
			prop.DisplayName = "LetterSpacing";
			prop.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list124 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "letter_spacing", m_parentResolver, m_factory, false);
			prop.Attributes = list124.ToArray();
			properties.Add(prop);
			
			// text_align, text_transform, vertical_align and text_overflow use
			// StandardValuesConverter, while letter_spacing, text_indent and word_spacing use
			// StringConverter.
			prop = new PropDefinition("text_align", "System.String");
			prop.DisplayName = "TextAlign";
			prop.Description = "Describes how text is aligned within the element.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list125 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "text_align", m_parentResolver, m_factory, false);
			prop.Attributes = list125.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("text_indent", "System.String");
			prop.DisplayName = "TextIndent";
			prop.Description = "Specifies the indentation that appears before the first formatted line.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list126 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "text_indent", m_parentResolver, m_factory, false);
			prop.Attributes = list126.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("text_transform", "System.String");
			prop.DisplayName = "TextTransform";
			prop.Description = "TextTransform";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list127 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "text_transform", m_parentResolver, m_factory, false);
			prop.Attributes = list127.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("vertical_align", "System.String");
			prop.DisplayName = "VerticalAlign";
			prop.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list128 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "vertical_align", m_parentResolver, m_factory, false);
			prop.Attributes = list128.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("word_spacing", "System.String");
			prop.DisplayName = "WordSpacing";
			prop.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list129 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "word_spacing", m_parentResolver, m_factory, false);
			prop.Attributes = list129.ToArray();
			properties.Add(prop);
			
			// text_overflow uses StandardValuesConverter with SendToCss "" and Export "true", the
			// same settings as text_align.
			prop = new PropDefinition("text_overflow", "System.String");
			prop.DisplayName = "Text Overflow";
			prop.Description = "Specifies what should happen when text overflows the containing element";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list130 = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "text_overflow", m_parentResolver, m_factory, false);
			prop.Attributes = list130.ToArray();
			properties.Add(prop);
			
			// text_shadow has the same flags as box_shadow but uses a different custom type,
			// MultipleShadowType.
			prop = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Text Shadow";
			prop.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list131 = new List<Attribute>();
			// The same five flags as box_shadow, but SendDefaultToCss is added after Export here
			// and before it there.
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "false");
			prop.AddFlag("SendDefaultToCss", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "text_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = list131.ToArray();
			properties.Add(prop);
			
			// The first of four text-shadow parts: h_shadow, v_shadow, blur and shadow_color.
			// Unlike the box-shadow parts, there is no spread or inset part.
			prop = new PropDefinition("h_shadow", "System.String");
			prop.DisplayName = "Horizontal Shadow";
			prop.Description = "The position of the horizontal shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list132 = new List<Attribute>();
			// ForceParent and then Export, the same order in each of these four blocks.
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "h_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = list132.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("v_shadow", "System.String");
			prop.DisplayName = "Vertical Shadow";
			prop.Description = "The position of the vertical shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list133 = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "v_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = list133.ToArray();
			properties.Add(prop);
			
			// The name blur differs from boxblur, so the two keep separate resolver entries under
			// the same class key.
			prop = new PropDefinition("blur", "System.String");
			prop.DisplayName = "Blur";
			prop.Description = "The blur distance";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list134 = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "blur", m_parentResolver, m_factory, false);
			prop.Attributes = list134.ToArray();
			properties.Add(prop);
			
			// shadow_color is ColorType2 with an empty converter name, as boxshadow_color is.
			prop = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Shadow Color";
			prop.Description = "The color of the shadow.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Text";
			List<Attribute> list135 = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "shadow_color", m_parentResolver, m_factory, false);
			prop.Attributes = list135.ToArray();
			properties.Add(prop);
			
			// customCssProperties is the last definition added and the only one in the Advanced
			// category. It is a plain string with StringConverter.
			prop = new PropDefinition("customCssProperties", "System.String");
			prop.DisplayName = "Custom Properties";
			prop.Description = "Custom Properties";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Button Theme Style Properties\\Advanced";
			List<Attribute> list136 = new List<Attribute>();
			// SendToCss "" and Export "true", the same flag pair most plain string definitions
			// here receive.
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("ButtonClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
			prop.Attributes = list136.ToArray();
			properties.Add(prop);
        }

        /// <summary>
        /// A static field initializer creates one factory for the type. Accept reads it once for
        /// ContextResolver and once per definition in SetResolvers, so every definition from every
        /// loader instance and call shares this instance.
        /// </summary>
        private static IResolverFactory m_factory = new ButtonClassThemeStylePropertyResolverFactory();
        /// <summary>
        /// The parent resolver passed to every SetResolvers call, shared statically in the same way
        /// as the factory. Neither field is reassigned anywhere in this class.
        /// </summary>
        private static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();
    }
}
