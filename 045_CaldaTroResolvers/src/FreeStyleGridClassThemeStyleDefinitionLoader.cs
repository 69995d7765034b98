/*
 * Builds the property schema for a grid class theme style. Accept fills a PropDefinitionCollection
 * with one PropDefinition per setting, in a fixed order. Each definition carries a type name,
 * display text, a converter, a category path and string flags, and is wired to resolvers. Two
 * static objects, a resolver factory and a parent resolver, are created once for the type and
 * shared by every call. The factory supplies the collection's context resolver and, together with
 * the parent resolver, goes into each property's SetResolvers call. Composite values such as
 * margin, padding, border colors, radii, shadows and the lines font are added as one entry,
 * followed by entries for their parts.
 */
namespace CaldaTro.Resolvers
{
	using System;
	using System.Collections.Generic;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.CustomTypes;
	using Jalnora.Architecture.Common.Entities;

    /// <summary>
    /// Holds no instance fields, so every instance behaves the same, and all shared state is in the
    /// two static fields below. Accept is its only method. All of its work is done by building
    /// PropDefinition objects and handing them to the caller's collection; it returns nothing and
    /// keeps no reference to the collection afterwards.
    /// </summary>
    public sealed class FreeStyleGridClassThemeStyleDefinitionLoader : IDefinitionLoader
        {
            /// <summary>
            /// Static, so it is created once and shared by every instance and every Accept call.
            /// The same object supplies the collection's context resolver and is passed as the
            /// factory argument to every SetResolvers call below. Replacing it therefore changes
            /// the wiring of the collection and of every property in it at once, not of one entry.
            /// </summary>
            private static IResolverFactory m_factory = new FreeStyleGridClassThemeStylePropertyResolverFactory();
            /// <summary>
            /// Static and shared like the factory, and passed to every SetResolvers call as the
            /// parent resolver. It is named with its full namespace because the using directives
            /// above do not import CaldaTro.Common.Resolvers.
            /// </summary>
            private static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();
            /// <summary>
            /// Appends definitions to the caller's collection without clearing it first. A second
            /// call on the same collection calls Add again for every name, and the result depends
            /// on how Add treats a name it already holds. A null argument throws a
            /// NullReferenceException at the first statement. Every block below follows the same
            /// order: create the definition from a name and a type name string, set display text,
            /// converter, serialization and category, add flags, call SetResolvers, assign
            /// attributes, then Add.
            /// </summary>
            public void Accept(PropDefinitionCollection properties)
            {
                // The context resolver is set on the collection before any property is added. It
                // comes from the same static factory that every property below is wired to.
                properties.ContextResolver = m_factory.GetContextResolver();
                // One variable is reused for every definition. Each block assigns a new
                // PropDefinition to it before setting anything, so no display text, flags or
                // defaults carry over from the block before.
                PropDefinition prop;
                // First of five entries under the Base CSS category that describe the style record
                // itself: name, description, rename permission, responsive rule and external
                // class. None of these five gets a SendToCss flag, and only ResponsiveRuleId gets
                // an Export flag.
                prop = new PropDefinition("ThemeStyleName", "System.String");
                prop.DisplayName = "Name";
                prop.Description = "Name";
                // Converters are given as assembly-qualified type name strings, not typeof
                // references, so they are bound by name. A misspelled name still compiles and only
                // fails wherever the string is later resolved to a type.
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                // ShouldSerializeType is a string holding "true", not a bool. Every block in this
                // file sets it the same way except ThemeStyleExternalClass.
                prop.ShouldSerializeType = "true";
                // The category is a backslash-separated path. In this C# literal each doubled
                // backslash is one character, so the value is a single-level path. The
                // FreeStyleGrid entries further down use two-level paths.
                prop.Category = "\\Base CSS Theme Style Properties";
                // Each block starts a new list and turns it into an array before Add, so no two
                // definitions share an attributes array.
                List<Attribute> attributes = new List<Attribute>();
                // The first argument is the same string in every block, and the second repeats the
                // definition's own name. A renamed property needs both its PropDefinition name and
                // this argument changed. The last argument is false here, and it is false for
                // every entry except background_color, border_style and border_width.
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same shape as ThemeStyleName: a string type with StringConverter, no default
                // value and no flags.
                prop = new PropDefinition("ThemeStyleDescription", "System.String");
                prop.DisplayName = "Description";
                prop.Description = "Description";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\Base CSS Theme Style Properties";
                attributes = new List<Attribute>();
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // A Boolean entry, so it uses BooleanConverter instead of StringConverter. It is
                // the first of the three entries in this file that set a DefaultValue.
                prop = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
                prop.DisplayName = "CanRename";
                prop.Description = "CanRename";
                prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\Base CSS Theme Style Properties";
                // The default is a boxed bool, matching the System.Boolean type name passed to the
                // constructor. A default of another type would not match the declared type string.
                prop.DefaultValue = true;
                attributes = new List<Attribute>();
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The only Base CSS entry with an Export flag. It has no SendToCss flag, so it is
                // marked for export but carries nothing that marks it for CSS output.
                prop = new PropDefinition("ResponsiveRuleId", "System.String");
                prop.DisplayName = "ResponsiveRuleId";
                prop.Description = "ResponsiveRuleId";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\Base CSS Theme Style Properties";
                // The default is the empty string, not null, so the definition starts with a value
                // of its declared System.String type.
                prop.DefaultValue = "";
                attributes = new List<Attribute>();
                // AddFlag takes a flag name and a string value. Flags that read like booleans,
                // such as Export, are passed as the text "true" or "false" throughout the file.
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The only block in the file that leaves ShouldSerializeType unset, so whatever
                // PropDefinition holds by default applies to this entry. Like ThemeStyleCanRename
                // it is a Boolean with BooleanConverter, but its DefaultValue is false.
                prop = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
                prop.DisplayName = "External class";
                prop.Description = "External class";
                prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.Category = "\\Base CSS Theme Style Properties";
                prop.DefaultValue = false;
                attributes = new List<Attribute>();
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // First entry under the FreeStyleGrid categories, in the Background group. String
                // entries here take either the plain StringConverter or StandardValuesConverter
                // from Jalnora.Common.Properties. This one takes the latter; background_position
                // below takes the former.
                prop = new PropDefinition("background_attachment", "System.String");
                prop.DisplayName = "BackgroundAttachment";
                prop.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Background";
                attributes = new List<Attribute>();
                // SendToCss always takes a string value. The file uses the empty string, "All",
                // "ALL" and comma-separated lists such as "Even,Odd,Uniform". This entry uses the
                // empty string.
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "background_attachment", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The type is a custom CaldaTro type named by an assembly-qualified string.
                // Entries with such custom types set ConverterTypeName to the empty string instead
                // of naming a converter.
                prop = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Background Color";
                prop.Description = "Sets the background color of an element.";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Background";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                // Passes true as the last SetResolvers argument, one of three entries in the file
                // to do so; the other two are border_style and border_width. The flag is per
                // property, so changing it here affects only background_color.
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Uses the plain StringConverter, unlike the attachment and repeat entries on
                // either side of it, which use StandardValuesConverter. Its flags match theirs:
                // empty SendToCss and Export true.
                prop = new PropDefinition("background_position", "System.String");
                prop.DisplayName = "Background Position";
                prop.Description = "Background Position";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Background";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "background_position", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same converter and flags as background_attachment: StandardValuesConverter, an
                // empty SendToCss and Export true. This is the last entry in the Background
                // category; background_image and grid_background_color are filed under Defaults
                // instead.
                prop = new PropDefinition("background_repeat", "System.String");
                prop.DisplayName = "BackgroundRepeat";
                prop.Description = "If a background image is specified, the value of this property determines how/if the image is repeated.";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Background";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "background_repeat", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // First entry of the Box category. The four per-side border strings that start
                // here all send to CSS under "All" and are exported. No composite entry in this
                // file groups them the way margin and padding group their sides.
                prop = new PropDefinition("border_bottom", "System.String");
                prop.DisplayName = "Border Bottom";
                prop.Description = "Border Bottom";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_bottom", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as border_bottom apart from name and display text. The four sides
                // are added in bottom, left, right, top order.
                prop = new PropDefinition("border_left", "System.String");
                prop.DisplayName = "Border Left";
                prop.Description = "Border Left";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_left", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Identical in shape to the other side entries: string type, StringConverter,
                // SendToCss "All" and Export true.
                prop = new PropDefinition("border_right", "System.String");
                prop.DisplayName = "Border Right";
                prop.Description = "Border Right";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_right", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last of the four per-side border strings. As with the others, its resolver's
                // second argument repeats its own name.
                prop = new PropDefinition("border_top", "System.String");
                prop.DisplayName = "Border Top";
                prop.Description = "Border Top";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_top", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The offset entries bottom, left, right and top are not adjacent. Left follows
                // ime_mode, and right and top follow position. All four send to CSS under "All"
                // and are exported.
                prop = new PropDefinition("bottom", "System.String");
                prop.DisplayName = "Bottom";
                prop.Description = "Bottom";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "bottom", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // box_sizing and the later _moz_box_sizing are separate entries with separate
                // values. Nothing in this method copies one into the other.
                prop = new PropDefinition("box_sizing", "System.String");
                prop.DisplayName = "BoxSizing";
                prop.Description = "BoxSizing";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "box_sizing", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Composite box shadow value. It carries SilentReset and NoParent, sends to CSS
                // under "All" with SendDefaultToCss, and is the only Box entry with Export
                // "false". Six part entries follow: h_boxshadow, v_boxshadow, boxblur, boxspread,
                // boxshadow_color and boxshadow_inset. Each part has ForceParent and Export "true"
                // but no SendToCss. text_shadow further down repeats this arrangement with four
                // parts.
                prop = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Box Shadow";
                prop.Description = "Attaches one or more drop-shadows to the box";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                // Five flags are added here. The same five appear on text_shadow, where Export is
                // added before SendDefaultToCss instead of after.
                prop.AddFlag("SilentReset", "");
                prop.AddFlag("NoParent", "");
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("SendDefaultToCss", "true");
                prop.AddFlag("Export", "false");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "box_shadow", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // First part of the box shadow group. It has ForceParent and Export, but no
                // SendToCss of its own, unlike the composite above it.
                prop = new PropDefinition("h_boxshadow", "System.String");
                prop.DisplayName = "Horizontal";
                prop.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("ForceParent", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Vertical counterpart of h_boxshadow, with the same type, converter and flags.
                // Keep the two in step when either is edited.
                prop = new PropDefinition("v_boxshadow", "System.String");
                prop.DisplayName = "Vertical";
                prop.Description = "Required. The position of the vertical shadow. Negative values are allowed";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("ForceParent", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // This block and boxspread add Export before ForceParent, the reverse of the two
                // offset parts above; the set of flags is the same. The display name "Blur" is
                // also used by the text shadow's blur entry, so the two are told apart by name and
                // category, not by display text.
                prop = new PropDefinition("boxblur", "System.String");
                prop.DisplayName = "Blur";
                prop.Description = "The blur distance";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("Export", "true");
                prop.AddFlag("ForceParent", "");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "boxblur", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Part of the box shadow group, with the same flags as boxblur.
                prop = new PropDefinition("boxspread", "System.String");
                prop.DisplayName = "Spread";
                prop.Description = "The size of the shadow";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("Export", "true");
                prop.AddFlag("ForceParent", "");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "boxspread", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Shadow color for the box shadow group. It uses ColorType2, the same custom type
                // as background_color, so no converter name is given.
                prop = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Color";
                prop.Description = "The color of the shadow.";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("Export", "true");
                prop.AddFlag("ForceParent", "");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last part of the box shadow group, and the only part that uses
                // StandardValuesConverter. It carries ForceParent and Export like the other five.
                prop = new PropDefinition("boxshadow_inset", "System.String");
                prop.DisplayName = "Inset";
                prop.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("Export", "true");
                prop.AddFlag("ForceParent", "");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // clear, float, ime_mode, overflow and visibility share one shape: a string type
                // with StandardValuesConverter, an empty SendToCss value and Export true.
                prop = new PropDefinition("clear", "System.String");
                prop.DisplayName = "Clear";
                prop.Description = "Specifies if an element allows floating elements on its sides.";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "clear", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The description uses single quotes around keywords so that it fits in one
                // double-quoted C# literal without escapes.
                prop = new PropDefinition("float", "System.String");
                prop.DisplayName = "Float";
                prop.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "float", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same shape as clear and float: StandardValuesConverter, an empty SendToCss and
                // Export true.
                prop = new PropDefinition("ime_mode", "System.String");
                prop.DisplayName = "ImeMode";
                prop.Description = "ImeMode";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "ime_mode", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Offset entry with StringConverter, sent to CSS under "All" and exported, the
                // same as bottom above.
                prop = new PropDefinition("left", "System.String");
                prop.DisplayName = "Left";
                prop.Description = "Left";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "left", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Composite margin value with NoParent and SilentReset, and neither SendToCss nor
                // Export. Four side entries follow: margin_bottom, margin_left, margin_right and
                // margin_top. Each sends to CSS under "All" and is exported. Unlike the shadow
                // parts, they carry no ForceParent flag.
                prop = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Margin";
                // The description contains \r\n pairs inside the string, so it breaks into
                // separate lines wherever the text is shown.
                prop.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("NoParent", "");
                prop.AddFlag("SilentReset", "");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "margin", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // First margin side. The sides are added in bottom, left, right, top order, as the
                // border sides were.
                prop = new PropDefinition("margin_bottom", "System.String");
                prop.DisplayName = "Margin Bottom";
                prop.Description = "Margin Bottom";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "margin_bottom", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as margin_bottom apart from name and display text.
                prop = new PropDefinition("margin_left", "System.String");
                prop.DisplayName = "Margin Left";
                prop.Description = "Margin Left";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "margin_left", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as the other margin sides.
                prop = new PropDefinition("margin_right", "System.String");
                prop.DisplayName = "Margin Right";
                prop.Description = "Margin Right";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "margin_right", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last margin side. Its name, display text and resolver argument all have to
                // change together if the side is renamed.
                prop = new PropDefinition("margin_top", "System.String");
                prop.DisplayName = "Margin Top";
                prop.Description = "Margin Top";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "margin_top", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // StandardValuesConverter entry with an empty SendToCss value and Export true, the
                // same shape as clear.
                prop = new PropDefinition("overflow", "System.String");
                prop.DisplayName = "Overflow";
                prop.Description = "Overflow";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "overflow", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Composite padding value, set up like margin, with SilentReset and NoParent added
                // in the opposite order. Its four sides follow in bottom, left, right, top order,
                // each with SendToCss "All" and Export true.
                prop = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Padding";
                // The description holds three lines joined by \r\n, one more than the margin
                // description.
                prop.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SilentReset", "");
                prop.AddFlag("NoParent", "");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "padding", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // First padding side. The padding sides' display names have no space, unlike the
                // margin sides' display names.
                prop = new PropDefinition("padding_bottom", "System.String");
                prop.DisplayName = "PaddingBottom";
                prop.Description = "PaddingBottom";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "padding_bottom", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as padding_bottom apart from name and display text.
                prop = new PropDefinition("padding_left", "System.String");
                prop.DisplayName = "PaddingLeft";
                prop.Description = "PaddingLeft";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "padding_left", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as the other padding sides.
                prop = new PropDefinition("padding_right", "System.String");
                prop.DisplayName = "PaddingRight";
                prop.Description = "PaddingRight";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "padding_right", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last padding side, completing the four that follow the composite padding entry.
                prop = new PropDefinition("padding_top", "System.String");
                prop.DisplayName = "PaddingTop";
                prop.Description = "PaddingTop";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "padding_top", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Uses StandardValuesConverter but sends to CSS under "All". Most other
                // StandardValuesConverter entries in the Box category have an empty SendToCss
                // value instead.
                prop = new PropDefinition("position", "System.String");
                prop.DisplayName = "Position";
                prop.Description = "Position";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "position", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Offset entry, same shape as bottom and left.
                prop = new PropDefinition("right", "System.String");
                prop.DisplayName = "Right";
                prop.Description = "Right";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "right", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last of the four offset entries.
                prop = new PropDefinition("top", "System.String");
                prop.DisplayName = "Top";
                prop.Description = "Top";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "top", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last entry of the Box category, with StandardValuesConverter, an empty SendToCss
                // value and Export true.
                prop = new PropDefinition("visibility", "System.String");
                prop.DisplayName = "Visibility";
                prop.Description = "Visibility";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Box";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "visibility", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // First entry of the Classification category. All five entries in that category
                // send to CSS with an empty value and are exported.
                prop = new PropDefinition("display", "System.String");
                prop.DisplayName = "Display";
                prop.Description = "This property describes how/if an element is displayed on the canvas.";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Classification";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "display", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The type is LocalizableImageReference, named by string even though its namespace
                // is imported above. Like other custom types it gets no converter name.
                prop = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "ListStyleImage";
                prop.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Classification";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "list_style_image", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                prop = new PropDefinition("list_style_position", "System.String");
                prop.DisplayName = "ListStylePosition";
                // The description contains a \r\n break, so the format hint shows on its own line.
                prop.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Classification";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "list_style_position", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // StandardValuesConverter entry with the same flags as the rest of the
                // Classification category.
                prop = new PropDefinition("list_style_type", "System.String");
                prop.DisplayName = "ListStyleType";
                prop.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Classification";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "list_style_type", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last Classification entry. The description quotes keywords with single quotes
                // inside the double-quoted literal.
                prop = new PropDefinition("white_space", "System.String");
                prop.DisplayName = "WhiteSpace";
                prop.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Classification";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "white_space", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The only entry in the Extensions category. It has the same converter and flags
                // as box_sizing, but a separate name and value.
                prop = new PropDefinition("_moz_box_sizing", "System.String");
                prop.DisplayName = "MozBoxSizing";
                prop.Description = "MozBoxSizing";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Extensions";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // First entry of the Defaults category, and the only one with SendToCss
                // "Uniform,UniformTitle". Its display name matches background_color's, so the two
                // are told apart by name and category.
                prop = new PropDefinition("grid_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Background Color";
                prop.Description = "Sets the background color of an element.";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "Uniform,UniformTitle");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "grid_background_color", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Image entry filed under Defaults rather than Background. Its flags are SendToCss
                // "All" and Export true.
                prop = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Background Image";
                prop.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Composite border color of type MultipleColorType, with SilentReset and NoParent
                // and neither SendToCss nor Export. Four ColorType2 side entries follow in bottom,
                // left, right, top order. Each sends to CSS under "All" and is exported.
                prop = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "BorderColor";
                prop.Description = "Sets the color of the four borders.";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SilentReset", "");
                prop.AddFlag("NoParent", "");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_color", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // First border color side. It is a ColorType2 with no converter name, like the
                // other color entries.
                prop = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Border Bottom Color";
                prop.Description = "Border Bottom Color";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as border_bottom_color apart from name and display text.
                prop = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Border Left Color";
                prop.Description = "Border Left Color";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_left_color", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as the other border color sides.
                prop = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Border Right Color";
                prop.Description = "Border Right Color";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_right_color", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last border color side, completing the four that follow border_color.
                prop = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Border Top Color";
                prop.Description = "Border Top Color";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_top_color", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Uses StandardValuesConverter and passes true as the last SetResolvers argument.
                // It is one of the three entries in the file that do so.
                prop = new PropDefinition("border_style", "System.String");
                prop.DisplayName = "Border Style";
                prop.Description = "Sets the style of the four borders.";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                // The SendToCss value is written "ALL" here, while every other entry that uses it
                // writes "All". Nothing in this method changes the case, so the text reaches
                // PropDefinition exactly as written. Whether case matters depends on where the
                // flag is read.
                prop.AddFlag("SendToCss", "ALL");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_style", m_parentResolver, m_factory, true);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // String width with StringConverter. Like border_style above it, this entry passes
                // true as the last SetResolvers argument.
                prop = new PropDefinition("border_width", "System.String");
                prop.DisplayName = "Border Width";
                prop.Description = "Sets the width of the four borders.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_width", m_parentResolver, m_factory, true);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Composite border radius of type MultipleBRadiusType. It has no flags at all, not
                // even NoParent or SilentReset, which sets it apart from the other composites.
                // Four corner entries follow.
                prop = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Border Radius";
                prop.Description = "Sets the radius of the borders's corners.";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_radius", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Corners are added top-left, top-right, bottom-right, bottom-left. All five
                // radius entries share the same description text. Each corner sends to CSS under
                // "All" and is exported.
                prop = new PropDefinition("border_top_left_radius", "System.String");
                prop.DisplayName = "Top Left Radius";
                prop.Description = "Sets the radius of the borders's corners.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as the top-left corner apart from name and display text.
                prop = new PropDefinition("border_top_right_radius", "System.String");
                prop.DisplayName = "Top Right Radius";
                prop.Description = "Sets the radius of the borders's corners.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as the other corners.
                prop = new PropDefinition("border_bottom_right_radius", "System.String");
                prop.DisplayName = "Bottom Right Radius";
                prop.Description = "Sets the radius of the borders's corners.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last corner entry, completing the four that follow border_radius.
                prop = new PropDefinition("border_bottom_left_radius", "System.String");
                prop.DisplayName = "Bottom Left Radius";
                prop.Description = "Sets the radius of the borders's corners.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Composite lines font of type ThemeLinesFontType, with no flags. The six string
                // entries after it, from lines_font_family to lines_text_decoration, each send to
                // CSS under "Even,Odd,Uniform" and are exported.
                prop = new PropDefinition("lines_font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeLinesFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Lines Font";
                prop.Description = "Lines Font";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "lines_font", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The only entry in the file that sets EditorTypeName. It still keeps a converter
                // name as well.
                prop = new PropDefinition("lines_font_family", "System.String");
                prop.DisplayName = "FontFamily";
                prop.Description = "FontFamily";
                // The editor is named by an assembly-qualified string from another assembly, so a
                // wrong name shows up only where the string is resolved.
                prop.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                // SendToCss can carry a comma-separated list. This list names three values in one
                // string.
                prop.AddFlag("SendToCss", "Even,Odd,Uniform");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "lines_font_family", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Font size entry with StringConverter and the same SendToCss list as the other
                // font parts.
                prop = new PropDefinition("lines_font_size", "System.String");
                prop.DisplayName = "FontSize";
                prop.Description = "FontSize";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                // The only DefaultLengthUnit flag in the file. Its value is "pt", and it is added
                // before the SendToCss and Export flags.
                prop.AddFlag("DefaultLengthUnit", "pt");
                prop.AddFlag("SendToCss", "Even,Odd,Uniform");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "lines_font_size", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Font part with StandardValuesConverter. The style, variant, weight and
                // text-decoration parts all take this converter.
                prop = new PropDefinition("lines_font_style", "System.String");
                prop.DisplayName = "FontStyle";
                prop.Description = "FontStyle";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "Even,Odd,Uniform");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "lines_font_style", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as lines_font_style apart from name and display text.
                prop = new PropDefinition("lines_font_variant", "System.String");
                prop.DisplayName = "FontVariant";
                prop.Description = "FontVariant";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "Even,Odd,Uniform");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "lines_font_variant", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as the other StandardValuesConverter font parts.
                prop = new PropDefinition("lines_font_weight", "System.String");
                prop.DisplayName = "FontWeight";
                prop.Description = "FontWeight";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "Even,Odd,Uniform");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "lines_font_weight", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last of the six font parts that follow lines_font.
                prop = new PropDefinition("lines_text_decoration", "System.String");
                prop.DisplayName = "TextDecoration";
                prop.Description = "TextDecoration";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "Even,Odd,Uniform");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "lines_text_decoration", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Sends to CSS under "Odd" only. The next entry sends under "even" in lower case,
                // and lines_color sends under "Uniform,Even,Odd".
                prop = new PropDefinition("lines_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Lines back color";
                prop.Description = "Lines back color";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "Odd");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "lines_background_color", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                prop = new PropDefinition("linesEven_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Lines back color even";
                prop.Description = "Lines back color even";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                // The value is the lower-case "even". The font parts above write "Even", and this
                // method passes both spellings through unchanged.
                prop.AddFlag("SendToCss", "even");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "linesEven_background_color", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Its SendToCss list has the same three names as the font parts, in a different
                // order: "Uniform,Even,Odd".
                prop = new PropDefinition("lines_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Lines Color";
                prop.Description = "Lines Color";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "Uniform,Even,Odd");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "lines_color", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // First of six size entries: height, max_height, min_height, width, max_width,
                // min_width. Each is a string with StringConverter, sends to CSS under "All" and
                // is exported.
                prop = new PropDefinition("height", "System.String");
                prop.DisplayName = "Height";
                prop.Description = "Height";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "height", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The description lists accepted values, but the entry still uses the plain
                // StringConverter. This method itself does no checking of the text.
                prop = new PropDefinition("max_height", "System.String");
                prop.DisplayName = "Max-Height";
                prop.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "max_height", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as max_height apart from name and text. Unlike max_height, its
                // description does not list 'none'.
                prop = new PropDefinition("min_height", "System.String");
                prop.DisplayName = "Min-Height";
                prop.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "min_height", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Width entries mirror the height entries in order: plain, max, min.
                prop = new PropDefinition("width", "System.String");
                prop.DisplayName = "Width";
                prop.Description = "Width";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "width", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same settings as max_height, applied to width.
                prop = new PropDefinition("max_width", "System.String");
                prop.DisplayName = "Max-Width";
                prop.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "max_width", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last entry of the Defaults category.
                prop = new PropDefinition("min_width", "System.String");
                prop.DisplayName = "Min-Width";
                prop.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Defaults for FreeStyleGrid Control Properties";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "min_width", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The only entry in the Mouse and Keyboard category. It uses
                // StandardValuesConverter, an empty SendToCss value and Export true.
                prop = new PropDefinition("cursor", "System.String");
                prop.DisplayName = "Cursor";
                prop.Description = "Cursor";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Mouse and Keyboard";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "cursor", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // First entry of the Text category. The seven string entries from here to
                // text_overflow each have an empty SendToCss value and Export true.
                prop = new PropDefinition("letter_spacing", "System.String");
                prop.DisplayName = "LetterSpacing";
                prop.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "letter_spacing", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Uses StandardValuesConverter, while letter_spacing above uses StringConverter.
                prop = new PropDefinition("text_align", "System.String");
                prop.DisplayName = "TextAlign";
                prop.Description = "Describes how text is aligned within the element.";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "text_align", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // String entry with StringConverter and the same flags as the rest of this Text
                // run.
                prop = new PropDefinition("text_indent", "System.String");
                prop.DisplayName = "TextIndent";
                prop.Description = "Specifies the indentation that appears before the first formatted line.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "text_indent", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // StandardValuesConverter entry in the Text run.
                prop = new PropDefinition("text_transform", "System.String");
                prop.DisplayName = "TextTransform";
                prop.Description = "TextTransform";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "text_transform", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The description joins two sentences without a space after the period; the text
                // is stored exactly as written.
                prop = new PropDefinition("vertical_align", "System.String");
                prop.DisplayName = "VerticalAlign";
                prop.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "vertical_align", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Same shape as letter_spacing: StringConverter, an empty SendToCss value and
                // Export true.
                prop = new PropDefinition("word_spacing", "System.String");
                prop.DisplayName = "WordSpacing";
                prop.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "word_spacing", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last of the plain Text entries before the text shadow group.
                prop = new PropDefinition("text_overflow", "System.String");
                prop.DisplayName = "Text Overflow";
                prop.Description = "Specifies what should happen when text overflows the containing element";
                prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "text_overflow", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Composite text shadow with the same five flags as box_shadow. Four parts follow:
                // h_shadow, v_shadow, blur and shadow_color. Each carries ForceParent and Export
                // "true" and has no SendToCss.
                prop = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Text Shadow";
                prop.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("SilentReset", "");
                prop.AddFlag("NoParent", "");
                prop.AddFlag("SendToCss", "All");
                prop.AddFlag("Export", "false");
                prop.AddFlag("SendDefaultToCss", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "text_shadow", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // First text shadow part. Flags are added ForceParent first, then Export, in all
                // four parts of this group.
                prop = new PropDefinition("h_shadow", "System.String");
                prop.DisplayName = "Horizontal Shadow";
                prop.Description = "The position of the horizontal shadow. Negative values are allowed";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("ForceParent", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "h_shadow", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Vertical counterpart of h_shadow, with identical flags.
                prop = new PropDefinition("v_shadow", "System.String");
                prop.DisplayName = "Vertical Shadow";
                prop.Description = "The position of the vertical shadow. Negative values are allowed";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("ForceParent", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "v_shadow", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // The name blur is distinct from the box shadow's boxblur, although both use the
                // display name "Blur".
                prop = new PropDefinition("blur", "System.String");
                prop.DisplayName = "Blur";
                prop.Description = "The blur distance";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("ForceParent", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "blur", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Color part of the text shadow group, a ColorType2 with no converter name.
                prop = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
                prop.DisplayName = "Shadow Color";
                prop.Description = "The color of the shadow.";
                prop.ConverterTypeName = "";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Text";
                attributes = new List<Attribute>();
                prop.AddFlag("ForceParent", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "shadow_color", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                properties.Add(prop);
                // Last entry added, and the only one in the Advanced category. It is a free string
                // with an empty SendToCss value and Export true.
                prop = new PropDefinition("customCssProperties", "System.String");
                prop.DisplayName = "Custom Properties";
                prop.Description = "Custom Properties";
                prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                prop.ShouldSerializeType = "true";
                prop.Category = "\\FreeStyleGrid Theme Style Properties\\Advanced";
                attributes = new List<Attribute>();
                prop.AddFlag("SendToCss", "");
                prop.AddFlag("Export", "true");
                prop.Resolvers.SetResolvers("FreeStyleGridClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
                prop.Attributes = attributes.ToArray();
                // After this Add the collection holds every definition this loader creates, in the
                // order they were added. Nothing else runs after it.
                properties.Add(prop);
            }
        }
}
