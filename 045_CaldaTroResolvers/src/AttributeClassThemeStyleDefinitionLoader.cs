/*
 * Fills a PropDefinitionCollection with a fixed set of property definitions for an attribute-class
 * theme style. The set starts with identity settings, then covers CSS-like background, box,
 * classification, font, colour, size and text properties. The single method, Accept, first
 * installs a context resolver taken from a shared factory. It then builds each PropDefinition in
 * turn: display text, type name, converter name, category path and string flags. Each one is bound
 * to resolvers through SetResolvers, using the same two static helpers, and then added to the
 * collection. Nothing is read back from the collection, so every call appends the same definitions
 * in the same order.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.TypeConverters;
using CaldaTro.Common.Resolvers;
using CT=CaldaTro.Common.CustomTypes;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state; its only fields are static. Any instance therefore behaves like any
	/// other, and a fresh instance per call gives the same result as a reused one.
	/// </summary>
	public sealed class AttributeClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the type is initialised, and shared by all instances and calls.
		/// Accept takes the collection's context resolver from it, and every SetResolvers call
		/// receives it as the factory. Any state it keeps is therefore common to all collections
		/// this loader fills.
		/// </summary>
		private static IResolverFactory	   m_factory		 = new AttributeClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// The one parent resolver handed to every definition's SetResolvers call. Like the
		/// factory, it is built once by the static initialiser and reused for every property and
		/// every call to Accept.
		/// </summary>
		private static IParentResolver     m_parentResolver  = new ThemeStyleParentResolver();
		/// <summary>
		/// Appends the definitions to properties in source order and returns nothing. The argument
		/// is not checked, so a null collection fails at the first assignment. Existing entries are
		/// neither cleared nor inspected, so a second call on the same collection adds every name
		/// again; how repeated names are treated is up to PropDefinitionCollection.Add.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver is installed first, ahead of any Add. The same factory object
			// later produces the per-property resolvers, so collection-level and property-level
			// resolution both come from one shared source.
			properties.ContextResolver = m_factory.GetContextResolver();
			// One local is reused for every definition. Each block reassigns it to a new
			// PropDefinition before calling any setter, so the setters that follow change only the
			// new definition and never one already passed to Add.
			PropDefinition propDef;
			// The type is passed as a name string, not a Type. typeof(string).ToString() yields
			// "System.String", and typeof(bool).ToString() yields "System.Boolean". Custom types
			// further down are written out as assembly-qualified strings instead.
			propDef = new PropDefinition("ThemeStyleName", typeof(string).ToString());
			// DisplayName and Description are independent of the internal name given to the
			// constructor. Here the shown text drops the ThemeStyle prefix, while the resolvers
			// are bound under the full name ThemeStyleName.
			propDef.DisplayName = "Name";
			propDef.Description = "Name";

			// Converters are also named by assembly-qualified string.
			// System.ComponentModel.StringConverter is the standard .NET converter for plain text
			// values. This exact string is repeated in every free-text block below, so changing it
			// means editing each copy.
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType is assigned the text "true", not a Boolean. Two blocks,
			// ThemeStyleExternalClass and ThemeLabelClassReference, leave it unset.
			propDef.ShouldSerializeType = "true";
			// Each doubled backslash in the literal is a single backslash at run time. The stored
			// category is therefore \Base CSS Theme Style Properties with one leading backslash.
			// Later categories add a second segment the same way, for example \Attribute Theme
			// Style Properties\Box.
			propDef.Category = "\\Base CSS Theme Style Properties";
			List<Attribute> @as = new List<Attribute>();
			// Binds this definition's resolvers. The first argument is "AttributeClassThemeStyle"
			// in every call, the second repeats the name given to the constructor, and the shared
			// parent resolver and factory follow. Every block keeps the second argument equal to
			// its constructor name, and a new block should do the same.
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			// Add comes last in every block, after all setters and the resolver binding, so the
			// collection receives a fully configured definition.
			properties.Add(propDef);
			// Same shape as the name block: a plain string with StringConverter, no default value
			// and no flags, in the base category.
			propDef = new PropDefinition("ThemeStyleDescription", typeof(string).ToString());
			propDef.DisplayName = "Description";
			propDef.Description = "Description";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Base CSS Theme Style Properties";
			@as = new List<Attribute>();
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The first Boolean property. Its type name becomes "System.Boolean", and the
			// converter changes to BooleanConverter to match.
			propDef = new PropDefinition("ThemeStyleCanRename", typeof(bool).ToString());
			propDef.DisplayName = "CanRename";
			propDef.Description = "CanRename";

			// BooleanConverter is the standard .NET converter that parses "True" and "False" text
			// and offers those two values as its standard values.
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Base CSS Theme Style Properties";
			// Only three definitions in the whole method set DefaultValue: this one,
			// ResponsiveRuleId and ThemeStyleExternalClass. The cast makes the default a
			// System.Boolean, matching the type name given to the constructor.
			propDef.DefaultValue = (System.Boolean)true;
			@as = new List<Attribute>();
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Still in the base category. It is the first definition to carry a flag; the three
			// before it have none.
			propDef = new PropDefinition("ResponsiveRuleId", typeof(string).ToString());
			propDef.DisplayName = "ResponsiveRuleId";
			propDef.Description = "ResponsiveRuleId";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Base CSS Theme Style Properties";
			propDef.DefaultValue = (System.String)"";
			@as = new List<Attribute>();
			// AddFlag takes a flag name and a string value. Here the value is the text "true",
			// just as ShouldSerializeType is text.
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// A Boolean that defaults to false. It is the only base-category definition without a
			// ShouldSerializeType assignment, and it adds no flags.
			propDef = new PropDefinition("ThemeStyleExternalClass", typeof(bool).ToString());
			propDef.DisplayName = "External class";
			propDef.Description = "External class";

			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Base CSS Theme Style Properties";
			propDef.DefaultValue = (System.Boolean)false;
			@as = new List<Attribute>();
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The first definition with a custom type from CaldaTro.Common, named by an
			// assembly-qualified string. It also opens the \Attribute Theme Style Properties
			// category, which every later definition uses as its first segment.
			propDef = new PropDefinition("ThemeLabelClassReference", "CaldaTro.Common.CustomTypes.TextBlockThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Label Class";
			propDef.Description = "Label Class";

			// Custom-typed definitions here and below assign an empty ConverterTypeName instead of
			// naming a converter class.
			propDef.ConverterTypeName = "";
			propDef.Category = "\\Attribute Theme Style Properties";
			@as = new List<Attribute>();
			// SerializeDefaultToMetadata appears on this definition only, and it is the one
			// Attribute-category definition without ShouldSerializeType.
			propDef.AddFlag("SerializeDefaultToMetadata", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "ThemeLabelClassReference", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Opens the Background sub-category, which holds three plain string definitions.
			// background_color and background_image are defined much later, under the defaults
			// category.
			propDef = new PropDefinition("background_attachment", typeof(string).ToString());
			propDef.DisplayName = "BackgroundAttachment";
			propDef.Description = @"If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";

			// This names the StandardValuesConverter from Jalnora.Common.Properties instead of
			// StringConverter. The method sets no value list for it, so switching a block between
			// the two converters changes only the converter name the definition carries.
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Background";
			@as = new List<Attribute>();
			// Among CSS-bound definitions, SendToCss takes either an empty value, as here, or
			// "All", mostly on border, side, offset and size properties. Every SendToCss flag in
			// this method comes with Export "true", except on the two shadow composites.
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "background_attachment", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Sits between two standard-values definitions but uses StringConverter, so it is
			// typed as plain text rather than through the standard-values converter its neighbours
			// name.
			propDef = new PropDefinition("background_position", typeof(string).ToString());
			propDef.DisplayName = "Background Position";
			propDef.Description = "Background Position";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Background";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "background_position", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Same arrangement as background_attachment: standard-values converter, SendToCss with
			// an empty value, and Export "true".
			propDef = new PropDefinition("background_repeat", typeof(string).ToString());
			propDef.DisplayName = "BackgroundRepeat";
			propDef.Description = @"If a background image is specified, the value of this property determines how/if the image is repeated.";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Background";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "background_repeat", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The four side borders share one shape: string type, StringConverter, Box category,
			// SendToCss "All" and Export "true". They are distinct from border_color, border_style
			// and border_width, which come later in the defaults category.
			propDef = new PropDefinition("border_bottom", typeof(string).ToString());
			propDef.DisplayName = "Border Bottom";
			propDef.Description = "Border Bottom";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_bottom", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			propDef = new PropDefinition("border_left", typeof(string).ToString());
			propDef.DisplayName = "Border Left";
			propDef.Description = "Border Left";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_left", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			propDef = new PropDefinition("border_right", typeof(string).ToString());
			propDef.DisplayName = "Border Right";
			propDef.Description = "Border Right";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_right", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			propDef = new PropDefinition("border_top", typeof(string).ToString());
			propDef.DisplayName = "Border Top";
			propDef.Description = "Border Top";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_top", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// bottom, left, right and top are not added next to each other. left sits between
			// float and margin, and right and top follow position, yet all four use the same
			// StringConverter and SendToCss "All" pattern.
			propDef = new PropDefinition("bottom", typeof(string).ToString());
			propDef.DisplayName = "Bottom";
			propDef.Description = "Bottom";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "bottom", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// box_sizing and the later _moz_box_sizing are separate definitions in different
			// categories, each with its own flags. This method links the two in no way.
			propDef = new PropDefinition("box_sizing", typeof(string).ToString());
			propDef.DisplayName = "BoxSizing";
			propDef.Description = "BoxSizing";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "box_sizing", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// box_shadow is a composite custom type. Its component strings follow: h_boxshadow,
			// v_boxshadow, boxblur, boxspread, boxshadow_color and boxshadow_inset. The composite
			// carries NoParent and SilentReset, while every component carries ForceParent, so the
			// two flag sets sit on opposite sides of one group. This method only records the
			// flags.
			propDef = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Box Shadow";
			propDef.Description = "Attaches one or more drop-shadows to the box";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			// The order of AddFlag calls differs between blocks: here SilentReset comes before
			// NoParent, on margin it is the reverse. Nothing in this method depends on that order.
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");
			propDef.AddFlag("SendToCss", "All");
			// SendDefaultToCss appears only on box_shadow and text_shadow. These are also the only
			// two definitions whose Export flag is "false".
			propDef.AddFlag("SendDefaultToCss", "true");
			propDef.AddFlag("Export", "false");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "box_shadow", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Horizontal offset component of box_shadow. Like each of its siblings, it has
			// ForceParent and Export but no SendToCss flag, unlike the composite it belongs to.
			propDef = new PropDefinition("h_boxshadow", typeof(string).ToString());
			propDef.DisplayName = "Horizontal";
			propDef.Description = "Required. The position of the horizontal shadow. Negative values are allowed";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Vertical offset component. Its flags and converter match h_boxshadow exactly; only
			// the name, display text and description differ.
			propDef = new PropDefinition("v_boxshadow", typeof(string).ToString());
			propDef.DisplayName = "Vertical";
			propDef.Description = "Required. The position of the vertical shadow. Negative values are allowed";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// boxblur and boxspread add Export before ForceParent, the reverse of the two offsets
			// above. The same two flag names and values are added either way.
			propDef = new PropDefinition("boxblur", typeof(string).ToString());
			propDef.DisplayName = "Blur";
			propDef.Description = "The blur distance";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "boxblur", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Spread component. Its display name is Spread and its internal name boxspread; both
			// words appear nowhere else in the method.
			propDef = new PropDefinition("boxspread", typeof(string).ToString());
			propDef.DisplayName = "Spread";
			propDef.Description = "The size of the shadow";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "boxspread", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// ColorType2 is the single-colour custom type. It is used here and on
			// background_color, the four side border colours, color and shadow_color.
			propDef = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Color";
			propDef.Description = "The color of the shadow.";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The only box-shadow component that names the standard-values converter; the offsets,
			// blur and spread use StringConverter, and the colour uses the custom type.
			propDef = new PropDefinition("boxshadow_inset", typeof(string).ToString());
			propDef.DisplayName = "Inset";
			propDef.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// clear and float both name the standard-values converter, send to CSS with an empty
			// value, and sit in the Box category.
			propDef = new PropDefinition("clear", typeof(string).ToString());
			propDef.DisplayName = "Clear";
			propDef.Description = "Specifies if an element allows floating elements on its sides.";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "clear", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Inside an ordinary literal, each backslash-apostrophe is just an apostrophe, so the
			// stored description contains plain quotes around none, left and right.
			propDef = new PropDefinition("float", typeof(string).ToString());
			propDef.DisplayName = "Float";
			propDef.Description = "With \'none\' value, the element will be displayed where it appears in the text. With a value of \'left\' (\'right\') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of \'left\' or \'right\', the element is treated as block-level.";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "float", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Placed between float and margin rather than beside bottom; it shares bottom's
			// converter and flags.
			propDef = new PropDefinition("left", typeof(string).ToString());
			propDef.DisplayName = "Left";
			propDef.Description = "Left";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "left", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// margin is a custom shorthand type, followed by margin_bottom, margin_left,
			// margin_right and margin_top. The composite carries NoParent and SilentReset but
			// neither Export nor SendToCss. The four sides carry SendToCss "All" and Export
			// "true", but unlike the shadow components they have no ForceParent.
			propDef = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Margin";
			// The embedded carriage return and line feed split the description into two lines of
			// text.
			propDef.Description = "Sets the margin of an element. It is a shorthand property for setting \'margin-top\', \'margin-right\', \'margin-left\' and \'margin-bottom\' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("NoParent", "");
			propDef.AddFlag("SilentReset", "");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "margin", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The sides are added bottom, left, right, top, which is alphabetical order, and the
			// collection receives them in that order.
			propDef = new PropDefinition("margin_bottom", typeof(string).ToString());
			propDef.DisplayName = "Margin Bottom";
			propDef.Description = "Margin Bottom";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "margin_bottom", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Identical to margin_bottom apart from the side in the name and display text.
			propDef = new PropDefinition("margin_left", typeof(string).ToString());
			propDef.DisplayName = "Margin Left";
			propDef.Description = "Margin Left";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "margin_left", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			propDef = new PropDefinition("margin_right", typeof(string).ToString());
			propDef.DisplayName = "Margin Right";
			propDef.Description = "Margin Right";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "margin_right", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			propDef = new PropDefinition("margin_top", typeof(string).ToString());
			propDef.DisplayName = "Margin Top";
			propDef.Description = "Margin Top";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "margin_top", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Same pattern as clear and float: standard-values converter and SendToCss with an
			// empty value. It falls between the margin and padding groups.
			propDef = new PropDefinition("overflow", typeof(string).ToString());
			propDef.DisplayName = "Overflow";
			propDef.Description = "Overflow";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "overflow", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Same arrangement as margin: a custom shorthand with SilentReset and NoParent and no
			// Export flag, followed by four side strings with SendToCss "All". The description
			// repeats margin's shorthand explanation and adds a leading line, again split by an
			// embedded line break.
			propDef = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Padding";
			propDef.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting \'padding-top\', \'padding-right\', \'padding-left\' and \'padding-bottom\' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "padding", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The padding sides use compact display names such as PaddingBottom, where the margin
			// sides use spaced names such as Margin Bottom. Only the display text differs;
			// converters and flags match.
			propDef = new PropDefinition("padding_bottom", typeof(string).ToString());
			propDef.DisplayName = "PaddingBottom";
			propDef.Description = "PaddingBottom";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "padding_bottom", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Same shape as padding_bottom; the four padding sides again follow the bottom, left,
			// right, top order.
			propDef = new PropDefinition("padding_left", typeof(string).ToString());
			propDef.DisplayName = "PaddingLeft";
			propDef.Description = "PaddingLeft";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "padding_left", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			propDef = new PropDefinition("padding_right", typeof(string).ToString());
			propDef.DisplayName = "PaddingRight";
			propDef.Description = "PaddingRight";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "padding_right", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			propDef = new PropDefinition("padding_top", typeof(string).ToString());
			propDef.DisplayName = "PaddingTop";
			propDef.Description = "PaddingTop";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "padding_top", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Every other standard-values definition that has a SendToCss flag gives it an empty
			// value, except border_style. position instead pairs the standard-values converter
			// with SendToCss "All".
			propDef = new PropDefinition("position", typeof(string).ToString());
			propDef.DisplayName = "Position";
			propDef.Description = "Position";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "position", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// right and top come after position, completing the four offset definitions started by
			// bottom and left.
			propDef = new PropDefinition("right", typeof(string).ToString());
			propDef.DisplayName = "Right";
			propDef.Description = "Right";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "right", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			propDef = new PropDefinition("top", typeof(string).ToString());
			propDef.DisplayName = "Top";
			propDef.Description = "Top";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "top", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The last Box definition; display opens the Classification category next.
			propDef = new PropDefinition("visibility", typeof(string).ToString());
			propDef.DisplayName = "Visibility";
			propDef.Description = "Visibility";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Box";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "visibility", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The Classification category holds display, the three list-style definitions and
			// white_space.
			propDef = new PropDefinition("display", typeof(string).ToString());
			propDef.DisplayName = "Display";
			propDef.Description = @"This property describes how/if an element is displayed on the canvas.";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Classification";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "display", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Uses LocalizableImageReference, the same custom type as background_image later on.
			// As a custom type, it has an empty converter name.
			propDef = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "ListStyleImage";
			propDef.Description = @"Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Classification";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "list_style_image", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Standard-values converter with SendToCss empty, like the neighbouring
			// list_style_type.
			propDef = new PropDefinition("list_style_position", typeof(string).ToString());
			propDef.DisplayName = "ListStylePosition";
			propDef.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Classification";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "list_style_position", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Its description refers to the ListStyleImage display name used two blocks earlier.
			propDef = new PropDefinition("list_style_type", typeof(string).ToString());
			propDef.DisplayName = "ListStyleType";
			propDef.Description = @"Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Classification";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "list_style_type", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The last Classification definition, with the same converter and flags as display.
			propDef = new PropDefinition("white_space", typeof(string).ToString());
			propDef.DisplayName = "WhiteSpace";
			propDef.Description = "Declares how whitespace inside the element is handled: the \'normal\' way (where whitespace is collapsed), as \'pre\' (which behaves like the \'PRE\' element in HTML) or as \'nowrap\' (where wrapping is done only through BR elements).";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Classification";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "white_space", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The only definition in the Extensions category. Its name begins with an underscore
			// and is passed to SetResolvers unchanged.
			propDef = new PropDefinition("_moz_box_sizing", typeof(string).ToString());
			propDef.DisplayName = "MozBoxSizing";
			propDef.Description = "MozBoxSizing";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Extensions";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Opens the defaults category, which runs from here to min_width; cursor follows under
			// Mouse and Keyboard.
			propDef = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Background Color";
			propDef.Description = "Sets the background color of an element.";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			// A fifth argument, true, is passed to SetResolvers on only four definitions:
			// background_color, border_style, border_width and color. Every other call uses the
			// four-argument form, and this method gives no other meaning to the extra argument.
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The second LocalizableImageReference definition. The description again uses an
			// embedded line break to add a format line.
			propDef = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Background Image";
			propDef.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "background_image", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// border_color is a MultipleColorType composite with SilentReset and NoParent and no
			// Export. The four side colour definitions follow it. Unlike the shadow groups, its
			// sides have no ForceParent.
			propDef = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "BorderColor";
			propDef.Description = "Sets the color of the four borders.";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_color", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Each side colour is a ColorType2 with SendToCss "All" and Export "true", added in
			// the order bottom, left, right, top.
			propDef = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Bottom Color";
			propDef.Description = "Border Bottom Color";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Same shape as border_bottom_color; only the side in the name and display text
			// changes.
			propDef = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Left Color";
			propDef.Description = "Border Left Color";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_left_color", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Same shape again; the side-colour blocks differ only in their names.
			propDef = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Right Color";
			propDef.Description = "Border Right Color";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_right_color", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The last side colour; border_style follows as a plain string rather than a
			// composite.
			propDef = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Top Color";
			propDef.Description = "Border Top Color";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_top_color", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// border_style and border_width are plain strings, not composites, and both pass the
			// extra true argument to SetResolvers.
			propDef = new PropDefinition("border_style", typeof(string).ToString());
			propDef.DisplayName = "Border Style";
			propDef.Description = "Sets the style of the four borders.";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "ALL");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_style", m_parentResolver, m_factory, true);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Uses StringConverter where border_style names the standard-values converter. Both
			// send to CSS and export.
			propDef = new PropDefinition("border_width", typeof(string).ToString());
			propDef.DisplayName = "Border Width";
			propDef.Description = "Sets the width of the four borders.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_width", m_parentResolver, m_factory, true);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// border_radius is a MultipleBRadiusType composite. Like font, it adds no flags at
			// all. The four corner radii after it are strings with SendToCss "All", and all four
			// share this block's description text.
			propDef = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Radius";
			propDef.Description = "Sets the radius of the borders's corners.";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_radius", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Corners are added top-left, top-right, bottom-right, bottom-left, clockwise from the
			// top-left corner.
			propDef = new PropDefinition("border_top_left_radius", typeof(string).ToString());
			propDef.DisplayName = "Top Left Radius";
			propDef.Description = "Sets the radius of the borders's corners.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Identical to border_top_left_radius apart from the corner in the name and display
			// text.
			propDef = new PropDefinition("border_top_right_radius", typeof(string).ToString());
			propDef.DisplayName = "Top Right Radius";
			propDef.Description = "Sets the radius of the borders's corners.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Third corner in the clockwise order.
			propDef = new PropDefinition("border_bottom_right_radius", typeof(string).ToString());
			propDef.DisplayName = "Bottom Right Radius";
			propDef.Description = "Sets the radius of the borders's corners.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Last corner. It shares the description text used by border_radius and the other
			// three corners.
			propDef = new PropDefinition("border_bottom_left_radius", typeof(string).ToString());
			propDef.DisplayName = "Bottom Left Radius";
			propDef.Description = "Sets the radius of the borders's corners.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// font is a ThemeFontType composite with no flags. The font_* strings that follow each
			// carry SendToCss with an empty value and Export "true".
			propDef = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Font";
			propDef.Description = "Font";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "font", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			propDef = new PropDefinition("font_family", typeof(string).ToString());
			propDef.DisplayName = "FontFamily";
			propDef.Description = "FontFamily";
			// The only definition that sets EditorTypeName. Like the converters, the editor class
			// is given by assembly-qualified name, here from a themes-editor package.
			propDef.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "font_family", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Plain string with StringConverter, like font_family, but without an editor type.
			propDef = new PropDefinition("font_size", typeof(string).ToString());
			propDef.DisplayName = "FontSize";
			propDef.Description = "FontSize";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			// DefaultLengthUnit appears only on font_size, with the value "pt".
			propDef.AddFlag("DefaultLengthUnit", "pt");
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "font_size", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// font_style, font_variant and font_weight all name the standard-values converter,
			// where font_family and font_size use StringConverter.
			propDef = new PropDefinition("font_style", typeof(string).ToString());
			propDef.DisplayName = "FontStyle";
			propDef.Description = "FontStyle";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "font_style", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Same converter and flags as font_style.
			propDef = new PropDefinition("font_variant", typeof(string).ToString());
			propDef.DisplayName = "FontVariant";
			propDef.Description = "FontVariant";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "font_variant", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Same converter and flags as font_style; text_decoration after it keeps the pattern.
			propDef = new PropDefinition("font_weight", typeof(string).ToString());
			propDef.DisplayName = "FontWeight";
			propDef.Description = "FontWeight";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "font_weight", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Placed among the font definitions in the defaults category, not in the Text category
			// further down.
			propDef = new PropDefinition("text_decoration", typeof(string).ToString());
			propDef.DisplayName = "TextDecoration";
			propDef.Description = "TextDecoration";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "text_decoration", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// color is a ColorType2 and, like background_color, passes the extra true argument. It
			// sends to CSS with an empty value, where background_color uses "All".
			propDef = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Forecolor";
			propDef.Description = "Forecolor";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "color", m_parentResolver, m_factory, true);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Standard-values converter with SendToCss empty, in the defaults category.
			propDef = new PropDefinition("ime_mode", typeof(string).ToString());
			propDef.DisplayName = "ImeMode";
			propDef.Description = "ImeMode";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "ime_mode", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// height, max_height, min_height, width, max_width and min_width are all plain strings
			// with StringConverter, SendToCss "All" and Export "true".
			propDef = new PropDefinition("height", typeof(string).ToString());
			propDef.DisplayName = "Height";
			propDef.Description = "Height";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "height", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The valid values listed in the description are display text only; the block attaches
			// no check of its own.
			propDef = new PropDefinition("max_height", typeof(string).ToString());
			propDef.DisplayName = "Max-Height";
			propDef.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, \'none\' or \'inherit\'.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "max_height", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Same shape as max_height; the description lists one fewer keyword.
			propDef = new PropDefinition("min_height", typeof(string).ToString());
			propDef.DisplayName = "Min-Height";
			propDef.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or \'inherit\'.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "min_height", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Width counterpart of height, with identical converter and flags.
			propDef = new PropDefinition("width", typeof(string).ToString());
			propDef.DisplayName = "Width";
			propDef.Description = "Width";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "width", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Width counterpart of max_height.
			propDef = new PropDefinition("max_width", typeof(string).ToString());
			propDef.DisplayName = "Max-Width";
			propDef.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, \'none\' or \'inherit\'.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "max_width", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Width counterpart of min_height and the last definition in the defaults category.
			propDef = new PropDefinition("min_width", typeof(string).ToString());
			propDef.DisplayName = "Min-Width";
			propDef.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or \'inherit\'.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Defaults for Attribute Control Properties";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "min_width", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The only definition in the Mouse and Keyboard category.
			propDef = new PropDefinition("cursor", typeof(string).ToString());
			propDef.DisplayName = "Cursor";
			propDef.Description = "Cursor";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Mouse and Keyboard";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "cursor", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The Text category runs from letter_spacing to text_overflow, then continues with the
			// text_shadow group.
			propDef = new PropDefinition("letter_spacing", typeof(string).ToString());
			propDef.DisplayName = "LetterSpacing";
			propDef.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "letter_spacing", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Standard-values converter with SendToCss empty, like text_transform and
			// vertical_align below.
			propDef = new PropDefinition("text_align", typeof(string).ToString());
			propDef.DisplayName = "TextAlign";
			propDef.Description = "Describes how text is aligned within the element.";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "text_align", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// A plain string with StringConverter, like letter_spacing and word_spacing.
			propDef = new PropDefinition("text_indent", typeof(string).ToString());
			propDef.DisplayName = "TextIndent";
			propDef.Description = "Specifies the indentation that appears before the first formatted line.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "text_indent", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Same converter and flags as text_align.
			propDef = new PropDefinition("text_transform", typeof(string).ToString());
			propDef.DisplayName = "TextTransform";
			propDef.Description = "TextTransform";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "text_transform", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The description again uses backslash-apostrophe escapes, which are stored as plain
			// apostrophes.
			propDef = new PropDefinition("vertical_align", typeof(string).ToString());
			propDef.DisplayName = "VerticalAlign";
			propDef.Description = "Affects the vertical positioning of the element.\'Top\' and \'Bottom\' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "vertical_align", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Matches letter_spacing in converter, category and flags.
			propDef = new PropDefinition("word_spacing", typeof(string).ToString());
			propDef.DisplayName = "WordSpacing";
			propDef.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "word_spacing", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The last simple Text definition before the shadow composite.
			propDef = new PropDefinition("text_overflow", typeof(string).ToString());
			propDef.DisplayName = "Text Overflow";
			propDef.Description = "Specifies what should happen when text overflows the containing element";

			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "text_overflow", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// text_shadow mirrors box_shadow. It is a MultipleShadowType composite with
			// SilentReset, NoParent, SendToCss "All", Export "false" and SendDefaultToCss "true".
			// Its components h_shadow, v_shadow, blur and shadow_color each carry ForceParent.
			// Unlike the box-shadow group, it has no spread or inset component.
			propDef = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Text Shadow";
			propDef.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "false");
			// SendDefaultToCss is added after Export here, the reverse of the box_shadow block.
			// The same flag names and values are added to both.
			propDef.AddFlag("SendDefaultToCss", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "text_shadow", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Like the box-shadow offsets, it has ForceParent and Export but no SendToCss. It
			// lives in the Text category instead of Box.
			propDef = new PropDefinition("h_shadow", typeof(string).ToString());
			propDef.DisplayName = "Horizontal Shadow";
			propDef.Description = "The position of the horizontal shadow. Negative values are allowed";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "h_shadow", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Vertical counterpart of h_shadow, with identical converter and flags.
			propDef = new PropDefinition("v_shadow", typeof(string).ToString());
			propDef.DisplayName = "Vertical Shadow";
			propDef.Description = "The position of the vertical shadow. Negative values are allowed";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "v_shadow", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// Has the same display name, Blur, and the same description as boxblur, but it is
			// bound under its own name and category. The two are separate definitions.
			propDef = new PropDefinition("blur", typeof(string).ToString());
			propDef.DisplayName = "Blur";
			propDef.Description = "The blur distance";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "blur", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// A ColorType2 like boxshadow_color, with ForceParent and Export but no SendToCss.
			propDef = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Shadow Color";
			propDef.Description = "The color of the shadow.";

			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Text";
			@as = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "shadow_color", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			properties.Add(propDef);
			// The last definition and the only one in the Advanced category. Its name is camel
			// case, unlike the underscore names above, and the same string goes to SetResolvers.
			propDef = new PropDefinition("customCssProperties", typeof(string).ToString());
			propDef.DisplayName = "Custom Properties";
			propDef.Description = "Custom Properties";

			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Attribute Theme Style Properties\\Advanced";
			@as = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("AttributeClassThemeStyle", "customCssProperties", m_parentResolver, m_factory);
			propDef.Attributes = @as.ToArray();
			// After this final Add the method returns with no validation. The collection then
			// holds whatever it held before plus every definition appended here.
			properties.Add(propDef);
		}
	}
}
