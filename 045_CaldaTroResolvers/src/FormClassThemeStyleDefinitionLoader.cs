/*
 * Builds the full set of property definitions for a form class theme style and appends them to a
 * PropDefinitionCollection that the caller supplies. Accept first gives the collection a context
 * resolver from a factory held in a static field. It then walks a fixed list of properties one at
 * a time. For each one it creates a PropDefinition from a name and a type name string, fills in
 * display text, converter, category, optional default and string flags, wires resolvers through
 * the same static factory and parent resolver, and adds it. Both static objects are created once
 * for the type and are shared by every instance and every call. Nothing is read back from the
 * collection, so the method is a straight sequence of writes in source order.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;
namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Holds no instance state, so separate instances behave identically. They differ in nothing
    /// but identity, and all of them share the two static resolver objects declared at the end of
    /// the class.
    /// </summary>
    public sealed class FormClassThemeStyleDefinitionLoader : IDefinitionLoader
    {

        /// <summary>
        /// Appends definitions in source order and never looks up or removes existing entries.
        /// Calling it twice on one collection passes Add each name a second time, and Add alone
        /// decides what happens to a repeated name. A null collection throws NullReferenceException
        /// at the ContextResolver assignment, before any definition is added.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            #region resolver factory
            // The static fields are read once into locals. Every SetResolvers call below therefore
            // receives the same factory and parent resolver objects for the whole call, whatever
            // happens to the fields in the meantime.
            IResolverFactory factory = m_factory;
            IParentResolver parentResolver = m_parentResolver;
            // The collection-level context resolver comes from the same factory instance that each
            // definition later passes to SetResolvers, so the collection and its definitions draw
            // on one source. The assignment happens before any definition is added in this call.
            properties.ContextResolver = factory.GetContextResolver();
            #endregion


            #region definitions
            // First of the base identity properties, grouped under the base CSS category. The
            // constructor takes the property name and a type name as plain text. Every block in
            // this method passes its own name again as the second SetResolvers argument, so a
            // rename has to change both strings to keep that pairing. No default is assigned here,
            // unlike the boolean entries further down.
            PropDefinition def = new PropDefinition("ThemeStyleName", "System.String");
            // DisplayName and Description are short labels here, while the key that other code
            // sees is the constructor name.
            def.DisplayName = "Name";
            def.Description = "Name";
            // The converter is named by an assembly-qualified string rather than a Type, so a
            // misspelled name is not caught at compile time. StringConverter is the standard
            // System.ComponentModel converter for plain text values and is used for most free-text
            // string properties below.
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // ShouldSerializeType receives the text "true", not a bool. Most blocks set it the
            // same way, and three definitions leave it unset.
            def.ShouldSerializeType = @"true";
            // The @ prefix keeps the backslashes literal. Without it, "\B" is not a recognised C#
            // escape sequence and the file would not compile. Categories read as
            // backslash-separated paths that begin with a backslash, and later ones nest a second
            // level such as "\Box" or "\Text".
            def.Category = @"\Base CSS Theme Style Properties";
            // A new list is created for each definition, and nothing is ever added to it in this
            // method.
            List<Attribute> attrs = new List<Attribute>();
            // The arguments are the style kind, which is "FormClassThemeStyle" in every block,
            // then the property name, the shared parent resolver, the shared factory, and a flag.
            // The flag is false here and true in just five blocks: enter_effect, background_color,
            // border_style, border_width and color.
            def.Resolvers.SetResolvers("FormClassThemeStyle", "ThemeStyleName", parentResolver, factory, false);
            // ToArray on the empty list gives Attributes a new zero-length array rather than null.
            def.Attributes = attrs.ToArray();
            // The definition is added only after all its settings are in place, so this method
            // never passes the collection a half-configured entry.
            properties.Add(def);

            // Same shape as ThemeStyleName: a string with no default, StringConverter, the base
            // category and the serialize flag. Only the name, display text and SetResolvers name
            // differ.
            def = new PropDefinition("ThemeStyleDescription", "System.String");
            def.DisplayName = "Description";
            def.Description = "Description";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Base CSS Theme Style Properties";
            attrs = new List<Attribute>();
            def.Resolvers.SetResolvers("FormClassThemeStyle", "ThemeStyleDescription", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Declared as System.Boolean with BooleanConverter. The matching default below is the
            // C# bool literal true, so the value's runtime type agrees with the declared type
            // name.
            def = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
            def.DisplayName = "CanRename";
            def.Description = "CanRename";
            def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Base CSS Theme Style Properties";
            // A bool literal, not the string "true". A string here would not match the
            // System.Boolean type name given to the constructor.
            def.DefaultValue = true;
            attrs = new List<Attribute>();
            def.Resolvers.SetResolvers("FormClassThemeStyle", "ThemeStyleCanRename", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Identifier held as a string whose default is an empty string rather than null. It is
            // the first definition in the method to carry an Export flag.
            def = new PropDefinition("ResponsiveRuleId", "System.String");
            def.DisplayName = "ResponsiveRuleId";
            def.Description = "ResponsiveRuleId";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Base CSS Theme Style Properties";
            // The default is a zero-length string, so an unset value still has a non-null default.
            def.DefaultValue = "";
            attrs = new List<Attribute>();
            // AddFlag takes a name and a value, both as strings. Values such as "true" are
            // therefore stored as text, not booleans.
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "ResponsiveRuleId", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // A boolean like ThemeStyleCanRename, but with default false and no
            // ShouldSerializeType assignment. enter_effect and close_effect are the other two
            // definitions that leave ShouldSerializeType unset.
            def = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
            def.DisplayName = "External class";
            def.Description = "External class";
            def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.Category = @"\Base CSS Theme Style Properties";
            // A bool literal, matching the System.Boolean type name.
            def.DefaultValue = false;
            attrs = new List<Attribute>();
            def.Resolvers.SetResolvers("FormClassThemeStyle", "ThemeStyleExternalClass", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Opens the enter/exit effect group with a value of a custom CaldaTro type, named by
            // an assembly-qualified string without Version or Culture parts. Each definition whose
            // type is one of these custom CaldaTro types gets an empty ConverterTypeName. This one
            // also carries no flags. The four enter_effect_* entries that follow share its
            // category.
            def = new PropDefinition("enter_effect_composite", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleEnterEffectType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Enter Effect";
            def.Description = "Sets the enter effect.";
            // An empty string, not null. Every custom-typed definition in the method uses the same
            // empty value.
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Enter/Exit Effect";
            attrs = new List<Attribute>();
            def.Resolvers.SetResolvers("FormClassThemeStyle", "enter_effect_composite", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The effect name uses StandardValuesConverter from the imported
            // Jalnora.Common.Properties assembly and has a fixed effect name as its default. It is
            // one of the three definitions without ShouldSerializeType. It is also the only entry
            // in the enter/exit group that passes true as the last SetResolvers argument.
            def = new PropDefinition("enter_effect", "System.String");
            def.DisplayName = "Enter Effect Name";
            def.Description = "Sets the enter effect.";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.Category = @"\Form Theme Style Properties\Enter/Exit Effect";
            def.DefaultValue = "gx_fade";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            // The final argument is true here, while the matching close_effect block passes false.
            def.Resolvers.SetResolvers("FormClassThemeStyle", "enter_effect", parentResolver, factory, true);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Length kept as free text through StringConverter. The default "20px" is stored as
            // that exact string with its unit, because the declared type is System.String.
            def = new PropDefinition("enter_effect_length", "System.String");
            def.DisplayName = "Enter Effect Length";
            def.Description = "Sets the length of the enter effect. Valid values: <length> or <percentage>.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Enter/Exit Effect";
            // The unit is part of the default string itself. Nothing here parses or splits it.
            def.DefaultValue = "20px";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "enter_effect_length", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The duration default "0.5s" already includes its unit. A DefaultLengthUnit flag of
            // "s" is recorded as well, in the same way that font_size records "pt".
            def = new PropDefinition("enter_effect_duration", "System.String");
            def.DisplayName = "Enter Effect Duration";
            def.Description = "Sets the number of seconds or milliseconds the enter effect should take to complete.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Enter/Exit Effect";
            def.DefaultValue = "0.5s";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            // A second flag on the same definition. Flags are separate name and value pairs, so
            // adding this one leaves the Export flag above in place.
            def.AddFlag("DefaultLengthUnit", "s");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "enter_effect_duration", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Opacity is stored as the string "0.1", not as a number. This code does no numeric
            // parsing or range check, so the bounds stated in the description are not enforced
            // here.
            def = new PropDefinition("enter_effect_opacity", "System.String");
            def.DisplayName = "Enter Effect Opacity";
            def.Description = "Sets the opacity start value of the enter effect, to achieve a fade in effect. Valid values are between 0 and 1.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Enter/Exit Effect";
            def.DefaultValue = "0.1";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "enter_effect_opacity", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The exit composite follows the pattern of enter_effect_composite: empty converter,
            // same category, serialize flag and no flags. It differs only in name, display text
            // and custom type. The four close_effect_* entries after it follow the enter_effect_*
            // entries one for one.
            def = new PropDefinition("close_effect_composite", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleCloseEffectType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Exit Effect";
            def.Description = "Sets the exit effect.";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Enter/Exit Effect";
            attrs = new List<Attribute>();
            def.Resolvers.SetResolvers("FormClassThemeStyle", "close_effect_composite", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Mirrors enter_effect, with the same list converter, the same default effect name and
            // no ShouldSerializeType. Its last SetResolvers argument is false, while enter_effect
            // passes true.
            def = new PropDefinition("close_effect", "System.String");
            def.DisplayName = "Exit Effect Name";
            def.Description = "Sets the exit effect.";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.Category = @"\Form Theme Style Properties\Enter/Exit Effect";
            def.DefaultValue = "gx_fade";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "close_effect", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as enter_effect_length, including the "20px" string default and the
            // Export flag, under the exit names.
            def = new PropDefinition("close_effect_length", "System.String");
            def.DisplayName = "Exit Effect Length";
            def.Description = "Sets the length of the exit effect. Valid values: <length> or <percentage>.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Enter/Exit Effect";
            def.DefaultValue = "20px";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "close_effect_length", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as enter_effect_duration: a "0.5s" default plus a DefaultLengthUnit
            // flag of "s", and Export "true".
            def = new PropDefinition("close_effect_duration", "System.String");
            def.DisplayName = "Exit Effect Duration";
            def.Description = "Sets the number of seconds or milliseconds the exit effect should take to complete.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Enter/Exit Effect";
            def.DefaultValue = "0.5s";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            def.AddFlag("DefaultLengthUnit", "s");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "close_effect_duration", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as enter_effect_opacity, with a "0.1" string default. As there, the
            // range in the description is not checked by this code.
            def = new PropDefinition("close_effect_opacity", "System.String");
            def.DisplayName = "Exit Effect Opacity";
            def.Description = "Sets the opacity end value of the exit effect, to achieve a fade out effect. Valid values are between 0 and 1.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Enter/Exit Effect";
            def.DefaultValue = "0.1";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "close_effect_opacity", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Opens the Background category. SendToCss is added with an empty value here, while
            // many definitions further on pass "All". Each value string is stored exactly as
            // given.
            def = new PropDefinition("background_attachment", "System.String");
            def.DisplayName = "BackgroundAttachment";
            def.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Background";
            attrs = new List<Attribute>();
            // An empty flag value, not "All". Blocks in this method choose between the two per
            // property.
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "background_attachment", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Free text through StringConverter rather than a list-backed converter, and no
            // default value.
            def = new PropDefinition("background_position", "System.String");
            def.DisplayName = "Background Position";
            def.Description = "Background Position";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Background";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "background_position", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed through StandardValuesConverter, like background_attachment, with the
            // same empty SendToCss value and Export "true".
            def = new PropDefinition("background_repeat", "System.String");
            def.DisplayName = "BackgroundRepeat";
            def.Description = "If a background image is specified, the value of this property determines how/if the image is repeated.";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Background";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "background_repeat", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The first of four border side definitions that are identical apart from names and
            // display text. Each uses StringConverter, the Box category, SendToCss "All" and
            // Export "true".
            def = new PropDefinition("border_bottom", "System.String");
            def.DisplayName = "Border Bottom";
            def.Description = "Border Bottom";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_bottom", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as border_bottom, for the left side.
            def = new PropDefinition("border_left", "System.String");
            def.DisplayName = "Border Left";
            def.Description = "Border Left";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_left", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as border_bottom, for the right side.
            def = new PropDefinition("border_right", "System.String");
            def.DisplayName = "Border Right";
            def.Description = "Border Right";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_right", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as border_bottom, for the top side.
            def = new PropDefinition("border_top", "System.String");
            def.DisplayName = "Border Top";
            def.Description = "Border Top";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_top", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // First of the four offset properties. bottom, left, right and top are spread through
            // the Box category, not grouped together. Each uses StringConverter with SendToCss
            // "All".
            def = new PropDefinition("bottom", "System.String");
            def.DisplayName = "Bottom";
            def.Description = "Bottom";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "bottom", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed string with an empty SendToCss value. It has the same display text
            // pattern as _moz_box_sizing further down, but a different name and category.
            def = new PropDefinition("box_sizing", "System.String");
            def.DisplayName = "BoxSizing";
            def.Description = "BoxSizing";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "box_sizing", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Box shadow value of a custom multiple-shadow type. It carries five flags, the most
            // of any block: SilentReset, NoParent, SendToCss "All", SendDefaultToCss "true" and
            // Export "false". text_shadow carries the same five. The six box shadow entries after
            // it each carry ForceParent instead of NoParent.
            def = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Box Shadow";
            def.Description = "Attaches one or more drop-shadows to the box";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SilentReset", @"");
            def.AddFlag("NoParent", @"");
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("SendDefaultToCss", "true");
            // Export is "false" here, while the component entries after it pass "true".
            def.AddFlag("Export", "false");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "box_shadow", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // A component of the box shadow, with ForceParent and Export "true" but no SendToCss,
            // unlike most Box entries around it. Its type is plain text through StringConverter.
            def = new PropDefinition("h_boxshadow", "System.String");
            def.DisplayName = "Horizontal";
            def.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("ForceParent", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "h_boxshadow", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as h_boxshadow, for the vertical offset.
            def = new PropDefinition("v_boxshadow", "System.String");
            def.DisplayName = "Vertical";
            def.Description = "Required. The position of the vertical shadow. Negative values are allowed";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("ForceParent", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "v_boxshadow", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Shares the DisplayName "Blur" with the text shadow blur entry further down. The two
            // are told apart by their names and categories, not by what the grid shows. Here
            // Export is added before ForceParent, the reverse of h_boxshadow.
            def = new PropDefinition("boxblur", "System.String");
            def.DisplayName = "Blur";
            def.Description = "The blur distance";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            def.AddFlag("ForceParent", @"");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "boxblur", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same flags as boxblur, in the same order, with StringConverter and no default.
            def = new PropDefinition("boxspread", "System.String");
            def.DisplayName = "Spread";
            def.Description = "The size of the shadow";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            def.AddFlag("ForceParent", @"");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "boxspread", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Colour component of the box shadow, using the custom ColorType2 type, which gives it
            // an empty converter name. It carries ForceParent like the other box shadow
            // components.
            def = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Color";
            def.Description = "The color of the shadow.";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            def.AddFlag("ForceParent", @"");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "boxshadow_color", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The last box shadow component. It is list-backed through StandardValuesConverter
            // rather than free text, and still carries ForceParent and Export "true".
            def = new PropDefinition("boxshadow_inset", "System.String");
            def.DisplayName = "Inset";
            def.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("Export", "true");
            def.AddFlag("ForceParent", @"");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "boxshadow_inset", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed Box property with an empty SendToCss value and Export "true", the same
            // pattern as float and ime_mode after it.
            def = new PropDefinition("clear", "System.String");
            def.DisplayName = "Clear";
            def.Description = "Specifies if an element allows floating elements on its sides.";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "clear", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as clear. The long description text is display text only and has no
            // effect on the flags or resolvers.
            def = new PropDefinition("float", "System.String");
            def.DisplayName = "Float";
            def.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "float", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as clear and float, under its own name.
            def = new PropDefinition("ime_mode", "System.String");
            def.DisplayName = "ImeMode";
            def.Description = "ImeMode";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "ime_mode", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // An offset like bottom, with StringConverter and SendToCss "All".
            def = new PropDefinition("left", "System.String");
            def.DisplayName = "Left";
            def.Description = "Left";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "left", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Margin value of a custom multiple-margin type. It has NoParent and SilentReset but
            // no SendToCss or Export, while the four margin sides after it each have SendToCss
            // "All" and Export "true". Its description uses ordinary escapes, so \r\n is a real
            // line break, unlike the verbatim category paths.
            def = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Margin";
            def.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("NoParent", @"");
            def.AddFlag("SilentReset", @"");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "margin", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // First of four margin side entries with identical settings apart from names:
            // StringConverter, SendToCss "All", Export "true" and no default.
            def = new PropDefinition("margin_bottom", "System.String");
            def.DisplayName = "Margin Bottom";
            def.Description = "Margin Bottom";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "margin_bottom", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as margin_bottom, for the left side.
            def = new PropDefinition("margin_left", "System.String");
            def.DisplayName = "Margin Left";
            def.Description = "Margin Left";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "margin_left", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as margin_bottom, for the right side.
            def = new PropDefinition("margin_right", "System.String");
            def.DisplayName = "Margin Right";
            def.Description = "Margin Right";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "margin_right", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as margin_bottom, for the top side.
            def = new PropDefinition("margin_top", "System.String");
            def.DisplayName = "Margin Top";
            def.Description = "Margin Top";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "margin_top", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed Box property with an empty SendToCss value, set out the same way as
            // clear.
            def = new PropDefinition("overflow", "System.String");
            def.DisplayName = "Overflow";
            def.Description = "Overflow";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "overflow", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Padding value of a custom multiple-padding type. It has the same two flags as
            // margin, added in the opposite order, and like margin it has no SendToCss or Export.
            // Its description joins three paragraphs with real \r\n breaks.
            def = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Padding";
            def.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SilentReset", @"");
            def.AddFlag("NoParent", @"");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "padding", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // First of four padding side entries. Their display names are written without spaces,
            // for example "PaddingBottom", unlike "Margin Bottom", and that difference is in
            // display text only. The flags match the margin sides.
            def = new PropDefinition("padding_bottom", "System.String");
            def.DisplayName = "PaddingBottom";
            def.Description = "PaddingBottom";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "padding_bottom", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as padding_bottom, for the left side.
            def = new PropDefinition("padding_left", "System.String");
            def.DisplayName = "PaddingLeft";
            def.Description = "PaddingLeft";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "padding_left", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as padding_bottom, for the right side.
            def = new PropDefinition("padding_right", "System.String");
            def.DisplayName = "PaddingRight";
            def.Description = "PaddingRight";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "padding_right", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as padding_bottom, for the top side.
            def = new PropDefinition("padding_top", "System.String");
            def.DisplayName = "PaddingTop";
            def.Description = "PaddingTop";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "padding_top", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed like clear, but its SendToCss value is "All". Most other list-backed Box
            // entries here pass an empty value.
            def = new PropDefinition("position", "System.String");
            def.DisplayName = "Position";
            def.Description = "Position";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "position", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as the bottom and left offsets.
            def = new PropDefinition("right", "System.String");
            def.DisplayName = "Right";
            def.Description = "Right";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "right", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The last offset, with the same settings as bottom, left and right.
            def = new PropDefinition("top", "System.String");
            def.DisplayName = "Top";
            def.Description = "Top";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "top", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed with an empty SendToCss value. It is the last entry in the Box category.
            def = new PropDefinition("visibility", "System.String");
            def.DisplayName = "Visibility";
            def.Description = "Visibility";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Box";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "visibility", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Opens the Classification category with a list-backed string, an empty SendToCss
            // value and Export "true".
            def = new PropDefinition("display", "System.String");
            def.DisplayName = "Display";
            def.Description = "This property describes how/if an element is displayed on the canvas.";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Classification";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "display", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Uses LocalizableImageReference, which comes from CaldaTro.Common.CustomTypes rather
            // than the Themes.CustomTypes namespace used by the other custom types here. Its
            // converter name is empty like theirs, but unlike the box composites it still carries
            // SendToCss and Export.
            def = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "ListStyleImage";
            def.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Classification";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "list_style_image", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed string. Its description also contains a real \r\n break because it is
            // not a verbatim string.
            def = new PropDefinition("list_style_position", "System.String");
            def.DisplayName = "ListStylePosition";
            def.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Classification";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "list_style_position", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed, with settings identical to list_style_position apart from names and
            // text.
            def = new PropDefinition("list_style_type", "System.String");
            def.DisplayName = "ListStyleType";
            def.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Classification";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "list_style_type", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The last Classification entry, with the same settings as the list style strings.
            def = new PropDefinition("white_space", "System.String");
            def.DisplayName = "WhiteSpace";
            def.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Classification";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "white_space", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The only entry in the Extensions category. Its name starts with an underscore, and
            // it is passed the same way to the constructor and to SetResolvers.
            def = new PropDefinition("_moz_box_sizing", "System.String");
            def.DisplayName = "MozBoxSizing";
            def.Description = "MozBoxSizing";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Extensions";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "_moz_box_sizing", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Opens the defaults category, which holds many of the entries that follow, even
            // though the other background properties sit under Background. ColorType2 gives it an
            // empty converter. Its last SetResolvers argument is true.
            def = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Background Color";
            def.Description = "Sets the background color of an element.";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            // One of the five SetResolvers calls whose last argument is true.
            def.Resolvers.SetResolvers("FormClassThemeStyle", "background_color", parentResolver, factory, true);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The same LocalizableImageReference type as list_style_image, with SendToCss "All"
            // where that one passes an empty value.
            def = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Background Image";
            def.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "background_image", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Border colour value of a custom multiple-colour type. It has SilentReset and
            // NoParent and no SendToCss or Export, like margin and padding. The four side colours
            // after it use ColorType2.
            def = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "BorderColor";
            def.Description = "Sets the color of the four borders.";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SilentReset", @"");
            def.AddFlag("NoParent", @"");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_color", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // First of four side colour entries with identical settings apart from names:
            // ColorType2, empty converter, SendToCss "All", Export "true".
            def = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Border Bottom Color";
            def.Description = "Border Bottom Color";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_bottom_color", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as border_bottom_color, for the left side.
            def = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Border Left Color";
            def.Description = "Border Left Color";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_left_color", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as border_bottom_color, for the right side.
            def = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Border Right Color";
            def.Description = "Border Right Color";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_right_color", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as border_bottom_color, for the top side.
            def = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Border Top Color";
            def.Description = "Border Top Color";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_top_color", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed border style whose last SetResolvers argument is true. Its SendToCss
            // value string is passed exactly as written here.
            def = new PropDefinition("border_style", "System.String");
            def.DisplayName = "Border Style";
            def.Description = "Sets the style of the four borders.";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"ALL");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_style", parentResolver, factory, true);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Free-text border width through StringConverter. Its last SetResolvers argument is
            // also true, like border_style.
            def = new PropDefinition("border_width", "System.String");
            def.DisplayName = "Border Width";
            def.Description = "Sets the width of the four borders.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_width", parentResolver, factory, true);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Radius value of a custom multiple-radius type with no flags at all, like font and
            // the effect composites. The four corner entries after it each carry SendToCss "All"
            // and Export "true".
            def = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Border Radius";
            def.Description = "Sets the radius of the borders's corners.";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_radius", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // First corner entry. All four corners reuse the composite's description text and
            // differ only in name and display name. The order runs top-left, top-right,
            // bottom-right, bottom-left.
            def = new PropDefinition("border_top_left_radius", "System.String");
            def.DisplayName = "Top Left Radius";
            def.Description = "Sets the radius of the borders's corners.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_top_left_radius", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as border_top_left_radius, for the top-right corner.
            def = new PropDefinition("border_top_right_radius", "System.String");
            def.DisplayName = "Top Right Radius";
            def.Description = "Sets the radius of the borders's corners.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_top_right_radius", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as border_top_left_radius, for the bottom-right corner.
            def = new PropDefinition("border_bottom_right_radius", "System.String");
            def.DisplayName = "Bottom Right Radius";
            def.Description = "Sets the radius of the borders's corners.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_bottom_right_radius", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as border_top_left_radius, for the bottom-left corner.
            def = new PropDefinition("border_bottom_left_radius", "System.String");
            def.DisplayName = "Bottom Left Radius";
            def.Description = "Sets the radius of the borders's corners.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "border_bottom_left_radius", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Font value of the custom ThemeFontType, with an empty converter and no flags. The
            // font_* entries after it follow in the same category.
            def = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Font";
            def.Description = "Font";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.Resolvers.SetResolvers("FormClassThemeStyle", "font", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The only definition in this method that sets EditorTypeName. It names an editor
            // class in a separate assembly, so that assembly has to be loadable wherever the
            // string is resolved.
            def = new PropDefinition("font_family", "System.String");
            def.DisplayName = "FontFamily";
            def.Description = "FontFamily";
            def.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "font_family", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // DefaultLengthUnit "pt" is added before SendToCss and Export. No default value is
            // set, so unlike the durations the unit is not part of any default string.
            def = new PropDefinition("font_size", "System.String");
            def.DisplayName = "FontSize";
            def.Description = "FontSize";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("DefaultLengthUnit", "pt");
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "font_size", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed with an empty SendToCss value and Export "true". font_variant,
            // font_weight and text_decoration after it use the same settings.
            def = new PropDefinition("font_style", "System.String");
            def.DisplayName = "FontStyle";
            def.Description = "FontStyle";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "font_style", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as font_style, under its own name.
            def = new PropDefinition("font_variant", "System.String");
            def.DisplayName = "FontVariant";
            def.Description = "FontVariant";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "font_variant", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as font_style, under its own name.
            def = new PropDefinition("font_weight", "System.String");
            def.DisplayName = "FontWeight";
            def.Description = "FontWeight";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "font_weight", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as font_style, placed among the font entries although its name is not
            // font_ prefixed.
            def = new PropDefinition("text_decoration", "System.String");
            def.DisplayName = "TextDecoration";
            def.Description = "TextDecoration";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "text_decoration", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Text colour stored as ColorType2 under the name "color", shown as "Forecolor". It
            // has an empty SendToCss value. Its last SetResolvers argument is true, the last of
            // the five such calls.
            def = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Forecolor";
            def.Description = "Forecolor";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "color", parentResolver, factory, true);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // First of six size entries, height, max_height, min_height, width, max_width and
            // min_width, all with StringConverter, SendToCss "All" and Export "true".
            def = new PropDefinition("height", "System.String");
            def.DisplayName = "Height";
            def.Description = "Height";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "height", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The keywords listed in the description are accepted as free text. StringConverter
            // does not restrict them here.
            def = new PropDefinition("max_height", "System.String");
            def.DisplayName = "Max-Height";
            def.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "max_height", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as max_height, with a different description.
            def = new PropDefinition("min_height", "System.String");
            def.DisplayName = "Min-Height";
            def.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "min_height", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as height, for width.
            def = new PropDefinition("width", "System.String");
            def.DisplayName = "Width";
            def.Description = "Width";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "width", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as max_height, for width.
            def = new PropDefinition("max_width", "System.String");
            def.DisplayName = "Max-Width";
            def.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "max_width", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as min_height, for width.
            def = new PropDefinition("min_width", "System.String");
            def.DisplayName = "Min-Width";
            def.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Defaults for Form Control Properties";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"All");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "min_width", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The only entry in the Mouse and Keyboard category. It is list-backed with an empty
            // SendToCss value.
            def = new PropDefinition("cursor", "System.String");
            def.DisplayName = "Cursor";
            def.Description = "Cursor";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Mouse and Keyboard";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "cursor", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Opens the Text category with a free-text spacing value, an empty SendToCss value and
            // Export "true".
            def = new PropDefinition("letter_spacing", "System.String");
            def.DisplayName = "LetterSpacing";
            def.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "letter_spacing", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed text property with the same flags as letter_spacing.
            def = new PropDefinition("text_align", "System.String");
            def.DisplayName = "TextAlign";
            def.Description = "Describes how text is aligned within the element.";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "text_align", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Free text through StringConverter, with no default.
            def = new PropDefinition("text_indent", "System.String");
            def.DisplayName = "TextIndent";
            def.Description = "Specifies the indentation that appears before the first formatted line.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "text_indent", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed, with the same flags as text_align.
            def = new PropDefinition("text_transform", "System.String");
            def.DisplayName = "TextTransform";
            def.Description = "TextTransform";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "text_transform", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed with an empty SendToCss value. Its description is display text only.
            def = new PropDefinition("vertical_align", "System.String");
            def.DisplayName = "VerticalAlign";
            def.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "vertical_align", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Free text with the same settings as letter_spacing.
            def = new PropDefinition("word_spacing", "System.String");
            def.DisplayName = "WordSpacing";
            def.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "word_spacing", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // List-backed with the same flags as text_align.
            def = new PropDefinition("text_overflow", "System.String");
            def.DisplayName = "Text Overflow";
            def.Description = "Specifies what should happen when text overflows the containing element";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "text_overflow", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Text shadow value of a custom multiple-shadow type. It has the same five flags as
            // box_shadow, including Export "false", added in a different order. The four entries
            // after it carry ForceParent.
            def = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Text Shadow";
            def.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("SilentReset", @"");
            def.AddFlag("NoParent", @"");
            def.AddFlag("SendToCss", @"All");
            // Export is "false" here, while the text shadow components after it pass "true".
            def.AddFlag("Export", "false");
            def.AddFlag("SendDefaultToCss", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "text_shadow", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Component of the text shadow with ForceParent and Export "true" and no SendToCss,
            // the same pattern as h_boxshadow.
            def = new PropDefinition("h_shadow", "System.String");
            def.DisplayName = "Horizontal Shadow";
            def.Description = "The position of the horizontal shadow. Negative values are allowed";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("ForceParent", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "h_shadow", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Same settings as h_shadow, for the vertical offset.
            def = new PropDefinition("v_shadow", "System.String");
            def.DisplayName = "Vertical Shadow";
            def.Description = "The position of the vertical shadow. Negative values are allowed";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("ForceParent", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "v_shadow", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // Its display name "Blur" matches boxblur. Only the name and category tell the two
            // apart.
            def = new PropDefinition("blur", "System.String");
            def.DisplayName = "Blur";
            def.Description = "The blur distance";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("ForceParent", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "blur", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // ColorType2 colour component of the text shadow, with an empty converter, ForceParent
            // and Export "true".
            def = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "Shadow Color";
            def.Description = "The color of the shadow.";
            def.ConverterTypeName = "";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Text";
            attrs = new List<Attribute>();
            def.AddFlag("ForceParent", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "shadow_color", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);

            // The last definition, in the Advanced category. Its camelCase name differs from the
            // snake_case names elsewhere, and it is passed the same way to both the constructor
            // and SetResolvers. It is free text with an empty SendToCss value.
            def = new PropDefinition("customCssProperties", "System.String");
            def.DisplayName = "Custom Properties";
            def.Description = "Custom Properties";
            def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.ShouldSerializeType = @"true";
            def.Category = @"\Form Theme Style Properties\Advanced";
            attrs = new List<Attribute>();
            def.AddFlag("SendToCss", @"");
            def.AddFlag("Export", "true");
            def.Resolvers.SetResolvers("FormClassThemeStyle", "customCssProperties", parentResolver, factory, false);
            def.Attributes = attrs.ToArray();
            properties.Add(def);



            #endregion
        }

        /// <summary>
        /// Static initialiser: the factory is built once for the type and shared by all instances
        /// and all Accept calls. This line is where the concrete factory class is chosen, and
        /// Accept both sets the collection's context resolver from it and passes it to every
        /// SetResolvers call.
        /// </summary>
        private static IResolverFactory m_factory = new FormClassThemeStylePropertyResolverFactory();
        /// <summary>
        /// Also built once and shared. It is written with its full namespace because none of the
        /// file's using directives imports CaldaTro.Common.Resolvers. Every definition receives
        /// this same instance through SetResolvers.
        /// </summary>
        private static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();
    }
}
