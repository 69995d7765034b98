/*
 * Registers the editable properties of the BaseSDTextClassThemeStyle style into a
 * PropDefinitionCollection. Accept first gives the collection a context resolver from the shared
 * static factory. It then builds twenty-eight PropDefinition objects one after another and adds
 * each as soon as it is configured, so the collection receives them in the order written. Every
 * definition is wired to resolvers through SetResolvers with the same class key, its own property
 * name, the static parent resolver and the static factory. CS1591 warnings for public members
 * without XML comments are turned off for the whole file and restored after the class.
 */
#pragma warning disable CS1591
using Jalnora.Common.Properties;
using System;
using System.Collections.Generic;
using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Implements IDefinitionLoader through the single Accept method and keeps no instance state,
	/// so every instance of this class fills a collection the same way.
	/// </summary>
	public sealed class BaseSDTextClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once when the class is initialised and shared by all instances. The same factory
		/// supplies the collection's context resolver and is handed to every SetResolvers call
		/// below.
		/// </summary>
		private static IResolverFactory m_factory = new BaseSDTextClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// Explicitly null and never assigned anywhere in this class, so each of the twenty-eight
		/// SetResolvers calls receives a null parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
		/// <summary>
		/// Fills the given collection in place and returns nothing; properties must not be null,
		/// since its ContextResolver is assigned before anything else. Each block follows one
		/// pattern: construct with a property name and a type-name string, set display text,
		/// converter, category and an optional default, add flags, wire resolvers, assign
		/// attributes, then Add.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver is assigned once per call, before any definition is added to
			// the collection.
			properties.ContextResolver = m_factory.GetContextResolver();
			// The second constructor argument is a type name given as a string: framework
			// primitives use short names such as System.String, while the custom types further
			// down use assembly-qualified names.
			PropDefinition prop1 = new PropDefinition("ThemeStyleName", "System.String");
			// DisplayName and Description carry the same text for most definitions; only
			// background color, highlighted background color, background image and font category
			// are given a longer description.
			prop1.DisplayName = "Name";
			prop1.Description = "Name";
			// Converters are named by assembly-qualified strings rather than compile-time type
			// references, so a typo here compiles and only shows up when the name is resolved.
			prop1.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType is a string, not a bool. It is set to "true" only on name,
			// description, CanRename, ResponsiveRuleId, background color, highlighted background
			// color, background image, forecolor, highlighted forecolor and customCssProperties;
			// the other definitions leave it unset.
			prop1.ShouldSerializeType = "true";
			// The first four definitions share this category path, and the rest use the
			// "Properties 2" path.
			prop1.Category = "\\Base SD Theme Style Properties";
			// Nothing is ever added to this list, so Attributes below always receives a
			// zero-length array rather than null; the same holds for every attributes list in this
			// method.
			List<System.Attribute> attributes1 = new System.Collections.Generic.List<System.Attribute>();
			// Arguments are the class key, the property name (identical to the PropDefinition
			// name), the shared parent resolver, the shared factory and a final flag. That flag is
			// false here and true only for ThemeTransformationReference, ThemeAnimated,
			// sd_border_color, background_color, highlighted_background_color, color and
			// highlighted_color.
			prop1.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			prop1.Attributes = attributes1.ToArray();
			// Each definition is added right after it is configured, so its position in the
			// collection follows this sequence.
			properties.Add(prop1);
			PropDefinition prop2 = new PropDefinition("ThemeStyleDescription", "System.String");
			prop2.DisplayName = "Description";
			prop2.Description = "Description";
			prop2.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop2.ShouldSerializeType = "true";
			prop2.Category = "\\Base SD Theme Style Properties";
			List<System.Attribute> attributes2 = new System.Collections.Generic.List<System.Attribute>();
			prop2.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			prop2.Attributes = attributes2.ToArray();
			properties.Add(prop2);
			PropDefinition prop3 = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			prop3.DisplayName = "CanRename";
			prop3.Description = "CanRename";
			prop3.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop3.ShouldSerializeType = "true";
			prop3.Category = "\\Base SD Theme Style Properties";
			// DefaultValue is stored as object. Only four definitions set one: CanRename gets
			// true, ResponsiveRuleId an empty string, the transformation the string "(none)" and
			// Animated false.
			prop3.DefaultValue = true;
			List<System.Attribute> attributes3 = new System.Collections.Generic.List<System.Attribute>();
			prop3.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			prop3.Attributes = attributes3.ToArray();
			properties.Add(prop3);
			PropDefinition prop4 = new PropDefinition("ResponsiveRuleId", "System.String");
			prop4.DisplayName = "ResponsiveRuleId";
			prop4.Description = "ResponsiveRuleId";
			prop4.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop4.ShouldSerializeType = "true";
			prop4.Category = "\\Base SD Theme Style Properties";
			prop4.DefaultValue = "";
			List<System.Attribute> attributes4 = new System.Collections.Generic.List<System.Attribute>();
			// This is the first AddFlag call. Flags are name/value string pairs; ResponsiveRuleId
			// gets Export but no SendToCss flag.
			prop4.AddFlag("Export", "true");
			prop4.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			prop4.Attributes = attributes4.ToArray();
			properties.Add(prop4);
			PropDefinition prop5 = new PropDefinition("ThemeTransformationReference", 	"CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop5.DisplayName = "Transformation";
			prop5.Description = "Transformation";
			// ConverterTypeName is set to an empty string, not left unset, for this and the other
			// custom-typed definitions: border color, margin, the four colors, both images and
			// font.
			prop5.ConverterTypeName = "";
			prop5.Category = "\\Base SD Theme Style Properties 2";
			// The default is the literal string "(none)", while the declared type name is the
			// custom reference type.
			prop5.DefaultValue = "(none)";
			List<System.Attribute> attributes5 = new System.Collections.Generic.List<System.Attribute>();
			// The SendToCss value is a free string. It is empty here; border style and width pass
			// "ALL", and other definitions pass "All" or an empty value.
			prop5.AddFlag("SendToCss", "");
			prop5.AddFlag("Export", "true");
			prop5.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "ThemeTransformationReference", m_parentResolver, m_factory, true);
			prop5.Attributes = attributes5.ToArray();
			properties.Add(prop5);
			PropDefinition prop6 = new PropDefinition("ThemeAnimated", "System.Boolean");
			prop6.DisplayName = "Animated";
			prop6.Description = "Animated";
			prop6.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop6.Category = "\\Base SD Theme Style Properties 2";
			prop6.DefaultValue = false;
			List<System.Attribute> attributes6 = new System.Collections.Generic.List<System.Attribute>();
		    prop6.AddFlag("SendToCss", "");
			prop6.AddFlag("Export", "true");
			prop6.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "ThemeAnimated", m_parentResolver, m_factory, true);
			prop6.Attributes = attributes6.ToArray();
			properties.Add(prop6);
			PropDefinition prop7 = new PropDefinition("sd_border_style", "System.String");
			prop7.DisplayName = "Border Style";
			prop7.Description = "Border Style";
			// StandardValuesConverter from Jalnora.Common.Properties is used here and again for
			// font weight, font style and font category.
			prop7.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop7.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes7 = new System.Collections.Generic.List<System.Attribute>();
			prop7.AddFlag("SendToCss", "ALL");
			prop7.AddFlag("Export", "true");
			// JsonName is the property name with its sd_ prefix dropped, so sd_border_style
			// becomes border_style and sd_highlighted_image becomes highlighted_image. The same
			// rule holds for every JsonName flag in this method.
			prop7.AddFlag("JsonName", "border_style");
			prop7.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_border_style", m_parentResolver, m_factory, false);
			prop7.Attributes = attributes7.ToArray();
			properties.Add(prop7);
			PropDefinition prop8 = new PropDefinition("sd_border_color", 	"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop8.DisplayName = "Border Color";
			prop8.Description = "Border Color";
			prop8.ConverterTypeName = "";
			prop8.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes8 = new System.Collections.Generic.List<System.Attribute>();
			prop8.AddFlag("SendToCss", "All");
			prop8.AddFlag("Export", "true");
			prop8.AddFlag("JsonName", "border_color");
			prop8.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_border_color", m_parentResolver, m_factory, true);
			prop8.Attributes = attributes8.ToArray();
			properties.Add(prop8);
			PropDefinition prop9 = new PropDefinition("sd_border_width", "System.String");
			prop9.DisplayName = "Border Width";
			prop9.Description = "Border Width";
			prop9.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop9.Category = "\\Base SD Theme Style Properties 2";
		    List<System.Attribute> attributes9 = new System.Collections.Generic.List<System.Attribute>();
		    prop9.AddFlag("SendToCss", "ALL");
		    prop9.AddFlag("Export", "true");
		    prop9.AddFlag("JsonName", "border_width");
			prop9.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_border_width", m_parentResolver, m_factory, false);
			prop9.Attributes = attributes9.ToArray();
			properties.Add(prop9);
			PropDefinition prop10 = new PropDefinition("sd_border_radius", "System.String");
			prop10.DisplayName = "Border Radius";
			prop10.Description = "Border Radius";
			prop10.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop10.Category = "\\Base SD Theme Style Properties 2";
		    List<System.Attribute> attributes10 = new System.Collections.Generic.List<System.Attribute>();
		    prop10.AddFlag("SendToCss", "");
		    prop10.AddFlag("Export", "true");
		    prop10.AddFlag("JsonName", "border_radius");
			prop10.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_border_radius", m_parentResolver, m_factory, false);
			prop10.Attributes = attributes10.ToArray();
			properties.Add(prop10);
			// This is a composite margin definition. Unlike its neighbours it has no Export,
			// SendToCss or JsonName flag, only SilentReset and NoParent with empty values. The
			// four side margins that follow are separate string definitions, each with its own
			// JsonName.
			PropDefinition prop11 = new PropDefinition("sd_margin", 	"CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop11.DisplayName = "Margin";
			prop11.Description = "Margin";
			prop11.ConverterTypeName = "";
			prop11.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes11 = new System.Collections.Generic.List<System.Attribute>();
			prop11.AddFlag("SilentReset", "");
			prop11.AddFlag("NoParent", "");
			prop11.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_margin", m_parentResolver, m_factory, false);
			prop11.Attributes = attributes11.ToArray();
			properties.Add(prop11);
			PropDefinition prop12 = new PropDefinition("sd_margin_bottom", "System.String");
			prop12.DisplayName = "Margin Bottom";
			prop12.Description = "Margin Bottom";
			prop12.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop12.Category = "\\Base SD Theme Style Properties 2";
		    List<System.Attribute> attributes12 = new System.Collections.Generic.List<System.Attribute>();
		    prop12.AddFlag("SendToCss", "All");
		    prop12.AddFlag("Export", "true");
		    prop12.AddFlag("JsonName", "margin_bottom");
			prop12.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_margin_bottom", m_parentResolver, m_factory, false);
			prop12.Attributes = attributes12.ToArray();
			properties.Add(prop12);
			PropDefinition prop13 = new PropDefinition("sd_margin_left", "System.String");
			prop13.DisplayName = "Margin Left";
			prop13.Description = "Margin Left";
			prop13.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop13.Category = "\\Base SD Theme Style Properties 2";
		    List<System.Attribute> attributes13 = new System.Collections.Generic.List<System.Attribute>();
		    prop13.AddFlag("SendToCss", "All");
		    prop13.AddFlag("Export", "true");
		    prop13.AddFlag("JsonName", "margin_left");
			prop13.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_margin_left", m_parentResolver, m_factory, false);
			prop13.Attributes = attributes13.ToArray();
			properties.Add(prop13);
			PropDefinition prop14 = new PropDefinition("sd_margin_right", "System.String");
			prop14.DisplayName = "Margin Right";
			prop14.Description = "Margin Right";
			prop14.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop14.Category = "\\Base SD Theme Style Properties 2";
		    List<System.Attribute> attributes14 = new System.Collections.Generic.List<System.Attribute>();
		    prop14.AddFlag("SendToCss", "All");
		    prop14.AddFlag("Export", "true");
		    prop14.AddFlag("JsonName", "margin_right");
			prop14.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_margin_right", m_parentResolver, m_factory, false);
			prop14.Attributes = attributes14.ToArray();
			properties.Add(prop14);
			PropDefinition prop15 = new PropDefinition("sd_margin_top", "System.String");
			prop15.DisplayName = "Margin Top";
			prop15.Description = "Margin Top";
			prop15.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop15.Category = "\\Base SD Theme Style Properties 2";
		    List<System.Attribute> attributes15 = new System.Collections.Generic.List<System.Attribute>();
		    prop15.AddFlag("SendToCss", "All");
		    prop15.AddFlag("Export", "true");
		    prop15.AddFlag("JsonName", "margin_top");
			prop15.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_margin_top", m_parentResolver, m_factory, false);
			prop15.Attributes = attributes15.ToArray();
			properties.Add(prop15);
			// The background and forecolor definitions use plain names without the sd_ prefix, and
			// none of them carries a JsonName flag.
			PropDefinition prop16 = new PropDefinition("background_color", 	"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop16.DisplayName = "Background Color";
			prop16.Description = "Sets the background color of an element.";
			prop16.ConverterTypeName = "";
			prop16.ShouldSerializeType = "true";
			prop16.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes16 = new System.Collections.Generic.List<System.Attribute>();
			prop16.AddFlag("SendToCss", "All");
			prop16.AddFlag("Export", "true");
			prop16.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			prop16.Attributes = attributes16.ToArray();
			properties.Add(prop16);
			PropDefinition prop17 = new PropDefinition("highlighted_background_color", 	"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop17.DisplayName = "Highlighted Background Color";
			prop17.Description = "Sets the highlighted background color of an element.";
			prop17.ConverterTypeName = "";
			prop17.ShouldSerializeType = "true";
			prop17.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes17 = new System.Collections.Generic.List<System.Attribute>();
		    prop17.AddFlag("SendToCss", "");
		    prop17.AddFlag("Export", "true");
		    prop17.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "highlighted_background_color", m_parentResolver, m_factory, true);
			prop17.Attributes = attributes17.ToArray();
			properties.Add(prop17);
			PropDefinition prop18 = new PropDefinition("background_image", 	"CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop18.DisplayName = "Background Image";
			// The description embeds a carriage return and line feed, so it spans two lines
			// wherever it is displayed.
			prop18.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			prop18.ConverterTypeName = "";
			prop18.ShouldSerializeType = "true";
			prop18.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes18 = new System.Collections.Generic.List<System.Attribute>();
			prop18.AddFlag("SendToCss", "All");
			prop18.AddFlag("Export", "true");
			prop18.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			prop18.Attributes = attributes18.ToArray();
			properties.Add(prop18);
			PropDefinition prop19 = new PropDefinition("sd_highlighted_image", 	"CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop19.DisplayName = "Highlighted Background Image";
			prop19.Description = "Highlighted Background Image";
			prop19.ConverterTypeName = "";
			prop19.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes19 = new System.Collections.Generic.List<System.Attribute>();
		    prop19.AddFlag("SendToCss", "All");
		    prop19.AddFlag("Export", "true");
		    prop19.AddFlag("JsonName", "highlighted_image");
			prop19.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_highlighted_image", m_parentResolver, m_factory, false);
			prop19.Attributes = attributes19.ToArray();
			properties.Add(prop19);
			PropDefinition prop20 = new PropDefinition("color", 	"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop20.DisplayName = "Forecolor";
			prop20.Description = "Forecolor";
			prop20.ConverterTypeName = "";
			prop20.ShouldSerializeType = "true";
			prop20.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes20 = new System.Collections.Generic.List<System.Attribute>();
			prop20.AddFlag("SendToCss", "");
			prop20.AddFlag("Export", "true");
			prop20.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "color", m_parentResolver, m_factory, true);
			prop20.Attributes = attributes20.ToArray();
			properties.Add(prop20);
			PropDefinition prop21 = new PropDefinition("highlighted_color", 	"CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop21.DisplayName = "Highlighted Forecolor";
			prop21.Description = "Highlighted Forecolor";
			prop21.ConverterTypeName = "";
			prop21.ShouldSerializeType = "true";
			prop21.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes21 = new System.Collections.Generic.List<System.Attribute>();

		    prop21.AddFlag("SendToCss", "");
			prop21.AddFlag("Export", "true");
			prop21.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "highlighted_color", m_parentResolver, m_factory, true);
			prop21.Attributes = attributes21.ToArray();
			properties.Add(prop21);
			// This is a composite font definition with no flags at all. Family, size, weight,
			// style and category follow as separate string definitions that do carry flags.
			PropDefinition prop22 = new PropDefinition("sd_font", 	"CaldaTro.Common.Objects.Themes.CustomTypes.SDFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop22.DisplayName = "Font";
			prop22.Description = "Font";
			prop22.ConverterTypeName = "";
			prop22.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes22 = new System.Collections.Generic.List<System.Attribute>();
			prop22.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_font", m_parentResolver, m_factory, false);
			prop22.Attributes = attributes22.ToArray();
			properties.Add(prop22);
			PropDefinition prop23 = new PropDefinition("sd_font_family", "System.String");
			prop23.DisplayName = "Font Family";
			prop23.Description = "Font Family";
			// This is the only definition with an EditorTypeName. Its converter is a custom type
			// from CaldaTro.Common rather than a System.ComponentModel one.
			prop23.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyList, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			prop23.ConverterTypeName = "CaldaTro.Common.Objects.Themes.CustomTypes.SDThemeFamilyConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			prop23.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes23 = new System.Collections.Generic.List<System.Attribute>();
			prop23.AddFlag("SendToCss", "");
			prop23.AddFlag("Export", "true");
			prop23.AddFlag("JsonName", "font_family");
			prop23.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_font_family", m_parentResolver, m_factory, false);
			prop23.Attributes = attributes23.ToArray();
			properties.Add(prop23);
			PropDefinition prop24 = new PropDefinition("sd_font_size", "System.String");
			prop24.DisplayName = "Font Size";
			prop24.Description = "Font Size";
			prop24.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop24.Category = "\\Base SD Theme Style Properties 2";
		    List<System.Attribute> attributes24 = new System.Collections.Generic.List<System.Attribute>();
		    // DefaultLengthUnit "dip" is set only on font size; border width, border radius and
		    // the margins carry no unit flag.
		    prop24.AddFlag("DefaultLengthUnit", "dip");
		    prop24.AddFlag("SendToCss", "");
		    prop24.AddFlag("Export", "true");
		    prop24.AddFlag("JsonName", "font_size");
			prop24.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_font_size", m_parentResolver, m_factory, false);
			prop24.Attributes = attributes24.ToArray();
			properties.Add(prop24);
			PropDefinition prop25= new PropDefinition("sd_font_weight", "System.String");
			prop25.DisplayName = "Font Weight";
			prop25.Description = "Font Weight";
			prop25.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop25.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes25 = new System.Collections.Generic.List<System.Attribute>();
			prop25.AddFlag("SendToCss", "");
			prop25.AddFlag("Export", "true");
			prop25.AddFlag("JsonName", "font_weight");
			prop25.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_font_weight", m_parentResolver, m_factory, false);
			prop25.Attributes = attributes25.ToArray();
			properties.Add(prop25);
			PropDefinition prop26= new PropDefinition("sd_font_style", "System.String");
			prop26.DisplayName = "Font Style";
			prop26.Description = "Font Style";
			prop26.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop26.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes26 = new System.Collections.Generic.List<System.Attribute>();
			prop26.AddFlag("SendToCss", "");
			prop26.AddFlag("Export", "true");
			prop26.AddFlag("JsonName", "font_style");
			prop26.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_font_style", m_parentResolver, m_factory, false);
			prop26.Attributes = attributes26.ToArray();
			properties.Add(prop26);
			PropDefinition prop27= new PropDefinition("sd_font_category", "System.String");
			prop27.DisplayName = "Font Category";
			prop27.Description = "Font semantic meaning";
			prop27.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop27.Category = "\\Base SD Theme Style Properties 2";
			List<System.Attribute> attributes27 = new System.Collections.Generic.List<System.Attribute>();
			prop27.AddFlag("SendToCss", "");
			prop27.AddFlag("Export", "true");
			prop27.AddFlag("JsonName", "font_category");
			prop27.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "sd_font_category", m_parentResolver, m_factory, false);
			prop27.Attributes = attributes27.ToArray();
			properties.Add(prop27);
			PropDefinition prop28= new PropDefinition("customCssProperties", "System.String");
			prop28.DisplayName = "Custom Properties";
			prop28.Description = "Custom Properties";
			prop28.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop28.ShouldSerializeType = "true";
			// The category adds a second backslash segment, Advanced, to the group path, so this
			// one definition sits below the rest.
			prop28.Category = "\\Base SD Theme Style Properties 2\\Advanced";
			List<System.Attribute> attributes28 = new System.Collections.Generic.List<System.Attribute>();
			prop28.AddFlag("SendToCss", "");
			prop28.AddFlag("Export", "true");
			prop28.Resolvers.SetResolvers("BaseSDTextClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
			prop28.Attributes = attributes28.ToArray();
			// This is the last definition added; the method reports nothing back to the caller.
			properties.Add(prop28);
		}
	}
}
#pragma warning restore CS1591
