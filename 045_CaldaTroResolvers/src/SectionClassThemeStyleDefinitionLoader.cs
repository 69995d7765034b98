/*
 * Fills a PropDefinitionCollection with the editable properties of a section-class theme style.
 * Five identity properties come first, followed by background, box, classification, extension,
 * mouse-and-keyboard, text and advanced style properties. Accept first sets the collection's
 * context resolver from the shared static factory. It then builds each PropDefinition in turn:
 * type name, labels, converter, category text, optional default and flags. Each definition is
 * bound through SetResolvers to the same static parent resolver and factory before it is added.
 * The two static fields are the only shared state, and nothing is read back from the collection,
 * so each block depends only on those fields and the reused locals.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed IDefinitionLoader with no instance fields, so every instance behaves identically. All
	/// of its work happens in Accept, which draws on the two static resolver objects below.
	/// </summary>
	public sealed class SectionClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the type is initialised, and shared by every instance and every call.
		/// Accept uses it in two ways: once to obtain the collection's context resolver, and again
		/// as the fourth argument of each SetResolvers call. Replacing it therefore affects the
		/// whole collection and every property at once.
		/// </summary>
		private static IResolverFactory m_factory = new SectionClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// The single parent resolver passed as the third SetResolvers argument for every
		/// definition below. Because it is static, all properties of all collections filled by this
		/// loader share this one instance.
		/// </summary>
		private static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();

		/// <summary>
		/// Mutates the supplied collection and returns nothing. A null collection fails at the
		/// first assignment, before any definition is built. Calling Accept twice on the same
		/// collection adds every name a second time; how duplicates are handled is up to
		/// PropDefinitionCollection.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any Add call, so the collection already carries its context resolver when
			// the first definition arrives.
			properties.ContextResolver = m_factory.GetContextResolver();

			// typeof(String).FullName evaluates to "System.String". Built-in types are named this
			// way, while the custom types further down are written as assembly-qualified strings;
			// in both cases the type reaches PropDefinition as text, not as a Type object.
			PropDefinition p = new PropDefinition("ThemeStyleName", typeof(String).FullName);
			p.DisplayName = "Name";
			p.Description = "Name";
			// The converter is named by assembly-qualified text in a verbatim string. It is
			// therefore referenced only by name here and needs no compile-time reference in this
			// loader.
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			// The @ prefix is required. In a regular string, sequences such as \B or \S are not
			// valid escapes and would not compile, whereas the verbatim form keeps each backslash
			// as a literal character of the category text.
			p.Category = @"\Base CSS Theme Style Properties";
			// Each block creates a fresh list and copies it with ToArray, so no two definitions
			// share one Attributes array instance.
			List<Attribute> attrs = new List<Attribute>();
			// In every block the first argument is the fixed "SectionClassThemeStyle" group and
			// the second repeats the name passed to the PropDefinition constructor. When a
			// property is renamed, both strings must change together.
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Reassigning p to a new PropDefinition starts each block from a clean object, so
			// settings from the previous block are not carried over. Same shape as the name
			// property: String, StringConverter, serialized type, no flags.
			p = new PropDefinition("ThemeStyleDescription", typeof(String).FullName);
			p.DisplayName = "Description";
			p.Description = "Description";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Base CSS Theme Style Properties";
			attrs = new List<Attribute>();
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First Boolean property. typeof(Boolean).FullName evaluates to "System.Boolean", and
			// BooleanConverter is the matching System.ComponentModel converter.
			p = new PropDefinition("ThemeStyleCanRename", typeof(Boolean).FullName);
			p.DisplayName = "CanRename";
			p.Description = "CanRename";
			p.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Base CSS Theme Style Properties";
			// The default is a bool, matching the declared Boolean type. The two String identity
			// properties above leave DefaultValue unset.
			p.DefaultValue = true;
			attrs = new List<Attribute>();
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// The only identity property with a flag. It gets Export "true" but, unlike most style
			// properties below, no SendToCss flag.
			p = new PropDefinition("ResponsiveRuleId", typeof(String).FullName);
			p.DisplayName = "ResponsiveRuleId";
			p.Description = "ResponsiveRuleId";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Base CSS Theme Style Properties";
			// Empty-string default, consistent with the declared String type. The two Boolean
			// identity properties default to true and false instead.
			p.DefaultValue = "";
			attrs = new List<Attribute>();
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Unlike every other definition in Accept, this block does not set
			// ShouldSerializeType.
			p = new PropDefinition("ThemeStyleExternalClass", typeof(Boolean).FullName);
			p.DisplayName = "External class";
			p.Description = "External class";
			p.ConverterTypeName = @"System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = @"\Base CSS Theme Style Properties";
			// Default false, the opposite of ThemeStyleCanRename's default of true.
			p.DefaultValue = false;
			attrs = new List<Attribute>();
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First property in the Background category. It uses the library's
			// StandardValuesConverter instead of StringConverter, as do other string properties
			// such as background_repeat, clear, float, display and the font keywords.
			p = new PropDefinition("background_attachment", typeof(String).FullName);
			p.DisplayName = "BackgroundAttachment";
			p.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Background";
			attrs = new List<Attribute>();
			// The SendToCss value is empty here. Across the loader this flag's value is either
			// empty or an all-sides value, and most style properties also carry Export "true".
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "background_attachment", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Typed as a custom color type by assembly-qualified name, so ConverterTypeName is
			// left empty rather than naming a System converter. Every custom-typed property in
			// this loader follows the same pattern.
			p = new PropDefinition("background_color", @"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Background Color";
			p.Description = "Sets the background color of an element.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Background";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			// The last SetResolvers argument is true here. It is true for only four properties in
			// the whole loader: background_color, border_style, border_width and color. Every
			// other definition passes false.
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Image-reference type shared with list_style_image further down. Both leave the
			// converter empty, but this one sends to CSS with "All" while list_style_image uses an
			// empty value.
			p = new PropDefinition("background_image", @"CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Background Image";
			// This is a regular, non-verbatim string, so \r\n here is a real
			// carriage-return/line-feed pair inside the description text.
			p.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Background";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Free text through StringConverter, whereas its Background neighbours
			// background_attachment and background_repeat use StandardValuesConverter. Its
			// SendToCss value is empty even though it is a StringConverter property.
			p = new PropDefinition("background_position", typeof(String).FullName);
			p.DisplayName = "Background Position";
			p.Description = "Background Position";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Background";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "background_position", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Same converter and flags as background_attachment: StandardValuesConverter, empty
			// SendToCss, Export "true". It is the last Background property.
			p = new PropDefinition("background_repeat", typeof(String).FullName);
			p.DisplayName = "BackgroundRepeat";
			p.Description = "If a background image is specified, the value of this property determines how/if the image is repeated.";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Background";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "background_repeat", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First Box property. The four side-border strings (bottom, left, right and top,
			// spread through this section) share one shape: String, StringConverter, SendToCss
			// "All" and Export "true".
			p = new PropDefinition("border_bottom", typeof(String).FullName);
			p.DisplayName = "Border Bottom";
			p.Description = "Border Bottom";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_bottom", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Multi-value color type carrying SilentReset and NoParent but neither SendToCss nor
			// Export. margin and padding share that flag pair and omit the same two flags. The
			// four per-side colors that follow each carry SendToCss "All" and Export "true".
			p = new PropDefinition("border_color", @"CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "BorderColor";
			p.Description = "Sets the color of the four borders.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SilentReset", "");
			p.AddFlag("NoParent", "");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First of four per-side border colors, each typed as the same single-color type as
			// background_color with an empty converter. They differ only in name, labels and the
			// name repeated in SetResolvers.
			p = new PropDefinition("border_bottom_color", @"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Border Bottom Color";
			p.Description = "Border Bottom Color";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Left-side color with the same type, converter and flags as border_bottom_color. Keep
			// the SetResolvers name in step with the constructor name.
			p = new PropDefinition("border_left_color", @"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Border Left Color";
			p.Description = "Border Left Color";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_left_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Right-side color, same pattern as the other per-side colors: single-color type,
			// empty converter, SendToCss "All", Export "true".
			p = new PropDefinition("border_right_color", @"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Border Right Color";
			p.Description = "Border Right Color";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_right_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Top-side color, last of the four per-side colors and identical in shape to the other
			// three.
			p = new PropDefinition("border_top_color", @"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Border Top Color";
			p.Description = "Border Top Color";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_top_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Left side-border string, same shape as border_bottom: StringConverter, SendToCss
			// "All", Export "true".
			p = new PropDefinition("border_left", typeof(String).FullName);
			p.DisplayName = "Border Left";
			p.Description = "Border Left";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_left", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Right side-border string, following the same pattern as border_bottom and
			// border_left.
			p = new PropDefinition("border_right", typeof(String).FullName);
			p.DisplayName = "Border Right";
			p.Description = "Border Right";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_right", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Uses StandardValuesConverter like other keyword-style properties, but unlike most of
			// them it has a non-empty SendToCss value. It is also one of the four properties whose
			// last SetResolvers argument is true.
			p = new PropDefinition("border_style", typeof(String).FullName);
			p.DisplayName = "Border Style";
			p.Description = "Sets the style of the four borders.";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "ALL");
			p.AddFlag("Export", "true");
			// True here, as for background_color, border_width and color; every other definition
			// passes false.
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_style", m_parentResolver, m_factory, true);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Top side-border string, the last of the four side shorthands, with the same
			// converter and flags.
			p = new PropDefinition("border_top", typeof(String).FullName);
			p.DisplayName = "Border Top";
			p.Description = "Border Top";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_top", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Free-text width through StringConverter, SendToCss "All", and one of the four
			// definitions passing true as the last SetResolvers argument.
			p = new PropDefinition("border_width", typeof(String).FullName);
			p.DisplayName = "Border Width";
			p.Description = "Sets the width of the four borders.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_width", m_parentResolver, m_factory, true);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Custom multi-radius type with no flags at all; only font shares that trait among the
			// style properties. The four corner radii that follow each carry SendToCss "All" and
			// Export "true".
			p = new PropDefinition("border_radius", @"CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Border Radius";
			p.Description = "Sets the radius of the borders's corners.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_radius", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First of four corner-radius strings. All four reuse the same description text and
			// differ only in name, label and the SetResolvers name.
			p = new PropDefinition("border_top_left_radius", typeof(String).FullName);
			p.DisplayName = "Top Left Radius";
			p.Description = "Sets the radius of the borders's corners.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Top-right corner with the same type, converter and flags as the top-left one.
			p = new PropDefinition("border_top_right_radius", typeof(String).FullName);
			p.DisplayName = "Top Right Radius";
			p.Description = "Sets the radius of the borders's corners.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Bottom-right corner, same pattern as the other corner radii.
			p = new PropDefinition("border_bottom_right_radius", typeof(String).FullName);
			p.DisplayName = "Bottom Right Radius";
			p.Description = "Sets the radius of the borders's corners.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Bottom-left corner, last of the four, with identical converter and flags.
			p = new PropDefinition("border_bottom_left_radius", typeof(String).FullName);
			p.DisplayName = "Bottom Left Radius";
			p.Description = "Sets the radius of the borders's corners.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First of the four offset properties; left, right and top follow later in the Box
			// section. All are StringConverter strings with SendToCss "All" and Export "true".
			p = new PropDefinition("bottom", typeof(String).FullName);
			p.DisplayName = "Bottom";
			p.Description = "Bottom";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "bottom", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter with an empty SendToCss value, the usual combination in the
			// Box section for this converter. _moz_box_sizing in the Extensions category has the
			// same shape.
			p = new PropDefinition("box_sizing", typeof(String).FullName);
			p.DisplayName = "BoxSizing";
			p.Description = "BoxSizing";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "box_sizing", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Multi-value shadow type carrying five flags: SilentReset, NoParent, SendToCss "All",
			// SendDefaultToCss "true" and Export "false". text_shadow carries the same five flags,
			// added in a different order. It is one of only two definitions with Export "false".
			p = new PropDefinition("box_shadow", @"CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Box Shadow";
			p.Description = "Attaches one or more drop-shadows to the box";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SilentReset", "");
			p.AddFlag("NoParent", "");
			p.AddFlag("SendToCss", "All");
			p.AddFlag("SendDefaultToCss", "true");
			p.AddFlag("Export", "false");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "box_shadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First of six box-shadow parts: h_boxshadow, v_boxshadow, boxblur, boxspread,
			// boxshadow_color and boxshadow_inset. Each carries ForceParent and Export "true" but
			// no SendToCss. The four text-shadow parts further down follow the same rule.
			p = new PropDefinition("h_boxshadow", typeof(String).FullName);
			p.DisplayName = "Horizontal";
			p.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Vertical box-shadow offset, flagged exactly like h_boxshadow. The Add call follows
			// directly in this block.
			p = new PropDefinition("v_boxshadow", typeof(String).FullName);
			p.DisplayName = "Vertical";
			p.Description = "Required. The position of the vertical shadow. Negative values are allowed";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Distinct from the text-shadow "blur" definition even though both use the label
			// "Blur" and the same description. SetResolvers receives the name "boxblur", not the
			// label, so the two do not collide.
			p = new PropDefinition("boxblur", typeof(String).FullName);
			p.DisplayName = "Blur";
			p.Description = "The blur distance";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("Export", "true");
			p.AddFlag("ForceParent", "");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "boxblur", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Spread part of the box shadow. It adds Export before ForceParent, the reverse of
			// h_boxshadow, but both end up with the same two flags.
			p = new PropDefinition("boxspread", typeof(String).FullName);
			p.DisplayName = "Spread";
			p.Description = "The size of the shadow";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("Export", "true");
			p.AddFlag("ForceParent", "");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "boxspread", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Shadow color typed as the single-color type with an empty converter, like the other
			// color properties, while keeping the part flags ForceParent and Export "true".
			p = new PropDefinition("boxshadow_color", @"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Color";
			p.Description = "The color of the shadow.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("Export", "true");
			p.AddFlag("ForceParent", "");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// The only box-shadow part using StandardValuesConverter; the other five use
			// StringConverter or the custom color type.
			p = new PropDefinition("boxshadow_inset", typeof(String).FullName);
			p.DisplayName = "Inset";
			p.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("Export", "true");
			p.AddFlag("ForceParent", "");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter with an empty SendToCss value, as for float, ime_mode,
			// overflow and visibility in the same category.
			p = new PropDefinition("clear", typeof(String).FullName);
			p.DisplayName = "Clear";
			p.Description = "Specifies if an element allows floating elements on its sides.";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "clear", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Same converter and flags as clear: StandardValuesConverter, empty SendToCss, Export
			// "true".
			p = new PropDefinition("float", typeof(String).FullName);
			p.DisplayName = "Float";
			p.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "float", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter, empty SendToCss, Export "true", matching clear and float.
			p = new PropDefinition("ime_mode", typeof(String).FullName);
			p.DisplayName = "ImeMode";
			p.Description = "ImeMode";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "ime_mode", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Left offset, flagged like bottom, right and top: StringConverter, SendToCss "All",
			// Export "true".
			p = new PropDefinition("left", typeof(String).FullName);
			p.DisplayName = "Left";
			p.Description = "Left";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "left", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Multi-value margin type with NoParent and SilentReset, and no SendToCss or Export,
			// matching border_color and padding. The \r\n sequences in the description are real
			// line breaks. The four per-side margins that follow carry SendToCss "All" and Export
			// "true".
			p = new PropDefinition("margin", @"CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Margin";
			p.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("NoParent", "");
			p.AddFlag("SilentReset", "");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "margin", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First of four per-side margin strings. All use StringConverter with SendToCss "All"
			// and Export "true".
			p = new PropDefinition("margin_bottom", typeof(String).FullName);
			p.DisplayName = "Margin Bottom";
			p.Description = "Margin Bottom";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "margin_bottom", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Left margin, same shape as margin_bottom.
			p = new PropDefinition("margin_left", typeof(String).FullName);
			p.DisplayName = "Margin Left";
			p.Description = "Margin Left";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "margin_left", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Right margin, same shape as the other per-side margins.
			p = new PropDefinition("margin_right", typeof(String).FullName);
			p.DisplayName = "Margin Right";
			p.Description = "Margin Right";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "margin_right", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Top margin, the last of the four, with identical converter and flags.
			p = new PropDefinition("margin_top", typeof(String).FullName);
			p.DisplayName = "Margin Top";
			p.Description = "Margin Top";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "margin_top", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter with an empty SendToCss value, as for clear, float and
			// visibility.
			p = new PropDefinition("overflow", typeof(String).FullName);
			p.DisplayName = "Overflow";
			p.Description = "Overflow";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "overflow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Multi-value padding type with SilentReset and NoParent, the same flag pair as margin
			// added in reverse order. It has no SendToCss or Export, and its description also
			// holds literal line breaks.
			p = new PropDefinition("padding", @"CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Padding";
			p.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SilentReset", "");
			p.AddFlag("NoParent", "");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "padding", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First of four per-side padding strings. Their labels have no spaces, unlike the
			// margin labels, but the converter and flags match the margin sides exactly.
			p = new PropDefinition("padding_bottom", typeof(String).FullName);
			p.DisplayName = "PaddingBottom";
			p.Description = "PaddingBottom";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "padding_bottom", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Left padding, same converter and flags as padding_bottom.
			p = new PropDefinition("padding_left", typeof(String).FullName);
			p.DisplayName = "PaddingLeft";
			p.Description = "PaddingLeft";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "padding_left", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Right padding, same pattern as the other per-side paddings.
			p = new PropDefinition("padding_right", typeof(String).FullName);
			p.DisplayName = "PaddingRight";
			p.Description = "PaddingRight";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "padding_right", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Top padding, last of the four per-side paddings.
			p = new PropDefinition("padding_top", typeof(String).FullName);
			p.DisplayName = "PaddingTop";
			p.Description = "PaddingTop";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "padding_top", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter like clear and float, but with SendToCss "All" instead of an
			// empty value. Only border_style shares this combination of converter and non-empty
			// SendToCss.
			p = new PropDefinition("position", typeof(String).FullName);
			p.DisplayName = "Position";
			p.Description = "Position";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "position", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Right offset, same converter and flags as bottom and left.
			p = new PropDefinition("right", typeof(String).FullName);
			p.DisplayName = "Right";
			p.Description = "Right";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "right", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Top offset, the last of the four offsets: StringConverter, SendToCss "All", Export
			// "true".
			p = new PropDefinition("top", typeof(String).FullName);
			p.DisplayName = "Top";
			p.Description = "Top";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "top", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Stored as free text through StringConverter rather than as a number, so this
			// definition places no numeric constraint on the value.
			p = new PropDefinition("z_index", typeof(String).FullName);
			p.DisplayName = "Z-Index";
			p.Description = "Z-Index";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "z_index", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter with an empty SendToCss value, in line with clear, float and
			// overflow.
			p = new PropDefinition("visibility", typeof(String).FullName);
			p.DisplayName = "Visibility";
			p.Description = "Visibility";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "visibility", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First of six size strings (height, max_height, min_height, width, max_width,
			// min_width). All share StringConverter, SendToCss "All" and Export "true".
			p = new PropDefinition("height", typeof(String).FullName);
			p.DisplayName = "Height";
			p.Description = "Height";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "height", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// The description lists the accepted value forms, but only StringConverter is attached
			// here. The definition itself does not restrict the text to those forms.
			p = new PropDefinition("max_height", typeof(String).FullName);
			p.DisplayName = "Max-Height";
			p.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "max_height", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Minimum height, same converter and flags as height and max_height.
			p = new PropDefinition("min_height", typeof(String).FullName);
			p.DisplayName = "Min-Height";
			p.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "min_height", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Width, same shape as height.
			p = new PropDefinition("width", typeof(String).FullName);
			p.DisplayName = "Width";
			p.Description = "Width";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "width", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Maximum width, same converter and flags as max_height; its description likewise
			// lists value forms without enforcing them.
			p = new PropDefinition("max_width", typeof(String).FullName);
			p.DisplayName = "Max-Width";
			p.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "max_width", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Minimum width, the last of the six size properties.
			p = new PropDefinition("min_width", typeof(String).FullName);
			p.DisplayName = "Min-Width";
			p.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "min_width", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First Classification property. Every definition in this category uses an empty
			// SendToCss value with Export "true".
			p = new PropDefinition("display", typeof(String).FullName);
			p.DisplayName = "Display";
			p.Description = "This property describes how/if an element is displayed on the canvas.";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Classification";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "display", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Uses the same image-reference type as background_image, but with an empty SendToCss
			// value where background_image has "All".
			p = new PropDefinition("list_style_image", @"CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "ListStyleImage";
			p.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Classification";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "list_style_image", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter with an empty SendToCss value and Export "true", like the
			// rest of Classification.
			p = new PropDefinition("list_style_position", typeof(String).FullName);
			p.DisplayName = "ListStylePosition";
			p.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Classification";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "list_style_position", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Same converter and flags as list_style_position.
			p = new PropDefinition("list_style_type", typeof(String).FullName);
			p.DisplayName = "ListStyleType";
			p.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Classification";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "list_style_type", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Last Classification property: StandardValuesConverter, empty SendToCss, Export
			// "true".
			p = new PropDefinition("white_space", typeof(String).FullName);
			p.DisplayName = "WhiteSpace";
			p.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Classification";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "white_space", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// The only property in the Extensions category. Its name begins with an underscore and
			// is used as-is in both the constructor and SetResolvers. Its shape matches
			// box_sizing.
			p = new PropDefinition("_moz_box_sizing", typeof(String).FullName);
			p.DisplayName = "MozBoxSizing";
			p.Description = "MozBoxSizing";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Extensions";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// The only property in the Mouse and Keyboard category: StandardValuesConverter, empty
			// SendToCss, Export "true".
			p = new PropDefinition("cursor", typeof(String).FullName);
			p.DisplayName = "Cursor";
			p.Description = "Cursor";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Mouse and Keyboard";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "cursor", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First Text property, typed as the custom font type with an empty converter and no
			// flags, like border_radius. The individual font_* properties that follow each carry
			// flags of their own.
			p = new PropDefinition("font", @"CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Font";
			p.Description = "Font";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "font", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// The only definition in the loader that sets EditorTypeName, naming a font-family
			// editor by assembly-qualified text alongside StringConverter.
			p = new PropDefinition("font_family", typeof(String).FullName);
			p.DisplayName = "FontFamily";
			p.Description = "FontFamily";
			p.EditorTypeName = @"Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "font_family", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// The only definition with a DefaultLengthUnit flag, set to "pt". It is otherwise a
			// plain StringConverter string with an empty SendToCss value.
			p = new PropDefinition("font_size", typeof(String).FullName);
			p.DisplayName = "FontSize";
			p.Description = "FontSize";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			// The only DefaultLengthUnit flag in this loader; other length-like strings such as
			// margin_top or width carry no unit flag.
			p.AddFlag("DefaultLengthUnit", "pt");
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "font_size", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter with an empty SendToCss value. In the Text category every
			// SendToCss value is empty except text_shadow's "All".
			p = new PropDefinition("font_style", typeof(String).FullName);
			p.DisplayName = "FontStyle";
			p.Description = "FontStyle";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "font_style", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Same converter and flags as font_style.
			p = new PropDefinition("font_variant", typeof(String).FullName);
			p.DisplayName = "FontVariant";
			p.Description = "FontVariant";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "font_variant", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Same converter and flags as font_style and font_variant.
			p = new PropDefinition("font_weight", typeof(String).FullName);
			p.DisplayName = "FontWeight";
			p.Description = "FontWeight";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "font_weight", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter with an empty SendToCss value and Export "true".
			p = new PropDefinition("text_decoration", typeof(String).FullName);
			p.DisplayName = "TextDecoration";
			p.Description = "TextDecoration";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "text_decoration", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Single-color type with an empty converter. Unlike background_color and the per-side
			// border colors, its SendToCss value is empty, but like background_color it passes
			// true as the last SetResolvers argument.
			p = new PropDefinition("color", @"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Forecolor";
			p.Description = "Forecolor";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			// One of the four SetResolvers calls ending in true, alongside background_color,
			// border_style and border_width.
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "color", m_parentResolver, m_factory, true);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Free text through StringConverter with an empty SendToCss value, as is word_spacing.
			p = new PropDefinition("letter_spacing", typeof(String).FullName);
			p.DisplayName = "LetterSpacing";
			p.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "letter_spacing", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter with an empty SendToCss value and Export "true".
			p = new PropDefinition("text_align", typeof(String).FullName);
			p.DisplayName = "TextAlign";
			p.Description = "Describes how text is aligned within the element.";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "text_align", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Free text through StringConverter with an empty SendToCss value, like
			// letter_spacing.
			p = new PropDefinition("text_indent", typeof(String).FullName);
			p.DisplayName = "TextIndent";
			p.Description = "Specifies the indentation that appears before the first formatted line.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "text_indent", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter with an empty SendToCss value.
			p = new PropDefinition("text_transform", typeof(String).FullName);
			p.DisplayName = "TextTransform";
			p.Description = "TextTransform";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "text_transform", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter with an empty SendToCss value and Export "true", like
			// text_align.
			p = new PropDefinition("vertical_align", typeof(String).FullName);
			p.DisplayName = "VerticalAlign";
			p.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "vertical_align", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StringConverter with an empty SendToCss value, paired with letter_spacing.
			p = new PropDefinition("word_spacing", typeof(String).FullName);
			p.DisplayName = "WordSpacing";
			p.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "word_spacing", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// StandardValuesConverter with an empty SendToCss value; it is the last keyword-style
			// Text property before the shadow group.
			p = new PropDefinition("text_overflow", typeof(String).FullName);
			p.DisplayName = "Text Overflow";
			p.Description = "Specifies what should happen when text overflows the containing element";
			p.ConverterTypeName = @"Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "text_overflow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Multi-value shadow type with the same five flags as box_shadow: SilentReset,
			// NoParent, SendToCss "All", Export "false" and SendDefaultToCss "true". It is the
			// only Text property with a non-empty SendToCss value.
			p = new PropDefinition("text_shadow", @"CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Text Shadow";
			p.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SilentReset", "");
			p.AddFlag("NoParent", "");
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "false");
			p.AddFlag("SendDefaultToCss", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "text_shadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// First of four text-shadow parts (h_shadow, v_shadow, blur, shadow_color). Each
			// carries ForceParent and Export "true" but no SendToCss, mirroring the box-shadow
			// parts.
			p = new PropDefinition("h_shadow", typeof(String).FullName);
			p.DisplayName = "Horizontal Shadow";
			p.Description = "The position of the horizontal shadow. Negative values are allowed";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "h_shadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Vertical text-shadow offset, same converter and flags as h_shadow.
			p = new PropDefinition("v_shadow", typeof(String).FullName);
			p.DisplayName = "Vertical Shadow";
			p.Description = "The position of the vertical shadow. Negative values are allowed";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "v_shadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Shares its label and description with boxblur. The definition name "blur" is what
			// SetResolvers receives, so the two stay separate.
			p = new PropDefinition("blur", typeof(String).FullName);
			p.DisplayName = "Blur";
			p.Description = "The blur distance";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "blur", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// Single-color type with an empty converter, flagged as a shadow part with ForceParent
			// and Export "true".
			p = new PropDefinition("shadow_color", @"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Shadow Color";
			p.Description = "The color of the shadow.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Text";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "shadow_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);

			// The last definition added and the only one in the Advanced category. Its name is
			// camelCase where the style properties use underscores. It is free text through
			// StringConverter with an empty SendToCss value and Export "true".
			p = new PropDefinition("customCssProperties", typeof(String).FullName);
			p.DisplayName = "Custom Properties";
			p.Description = "Custom Properties";
			p.ConverterTypeName = @"System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = @"\Section Class Properties\Advanced";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("SectionClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();

			properties.Add(p);
		}
	}
}
