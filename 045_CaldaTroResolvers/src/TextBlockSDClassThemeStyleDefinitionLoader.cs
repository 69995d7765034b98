/*
 * Builds the property definitions for a TextBlock SD class theme style and appends them to a
 * PropDefinitionCollection supplied by the caller. Accept first sets the collection's context
 * resolver from the shared factory. It then creates each definition in its own block: internal
 * name and type name, display texts, converter, category, an optional default and string flags.
 * Each definition is then bound through SetResolvers to the same parent resolver and factory and
 * added to the collection. Both resolver objects live in static fields, so every instance of this
 * loader and every definition it builds shares them. The method only writes to the collection and
 * never reads back from it.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Framework.DataTypes;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.CustomTypes;
using System.ComponentModel.Design;
using System.ComponentModel;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Implements IDefinitionLoader and has no instance fields, so all instances behave the same
	/// and none carries state between Accept calls.
	/// </summary>
	public sealed class TextBlockSDClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once when the type is initialized. It serves as the source of the collection's
		/// context resolver and as the last argument of every SetResolvers call. Nothing in this
		/// class assigns it again.
		/// </summary>
		private static IResolverFactory m_factory = new TextBlockSDClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// The one parent resolver given to every definition. Because it is static, all loaders and
		/// all the definitions they build hold this same object.
		/// </summary>
		private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();
		
		/// <summary>
		/// The collection must not be null, since the first statement dereferences it. Each call
		/// creates new PropDefinition objects and never checks whether the collection already holds
		/// these names, so calling it twice on one collection offers every name to Add twice.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver comes from the same factory that is later passed to each
			// definition. The collection and its definitions therefore get their resolvers from
			// one factory object.
			properties.ContextResolver = m_factory.GetContextResolver();
			
			{
				// Each braced block scopes its own prop and attributes variables, which lets the
				// same names repeat in every block. Each block follows the same order: construct,
				// set texts, converter and category, optionally set a default, add flags, bind
				// resolvers, attach attributes, then Add.
				PropDefinition prop = new PropDefinition("ThemeStyleName", "System.String");
				prop.DisplayName = "Name";
				prop.Description = "Name";
				// Converter and property types are given as assembly-qualified strings. This
				// method loads none of them, so a mistyped name is not caught here but only where
				// the string is later turned into a type.
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				// ShouldSerializeType is the string "true", not a bool. Ten entries set it: the
				// four in the first category, plus background_color, highlighted_background_color,
				// background_image, color, highlighted_color and customCssProperties.
				prop.ShouldSerializeType = "true";
				// The doubled backslash in the literal is one backslash character, so the stored
				// category is \Base SD Theme Style Properties with a leading backslash. Deeper
				// groups add segments the same way, for example \Base SD Theme Style Properties
				// 2\Advanced.
				prop.Category = "\\Base SD Theme Style Properties";
				// No block ever adds to this list, so every definition ends up with an empty
				// Attribute array rather than null.
				List<Attribute> attributes = new List<Attribute>();
				// The first argument is the same style key in every block, and the second repeats
				// the name passed to the PropDefinition constructor. When adding or renaming an
				// entry, keep these two names identical, as every block here does.
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory);
				// List<Attribute>.ToArray already returns Attribute[], so the cast changes
				// nothing.
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				// Add is the last step of every block, so this method never hands the collection a
				// definition whose settings are still being filled in.
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("ThemeStyleDescription", "System.String");
				prop.DisplayName = "Description";
				prop.Description = "Description";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = "\\Base SD Theme Style Properties";
				List<Attribute> attributes = new List<Attribute>();
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				// The first three entries (ThemeStyleName, ThemeStyleDescription,
				// ThemeStyleCanRename) carry no flags at all. This one also has a default.
				PropDefinition prop = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
				prop.DisplayName = "CanRename";
				prop.Description = "CanRename";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = "\\Base SD Theme Style Properties";
				// A boxed bool, matching the System.Boolean type name given above. ThemeAnimated
				// uses false the same way.
				prop.DefaultValue = true;
				List<Attribute> attributes = new List<Attribute>();
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("ResponsiveRuleId", "System.String");
				prop.DisplayName = "ResponsiveRuleId";
				prop.Description = "ResponsiveRuleId";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = "\\Base SD Theme Style Properties";
				// ResponsiveRuleId defaults to an empty string. Its only flag is Export, so it is
				// the first entry to carry any flag.
				prop.DefaultValue = "";
				List<Attribute> attributes = new List<Attribute>();
				// AddFlag takes a flag name and a string value. Values stay text even where they
				// read as booleans, such as "true".
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				// Entries whose type comes from CaldaTro.Common set ConverterTypeName to an empty
				// string instead of naming a converter. The exception is sd_font_family, which is
				// a System.String with its own converter.
				PropDefinition prop = new PropDefinition("ThemeTransformationReference", "CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Transformation";
				prop.Description = "Transformation";
				prop.ConverterTypeName = "";
				prop.Category = "\\Base SD Theme Style Properties 2";
				// The default is the string "(none)", not an instance of the declared
				// ThemeTransformationReference type.
				prop.DefaultValue = "(none)";
				List<Attribute> attributes = new List<Attribute>();
				// SendToCss values vary between blocks. Most use an empty string, several use
				// "All", and sd_border_style and sd_border_width use "ALL". Each is passed on
				// exactly as written.
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				// This call passes a fifth argument, true. The same five-argument form is used
				// only for ThemeTransformationReference, ThemeAnimated, sd_border_color,
				// background_color, highlighted_background_color, color and highlighted_color. All
				// other blocks call the four-argument form.
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "ThemeTransformationReference", m_parentResolver, m_factory, true);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("ThemeAnimated", "System.Boolean");
				prop.DisplayName = "Animated";
				prop.Description = "Animated";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Base SD Theme Style Properties 2";
				prop.DefaultValue = false;
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "ThemeAnimated", m_parentResolver, m_factory, true);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_border_style", "System.String");
				prop.DisplayName = "Border Style";
				prop.Description = "Border Style";
				// StandardValuesConverter serves sd_border_style and the font weight, style and
				// category entries. This method sets no list of standard values for it.
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "ALL");
				prop.AddFlag("Export", "true");
				// JsonName is the property name without its sd_ prefix, so sd_border_style becomes
				// border_style and sd_margin_left becomes margin_left. For the SD...ClassReference
				// entries it is a lower-case form ending in _class, so
				// SDStartDraggingClassReference becomes start_dragging_class.
				prop.AddFlag("JsonName", "border_style");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_border_style", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				// Like background_color and the color entries, this is a ColorType2 value bound
				// with the five-argument SetResolvers form.
				PropDefinition prop = new PropDefinition("sd_border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Border Color";
				prop.Description = "Border Color";
				prop.ConverterTypeName = "";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "border_color");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_border_color", m_parentResolver, m_factory, true);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_border_width", "System.String");
				prop.DisplayName = "Border Width";
				prop.Description = "Border Width";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "ALL");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "border_width");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_border_width", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_border_radius", "System.String");
				prop.DisplayName = "Border Radius";
				prop.Description = "Border Radius";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				// sd_border_radius is the only border entry with an empty SendToCss value. Style
				// and width use "ALL", and color uses "All".
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "border_radius");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_border_radius", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				// A composite SDMultipleMarginType entry whose only flags are SilentReset and
				// NoParent, with no Export, SendToCss or JsonName. The four sides follow as
				// separate string entries that carry those flags. sd_padding at the end repeats
				// this pattern.
				PropDefinition prop = new PropDefinition("sd_margin", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Margin";
				prop.Description = "Margin";
				prop.ConverterTypeName = "";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SilentReset", "");
				prop.AddFlag("NoParent", "");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_margin", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				// The sides are added bottom, left, right, top, and the padding entries follow the
				// same order.
				PropDefinition prop = new PropDefinition("sd_margin_bottom", "System.String");
				prop.DisplayName = "Margin Bottom";
				prop.Description = "Margin Bottom";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "margin_bottom");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_margin_bottom", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_margin_left", "System.String");
				prop.DisplayName = "Margin Left";
				prop.Description = "Margin Left";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "margin_left");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_margin_left", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_margin_right", "System.String");
				prop.DisplayName = "Margin Right";
				prop.Description = "Margin Right";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "margin_right");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_margin_right", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_margin_top", "System.String");
				prop.DisplayName = "Margin Top";
				prop.Description = "Margin Top";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "margin_top");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_margin_top", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				// Entries without the sd_ prefix (background_color, highlighted_background_color,
				// background_image, color, highlighted_color, customCssProperties, and the Theme*
				// entries) get no JsonName flag. Among sd_ entries, only sd_margin, sd_padding and
				// sd_font also go without it.
				PropDefinition prop = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Background Color";
				prop.Description = "Sets the background color of an element.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("highlighted_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Highlighted Background Color";
				prop.Description = "Sets the highlighted background color of an element.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				// Unlike background_color, which uses "All", the highlighted background color gets
				// an empty SendToCss value. The two color entries that follow do the same.
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "highlighted_background_color", m_parentResolver, m_factory, true);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Background Image";
				// The escaped \r\n pair puts a CR LF line break inside the stored description, so
				// it spans two lines of text.
				prop.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "background_image", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				// Same LocalizableImageReference type as background_image. This entry adds a
				// JsonName but does not set ShouldSerializeType.
				PropDefinition prop = new PropDefinition("sd_highlighted_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Highlighted Background Image";
				prop.Description = "Highlighted Background Image";
				prop.ConverterTypeName = "";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "highlighted_image");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_highlighted_image", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Forecolor";
				prop.Description = "Forecolor";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "color", m_parentResolver, m_factory, true);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("highlighted_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Highlighted Forecolor";
				prop.Description = "Highlighted Forecolor";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "highlighted_color", m_parentResolver, m_factory, true);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				// sd_font is an SDFontType entry with no flags at all. Family, size, weight, style
				// and category follow as separate string entries, each with SendToCss, Export and
				// a JsonName.
				PropDefinition prop = new PropDefinition("sd_font", "CaldaTro.Common.Objects.Themes.CustomTypes.SDFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Font";
				prop.Description = "Font";
				prop.ConverterTypeName = "";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_font", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_font_family", "System.String");
				prop.DisplayName = "Font Family";
				prop.Description = "Font Family";
				// sd_font_family is the only entry that sets EditorTypeName. Its converter is a
				// CaldaTro.Common type rather than StringConverter.
				prop.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyList, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ConverterTypeName = "CaldaTro.Common.Objects.Themes.CustomTypes.SDThemeFamilyConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "font_family");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_font_family", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_font_size", "System.String");
				prop.DisplayName = "Font Size";
				prop.Description = "Font Size";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				// Only sd_font_size carries the DefaultLengthUnit flag, with the value dip.
				prop.AddFlag("DefaultLengthUnit", "dip");
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "font_size");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_font_size", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_font_weight", "System.String");
				prop.DisplayName = "Font Weight";
				prop.Description = "Font Weight";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "font_weight");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_font_weight", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_font_style", "System.String");
				prop.DisplayName = "Font Style";
				prop.Description = "Font Style";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "font_style");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_font_style", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_font_category", "System.String");
				prop.DisplayName = "Font Category";
				prop.Description = "Font semantic meaning";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\Base SD Theme Style Properties 2";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "font_category");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_font_category", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("customCssProperties", "System.String");
				prop.DisplayName = "Custom Properties";
				prop.Description = "Custom Properties";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				// Two backslash-separated segments place customCssProperties in the Advanced
				// sub-group of the second base category.
				prop.Category = "\\Base SD Theme Style Properties 2\\Advanced";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "customCssProperties", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_padding", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Padding";
				prop.Description = "Padding";
				prop.ConverterTypeName = "";
				// From here the category changes to the TextBlock group. The drag entries below go
				// one level deeper, into its Drag & Drop segment.
				prop.Category = "\\TextBlock SD Theme Style Properties";
				List<Attribute> attributes = new List<Attribute>();
				// The flags are the same two as on sd_margin, added in the opposite order.
				prop.AddFlag("NoParent", "");
				prop.AddFlag("SilentReset", "");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_padding", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_padding_bottom", "System.String");
				prop.DisplayName = "Padding Bottom";
				prop.Description = "Padding Bottom";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\TextBlock SD Theme Style Properties";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "padding_bottom");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_padding_bottom", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_padding_left", "System.String");
				prop.DisplayName = "Padding Left";
				prop.Description = "Padding Left";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\TextBlock SD Theme Style Properties";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "padding_left");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_padding_left", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_padding_right", "System.String");
				prop.DisplayName = "Padding Right";
				prop.Description = "Padding Right";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\TextBlock SD Theme Style Properties";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "padding_right");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_padding_right", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("sd_padding_top", "System.String");
				prop.DisplayName = "Padding Top";
				prop.Description = "Padding Top";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\TextBlock SD Theme Style Properties";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "padding_top");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "sd_padding_top", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				// The four drag entries share the ThemeClassReferenceList type, an empty SendToCss
				// value, Export "true" and a JsonName ending in _class.
				PropDefinition prop = new PropDefinition("SDStartDraggingClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Start Dragging Class";
				prop.Description = "Start Dragging Class";
				prop.ConverterTypeName = "";
				prop.Category = "\\TextBlock SD Theme Style Properties\\Drag & Drop";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "start_dragging_class");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "SDStartDraggingClassReference", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				// The internal name SDAccetpDragClassReference appears identically in the
				// constructor and in SetResolvers, and its JsonName is accept_drag_class.
				// SDNoAccetpDragClassReference below follows the same pattern.
				PropDefinition prop = new PropDefinition("SDAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Accept Drag";
				prop.Description = "Accept Drag";
				prop.ConverterTypeName = "";
				prop.Category = "\\TextBlock SD Theme Style Properties\\Drag & Drop";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "accept_drag_class");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "SDAccetpDragClassReference", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				PropDefinition prop = new PropDefinition("SDNoAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "No Accept Drag";
				prop.Description = "No Accept Drag";
				prop.ConverterTypeName = "";
				prop.Category = "\\TextBlock SD Theme Style Properties\\Drag & Drop";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "no_accept_drag_class");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "SDNoAccetpDragClassReference", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
			
			{
				// This is the last entry. After adding it the method returns and does nothing
				// further to the collection.
				PropDefinition prop = new PropDefinition("SDDragOverClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "DragOver";
				prop.Description = "DragOver";
				prop.ConverterTypeName = "";
				prop.Category = "\\TextBlock SD Theme Style Properties\\Drag & Drop";
				List<Attribute> attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.AddFlag("JsonName", "drag_over_class");
				prop.Resolvers.SetResolvers("TextBlockSDClassThemeStyle", "SDDragOverClassReference", m_parentResolver, m_factory);
				prop.Attributes =  ((Attribute[])(attributes.ToArray()));
				properties.Add(prop);
			}
		}
	}
}
