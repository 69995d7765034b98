/*
 * Builds the property schema for the hyperlink class theme style. Accept fills a
 * PropDefinitionCollection with one PropDefinition per setting. Each definition carries a display
 * name, a description, a CLR type name, a converter type name and a backslash-separated category
 * path. Before any definition is added, the collection receives a context resolver from a static
 * resolver factory. That same factory, together with one static ThemeStyleParentResolver, is then
 * handed to every definition through SetResolvers, keyed by the class name and the definition's
 * own name. Named string flags such as SendToCss and Export are attached with AddFlag before each
 * definition is wired and added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state; its only data are the two static fields, so every instance writes
	/// identical definitions into whatever collection Accept receives, and the single method Accept
	/// is the whole IDefinitionLoader contract shown here.
	/// </summary>
	public sealed class HyperlinkClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Static and created once, when the type is first initialized, then shared by every
		/// instance and every Accept call; Accept asks it for the collection's context resolver and
		/// also passes it as the fourth argument of every SetResolvers call.
		/// </summary>
		private static IResolverFactory m_factory = new HyperlinkClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// Also static and shared: the one ThemeStyleParentResolver instance is passed as the third
		/// SetResolvers argument of every definition, so all properties of this style are wired to
		/// the same object rather than to one per property or per call.
		/// </summary>
		private static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();

		/// <summary>
		/// Mutates the given collection in place and returns nothing; it neither clears the
		/// collection nor checks which names it already holds, so a second call on the same
		/// collection adds every definition again unless Add rejects repeats; a null collection
		/// throws on the first statement, before anything is added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs before any definition is added, so the collection already has its context
			// resolver when the first Add happens; the factory that supplies it is the same
			// instance given to every later SetResolvers call.
			properties.ContextResolver = m_factory.GetContextResolver();

			// One variable is reused for every definition: each block reassigns it with a new
			// instance, configures it and adds it, so any line moved below the next reassignment
			// would configure the following definition instead of the one it belongs to.
			PropDefinition propDef;
			// The first five definitions form the base group under the Base CSS Theme Style
			// Properties category; the type is passed as a name string such as System.String, and
			// this first entry sets no flags and no default value.
			propDef = new PropDefinition("ThemeStyleName", "System.String");
			propDef.DisplayName = "Name";
			propDef.Description = "Name";
			// Converters are named by assembly-qualified strings rather than Type objects; string
			// properties here use either the framework StringConverter or StandardValuesConverter,
			// booleans use BooleanConverter, and every custom composite type gets an empty
			// converter name instead.
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Assigned as the string "true", not a bool; every definition in this method assigns
			// it the same way except ThemeStyleExternalClass, which does not assign it at all.
			propDef.ShouldSerializeType = "true";
			// A verbatim string so the leading backslash stays literal; categories are
			// backslash-separated paths, with the base path used only by the first five
			// definitions and the Hyperlink Theme Style Properties path plus a sub-group
			// (Background, Box, Classification, Extensions, Defaults for Hyperlink Control
			// Properties, Mouse and Keyboard, Text, Advanced) used for the rest.
			propDef.Category = @"\Base CSS Theme Style Properties";
			// Declared once and recreated per block, but no element is added to it anywhere in
			// this method, so each definition ends up with a zero-length Attribute array rather
			// than null.
			List<Attribute> atts;

			atts = new List<Attribute>();
			// Wiring pattern shared by every block: the class key "HyperlinkClassThemeStyle", then
			// a property name identical to the one given to the constructor, then the shared
			// parent resolver and factory, and a final bool that is false here.
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			// ToArray copies the list into a new array, so the definition keeps that array even
			// after atts is replaced by the next block's new list.
			propDef.Attributes = atts.ToArray();
			// Add is always the last step of a block, so the collection receives each definition
			// only after its names, converter, category, flags and resolvers have been set.
			properties.Add(propDef);

			// Same shape as the name definition above: a free-text string with StringConverter, no
			// flags and no default value; only the name, display name and description differ.
			propDef = new PropDefinition("ThemeStyleDescription", "System.String");
			propDef.DisplayName = "Description";
			propDef.Description = "Description";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Base CSS Theme Style Properties";

			atts = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// A System.Boolean setting paired with BooleanConverter; it is one of exactly three
			// definitions given a DefaultValue, the others being ResponsiveRuleId and
			// ThemeStyleExternalClass.
			propDef = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			propDef.DisplayName = "CanRename";
			propDef.Description = "CanRename";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Base CSS Theme Style Properties";
			// A bool literal, matching the System.Boolean type name passed to the constructor,
			// whereas ShouldSerializeType above takes its value as a string.
			propDef.DefaultValue = true;

			atts = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// The only base-group definition with any flag: it is marked Export "true" but carries
			// no SendToCss flag, and its default is an empty string.
			propDef = new PropDefinition("ResponsiveRuleId", "System.String");
			propDef.DisplayName = "ResponsiveRuleId";
			propDef.Description = "ResponsiveRuleId";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Base CSS Theme Style Properties";
			propDef.DefaultValue = "";
			atts = new List<Attribute>();
			// Flags take a name and a string value; as in every block of this method, flags are
			// added before SetResolvers is called.
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Defaults to false; unlike every other definition here, it never assigns
			// ShouldSerializeType, so that property keeps whatever value a new PropDefinition
			// starts with.
			propDef = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
			propDef.DisplayName = "External class";
			propDef.Description = "External class";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = @"\Base CSS Theme Style Properties";
			propDef.DefaultValue = false;

			atts = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// First CSS-facing definition and first in the Background sub-group; from here on most
			// entries add SendToCss and Export "true", and this one gives SendToCss an empty value
			// rather than All.
			propDef = new PropDefinition("background_attachment", "System.String");
			propDef.DisplayName = "BackgroundAttachment";
			propDef.Description = @"If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
			// StandardValuesConverter comes from the Jalnora.Common.Properties namespace imported
			// at the top, yet like every converter in this file it is referenced by
			// assembly-qualified string, not by type.
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Background";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "background_attachment", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Uses StringConverter where its two Background neighbours use
			// StandardValuesConverter; its flag set is the same as theirs: SendToCss empty and
			// Export true.
			propDef = new PropDefinition("background_position", "System.String");
			propDef.DisplayName = "Background Position";
			propDef.Description = "Background Position";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Background";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "background_position", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Matches background_attachment in converter, category and flags; only the name,
			// display name and description differ.
			propDef = new PropDefinition("background_repeat", "System.String");
			propDef.DisplayName = "BackgroundRepeat";
			propDef.Description = @"If a background image is specified, the value of this property determines how/if the image is repeated.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Background";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "background_repeat", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Starts the Box sub-group; border_bottom, border_left, border_right and border_top
			// are string settings with StringConverter that pass All as the SendToCss value
			// instead of the empty value used in the Background group.
			propDef = new PropDefinition("border_bottom", "System.String");
			propDef.DisplayName = "Border Bottom";
			propDef.Description = "Border Bottom";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_bottom", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as border_bottom; the property name appears twice, in the
			// constructor and in SetResolvers, and both occurrences must be changed together to
			// rename it.
			propDef = new PropDefinition("border_left", "System.String");
			propDef.DisplayName = "Border Left";
			propDef.Description = "Border Left";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_left", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Identical in converter, category and flags to the other border side definitions
			// around it.
			propDef = new PropDefinition("border_right", "System.String");
			propDef.DisplayName = "Border Right";
			propDef.Description = "Border Right";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_right", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Last of the four border side strings, configured exactly like border_bottom,
			// border_left and border_right.
			propDef = new PropDefinition("border_top", "System.String");
			propDef.DisplayName = "Border Top";
			propDef.Description = "Border Top";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_top", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// An offset setting sharing the flag pattern of the border sides and of left, right
			// and top further down: StringConverter, SendToCss All, Export true.
			propDef = new PropDefinition("bottom", "System.String");
			propDef.DisplayName = "Bottom";
			propDef.Description = "Bottom";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "bottom", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// A StandardValuesConverter string in Box with SendToCss empty and Export true; the
			// Extensions group later defines _moz_box_sizing with the same converter and flags.
			propDef = new PropDefinition("box_sizing", "System.String");
			propDef.DisplayName = "BoxSizing";
			propDef.Description = "BoxSizing";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "box_sizing", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Composite value typed as the custom MultipleBoxShadowType by assembly-qualified
			// name, so its converter name is empty; with text_shadow it has the largest flag set
			// in this file, five flags: SilentReset, NoParent, SendToCss All, SendDefaultToCss
			// true and Export false.
			propDef = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Box Shadow";
			propDef.Description = "Attaches one or more drop-shadows to the box";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("SendDefaultToCss", "true");
			// One of exactly two definitions whose Export value is "false", text_shadow being the
			// other; every other Export flag in this method is "true".
			propDef.AddFlag("Export", "false");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "box_shadow", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Begins a run of definitions from h_boxshadow to boxshadow_inset that each carry
			// ForceParent and Export true but no SendToCss, while box_shadow above carries
			// NoParent and SendToCss; the text-shadow definitions later repeat this split.
			propDef = new PropDefinition("h_boxshadow", "System.String");
			propDef.DisplayName = "Horizontal";
			propDef.Description = @"Required. The position of the horizontal shadow. Negative values are allowed";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Configured exactly like h_boxshadow; the "Required" wording lives only in the
			// description string, and no flag or converter here expresses it.
			propDef = new PropDefinition("v_boxshadow", "System.String");
			propDef.DisplayName = "Vertical";
			propDef.Description = @"Required. The position of the vertical shadow. Negative values are allowed";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Shares the display name Blur with the later blur definition; the two differ in
			// property name and category (Box here, Text there), and here Export is added before
			// ForceParent.
			propDef = new PropDefinition("boxblur", "System.String");
			propDef.DisplayName = "Blur";
			propDef.Description = @"The blur distance";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "boxblur", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Spread has no counterpart in the Text category, where the matching definitions are
			// only h_shadow, v_shadow, blur and shadow_color.
			propDef = new PropDefinition("boxspread", "System.String");
			propDef.DisplayName = "Spread";
			propDef.Description = @"The size of the shadow";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "boxspread", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Typed as the custom ColorType2, so it gets an empty converter name like every other
			// custom type here, while keeping the ForceParent and Export flags of its neighbours.
			propDef = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Color";
			propDef.Description = @"The color of the shadow.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// The only definition in the h_boxshadow to boxshadow_inset run that uses
			// StandardValuesConverter; the other string definitions in that run use
			// StringConverter.
			propDef = new PropDefinition("boxshadow_inset", "System.String");
			propDef.DisplayName = "Inset";
			propDef.Description = @"Changes the shadow from an outer shadow (outset) to an inner shadow";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// A StandardValuesConverter string with SendToCss empty and Export true, the flag
			// pattern shared by float, ime_mode, overflow and visibility in this sub-group.
			propDef = new PropDefinition("clear", "System.String");
			propDef.DisplayName = "Clear";
			propDef.Description = @"Specifies if an element allows floating elements on its sides.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "clear", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same converter and flags as clear; the long description is only display text and
			// does not limit the values the definition accepts.
			propDef = new PropDefinition("float", "System.String");
			propDef.DisplayName = "Float";
			propDef.Description = @"With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "float", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Configured like clear and float; the blank line after atts has no effect on the
			// block.
			propDef = new PropDefinition("ime_mode", "System.String");
			propDef.DisplayName = "ImeMode";
			propDef.Description = @"ImeMode";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();

			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "ime_mode", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Offset string with StringConverter and SendToCss All, matching bottom above and
			// right and top below.
			propDef = new PropDefinition("left", "System.String");
			propDef.DisplayName = "Left";
			propDef.Description = @"Left";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "left", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Composite custom MultipleMarginType with only the NoParent and SilentReset flags and
			// no SendToCss or Export flag; the separate margin_bottom, margin_left, margin_right
			// and margin_top definitions carry those flags instead.
			propDef = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Margin";
			// The verbatim string keeps its embedded line break, so the description text itself
			// contains a newline before its second paragraph.
			propDef.Description = @"Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).
If four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("NoParent", "");
			propDef.AddFlag("SilentReset", "");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "margin", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// The margin side definitions are plain strings with StringConverter, SendToCss All
			// and Export true; unlike the shadow definitions they have no ForceParent flag.
			propDef = new PropDefinition("margin_bottom", "System.String");
			propDef.DisplayName = "Margin Bottom";
			propDef.Description = @"Margin Bottom";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "margin_bottom", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as margin_bottom; only the name, display name and description
			// differ.
			propDef = new PropDefinition("margin_left", "System.String");
			propDef.DisplayName = "Margin Left";
			propDef.Description = @"Margin Left";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "margin_left", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as the other margin side definitions; its name must stay
			// identical in the constructor and in SetResolvers.
			propDef = new PropDefinition("margin_right", "System.String");
			propDef.DisplayName = "Margin Right";
			propDef.Description = @"Margin Right";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "margin_right", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Last of the four margin side definitions, configured like the other three.
			propDef = new PropDefinition("margin_top", "System.String");
			propDef.DisplayName = "Margin Top";
			propDef.Description = @"Margin Top";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "margin_top", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// StandardValuesConverter string with the empty SendToCss value and Export true, like
			// clear and float.
			propDef = new PropDefinition("overflow", "System.String");
			propDef.DisplayName = "Overflow";
			propDef.Description = @"Overflow";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();

			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "overflow", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Composite custom MultiplePaddingType with the same two flags as margin, SilentReset
			// and NoParent, added in the opposite order; its three-paragraph verbatim description
			// keeps both embedded line breaks.
			propDef = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Padding";
			propDef.Description = @"Padding: space between the content and the border.
Sets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).
If four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "padding", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// The padding side definitions mirror the margin side definitions: StringConverter,
			// SendToCss All and Export true, with display names written without a space.
			propDef = new PropDefinition("padding_bottom", "System.String");
			propDef.DisplayName = "PaddingBottom";
			propDef.Description = @"PaddingBottom";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "padding_bottom", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as padding_bottom.
			propDef = new PropDefinition("padding_left", "System.String");
			propDef.DisplayName = "PaddingLeft";
			propDef.Description = @"PaddingLeft";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "padding_left", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as the other padding side definitions.
			propDef = new PropDefinition("padding_right", "System.String");
			propDef.DisplayName = "PaddingRight";
			propDef.Description = @"PaddingRight";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "padding_right", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Last padding side definition, configured like the other three.
			propDef = new PropDefinition("padding_top", "System.String");
			propDef.DisplayName = "PaddingTop";
			propDef.Description = @"PaddingTop";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "padding_top", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// A StandardValuesConverter string that, unlike box_sizing, clear, float, ime_mode,
			// overflow and visibility in this sub-group, passes All rather than the empty value to
			// SendToCss.
			propDef = new PropDefinition("position", "System.String");
			propDef.DisplayName = "Position";
			propDef.Description = @"Position";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "position", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Offset string configured like left, bottom and top: StringConverter, SendToCss All,
			// Export true.
			propDef = new PropDefinition("right", "System.String");
			propDef.DisplayName = "Right";
			propDef.Description = @"Right";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "right", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Last of the offset strings in Box; identical to right apart from its names and
			// description.
			propDef = new PropDefinition("top", "System.String");
			propDef.DisplayName = "Top";
			propDef.Description = @"Top";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "top", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// StandardValuesConverter string with the empty SendToCss value; last definition of
			// the Box sub-group.
			propDef = new PropDefinition("visibility", "System.String");
			propDef.DisplayName = "Visibility";
			propDef.Description = @"Visibility";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Box";

			atts = new List<Attribute>();

			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "visibility", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Starts the Classification sub-group, where each of the five definitions passes the
			// empty value to SendToCss and Export true.
			propDef = new PropDefinition("display", "System.String");
			propDef.DisplayName = "Display";
			propDef.Description = @"This property describes how/if an element is displayed on the canvas.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Classification";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "display", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Custom LocalizableImageReference type with an empty converter name; it passes the
			// empty SendToCss value, whereas background_image, of the same type, passes All.
			propDef = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "ListStyleImage";
			propDef.Description = @"Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Classification";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "list_style_image", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// StandardValuesConverter string with the same flags as the other Classification
			// entries; the description is display text only.
			propDef = new PropDefinition("list_style_position", "System.String");
			propDef.DisplayName = "ListStylePosition";
			propDef.Description = @"Determines how the list-item marker is drawn with regard to the content.
Format: url(url) (f.e.: url(file://filename)";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Classification";

			atts = new List<Attribute>();

			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "list_style_position", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Configured like list_style_position: StandardValuesConverter, SendToCss empty,
			// Export true.
			propDef = new PropDefinition("list_style_type", "System.String");
			propDef.DisplayName = "ListStyleType";
			propDef.Description = @"Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Classification";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "list_style_type", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Last Classification entry, configured like the list style strings above it.
			propDef = new PropDefinition("white_space", "System.String");
			propDef.DisplayName = "WhiteSpace";
			propDef.Description = @"Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Classification";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "white_space", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// The only definition in the Extensions sub-group; the leading underscore is part of
			// the name and is repeated exactly in the SetResolvers call.
			propDef = new PropDefinition("_moz_box_sizing", "System.String");
			propDef.DisplayName = "MozBoxSizing";
			propDef.Description = @"MozBoxSizing";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Extensions";

			atts = new List<Attribute>();

			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Starts the Defaults for Hyperlink Control Properties sub-group; a custom ColorType2
			// with an empty converter name, SendToCss All and Export true.
			propDef = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Background Color";
			propDef.Description = @"Sets the background color of an element.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			// Passes true as the last SetResolvers argument, as only border_style, border_width
			// and color also do; every other definition in this method passes false.
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same LocalizableImageReference type as list_style_image but with SendToCss All; its
			// description, like background_color's, keeps an embedded newline.
			propDef = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Background Image";
			propDef.Description = @"Sets the background image of an element.
Format: url(url) (f.e.: url(file://filename)";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Composite custom MultipleColorType following the margin and padding pattern:
			// SilentReset and NoParent only, with no SendToCss or Export; the four border side
			// color definitions after it each carry SendToCss All and Export true.
			propDef = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "BorderColor";
			propDef.Description = @"Sets the color of the four borders.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_color", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Border side colors use the custom ColorType2 with an empty converter name, SendToCss
			// All and Export true.
			propDef = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Bottom Color";
			propDef.Description = @"Border Bottom Color";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as border_bottom_color.
			propDef = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Left Color";
			propDef.Description = @"Border Left Color";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_left_color", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as the other border side color definitions.
			propDef = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Right Color";
			propDef.Description = @"Border Right Color";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_right_color", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Last border side color definition, configured like the other three.
			propDef = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Top Color";
			propDef.Description = @"Border Top Color";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_top_color", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// StandardValuesConverter string in the Defaults sub-group; it is one of the four
			// definitions that pass true as the last SetResolvers argument.
			propDef = new PropDefinition("border_style", "System.String");
			propDef.DisplayName = "Border Style";
			propDef.Description = @"Sets the style of the four borders.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "ALL");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_style", m_parentResolver, m_factory, true);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Free-text width with StringConverter; another of the four definitions passing true
			// to SetResolvers, the others being background_color, border_style and color.
			propDef = new PropDefinition("border_width", "System.String");
			propDef.DisplayName = "Border Width";
			propDef.Description = @"Sets the width of the four borders.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_width", m_parentResolver, m_factory, true);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Composite custom MultipleBRadiusType; unlike margin, padding and border_color it
			// adds no flags at all, so it has neither NoParent nor SilentReset.
			propDef = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Radius";
			propDef.Description = @"Sets the radius of the borders's corners.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_radius", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Each corner radius is its own string definition with StringConverter, SendToCss All
			// and Export true; all four reuse border_radius's description text.
			propDef = new PropDefinition("border_top_left_radius", "System.String");
			propDef.DisplayName = "Top Left Radius";
			propDef.Description = @"Sets the radius of the borders's corners.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as border_top_left_radius.
			propDef = new PropDefinition("border_top_right_radius", "System.String");
			propDef.DisplayName = "Top Right Radius";
			propDef.Description = @"Sets the radius of the borders's corners.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as the other corner radius definitions.
			propDef = new PropDefinition("border_bottom_right_radius", "System.String");
			propDef.DisplayName = "Bottom Right Radius";
			propDef.Description = @"Sets the radius of the borders's corners.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Last corner radius definition, configured like the other three.
			propDef = new PropDefinition("border_bottom_left_radius", "System.String");
			propDef.DisplayName = "Bottom Left Radius";
			propDef.Description = @"Sets the radius of the borders's corners.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);


			// Composite custom ThemeFontType with no flags, like border_radius; the font_family,
			// font_size, font_style, font_variant and font_weight definitions that follow carry
			// SendToCss and Export instead.
			propDef = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Font";
			propDef.Description = @"Font";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "font", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("font_family", "System.String");
			propDef.DisplayName = "FontFamily";
			propDef.Description = @"FontFamily";
			// The only definition in this method that sets an editor type name; the others rely
			// only on their converter name.
			propDef.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "font_family", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Free-text size with StringConverter; besides the usual SendToCss and Export flags it
			// carries a flag that no other definition here has.
			propDef = new PropDefinition("font_size", "System.String");
			propDef.DisplayName = "FontSize";
			propDef.Description = @"FontSize";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			// The only DefaultLengthUnit flag in this method, with the value pt; like every flag
			// value it is a plain string.
			propDef.AddFlag("DefaultLengthUnit", "pt");
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "font_size", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// StandardValuesConverter string with SendToCss empty and Export true, like
			// font_variant, font_weight and text_decoration after it.
			propDef = new PropDefinition("font_style", "System.String");
			propDef.DisplayName = "FontStyle";
			propDef.Description = @"FontStyle";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();

			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "font_style", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same converter and flags as font_style.
			propDef = new PropDefinition("font_variant", "System.String");
			propDef.DisplayName = "FontVariant";
			propDef.Description = @"FontVariant";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "font_variant", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same converter and flags as font_style and font_variant.
			propDef = new PropDefinition("font_weight", "System.String");
			propDef.DisplayName = "FontWeight";
			propDef.Description = @"FontWeight";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "font_weight", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// StandardValuesConverter string configured like the font style settings above it.
			propDef = new PropDefinition("text_decoration", "System.String");
			propDef.DisplayName = "TextDecoration";
			propDef.Description = @"TextDecoration";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "text_decoration", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Stored under the name color but shown as Forecolor; a custom ColorType2 with
			// SendToCss empty, and the last of the four definitions that pass true to
			// SetResolvers.
			propDef = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Forecolor";
			propDef.Description = @"Forecolor";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "color", m_parentResolver, m_factory, true);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Begins six size strings (height, max_height, min_height, width, max_width,
			// min_width) that share StringConverter, SendToCss All and Export true.
			propDef = new PropDefinition("height", "System.String");
			propDef.DisplayName = "Height";
			propDef.Description = @"Height";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "height", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as height; the valid-value list lives only in the description and
			// is not enforced by StringConverter.
			propDef = new PropDefinition("max_height", "System.String");
			propDef.DisplayName = "Max-Height";
			propDef.Description = @"Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "max_height", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Configured like max_height.
			propDef = new PropDefinition("min_height", "System.String");
			propDef.DisplayName = "Min-Height";
			propDef.Description = @"Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "min_height", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as height.
			propDef = new PropDefinition("width", "System.String");
			propDef.DisplayName = "Width";
			propDef.Description = @"Width";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "width", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Configured like max_height; only the names and description differ.
			propDef = new PropDefinition("max_width", "System.String");
			propDef.DisplayName = "Max-Width";
			propDef.Description = @"Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "max_width", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Last of the six size strings, configured like min_height.
			propDef = new PropDefinition("min_width", "System.String");
			propDef.DisplayName = "Min-Width";
			propDef.Description = @"Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Defaults for Hyperlink Control Properties";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "min_width", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// The only definition in the Mouse and Keyboard sub-group: a StandardValuesConverter
			// string with SendToCss empty and Export true.
			propDef = new PropDefinition("cursor", "System.String");
			propDef.DisplayName = "Cursor";
			propDef.Description = @"Cursor";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Mouse and Keyboard";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "cursor", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Starts the Text sub-group; the string settings from letter_spacing through
			// text_overflow all pass the empty value to SendToCss and Export true.
			propDef = new PropDefinition("letter_spacing", "System.String");
			propDef.DisplayName = "LetterSpacing";
			propDef.Description = @"Indicates an addition to the default space between characters. It may also be influenced by justification.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "letter_spacing", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// StandardValuesConverter string in Text; same flags as letter_spacing.
			propDef = new PropDefinition("text_align", "System.String");
			propDef.DisplayName = "TextAlign";
			propDef.Description = @"Describes how text is aligned within the element.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();

			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "text_align", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Free-text indent with StringConverter and the Text group's usual flags.
			propDef = new PropDefinition("text_indent", "System.String");
			propDef.DisplayName = "TextIndent";
			propDef.Description = @"Specifies the indentation that appears before the first formatted line.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "text_indent", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// StandardValuesConverter string configured like text_align.
			propDef = new PropDefinition("text_transform", "System.String");
			propDef.DisplayName = "TextTransform";
			propDef.Description = @"TextTransform";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "text_transform", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Configured like text_align; its description is display text only.
			propDef = new PropDefinition("vertical_align", "System.String");
			propDef.DisplayName = "VerticalAlign";
			propDef.Description = @"Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "vertical_align", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// StringConverter string with the same flags as letter_spacing, whose description it
			// parallels.
			propDef = new PropDefinition("word_spacing", "System.String");
			propDef.DisplayName = "WordSpacing";
			propDef.Description = @"Indicates an addition to the default space between words. It may also be influenced by justification.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "word_spacing", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Last plain string in Text before the shadow definitions; StandardValuesConverter
			// with SendToCss empty.
			propDef = new PropDefinition("text_overflow", "System.String");
			propDef.DisplayName = "Text Overflow";
			propDef.Description = @"Specifies what should happen when text overflows the containing element";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();

			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "text_overflow", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Composite custom MultipleShadowType with the same five flags as box_shadow, added in
			// a different order, and with Export false, one of the two such definitions in this
			// method.
			propDef = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Text Shadow";
			propDef.Description = @"Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "false");
			propDef.AddFlag("SendDefaultToCss", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "text_shadow", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Begins h_shadow, v_shadow, blur and shadow_color, which each carry ForceParent and
			// Export true and no SendToCss, matching the ForceParent definitions in the Box group.
			propDef = new PropDefinition("h_shadow", "System.String");
			propDef.DisplayName = "Horizontal Shadow";
			propDef.Description = @"The position of the horizontal shadow. Negative values are allowed";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "h_shadow", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same configuration as h_shadow.
			propDef = new PropDefinition("v_shadow", "System.String");
			propDef.DisplayName = "Vertical Shadow";
			propDef.Description = @"The position of the vertical shadow. Negative values are allowed";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "v_shadow", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Same flags as h_shadow; its property name differs from boxblur in the Box group,
			// although both show Blur as their display name.
			propDef = new PropDefinition("blur", "System.String");
			propDef.DisplayName = "Blur";
			propDef.Description = @"The blur distance";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "blur", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// Custom ColorType2 with an empty converter name, carrying ForceParent and Export true
			// like boxshadow_color.
			propDef = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Shadow Color";
			propDef.Description = @"The color of the shadow.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Text";

			atts = new List<Attribute>();
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "shadow_color", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			properties.Add(propDef);

			// The only definition in the Advanced sub-group: a free-text string with
			// StringConverter, SendToCss empty and Export true.
			propDef = new PropDefinition("customCssProperties", "System.String");
			propDef.DisplayName = "Custom Properties";
			propDef.Description = @"Custom Properties";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = @"\Hyperlink Theme Style Properties\Advanced";

			atts = new List<Attribute>();
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");
			propDef.Resolvers.SetResolvers("HyperlinkClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
			propDef.Attributes = atts.ToArray();
			// After this Add, Accept returns; the collection now holds every definition created
			// above, added in the order of the Add calls, together with the context resolver set
			// at the start.
			properties.Add(propDef);
		}
	}
}
