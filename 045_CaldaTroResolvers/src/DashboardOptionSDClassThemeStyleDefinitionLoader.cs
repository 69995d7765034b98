/*
 * Builds the property schema for a dashboard-option SD theme style. Accept first gives the
 * supplied PropDefinitionCollection the context resolver from the shared factory. It then appends
 * one PropDefinition per style property, in a fixed order. Each definition carries a type name,
 * display name, description, converter, category path, an optional default value and string flags
 * such as SendToCss, Export and JsonName. Each definition is then bound to the same two static
 * collaborators under the class key "DashboardOptionSDClassThemeStyle" and its own property name.
 * The loader keeps no per-instance state, so every instance fills a collection the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Stateless IDefinitionLoader; all of its work happens in Accept, and both collaborators it
	/// uses are static fields.
	/// </summary>
	public sealed class DashboardOptionSDClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// A single factory shared by every instance and every Accept call: it supplies the
		/// collection's context resolver and is passed to every SetResolvers call below.
		/// </summary>
		private static IResolverFactory m_factory = new DashboardOptionSDClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// A single parent resolver shared the same way; every property definition is bound to this
		/// same instance.
		/// </summary>
		private static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();

		/// <summary>
		/// Appends definitions without clearing the collection or checking for existing names, so
		/// what a second call on the same collection does depends on PropDefinitionCollection.Add.
		/// A null collection throws NullReferenceException at the first statement, before anything
		/// is added. The order of the Add calls is the order in which definitions reach the
		/// collection.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, and taken from the same factory that every
			// definition is later bound to.
			properties.ContextResolver = m_factory.GetContextResolver();

			// p is pointed at a fresh PropDefinition at the start of each block, so later setters
			// never touch a definition that has already been added.
			PropDefinition p;
			List<Attribute> attributes;
			
					// Each block follows the same sequence: construct with the internal name and
					// type name, set display metadata and converter, optionally set a default and
					// flags, bind resolvers, then Add. The internal name is the key passed to
					// SetResolvers, and the display name may differ from it.
					p = new PropDefinition("ThemeStyleName", "System.String");
					p.DisplayName = "Name";
					p.Description = "Name";
					// Converters are given as assembly-qualified type-name strings rather than
					// Type objects, so the compiler cannot catch a misspelt name.
					p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					// ShouldSerializeType is the string "true", not a bool. It is set on ten
					// properties: the first four, background_color, highlighted_background_color,
					// background_image, color, highlighted_color and customCssProperties.
					p.ShouldSerializeType = "true";
					// Category paths begin with a backslash. The first four properties use this
					// path; ThemeTransformationReference through sd_margin_top use the "2" path;
					// background_color through sd_font_category use the Dashboard Option path; and
					// customCssProperties alone sits under its Advanced sub-path.
					p.Category = "\\Base SD Theme Style Properties";
			attributes = new List<Attribute>();
			// The last argument is true for only seven properties: ThemeTransformationReference,
			// ThemeAnimated and the five ColorType2 properties (sd_border_color, background_color,
			// highlighted_background_color, color, highlighted_color). It is false for every other
			// property.
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					p = new PropDefinition("ThemeStyleDescription", "System.String");
					p.DisplayName = "Description";
					p.Description = "Description";
					p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.ShouldSerializeType = "true";
					p.Category = "\\Base SD Theme Style Properties";
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// ThemeStyleCanRename and ThemeAnimated are the only System.Boolean properties
					// here; both use BooleanConverter and both have a DefaultValue.
					p = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
					p.DisplayName = "CanRename";
					p.Description = "CanRename";
					p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.ShouldSerializeType = "true";
					p.Category = "\\Base SD Theme Style Properties";
					// A boxed bool default of true; ThemeAnimated below gets false.
					p.DefaultValue = true;
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// ResponsiveRuleId is the first property with any flags; the three name,
					// description and rename properties above carry none.
					p = new PropDefinition("ResponsiveRuleId", "System.String");
					p.DisplayName = "ResponsiveRuleId";
					p.Description = "ResponsiveRuleId";
					p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.ShouldSerializeType = "true";
					p.Category = "\\Base SD Theme Style Properties";
					p.DefaultValue = "";
			attributes = new List<Attribute>();
					// Flags are name/value string pairs. Export "true" appears on this property
					// and on every later one except sd_margin and sd_font.
					p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// The type name here carries a public key token but no version, unlike the
					// System converter names above.
					p = new PropDefinition("ThemeTransformationReference", "CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
					p.DisplayName = "Transformation";
					p.Description = "Transformation";
					p.ConverterTypeName = "";
					p.Category = "\\Base SD Theme Style Properties 2";
					// The default is the string "(none)", even though the property's declared type
					// is the ThemeTransformationReference custom type.
					p.DefaultValue = "(none)";
			attributes = new List<Attribute>();
					// SendToCss is given one of three values across the file, "", "ALL" or "All",
					// and each is passed to AddFlag exactly as written.
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
			// Passes true, like ThemeAnimated and the colour properties.
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "ThemeTransformationReference", m_parentResolver, m_factory, true);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					p = new PropDefinition("ThemeAnimated", "System.Boolean");
					p.DisplayName = "Animated";
					p.Description = "Animated";
					p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.Category = "\\Base SD Theme Style Properties 2";
					p.DefaultValue = false;
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "ThemeAnimated", m_parentResolver, m_factory, true);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// sd_border_style, sd_font_weight, sd_font_style and sd_font_category are the
					// four string properties that use StandardValuesConverter instead of
					// StringConverter.
					p = new PropDefinition("sd_border_style", "System.String");
					p.DisplayName = "Border Style";
					p.Description = "Border Style";
					p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					p.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
					// "ALL" in upper case is used only by sd_border_style and sd_border_width. The
					// colour, image and margin-side properties use "All".
					p.AddFlag("SendToCss", "ALL");
					p.AddFlag("Export", "true");
					// JsonName repeats the internal name without its sd_ prefix, for example
					// sd_border_style gives border_style. Every sd_-prefixed property except
					// sd_margin and sd_font has one, and no unprefixed property does.
					p.AddFlag("JsonName", "border_style");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_border_style", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// First of the five ColorType2 properties; each of them is bound with the last
					// SetResolvers argument set to true.
					p = new PropDefinition("sd_border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
					p.DisplayName = "Border Color";
					p.Description = "Border Color";
					p.ConverterTypeName = "";
					p.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "All");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "border_color");
			// true, matching the other ColorType2 properties.
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_border_color", m_parentResolver, m_factory, true);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					p = new PropDefinition("sd_border_width", "System.String");
					p.DisplayName = "Border Width";
					p.Description = "Border Width";
					p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "ALL");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "border_width");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_border_width", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// Like sd_border_width, this is a plain string with StringConverter; only
					// sd_font_size below carries a DefaultLengthUnit flag.
					p = new PropDefinition("sd_border_radius", "System.String");
					p.DisplayName = "Border Radius";
					p.Description = "Border Radius";
					p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "border_radius");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_border_radius", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// A single SDMultipleMarginType property, followed by the four margin sides as
					// separate string properties, each with its own JsonName.
					p = new PropDefinition("sd_margin", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
					p.DisplayName = "Margin";
					p.Description = "Margin";
					p.ConverterTypeName = "";
					p.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
					// SilentReset and NoParent appear on this property only, and it has neither
					// SendToCss nor Export.
					p.AddFlag("SilentReset", "");
					p.AddFlag("NoParent", "");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_margin", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// Each of the four side properties has SendToCss "All", Export "true" and a
					// JsonName; only the side word differs between them.
					p = new PropDefinition("sd_margin_bottom", "System.String");
					p.DisplayName = "Margin Bottom";
					p.Description = "Margin Bottom";
					p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "All");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "margin_bottom");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_margin_bottom", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					p = new PropDefinition("sd_margin_left", "System.String");
					p.DisplayName = "Margin Left";
					p.Description = "Margin Left";
					p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "All");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "margin_left");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_margin_left", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					p = new PropDefinition("sd_margin_right", "System.String");
					p.DisplayName = "Margin Right";
					p.Description = "Margin Right";
					p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "All");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "margin_right");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_margin_right", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					p = new PropDefinition("sd_margin_top", "System.String");
					p.DisplayName = "Margin Top";
					p.Description = "Margin Top";
					p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "All");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "margin_top");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_margin_top", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// First property in the Dashboard Option category. Its Description, unlike
					// most, is a full sentence rather than a copy of the display name.
					p = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
					p.DisplayName = "Background Color";
					p.Description = "Sets the background color of an element.";
					p.ConverterTypeName = "";
					// ShouldSerializeType is set again from here on for the background and fore
					// colours, but not for the highlighted image, image class or font properties.
					p.ShouldSerializeType = "true";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "All");
					p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					p = new PropDefinition("highlighted_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
					p.DisplayName = "Highlighted Background Color";
					p.Description = "Sets the highlighted background color of an element.";
					p.ConverterTypeName = "";
					p.ShouldSerializeType = "true";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					// Unlike background_color, its SendToCss value is the empty string.
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "highlighted_background_color", m_parentResolver, m_factory, true);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// background_image and sd_highlighted_image share the
					// LocalizableImageReference type, but only sd_highlighted_image has a
					// JsonName, and only background_image sets ShouldSerializeType.
					p = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
					p.DisplayName = "Background Image";
					// The embedded CRLF makes this description span two lines wherever it is
					// shown.
					p.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
					p.ConverterTypeName = "";
					p.ShouldSerializeType = "true";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "All");
					p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					p = new PropDefinition("sd_highlighted_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
					p.DisplayName = "Highlighted Background Image";
					p.Description = "Highlighted Background Image";
					p.ConverterTypeName = "";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "All");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "highlighted_image");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_highlighted_image", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// ImageThemeClassReference type, with SendToCss "", Export "true", and no
					// JsonName.
					p = new PropDefinition("ThemeImageClassReference", "CaldaTro.Common.CustomTypes.ImageThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
					p.DisplayName = "Image Class";
					p.Description = "Image Class";
					p.ConverterTypeName = "";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "ThemeImageClassReference", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// The internal name is "color" while the display name is "Forecolor"; code
					// that looks properties up by name must use "color".
					p = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
					p.DisplayName = "Forecolor";
					p.Description = "Forecolor";
					p.ConverterTypeName = "";
					p.ShouldSerializeType = "true";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "color", m_parentResolver, m_factory, true);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// Same settings as color, including the true SetResolvers argument; only the
					// names differ.
					p = new PropDefinition("highlighted_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
					p.DisplayName = "Highlighted Forecolor";
					p.Description = "Highlighted Forecolor";
					p.ConverterTypeName = "";
					p.ShouldSerializeType = "true";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "highlighted_color", m_parentResolver, m_factory, true);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// sd_font is one of four properties with no flags at all, alongside the first
					// three; the individual font parts follow as string properties.
					p = new PropDefinition("sd_font", "CaldaTro.Common.Objects.Themes.CustomTypes.SDFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
					p.DisplayName = "Font";
					p.Description = "Font";
					p.ConverterTypeName = "";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_font", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// The only property here that sets EditorTypeName, and the only one using
					// SDThemeFamilyConverter as its converter.
					p = new PropDefinition("sd_font_family", "System.String");
					p.DisplayName = "Font Family";
					p.Description = "Font Family";
					p.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyList, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
					p.ConverterTypeName = "CaldaTro.Common.Objects.Themes.CustomTypes.SDThemeFamilyConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "font_family");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_font_family", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					p = new PropDefinition("sd_font_size", "System.String");
					p.DisplayName = "Font Size";
					p.Description = "Font Size";
					p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					// DefaultLengthUnit "dip" is set on this property only; the border widths,
					// radius and margin sides do not carry it.
					p.AddFlag("DefaultLengthUnit", "dip");
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "font_size");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_font_size", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					p = new PropDefinition("sd_font_weight", "System.String");
					p.DisplayName = "Font Weight";
					p.Description = "Font Weight";
					p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "font_weight");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_font_weight", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					p = new PropDefinition("sd_font_style", "System.String");
					p.DisplayName = "Font Style";
					p.Description = "Font Style";
					p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "font_style");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_font_style", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// The last StandardValuesConverter property. Its Description differs from its
					// display name.
					p = new PropDefinition("sd_font_category", "System.String");
					p.DisplayName = "Font Category";
					p.Description = "Font semantic meaning";
					p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
					p.Category = "\\Dashboard Option SD Theme Style Properties";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
					p.AddFlag("JsonName", "font_category");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "sd_font_category", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					properties.Add(p);
					// customCssProperties is a plain string, placed alone in the Advanced
					// sub-category under the Dashboard Option path.
					p = new PropDefinition("customCssProperties", "System.String");
					p.DisplayName = "Custom Properties";
					p.Description = "Custom Properties";
					p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
					p.ShouldSerializeType = "true";
					p.Category = "\\Dashboard Option SD Theme Style Properties\\Advanced";
			attributes = new List<Attribute>();
					p.AddFlag("SendToCss", "");
					p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("DashboardOptionSDClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
					p.Attributes = attributes.ToArray();
					// Final Add: Accept makes 29 Add calls in total, one per block.
					properties.Add(p);
		}

	}
}
