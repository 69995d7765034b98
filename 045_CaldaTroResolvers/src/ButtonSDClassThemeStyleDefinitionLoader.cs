/*
 * Builds the editable property schema for the ButtonSDClassThemeStyle class. Accept fills a
 * PropDefinitionCollection with one PropDefinition per style property, covering name and
 * description, border, margin, background, color, font and padding settings. Each entry gets a
 * type name, display text, a converter, a category, an optional default and string flags. Each
 * entry's resolvers are wired through SetResolvers with the class name, that entry's own property
 * name, and the two static resolver objects that every entry shares. The collection's context
 * resolver is set from the same factory before any entry is added, and entries are added in the
 * order written here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state; both shared objects are static, so every instance produces
	/// identical definitions.
	/// </summary>
	public sealed class ButtonSDClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once when the type initializes and shared by every instance and every entry
		/// below; it supplies the collection's context resolver and is passed to every SetResolvers
		/// call.
		/// </summary>
		private static IResolverFactory m_factory = new ButtonSDClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// One parent resolver is reused for all 32 entries; each SetResolvers call below receives
		/// this same instance.
		/// </summary>
		private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();

		/// <summary>
		/// Replaces the collection's ContextResolver and then adds 32 definitions in a fixed order;
		/// it never reads back from the collection. A null argument throws NullReferenceException
		/// on the first statement, before anything is added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver comes from the same factory that every SetResolvers call below
			// receives, so collection-level and property-level resolution use one factory.
			properties.ContextResolver = m_factory.GetContextResolver();

			// One variable is reused throughout; every block assigns a fresh PropDefinition before
			// configuring it, so no two entries share an object.
			PropDefinition propDef;

			// The first four entries set ShouldSerializeType to "true". Only background color,
			// highlighted background color, background image, forecolor and highlighted forecolor
			// also set it.
			propDef = new PropDefinition("ThemeStyleName", "System.String");
			propDef.DisplayName = "Name";
			propDef.Description = "Name";
			// The converter follows the declared type: string entries use StringConverter, Boolean
			// entries use BooleanConverter, and custom-typed entries leave the converter name
			// empty.
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			// The doubled backslash is a C# escape, so the stored category starts with a single
			// backslash.
			propDef.Category = "\\Base SD Theme Style Properties";
			// No block ever fills its list, so Attributes always ends up as an empty array.
			// Creating a fresh list per block keeps any later addition local to one entry.
			List<Attribute> attributes = new List<Attribute>();
            // The property name appears twice per block, here and in the constructor, so a rename
            // must change both. The last argument is false here. It is true only for
            // ThemeTransformationReference, ThemeAnimated and the five color entries.
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("ThemeStyleDescription", "System.String");
			propDef.DisplayName = "Description";
			propDef.Description = "Description";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Base SD Theme Style Properties";
			attributes = new List<Attribute>();
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			propDef.DisplayName = "CanRename";
			propDef.Description = "CanRename";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Base SD Theme Style Properties";
			// The DashboardOptionSDClassThemeStyle default resolver for ThemeStyleCanRename also
			// returns true. The same holds for the defaults of ResponsiveRuleId,
			// ThemeTransformationReference and ThemeAnimated below.
			propDef.DefaultValue = true;
			attributes = new List<Attribute>();
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("ResponsiveRuleId", "System.String");
			propDef.DisplayName = "ResponsiveRuleId";
			propDef.Description = "ResponsiveRuleId";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Base SD Theme Style Properties";
			// An empty-string default; this is the first entry to carry the Export flag.
			propDef.DefaultValue = "";
			attributes = new List<Attribute>();
			// Flags are name/value string pairs. Wherever Export appears in this method, its value
			// is "true".
			propDef.AddFlag("Export", "true");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// A custom type with no version in its name. It is resolved from the
			// CaldaTro.Common assembly by token only.
			propDef = new PropDefinition("ThemeTransformationReference", "CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Transformation";
			propDef.Description = "Transformation";
			// Empty converter name, as on every custom-typed entry here: ColorType2,
			// SDMultipleMarginType, LocalizableImageReference, SDFontType and
			// SDMultiplePaddingType.
			propDef.ConverterTypeName = "";
			// The category changes here; this entry through sd_margin_top all share this second
			// base category.
			propDef.Category = "\\Base SD Theme Style Properties 2";
			// The default is the string "(none)", not an instance of the declared reference type.
			propDef.DefaultValue = "(none)";
			attributes = new List<Attribute>();
			// SendToCss carries a value. It is empty here, while the border and side entries pass
			// "ALL" or "All".
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "ThemeTransformationReference", m_parentResolver, m_factory, true);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("ThemeAnimated", "System.Boolean");
			propDef.DisplayName = "Animated";
			propDef.Description = "Animated";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Base SD Theme Style Properties 2";
			// A Boolean default of false, matched by the DashboardOption ThemeAnimated resolver.
			propDef.DefaultValue = false;
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "ThemeAnimated", m_parentResolver, m_factory, true);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_border_style", "System.String");
			propDef.DisplayName = "Border Style";
			propDef.Description = "Border Style";
			// StandardValuesConverter is used only here and on font weight, style and category.
			// The DashboardOption border style resolver pairs this property name with a fixed list
			// of six values.
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "ALL");
			propDef.AddFlag("Export", "true");
			// JsonName drops the sd_ prefix, so sd_border_style is exported as border_style. Every
			// JsonName flag below follows the same rule; for example, sd_highlighted_image becomes
			// highlighted_image.
			propDef.AddFlag("JsonName", "border_style");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_border_style", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// Like the other custom types here, ColorType2 is named by assembly and token only,
			// with no version.
			propDef = new PropDefinition("sd_border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Color";
			propDef.Description = "Border Color";
			propDef.ConverterTypeName = "";
			propDef.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "border_color");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_border_color", m_parentResolver, m_factory, true);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// Width and radius are plain strings under StringConverter, so any unit text is kept
			// as typed.
			propDef = new PropDefinition("sd_border_width", "System.String");
			propDef.DisplayName = "Border Width";
			propDef.Description = "Border Width";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "ALL");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "border_width");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_border_width", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_border_radius", "System.String");
			propDef.DisplayName = "Border Radius";
			propDef.Description = "Border Radius";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "border_radius");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_border_radius", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// A composite margin value. The four string entries that follow carry each side
			// separately, and only those side entries are exported and sent to CSS.
			propDef = new PropDefinition("sd_margin", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Margin";
			propDef.Description = "Margin";
			propDef.ConverterTypeName = "";
			propDef.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			// SilentReset and NoParent take empty values. sd_margin and sd_padding are the only
			// entries with these flags, and neither has Export, SendToCss or JsonName.
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_margin", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// Sides follow in bottom, left, right, top order, each exported under its JsonName,
			// for example margin_bottom.
			propDef = new PropDefinition("sd_margin_bottom", "System.String");
			propDef.DisplayName = "Margin Bottom";
			propDef.Description = "Margin Bottom";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "margin_bottom");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_margin_bottom", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_margin_left", "System.String");
			propDef.DisplayName = "Margin Left";
			propDef.Description = "Margin Left";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "margin_left");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_margin_left", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_margin_right", "System.String");
			propDef.DisplayName = "Margin Right";
			propDef.Description = "Margin Right";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "margin_right");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_margin_right", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_margin_top", "System.String");
			propDef.DisplayName = "Margin Top";
			propDef.Description = "Margin Top";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "margin_top");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_margin_top", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// The button category starts here and runs to the end of the method.
			propDef = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Background Color";
			// One of the few entries whose description is longer text rather than a copy of the
			// display name.
			propDef.Description = "Sets the background color of an element.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// Uses the same color type and flag set as background_color, except that its SendToCss
			// value is empty rather than "All".
			propDef = new PropDefinition("highlighted_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Highlighted Background Color";
			propDef.Description = "Sets the highlighted background color of an element.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "highlighted_background_color", m_parentResolver, m_factory, true);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Background Image";
			propDef.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// Unlike background_image, this image entry sets no ShouldSerializeType but adds a
			// JsonName.
			propDef = new PropDefinition("sd_highlighted_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Highlighted Background Image";
			propDef.Description = "Highlighted Background Image";
			propDef.ConverterTypeName = "";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "highlighted_image");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_highlighted_image", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// The forecolor entry, with SendToCss empty and the last SetResolvers argument true,
			// like the highlighted variant that follows.
			propDef = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Forecolor";
			propDef.Description = "Forecolor";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "color", m_parentResolver, m_factory, true);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("highlighted_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Highlighted Forecolor";
			propDef.Description = "Highlighted Forecolor";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "highlighted_color", m_parentResolver, m_factory, true);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// A composite font entry with no flags at all. The five string entries after it carry
			// family, size, weight, style and category separately, each with its own JsonName.
			propDef = new PropDefinition("sd_font", "CaldaTro.Common.Objects.Themes.CustomTypes.SDFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Font";
			propDef.Description = "Font";
			propDef.ConverterTypeName = "";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_font", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_font_family", "System.String");
			propDef.DisplayName = "Font Family";
			propDef.Description = "Font Family";
			// This is the only entry in the method with an editor type, and its converter is a
			// custom family converter rather than StringConverter.
			propDef.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyList, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ConverterTypeName = "CaldaTro.Common.Objects.Themes.CustomTypes.SDThemeFamilyConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "font_family");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_font_family", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_font_size", "System.String");
			propDef.DisplayName = "Font Size";
			propDef.Description = "Font Size";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			// DefaultLengthUnit appears only on this entry, with the value "dip".
			propDef.AddFlag("DefaultLengthUnit", "dip");
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "font_size");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_font_size", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_font_weight", "System.String");
			propDef.DisplayName = "Font Weight";
			propDef.Description = "Font Weight";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "font_weight");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_font_weight", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_font_style", "System.String");
			propDef.DisplayName = "Font Style";
			propDef.Description = "Font Style";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "font_style");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_font_style", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_font_category", "System.String");
			propDef.DisplayName = "Font Category";
			propDef.Description = "Font semantic meaning";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "font_category");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_font_category", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// Mirrors sd_margin: a composite padding type flagged NoParent and SilentReset,
			// followed by four exported side entries in bottom, left, right, top order.
			propDef = new PropDefinition("sd_padding", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Padding";
			propDef.Description = "Padding";
			propDef.ConverterTypeName = "";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("NoParent", "");
			propDef.AddFlag("SilentReset", "");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_padding", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_padding_bottom", "System.String");
			propDef.DisplayName = "Padding Bottom";
			propDef.Description = "Padding Bottom";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "padding_bottom");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_padding_bottom", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_padding_left", "System.String");
			propDef.DisplayName = "Padding Left";
			propDef.Description = "Padding Left";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "padding_left");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_padding_left", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("sd_padding_right", "System.String");
			propDef.DisplayName = "Padding Right";
			propDef.Description = "Padding Right";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "padding_right");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_padding_right", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);

			// This is the last entry. Any new property needs its own block with a matching name in
			// both the constructor and SetResolvers.
			propDef = new PropDefinition("sd_padding_top", "System.String");
			propDef.DisplayName = "Padding Top";
			propDef.Description = "Padding Top";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Button SD Theme Style Properties";
			attributes = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("JsonName", "padding_top");
            propDef.Resolvers.SetResolvers("ButtonSDClassThemeStyle", "sd_padding_top", m_parentResolver, m_factory, false);
            propDef.Attributes = attributes.ToArray();
			properties.Add(propDef);
		}
	}
}
