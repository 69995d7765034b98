/*
 * Builds the tab control theme style's property schema by filling a PropDefinitionCollection with
 * 28 property definitions, after first giving the collection the factory's context resolver. Every
 * block follows the same steps on a fresh PropDefinition: set display text, converter name and
 * category, then an optional default and flags, then resolvers through SetResolvers, then an empty
 * attribute array, and finally Add. The two static fields are created once for the type and shared
 * by every call to Accept. Accept keeps no state of its own between calls, so each call simply
 * adds the same 28 definitions in the same order.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Services;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Loader for the tab control's theme style. Each property is built the same way: a
	/// PropDefinition with its display text, converter, category and flags, then resolvers bound by
	/// style name and property name, then it is added to the collection.
	/// </summary>
	public sealed class TabSDClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Shared by every loader instance. The factory supplies both the context resolver and the
		/// per-property resolvers.
		/// </summary>
		private static IResolverFactory m_factory = new TabSDClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// One parent resolver instance is passed to every SetResolvers call below.
		/// </summary>
		private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();

		/// <summary>
		/// Properties are added in the order the editor is meant to list them. The context resolver
		/// is assigned before any definition is added, and the property names must match the names
		/// the factory resolves.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Context Resolvers
			properties.ContextResolver = m_factory.GetContextResolver();

			#region Theme Properties
			// The name is the style's identity. The first argument to SetResolvers,
			// "TabSDClassThemeStyle", must match the key the factory uses, or this property gets
			// no resolvers.
			PropDefinition thmDefinition = new PropDefinition("ThemeStyleName", "System.String");
			// DisplayName and Description are both "Name" here; most properties in this method
			// repeat the display name as the description, and only background_color,
			// highlighted_background_color and background_image carry a longer sentence.
			thmDefinition.DisplayName = "Name"; 
			thmDefinition.Description = "Name"; 
			// The converter is named by an assembly-qualified string and loaded by type name. The
			// version and public key token must match the loaded System assembly.
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			// ShouldSerializeType takes the string "true", not a bool. It is set on the four base
			// properties and on background_color, highlighted_background_color and
			// background_image, and left unset on every other property.
			thmDefinition.ShouldSerializeType = "true";
			// Three category strings are used in this method: this one holds the first four
			// properties, "\Base SD Theme Style Properties 2" holds the next eleven, and "\Tab SD
			// Theme Style Properties" holds the last thirteen.
			thmDefinition.Category = @"\Base SD Theme Style Properties"; 
			// The attribute list is created empty and stays empty. It is kept so that every
			// definition follows the same shape.
			List<Attribute> thmAttributes = new List<Attribute>();
                        // All 28 calls pass the same style key, the shared static parent resolver
                        // and the shared static factory; only the property name and the final flag
                        // change from one call to the next.
                        thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory,false);
			// ToArray on the empty list gives an empty array, so Attributes is set to an empty
			// array rather than left unset for each definition.
			thmDefinition.Attributes = thmAttributes.ToArray();
			// The definition is added only after every field, flag and resolver is set, and the
			// next block assigns a new PropDefinition to the variable before setting anything.
			properties.Add(thmDefinition);


			// Same shape as the name property; only the property name and the display text differ.
			thmDefinition = new PropDefinition("ThemeStyleDescription", "System.String");
			thmDefinition.DisplayName = "Description"; 
			thmDefinition.Description = "Description"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.ShouldSerializeType = "true";
			thmDefinition.Category = @"\Base SD Theme Style Properties"; 
			// A new empty list is made for each property to keep the common pattern, although
			// nothing is ever added to it.
			thmAttributes = new List<Attribute>();
                        thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Defaults to true, so a style can be renamed unless it is told otherwise.
			thmDefinition = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			thmDefinition.DisplayName = "CanRename"; 
			thmDefinition.Description = "CanRename"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.ShouldSerializeType = "true";
			thmDefinition.Category = @"\Base SD Theme Style Properties"; 
			// The default is a bool true, which fits the System.Boolean type name and the
			// BooleanConverter set above, while the string properties that have defaults use
			// string values.
			thmDefinition.DefaultValue = true; 
			thmAttributes = new List<Attribute>();
                        thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Defaults to an empty string. The Export flag marks it for export even though it sits
			// in the base category.
			thmDefinition = new PropDefinition("ResponsiveRuleId", "System.String");
			// DisplayName is the raw property name here, unlike the spaced display names used
			// elsewhere in this method.
			thmDefinition.DisplayName = "ResponsiveRuleId"; 
			thmDefinition.Description = "ResponsiveRuleId"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.ShouldSerializeType = "true";
			thmDefinition.Category = @"\Base SD Theme Style Properties"; 
			// ResponsiveRuleId is the only System.String property in this method that sets a
			// DefaultValue; the other string properties leave it unset.
			thmDefinition.DefaultValue = ""; 
			thmAttributes = new List<Attribute>();
			// This is the first Export flag. From here on every property adds Export "true" except
			// the sd_margin and sd_padding composites, and the first three properties have none.
			thmDefinition.AddFlag("Export","true");
                        thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// An empty ConverterTypeName leaves conversion to the custom type itself. The "(none)"
			// default is a display string, not an instance of the type.
			thmDefinition = new PropDefinition("ThemeTransformationReference", "CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			thmDefinition.DisplayName = "Transformation"; 
			thmDefinition.Description = "Transformation"; 
			thmDefinition.ConverterTypeName = ""; 
			// First of the eleven properties in the second base category, which runs through
			// sd_margin_top.
			thmDefinition.Category = @"\Base SD Theme Style Properties 2"; 
			thmDefinition.DefaultValue = "(none)"; 
			thmAttributes = new List<Attribute>();
			// This is the first property to carry a SendToCss flag. The flag appears on every
			// later property except sd_margin and sd_padding, here with an empty value.
			thmDefinition.AddFlag("SendToCss", @"");
			thmDefinition.AddFlag("Export",@"true");
                        // The last argument to SetResolvers is true here but false for the plain
                        // string properties. It appears to follow the custom and colour types, so
                        // keep it the same when you add a similar property.
                        thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "ThemeTransformationReference", m_parentResolver, m_factory,true);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// ThemeAnimated is built like ThemeStyleCanRename, with BooleanConverter, but it sits
			// in the second base category and carries SendToCss and Export flags.
			thmDefinition = new PropDefinition("ThemeAnimated", "System.Boolean");
			thmDefinition.DisplayName = "Animated"; 
			thmDefinition.Description = "Animated"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.Category = @"\Base SD Theme Style Properties 2"; 
			// The two System.Boolean properties in this method default opposite ways:
			// ThemeStyleCanRename to true and ThemeAnimated to false.
			thmDefinition.DefaultValue = false; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"");
			thmDefinition.AddFlag("Export",@"true");
                        // The final argument is true in exactly six calls:
                        // ThemeTransformationReference, ThemeAnimated, sd_border_color,
                        // background_color, highlighted_background_color and line_color. The image
                        // and tab page reference properties pass false.
                        thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "ThemeAnimated", m_parentResolver, m_factory,true);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// StandardValuesConverter shows a fixed list of choices, which come from the values
			// resolver the factory supplies for this name.
			thmDefinition = new PropDefinition("sd_border_style", "System.String");
			thmDefinition.DisplayName = "Border Style"; 
			thmDefinition.Description = "Border Style"; 
			// Unlike the other converter names, this converter comes from the
			// Jalnora.Common.Properties assembly rather than System. sd_tabs_position is the only
			// other property that uses it.
			thmDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			thmDefinition.Category = @"\Base SD Theme Style Properties 2"; 
			thmAttributes = new List<Attribute>();
			// SendToCss takes "ALL", "All" or an empty value across this file. Any consumer that
			// compares these values must treat the different casings alike.
			thmDefinition.AddFlag("SendToCss", @"ALL");
			thmDefinition.AddFlag("Export",@"true");
			// JsonName drops the "sd_" prefix, so "sd_border_style" is exported as "border_style".
			thmDefinition.AddFlag("JsonName",@"border_style");
			// The second argument repeats the PropDefinition name exactly. Keep the two identical
			// when you rename or copy a block.
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_border_style", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Border colour uses the ColorType2 custom type with an empty converter name, as do
			// background_color, highlighted_background_color and line_color.
			thmDefinition = new PropDefinition("sd_border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			thmDefinition.DisplayName = "Border Color"; 
			thmDefinition.Description = "Border Color"; 
			thmDefinition.ConverterTypeName = ""; 
			thmDefinition.Category = @"\Base SD Theme Style Properties 2"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"border_color");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_border_color", m_parentResolver, m_factory,true);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Width is a free string with StringConverter and no fixed values list, unlike border
			// style above.
			thmDefinition = new PropDefinition("sd_border_width", "System.String");
			thmDefinition.DisplayName = "Border Width"; 
			thmDefinition.Description = "Border Width"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.Category = @"\Base SD Theme Style Properties 2"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"ALL");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"border_width");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_border_width", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			thmDefinition = new PropDefinition("sd_border_radius", "System.String");
			thmDefinition.DisplayName = "Border Radius"; 
			thmDefinition.Description = "Border Radius"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.Category = @"\Base SD Theme Style Properties 2"; 
			thmAttributes = new List<Attribute>();
			// Border radius sends an empty SendToCss value, whereas the other three border
			// properties send "ALL" or "All".
			thmDefinition.AddFlag("SendToCss", @"");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"border_radius");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_border_radius", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// This composite margin carries no Export or JsonName flags; only the four side
			// properties below are exported. NoParent and SilentReset are set only on this
			// property and on sd_padding.
			thmDefinition = new PropDefinition("sd_margin", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Margin display text is plain "Margin"; the composite's type is SDMultipleMarginType,
			// and it has an empty converter name like the other custom types.
			thmDefinition.DisplayName = "Margin"; 
			thmDefinition.Description = "Margin"; 
			thmDefinition.ConverterTypeName = ""; 
			thmDefinition.Category = @"\Base SD Theme Style Properties 2"; 
			thmAttributes = new List<Attribute>();
			// Both flags are added with empty values. sd_padding adds the same two flags in the
			// reverse order.
			thmDefinition.AddFlag("SilentReset", @"");
			thmDefinition.AddFlag("NoParent", @"");
			// The composite is registered immediately before its four side properties, so it
			// precedes them in the collection.
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_margin", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Each side is a free-form string with its own JSON key, for example
			// "sd_margin_bottom" becomes "margin_bottom".
			thmDefinition = new PropDefinition("sd_margin_bottom", "System.String");
			// Each side is a System.String with StringConverter and SendToCss "All".
			thmDefinition.DisplayName = "Margin Bottom"; 
			thmDefinition.Description = "Margin Bottom"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.Category = @"\Base SD Theme Style Properties 2"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"margin_bottom");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_margin_bottom", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Left, right and top repeat the bottom block. Only the name, the display text and
			// JsonName change, and JsonName is always the property name without its "sd_" prefix.
			thmDefinition = new PropDefinition("sd_margin_left", "System.String");
			thmDefinition.DisplayName = "Margin Left"; 
			thmDefinition.Description = "Margin Left"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.Category = @"\Base SD Theme Style Properties 2"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"margin_left");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_margin_left", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Right side; same flags as the other margin sides.
			thmDefinition = new PropDefinition("sd_margin_right", "System.String");
			thmDefinition.DisplayName = "Margin Right"; 
			thmDefinition.Description = "Margin Right"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.Category = @"\Base SD Theme Style Properties 2"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"margin_right");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_margin_right", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Top side, the last property of the second base category.
			thmDefinition = new PropDefinition("sd_margin_top", "System.String");
			thmDefinition.DisplayName = "Margin Top"; 
			thmDefinition.Description = "Margin Top"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.Category = @"\Base SD Theme Style Properties 2"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"margin_top");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_margin_top", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// The first property in the tab-specific category. It uses a fixed list of values like
			// the border style.
			thmDefinition = new PropDefinition("sd_tabs_position", "System.String");
			thmDefinition.DisplayName = "Tabs Position"; 
			thmDefinition.Description = "Tabs Position"; 
			thmDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			// The category switches here; the thirteen properties from this one to the end share
			// the tab-specific category.
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			// An empty SendToCss value here, unlike border style, which sends "ALL".
			thmDefinition.AddFlag("SendToCss", @"");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"tabs_position");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_tabs_position", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// This property has no JsonName flag, so it is exported under its own name,
			// "background_color".
			thmDefinition = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			thmDefinition.DisplayName = "Background Color"; 
			thmDefinition.Description = "Sets the background color of an element."; 
			thmDefinition.ConverterTypeName = ""; 
			// ShouldSerializeType is set again here for the first time since the four base
			// properties.
			thmDefinition.ShouldSerializeType = "true";
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			// background_color sends "All", while highlighted_background_color below sends an
			// empty value.
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
                        thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "background_color", m_parentResolver, m_factory,true);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Built like background_color, with the same type, ShouldSerializeType and no JsonName
			// flag; it differs in name, text and its empty SendToCss value.
			thmDefinition = new PropDefinition("highlighted_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			thmDefinition.DisplayName = "Highlighted Background Color"; 
			thmDefinition.Description = "Sets the highlighted background color of an element."; 
			thmDefinition.ConverterTypeName = ""; 
			thmDefinition.ShouldSerializeType = "true";
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"");
			thmDefinition.AddFlag("Export",@"true");
                        thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "highlighted_background_color", m_parentResolver, m_factory,true);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// line_color sets a JsonName equal to its own property name, and unlike the two
			// colours above it sets no ShouldSerializeType.
			thmDefinition = new PropDefinition("line_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			thmDefinition.DisplayName = "Line Color"; 
			thmDefinition.Description = "Line Color"; 
			thmDefinition.ConverterTypeName = ""; 
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"line_color");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "line_color", m_parentResolver, m_factory,true);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// This image uses the LocalizableImageReference custom type with an empty converter
			// name.
			thmDefinition = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			thmDefinition.DisplayName = "Background Image"; 
			// The description states the expected format, url(...), which is shown to the user in
			// the editor.
			thmDefinition.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)"; 
			thmDefinition.ConverterTypeName = ""; 
			thmDefinition.ShouldSerializeType = "true";
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
                        // Image references pass false as the final argument, unlike the ColorType2
                        // colour properties in this category, which pass true.
                        thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "background_image", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// The highlighted image shares background_image's type and flags, but adds JsonName
			// "highlighted_image" and sets no ShouldSerializeType.
			thmDefinition = new PropDefinition("sd_highlighted_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			thmDefinition.DisplayName = "Highlighted Background Image"; 
			thmDefinition.Description = "Highlighted Background Image"; 
			thmDefinition.ConverterTypeName = ""; 
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"highlighted_image");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_highlighted_image", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// This mirrors sd_margin: a composite with NoParent and SilentReset and no export
			// flags. The four sides below carry the exported values.
			thmDefinition = new PropDefinition("sd_padding", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// This composite is the only property in this category without SendToCss or Export
			// flags.
			thmDefinition.DisplayName = "Padding"; 
			thmDefinition.Description = "Padding"; 
			thmDefinition.ConverterTypeName = ""; 
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			// NoParent comes before SilentReset here, the reverse of sd_margin; both flags have
			// empty values.
			thmDefinition.AddFlag("NoParent", @"");
			thmDefinition.AddFlag("SilentReset", @"");
			// Registered right before its four side properties, matching the margin layout.
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_padding", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Padding sides repeat the margin-side pattern in the tab category, with
			// StringConverter, SendToCss "All", Export and an unprefixed JsonName.
			thmDefinition = new PropDefinition("sd_padding_bottom", "System.String");
			thmDefinition.DisplayName = "Padding Bottom"; 
			thmDefinition.Description = "Padding Bottom"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"padding_bottom");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_padding_bottom", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Left side; JsonName "padding_left".
			thmDefinition = new PropDefinition("sd_padding_left", "System.String");
			thmDefinition.DisplayName = "Padding Left"; 
			thmDefinition.Description = "Padding Left"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"padding_left");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_padding_left", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Right side; JsonName "padding_right".
			thmDefinition = new PropDefinition("sd_padding_right", "System.String");
			thmDefinition.DisplayName = "Padding Right"; 
			thmDefinition.Description = "Padding Right"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"padding_right");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_padding_right", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// Top side, the last of the four padding sides.
			thmDefinition = new PropDefinition("sd_padding_top", "System.String");
			thmDefinition.DisplayName = "Padding Top"; 
			thmDefinition.Description = "Padding Top"; 
			thmDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"All");
			thmDefinition.AddFlag("Export",@"true");
			thmDefinition.AddFlag("JsonName",@"padding_top");
			thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "sd_padding_top", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// References another theme class, used for the selected tab page. The unselected page
			// has a matching property below.
			thmDefinition = new PropDefinition("ThemeSelectedTabPageClassReference", "CaldaTro.Common.CustomTypes.TabPageThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// TabPageThemeClassReference is a custom type with an empty converter name, and the
			// resolver call passes false.
			thmDefinition.DisplayName = "Selected TabPage Class"; 
			thmDefinition.Description = "Selected TabPage Class"; 
			thmDefinition.ConverterTypeName = ""; 
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			// An empty SendToCss value and no JsonName flag.
			thmDefinition.AddFlag("SendToCss", @"");
			thmDefinition.AddFlag("Export",@"true");
                        thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "ThemeSelectedTabPageClassReference", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			properties.Add(thmDefinition);


			// The unselected reference repeats the selected one exactly except for its name and
			// display text.
			thmDefinition = new PropDefinition("ThemeUnselectedTabPageClassReference", "CaldaTro.Common.CustomTypes.TabPageThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			thmDefinition.DisplayName = "Unselected TabPage Class"; 
			thmDefinition.Description = "Unselected TabPage Class"; 
			thmDefinition.ConverterTypeName = ""; 
			thmDefinition.Category = @"\Tab SD Theme Style Properties"; 
			thmAttributes = new List<Attribute>();
			thmDefinition.AddFlag("SendToCss", @"");
			thmDefinition.AddFlag("Export",@"true");
                        thmDefinition.Resolvers.SetResolvers("TabSDClassThemeStyle", "ThemeUnselectedTabPageClassReference", m_parentResolver, m_factory,false);
			thmDefinition.Attributes = thmAttributes.ToArray();
			// This is the last definition added, so any property appended after it comes last in
			// the collection and in the tab-specific category.
			properties.Add(thmDefinition);


			#endregion //Theme Properties
		}
	}
}
