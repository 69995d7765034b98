/*
 * Builds the property schema for one kind of theme style by filling a caller-supplied
 * PropDefinitionCollection with 41 fixed PropDefinition entries, in the order written. Accept
 * first installs the context resolver from the shared factory, then repeats one pattern per
 * property: create the definition, set its display text, converter and category, add string flags,
 * wire resolvers through the shared parent resolver and factory, attach an empty attribute array,
 * and add it to the collection. The two static fields are the only state, and every definition
 * built by any instance gets the same two objects. Nothing is read from input besides the
 * collection.
 */
using System;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using Attribute = System.Attribute;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state, so every instance produces the same definitions; the only shared
	/// data are the two static fields below.
	/// </summary>
	public sealed class AttributeSDClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once per AppDomain when the class is first used and shared by every Accept call
		/// and every property; it supplies both the collection's context resolver and the
		/// per-property resolvers, so replacing it changes all 41 entries at once.
		/// </summary>
		static IResolverFactory m_factory = new AttributeSDClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// One parent resolver instance handed to every SetResolvers call below; because it is
		/// static, any state it keeps is shared across all collections this loader fills.
		/// </summary>
		static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();
		
		/// <summary>
		/// Appends to the collection without clearing it or checking for names already present, so
		/// calling it twice on the same collection hands each name to Add a second time, and how
		/// that is handled is up to PropDefinitionCollection. The entries are added in source
		/// order, so moving a block changes the order they have in the collection.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any property is added, so the collection already carries the factory's
			// context resolver when Add is called for the first definition.
			properties.ContextResolver = m_factory.GetContextResolver();

			// Reused for every entry; each block assigns a new PropDefinition before touching it,
			// so setting a field here never changes an entry that was already added.
			PropDefinition prop;
			// Also reassigned to a fresh list in every block, so nothing carries over from one
			// property's attributes to the next.
			List<Attribute> attributes; 

			// The first argument is the key that SetResolvers receives again as its second
			// argument; in every block below the two strings match, and a new entry should keep
			// them equal. The second argument is a type given by name as a string, not a Type
			// object.
			prop = new PropDefinition("ThemeStyleName", "System.String");
			prop.DisplayName = "Name";
			prop.Description = "Name";
			// Converters are named by assembly-qualified string; System types use StringConverter
			// or BooleanConverter to match the property type, while entries whose type is a custom
			// type pass an empty string.
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// A string "true", not a bool; only some entries set it, and the rest leave whatever
			// PropDefinition starts with.
			prop.ShouldSerializeType = "true";
			// Categories are backslash-led strings; the first four entries use this one, later
			// blocks switch to the "2" category, the "Attribute" category, and two longer paths
			// with a second segment.
			prop.Category = "\\Base SD Theme Style Properties";
			// Nothing is ever added to this list in this method, so each entry's Attributes ends
			// up an empty array.
			attributes = new List<Attribute>();
			// Arguments are the style kind, the property key, the shared parent resolver, the
			// shared factory, and a flag; the flag is false here and true for exactly seven
			// entries: the transformation reference, Animated, border color, both background
			// colors, and both forecolors.
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "ThemeStyleName", m_parentResolver,  m_factory, false);
			// ToArray copies the list into a new array, so each definition gets its own array
			// rather than a reference to the reused variable.
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ThemeStyleDescription", "System.String");
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver,  m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			prop.DisplayName = "CanRename";
			prop.Description = "CanRename";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties";
			// Boxed bool true, matching the System.Boolean type and the BooleanConverter set
			// above; Name and Description set no default.
			prop.DefaultValue = true;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ResponsiveRuleId", "System.String");
			prop.DisplayName = "ResponsiveRuleId";
			prop.Description = "ResponsiveRuleId";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties";
			// Empty-string default for a string property; this entry's only flag is Export.
			prop.DefaultValue = "";
			attributes = new List<Attribute>();
			// Flags are name/value string pairs; Export is always given "true" in this method,
			// while other flags carry an empty or specific value.
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// A custom CaldaTro type, so the converter string is left empty like the other
			// custom-typed entries.
			prop = new PropDefinition("ThemeTransformationReference", "CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Transformation";
			prop.Description = "Transformation";
			prop.ConverterTypeName = "";
			prop.Category = "\\Base SD Theme Style Properties 2";
			// The default is the string "(none)" even though the declared type is a custom
			// reference type, so it is a string value rather than an instance of that type.
			prop.DefaultValue = "(none)";
			attributes = new List<Attribute>();
			// SendToCss appears with three values in this method: the empty string, "All", and
			// "ALL".
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			// One of the seven entries whose last SetResolvers argument is true.
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "ThemeTransformationReference", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ThemeAnimated", "System.Boolean");
			prop.DisplayName = "Animated";
			prop.Description = "Animated";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			// Boxed false; together with CanRename these are the only two boolean properties, and
			// both get explicit defaults.
			prop.DefaultValue = false;
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "ThemeAnimated", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_border_style", "System.String");
			prop.DisplayName = "Border Style";
			prop.Description = "Border Style";
			// StandardValuesConverter is used for border style, font weight, font style, font
			// category and the two label alignments; all of these are string-typed.
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			// Passes "ALL" in capitals; border width does too, while most other non-empty
			// SendToCss values are "All", and the two strings differ under an ordinal comparison.
			prop.AddFlag("SendToCss", "ALL");
			prop.AddFlag("Export", "true");
			// JsonName is the key without its prefix: sd_border_style gives border_style. Entries
			// whose key already lacks a prefix, such as background_color and color, set no
			// JsonName.
			prop.AddFlag("JsonName", "border_style");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_border_style", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Color";
			prop.Description = "Border Color";
			prop.ConverterTypeName = "";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "border_color");
			// The border color is a ColorType2 custom type with an empty converter string, and it
			// is one of the seven entries that pass true to SetResolvers.
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_border_color", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_border_width", "System.String");
			prop.DisplayName = "Border Width";
			prop.Description = "Border Width";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "ALL");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "border_width");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_border_width", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_border_radius", "System.String");
			prop.DisplayName = "Border Radius";
			prop.Description = "Border Radius";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "border_radius");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_border_radius", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The composite margin uses a custom multiple-margin type and sets neither Export nor
			// SendToCss nor JsonName; the four side values below carry those flags instead.
			prop = new PropDefinition("sd_margin", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Margin";
			prop.Description = "Margin";
			prop.ConverterTypeName = "";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			// SilentReset and NoParent both get empty values; sd_padding sets the same two flags
			// in the opposite call order.
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_margin", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The four side entries are identical apart from the key, display text and JsonName,
			// each mapping sd_margin_X to margin_X, for example sd_margin_bottom to margin_bottom.
			prop = new PropDefinition("sd_margin_bottom", "System.String");
			prop.DisplayName = "Margin Bottom";
			prop.Description = "Margin Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "margin_bottom");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_margin_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_margin_left", "System.String");
			prop.DisplayName = "Margin Left";
			prop.Description = "Margin Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "margin_left");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_margin_left", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_margin_right", "System.String");
			prop.DisplayName = "Margin Right";
			prop.Description = "Margin Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "margin_right");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_margin_right", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_margin_top", "System.String");
			prop.DisplayName = "Margin Top";
			prop.Description = "Margin Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "margin_top");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_margin_top", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This entry sets ShouldSerializeType and sends to CSS with "All", but gives no
			// JsonName because its key has no sd_ prefix.
			prop = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Background Color";
			prop.Description = "Sets the background color of an element.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			// One of the seven entries that pass true, like the other ColorType2 colors except
			// sd_border_color, which also passes true.
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("highlighted_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Highlighted Background Color";
			prop.Description = "Sets the highlighted background color of an element.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "highlighted_background_color", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Background Image";
			// The description contains a CR LF pair, so it spans two lines wherever it is shown as
			// text.
			prop.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_highlighted_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Highlighted Background Image";
			prop.Description = "Highlighted Background Image";
			prop.ConverterTypeName = "";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			// The JsonName drops both the prefix and one word: sd_highlighted_image becomes
			// highlighted_image.
			prop.AddFlag("JsonName", "highlighted_image");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_highlighted_image", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The key is color while the user-facing name is Forecolor; lookups use the key, not
			// the display name.
			prop = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Forecolor";
			prop.Description = "Forecolor";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "color", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("highlighted_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Highlighted Forecolor";
			prop.Description = "Highlighted Forecolor";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "highlighted_color", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The composite font sets no flags at all, so it has no Export, SendToCss or JsonName,
			// unlike the five font parts that follow.
			prop = new PropDefinition("sd_font", "CaldaTro.Common.Objects.Themes.CustomTypes.SDFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Font";
			prop.Description = "Font";
			prop.ConverterTypeName = "";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_font", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_font_family", "System.String");
			prop.DisplayName = "Font Family";
			prop.Description = "Font Family";
			// The only entry in this method that sets EditorTypeName, naming an editor from
			// another assembly by string, alongside a custom family converter instead of a System
			// or StandardValues converter.
			prop.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyList, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ConverterTypeName = "CaldaTro.Common.Objects.Themes.CustomTypes.SDThemeFamilyConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "font_family");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_font_family", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_font_size", "System.String");
			prop.DisplayName = "Font Size";
			prop.Description = "Font Size";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			// The only DefaultLengthUnit flag in this method, with the value dip, set on font size
			// alone; other length-like strings such as widths, margins and padding have no unit
			// flag.
			prop.AddFlag("DefaultLengthUnit", "dip");
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "font_size");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_font_size", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_font_weight", "System.String");
			prop.DisplayName = "Font Weight";
			prop.Description = "Font Weight";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "font_weight");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_font_weight", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_font_style", "System.String");
			prop.DisplayName = "Font Style";
			prop.Description = "Font Style";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "font_style");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_font_style", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("sd_font_category", "System.String");
			prop.DisplayName = "Font Category";
			// The description differs from the display name here, unlike most entries, whose
			// Description repeats DisplayName.
			prop.Description = "Font semantic meaning";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "font_category");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_font_category", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The key is camelCase and has no prefix or JsonName; it is a free-form string under
			// the Advanced sub-category.
			prop = new PropDefinition("customCssProperties", "System.String");
			prop.DisplayName = "Custom Properties";
			prop.Description = "Custom Properties";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			// Adds a second segment under the "2" category; the drag entries below do the same
			// under the Attribute category.
			prop.Category = "\\Base SD Theme Style Properties 2\\Advanced";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Starts the group filed under the Attribute SD category rather than the Base ones;
			// the label, padding and drag entries all follow in it.
			prop = new PropDefinition("ThemeLabelClassReference", "CaldaTro.Common.CustomTypes.TextBlockThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Label Class";
			prop.Description = "Label Class";
			prop.ConverterTypeName = "";
			prop.Category = "\\Attribute SD Theme Style Properties";
			attributes = new List<Attribute>();
			// The only SerializeDefaultToMetadata flag in this method, with an empty value, set
			// ahead of SendToCss and Export.
			prop.AddFlag("SerializeDefaultToMetadata", "");
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "ThemeLabelClassReference", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("SDThemeLabelWidth", "System.String");
			prop.DisplayName = "Label Width";
			prop.Description = "Label Width";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Attribute SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			// The key SDThemeLabelWidth becomes label_width: the prefix goes and the camelCase
			// parts become snake_case.
			prop.AddFlag("JsonName", "label_width");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "SDThemeLabelWidth", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("SDThemeLabelHorizontalAlignment", "System.String");
			prop.DisplayName = "Label Horizontal Alignment";
			prop.Description = "Label Horizontal Alignment";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// Both label alignments set ShouldSerializeType; the label width and class reference
			// do not.
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Attribute SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "label_horizontal_alignment");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "SDThemeLabelHorizontalAlignment", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("SDThemeLabelVerticalAlignment", "System.String");
			prop.DisplayName = "Label Vertical Alignment";
			prop.Description = "Label Vertical Alignment";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Attribute SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "label_vertical_alignment");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "SDThemeLabelVerticalAlignment", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Mirrors sd_margin: a custom composite type with NoParent and SilentReset only, while
			// the four string sides below carry SendToCss "All", Export and JsonName.
			prop = new PropDefinition("sd_padding", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Padding";
			prop.Description = "Padding";
			prop.ConverterTypeName = "";
			prop.Category = "\\Attribute SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SilentReset", "");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_padding", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The padding sides follow the margin sides' pattern: sd_padding_bottom maps to
			// padding_bottom, and likewise for left, right and top.
			prop = new PropDefinition("sd_padding_bottom", "System.String");
			prop.DisplayName = "Padding Bottom";
			prop.Description = "Padding Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Attribute SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "padding_bottom");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_padding_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_padding_left", "System.String");
			prop.DisplayName = "Padding Left";
			prop.Description = "Padding Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Attribute SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "padding_left");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_padding_left", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_padding_right", "System.String");
			prop.DisplayName = "Padding Right";
			prop.Description = "Padding Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Attribute SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "padding_right");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_padding_right", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("sd_padding_top", "System.String");
			prop.DisplayName = "Padding Top";
			prop.Description = "Padding Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Attribute SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "padding_top");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "sd_padding_top", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The four drag-and-drop entries share one custom list type, the same flags and an
			// empty converter, and differ only in key, display text and JsonName.
			prop = new PropDefinition("SDStartDraggingClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Start Dragging Class";
			prop.Description = "Start Dragging Class";
			prop.ConverterTypeName = "";
			prop.Category = "\\Attribute SD Theme Style Properties\\Drag & Drop";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "start_dragging_class");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "SDStartDraggingClassReference", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The key is spelled SDAccetpDragClassReference both here and in the SetResolvers
			// call, and the two must stay identical; the JsonName accept_drag_class is written
			// separately and does not follow that spelling.
			prop = new PropDefinition("SDAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Accept Drag";
			prop.Description = "Accept Drag";
			prop.ConverterTypeName = "";
			prop.Category = "\\Attribute SD Theme Style Properties\\Drag & Drop";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "accept_drag_class");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "SDAccetpDragClassReference", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Same key spelling pattern as the previous entry, paired with the JsonName
			// no_accept_drag_class.
			prop = new PropDefinition("SDNoAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "No Accept Drag";
			prop.Description = "No Accept Drag";
			prop.ConverterTypeName = "";
			prop.Category = "\\Attribute SD Theme Style Properties\\Drag & Drop";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "no_accept_drag_class");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "SDNoAccetpDragClassReference", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The last definition added; after it Accept returns with the 41 entries appended in
			// source order.
			prop = new PropDefinition("SDDragOverClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "DragOver";
			prop.Description = "DragOver";
			prop.ConverterTypeName = "";
			prop.Category = "\\Attribute SD Theme Style Properties\\Drag & Drop";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "drag_over_class");
			prop.Resolvers.SetResolvers("AttributeSDClassThemeStyle", "SDDragOverClassReference", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
		}
	}
}
