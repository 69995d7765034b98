/*
 * Builds the editable property schema for one kind of theme style. Accept fills a caller-supplied
 * PropDefinitionCollection with a fixed, ordered run of PropDefinition entries, one per setting.
 * Before building any entry it installs the context resolver obtained from the shared factory. It
 * then wires each entry through SetResolvers to the same two static objects, the factory and the
 * parent resolver, under the style key "ErrorViewerClassThemeStyle". Each entry gets a key, a
 * value type named by string, display text, a converter name, a category path and zero or more
 * string flags, and is added only after all of these are set. The class holds no per-instance
 * state, so every instance produces the same list.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Implements IDefinitionLoader. The class is sealed and its only fields are static, so
	/// instances carry no configuration of their own and are interchangeable. Its single public
	/// method does all the work, and it reads the two static fields on every call.
	/// </summary>
	public sealed class ErrorViewerClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		#region Static Entities

		/// <summary>
		/// Shared by every instance and every Accept call. Accept asks it once per call for the
		/// collection's context resolver, and it is passed unchanged into every SetResolvers call
		/// below. Replacing this object therefore changes resolution for all of the properties
		/// defined in this method at once, not for a single entry.
		/// </summary>
		static IResolverFactory m_factory = new ErrorViewerClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// The second shared object handed to every SetResolvers call. No entry gets a parent
		/// resolver of its own. Within this method, entries differ from one another only in the
		/// key, the flags and the final boolean that accompany it.
		/// </summary>
		static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();
		#endregion

		/// <summary>
		/// Populates the given collection in place and returns nothing. The order of the Add calls
		/// below is the order in which entries reach the collection. If the collection is null, the
		/// first statement throws a NullReferenceException before anything is added. A second call
		/// on the same collection calls Add again for every key, each time with freshly built
		/// definition objects.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs ahead of every definition, so the collection already holds the factory's
			// context resolver when the first Add happens. The factory is asked once per Accept
			// call, not once per property.
			properties.ContextResolver = m_factory.GetContextResolver();
// One local is reused for every entry. Each block assigns a new PropDefinition, configures it, and
// adds it before the next assignment. A setter moved below the following "new" line would
// configure the next entry instead of the one it sits beside.
PropDefinition definition ;			
// The first argument is the entry key, which SetResolvers repeats further down. The second names
// the value type as a string rather than as a Type, so a misspelled type name compiles and only
// surfaces wherever the string is later used.
definition = new PropDefinition("ThemeStyleName", "System.String");
// Display name and description are plain labels. For the first five entries both repeat the same
// short word, while many later CSS entries carry full sentences as their description.
definition.DisplayName = "Name";
definition.Description = "Name";
// The converter is named by a full assembly-qualified string. StringConverter pairs with the
// System.String value type, and the same pairing recurs for every free-text entry below. Boolean
// entries use BooleanConverter instead, and entries whose type is a CaldaTro.Common custom type
// store an empty converter name.
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
// ShouldSerializeType is assigned the text "true", not a bool. Every entry in this method sets it
// the same way except ThemeStyleExternalClass, which never assigns it.
definition.ShouldSerializeType = "true";
// The doubled backslash in the literal is a single backslash at run time, so the category reads as
// a path that starts with a separator. The first five entries share this base path. All later
// entries sit under ErrorViewer Theme Style Properties, with a subgroup name after a second
// separator.
definition.Category = "\\Base CSS Theme Style Properties";
// Each entry builds its own attribute list, but no Add is made on any of these lists in this
// method. Every Attributes assignment below therefore receives a zero-length array.
List<Attribute> ThemeStyleName_Attributes = new List<Attribute>();
// The arguments are the style key, this entry's key, the shared parent resolver, the shared
// factory and a boolean. The entry key must equal the name passed to the PropDefinition
// constructor two steps earlier. The boolean is false here and in every block except
// background_color, border_style, border_width and color, which pass true.
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory,false);
// Every block assigns Attributes after SetResolvers and before Add, keeping one fixed step order
// throughout the method.
definition.Attributes = ThemeStyleName_Attributes.ToArray();
// Adds the fully configured entry. From this point the local is free to be reassigned to the next
// definition.
properties.Add(definition);

// Same shape as ThemeStyleName: a string value, StringConverter, the base category, and no flags
// or default value.
definition = new PropDefinition("ThemeStyleDescription", "System.String");
definition.DisplayName = "Description";
definition.Description = "Description";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\Base CSS Theme Style Properties";
List<Attribute> ThemeStyleDescription_Attributes = new List<Attribute>();
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory,false);
definition.Attributes = ThemeStyleDescription_Attributes.ToArray();
properties.Add(definition);

// Boolean entry: the type string names System.Boolean and the converter is BooleanConverter. Both
// need to stay consistent with the boxed bool default assigned below.
definition = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
definition.DisplayName = "CanRename";
definition.Description = "CanRename";
definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\Base CSS Theme Style Properties";
 // The default is boxed as System.Boolean, which matches the declared
 // value type.
 definition.DefaultValue  = true;
List<Attribute> ThemeStyleCanRename_Attributes = new List<Attribute>();
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory,false);
definition.Attributes = ThemeStyleCanRename_Attributes.ToArray();
properties.Add(definition);

// The only base-category entry with a flag. It adds Export "true" but no SendToCss. Its default is
// a string literal, which matches its System.String type in the same way the bool defaults match
// theirs.
definition = new PropDefinition("ResponsiveRuleId", "System.String");
definition.DisplayName = "ResponsiveRuleId";
definition.Description = "ResponsiveRuleId";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\Base CSS Theme Style Properties";
definition.DefaultValue  = "";
List<Attribute> ResponsiveRuleId_Attributes = new List<Attribute>();
// Flags are name/value pairs of strings added through AddFlag. The "true" here is text, not a
// boolean.
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory,false);
definition.Attributes = ResponsiveRuleId_Attributes.ToArray();
properties.Add(definition);

// Differs from its neighbours in two ways: it never assigns ShouldSerializeType, and it adds no
// flags. Its only extra setting is a default of false.
definition = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
definition.DisplayName = "External class";
definition.Description = "External class";
definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.Category = "\\Base CSS Theme Style Properties";
 // Boxed as System.Boolean, matching the declared type, just as the CanRename default is. Only
 // three entries in this method set DefaultValue: CanRename, ResponsiveRuleId and this one.
 definition.DefaultValue  = false;
List<Attribute> ThemeStyleExternalClass_Attributes = new List<Attribute>();
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory,false);
definition.Attributes = ThemeStyleExternalClass_Attributes.ToArray();
properties.Add(definition);

// First CSS entry. Its key uses underscores where the CSS property name uses hyphens. Like most
// entries from here on, it adds both a SendToCss flag and Export "true".
definition = new PropDefinition("background_attachment", "System.String");
definition.DisplayName = "BackgroundAttachment";
definition.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
// StandardValuesConverter from Jalnora.Common.Properties is the converter given to entries whose
// CSS values are keywords, such as attachment, repeat, clear, float and the font styles.
// Length-like and free-form values keep StringConverter.
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
// The three background entries here share the Background subgroup. The later background_color and
// background_image entries sit under the Defaults subgroup instead, even though they also concern
// the background.
definition.Category = "\\ErrorViewer Theme Style Properties\\Background";
List<Attribute> background_attachment_Attributes = new List<Attribute>();
// SendToCss is given an empty value here. The borders, offsets, margin and padding sides, corner
// radii and sizes pass All instead, so those groups differ from this one only in that string.
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "background_attachment", m_parentResolver, m_factory,false);
definition.Attributes = background_attachment_Attributes.ToArray();
properties.Add(definition);

// Background position sits beside two keyword entries but uses StringConverter, so its value is
// kept as free text rather than picked from a list.
definition = new PropDefinition("background_position", "System.String");
definition.DisplayName = "Background Position";
definition.Description = "Background Position";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Background";
List<Attribute> background_position_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "background_position", m_parentResolver, m_factory,false);
definition.Attributes = background_position_Attributes.ToArray();
properties.Add(definition);

// Same converter and flag pair as background_attachment, in the same Background subgroup.
definition = new PropDefinition("background_repeat", "System.String");
definition.DisplayName = "BackgroundRepeat";
definition.Description = "If a background image is specified, the value of this property determines how/if the image is repeated.";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Background";
List<Attribute> background_repeat_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "background_repeat", m_parentResolver, m_factory,false);
definition.Attributes = background_repeat_Attributes.ToArray();
properties.Add(definition);

// First of four border-side entries. Each is its own System.String entry under Box, with
// StringConverter, SendToCss All and Export "true".
definition = new PropDefinition("border_bottom", "System.String");
definition.DisplayName = "Border Bottom";
definition.Description = "Border Bottom";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> border_bottom_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_bottom", m_parentResolver, m_factory,false);
definition.Attributes = border_bottom_Attributes.ToArray();
properties.Add(definition);

// Identical to border_bottom except for the key and display text.
definition = new PropDefinition("border_left", "System.String");
definition.DisplayName = "Border Left";
definition.Description = "Border Left";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> border_left_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_left", m_parentResolver, m_factory,false);
definition.Attributes = border_left_Attributes.ToArray();
properties.Add(definition);

// Identical to border_bottom except for the key and display text.
definition = new PropDefinition("border_right", "System.String");
definition.DisplayName = "Border Right";
definition.Description = "Border Right";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> border_right_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_right", m_parentResolver, m_factory,false);
definition.Attributes = border_right_Attributes.ToArray();
properties.Add(definition);

// Last of the four side entries. The four differ only in key and display text, so a change to one
// of them usually needs repeating in the other three.
definition = new PropDefinition("border_top", "System.String");
definition.DisplayName = "Border Top";
definition.Description = "Border Top";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> border_top_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_top", m_parentResolver, m_factory,false);
definition.Attributes = border_top_Attributes.ToArray();
properties.Add(definition);

// First of the four offset entries: bottom, left, right and top. They are spread through the Box
// group rather than kept together, and each adds SendToCss All and Export "true".
definition = new PropDefinition("bottom", "System.String");
definition.DisplayName = "Bottom";
definition.Description = "Bottom";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> bottom_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "bottom", m_parentResolver, m_factory,false);
definition.Attributes = bottom_Attributes.ToArray();
properties.Add(definition);

// Box sizing appears here and again, under a browser-prefixed key, as _moz_box_sizing in the
// Extensions subgroup. The two are separate entries that are configured independently.
definition = new PropDefinition("box_sizing", "System.String");
definition.DisplayName = "BoxSizing";
definition.Description = "BoxSizing";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> box_sizing_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "box_sizing", m_parentResolver, m_factory,false);
definition.Attributes = box_sizing_Attributes.ToArray();
properties.Add(definition);

// Composite shadow entry. Its value type is MultipleBoxShadowType from CaldaTro.Common, named by
// string, so the converter name is left empty. The component entries that follow carry the
// individual parts.
definition = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Box Shadow";
definition.Description = "Attaches one or more drop-shadows to the box";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> box_shadow_Attributes = new List<Attribute>();
// SilentReset and NoParent are added on box_shadow, margin, padding, border_color and text_shadow.
// No plain string entry in this method adds either flag.
definition.AddFlag("SilentReset","");
definition.AddFlag("NoParent","");
definition.AddFlag("SendToCss","All");
// SendDefaultToCss appears on box_shadow and text_shadow only. These are also the only two entries
// that add Export "false".
definition.AddFlag("SendDefaultToCss","true");
// This composite adds Export "false", while each of its six component entries that follow adds
// Export "true".
definition.AddFlag("Export","false");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "box_shadow", m_parentResolver, m_factory,false);
definition.Attributes = box_shadow_Attributes.ToArray();
properties.Add(definition);

// First of six box-shadow component entries: horizontal, vertical, blur, spread, color and inset.
// Each adds ForceParent and Export "true" and none adds SendToCss, unlike most other entries in
// the Box subgroup.
definition = new PropDefinition("h_boxshadow", "System.String");
definition.DisplayName = "Horizontal";
definition.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> h_boxshadow_Attributes = new List<Attribute>();
definition.AddFlag("ForceParent","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory,false);
definition.Attributes = h_boxshadow_Attributes.ToArray();
properties.Add(definition);

// Same settings as h_boxshadow apart from the key and the text.
definition = new PropDefinition("v_boxshadow", "System.String");
definition.DisplayName = "Vertical";
definition.Description = "Required. The position of the vertical shadow. Negative values are allowed";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> v_boxshadow_Attributes = new List<Attribute>();
definition.AddFlag("ForceParent","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory,false);
definition.Attributes = v_boxshadow_Attributes.ToArray();
properties.Add(definition);

// Adds the same two flags as the entries above, but in the opposite order, with Export before
// ForceParent.
definition = new PropDefinition("boxblur", "System.String");
definition.DisplayName = "Blur";
definition.Description = "The blur distance";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> boxblur_Attributes = new List<Attribute>();
definition.AddFlag("Export","true");
definition.AddFlag("ForceParent","");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "boxblur", m_parentResolver, m_factory,false);
definition.Attributes = boxblur_Attributes.ToArray();
properties.Add(definition);

// Same flags and converter as boxblur. Its display name is Spread.
definition = new PropDefinition("boxspread", "System.String");
definition.DisplayName = "Spread";
definition.Description = "The size of the shadow";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> boxspread_Attributes = new List<Attribute>();
definition.AddFlag("Export","true");
definition.AddFlag("ForceParent","");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "boxspread", m_parentResolver, m_factory,false);
definition.Attributes = boxspread_Attributes.ToArray();
properties.Add(definition);

// The color component uses ColorType2 with an empty converter name. The same custom color type is
// used by background_color, the four border side colors, color and shadow_color.
definition = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Color";
definition.Description = "The color of the shadow.";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> boxshadow_color_Attributes = new List<Attribute>();
definition.AddFlag("Export","true");
definition.AddFlag("ForceParent","");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory,false);
definition.Attributes = boxshadow_color_Attributes.ToArray();
properties.Add(definition);

// Inset is keyword-valued, so it takes the standard-values converter. The other box-shadow
// components stay free text.
definition = new PropDefinition("boxshadow_inset", "System.String");
definition.DisplayName = "Inset";
definition.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> boxshadow_inset_Attributes = new List<Attribute>();
definition.AddFlag("Export","true");
definition.AddFlag("ForceParent","");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory,false);
definition.Attributes = boxshadow_inset_Attributes.ToArray();
properties.Add(definition);

// Keyword entry under Box, with SendToCss given an empty value and Export "true".
definition = new PropDefinition("clear", "System.String");
definition.DisplayName = "Clear";
definition.Description = "Specifies if an element allows floating elements on its sides.";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> clear_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "clear", m_parentResolver, m_factory,false);
definition.Attributes = clear_Attributes.ToArray();
properties.Add(definition);

// Same converter and flags as clear. Its long description text is only a label, and nothing here
// checks values against the 'none', 'left' or 'right' forms it mentions.
definition = new PropDefinition("float", "System.String");
definition.DisplayName = "Float";
definition.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> float_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "float", m_parentResolver, m_factory,false);
definition.Attributes = float_Attributes.ToArray();
properties.Add(definition);

// Keyword entry with the same flag pair as clear and float.
definition = new PropDefinition("ime_mode", "System.String");
definition.DisplayName = "ImeMode";
definition.Description = "ImeMode";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> ime_mode_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "ime_mode", m_parentResolver, m_factory,false);
definition.Attributes = ime_mode_Attributes.ToArray();
properties.Add(definition);

// Offset entry with the same settings as bottom.
definition = new PropDefinition("left", "System.String");
definition.DisplayName = "Left";
definition.Description = "Left";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> left_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "left", m_parentResolver, m_factory,false);
definition.Attributes = left_Attributes.ToArray();
properties.Add(definition);

// Margin composite of type MultipleMarginType. It has an empty converter name, adds NoParent and
// SilentReset, and adds neither SendToCss nor Export. The four side entries after it each add
// SendToCss All and Export "true".
definition = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Margin";
// The \r\n escapes put a line break inside the description, so it is stored as a two-line text.
definition.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> margin_Attributes = new List<Attribute>();
definition.AddFlag("NoParent","");
definition.AddFlag("SilentReset","");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "margin", m_parentResolver, m_factory,false);
definition.Attributes = margin_Attributes.ToArray();
properties.Add(definition);

// First of four margin sides, in the order bottom, left, right, top. Each is a free-text string in
// the Box subgroup.
definition = new PropDefinition("margin_bottom", "System.String");
definition.DisplayName = "Margin Bottom";
definition.Description = "Margin Bottom";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> margin_bottom_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "margin_bottom", m_parentResolver, m_factory,false);
definition.Attributes = margin_bottom_Attributes.ToArray();
properties.Add(definition);

// Same settings as margin_bottom apart from the key and the text.
definition = new PropDefinition("margin_left", "System.String");
definition.DisplayName = "Margin Left";
definition.Description = "Margin Left";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> margin_left_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "margin_left", m_parentResolver, m_factory,false);
definition.Attributes = margin_left_Attributes.ToArray();
properties.Add(definition);

// Same settings as margin_bottom apart from the key and the text.
definition = new PropDefinition("margin_right", "System.String");
definition.DisplayName = "Margin Right";
definition.Description = "Margin Right";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> margin_right_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "margin_right", m_parentResolver, m_factory,false);
definition.Attributes = margin_right_Attributes.ToArray();
properties.Add(definition);

// Last margin side. Together with the three above, it follows the same order as the padding sides
// further down.
definition = new PropDefinition("margin_top", "System.String");
definition.DisplayName = "Margin Top";
definition.Description = "Margin Top";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> margin_top_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "margin_top", m_parentResolver, m_factory,false);
definition.Attributes = margin_top_Attributes.ToArray();
properties.Add(definition);

// Keyword entry under Box, with SendToCss given an empty value.
definition = new PropDefinition("overflow", "System.String");
definition.DisplayName = "Overflow";
definition.Description = "Overflow";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> overflow_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "overflow", m_parentResolver, m_factory,false);
definition.Attributes = overflow_Attributes.ToArray();
properties.Add(definition);

// Padding composite, set up like margin: a MultiplePaddingType with an empty converter name, the
// same two flags added in the order SilentReset then NoParent, and no SendToCss or Export.
definition = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Padding";
// The description holds two \r\n breaks, so it is stored as three lines.
definition.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> padding_Attributes = new List<Attribute>();
definition.AddFlag("SilentReset","");
definition.AddFlag("NoParent","");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "padding", m_parentResolver, m_factory,false);
definition.Attributes = padding_Attributes.ToArray();
properties.Add(definition);

// First of four padding sides. Their display names have no spaces, unlike the margin sides, but
// their flags match those entries exactly.
definition = new PropDefinition("padding_bottom", "System.String");
definition.DisplayName = "PaddingBottom";
definition.Description = "PaddingBottom";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> padding_bottom_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "padding_bottom", m_parentResolver, m_factory,false);
definition.Attributes = padding_bottom_Attributes.ToArray();
properties.Add(definition);

// Same settings as padding_bottom apart from the key and the text.
definition = new PropDefinition("padding_left", "System.String");
definition.DisplayName = "PaddingLeft";
definition.Description = "PaddingLeft";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> padding_left_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "padding_left", m_parentResolver, m_factory,false);
definition.Attributes = padding_left_Attributes.ToArray();
properties.Add(definition);

// Same settings as padding_bottom apart from the key and the text.
definition = new PropDefinition("padding_right", "System.String");
definition.DisplayName = "PaddingRight";
definition.Description = "PaddingRight";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> padding_right_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "padding_right", m_parentResolver, m_factory,false);
definition.Attributes = padding_right_Attributes.ToArray();
properties.Add(definition);

// Last padding side, ordered the same as the margin sides.
definition = new PropDefinition("padding_top", "System.String");
definition.DisplayName = "PaddingTop";
definition.Description = "PaddingTop";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> padding_top_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "padding_top", m_parentResolver, m_factory,false);
definition.Attributes = padding_top_Attributes.ToArray();
properties.Add(definition);

// Position uses the keyword converter but passes SendToCss All. The other keyword entries in Box
// (box_sizing, clear, float, ime_mode, overflow and visibility) pass an empty value.
definition = new PropDefinition("position", "System.String");
definition.DisplayName = "Position";
definition.Description = "Position";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> position_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "position", m_parentResolver, m_factory,false);
definition.Attributes = position_Attributes.ToArray();
properties.Add(definition);

// Offset entry matching bottom and left.
definition = new PropDefinition("right", "System.String");
definition.DisplayName = "Right";
definition.Description = "Right";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> right_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "right", m_parentResolver, m_factory,false);
definition.Attributes = right_Attributes.ToArray();
properties.Add(definition);

// Last of the four offset entries.
definition = new PropDefinition("top", "System.String");
definition.DisplayName = "Top";
definition.Description = "Top";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> top_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "top", m_parentResolver, m_factory,false);
definition.Attributes = top_Attributes.ToArray();
properties.Add(definition);

// Last entry in the Box subgroup. It is a keyword entry with SendToCss given an empty value.
definition = new PropDefinition("visibility", "System.String");
definition.DisplayName = "Visibility";
definition.Description = "Visibility";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Box";
List<Attribute> visibility_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "visibility", m_parentResolver, m_factory,false);
definition.Attributes = visibility_Attributes.ToArray();
properties.Add(definition);

// Start of the Classification subgroup. Display, the three list-style entries and white space all
// add SendToCss with an empty value and Export "true".
definition = new PropDefinition("display", "System.String");
definition.DisplayName = "Display";
definition.Description = "This property describes how/if an element is displayed on the canvas.";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Classification";
List<Attribute> display_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "display", m_parentResolver, m_factory,false);
definition.Attributes = display_Attributes.ToArray();
properties.Add(definition);

// LocalizableImageReference comes from the CaldaTro.Common.CustomTypes namespace rather than
// Themes.CustomTypes, and like the other custom types it leaves the converter name empty.
// Background_image uses the same type.
definition = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "ListStyleImage";
definition.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Classification";
List<Attribute> list_style_image_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "list_style_image", m_parentResolver, m_factory,false);
definition.Attributes = list_style_image_Attributes.ToArray();
properties.Add(definition);

// A keyword entry. Its description text repeats a url() format note, but the converter chosen here
// is the keyword converter, not a URL type.
definition = new PropDefinition("list_style_position", "System.String");
definition.DisplayName = "ListStylePosition";
definition.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Classification";
List<Attribute> list_style_position_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "list_style_position", m_parentResolver, m_factory,false);
definition.Attributes = list_style_position_Attributes.ToArray();
properties.Add(definition);

// Keyword entry with the same flags as the other two list-style entries.
definition = new PropDefinition("list_style_type", "System.String");
definition.DisplayName = "ListStyleType";
definition.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Classification";
List<Attribute> list_style_type_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "list_style_type", m_parentResolver, m_factory,false);
definition.Attributes = list_style_type_Attributes.ToArray();
properties.Add(definition);

// Last entry in the Classification subgroup.
definition = new PropDefinition("white_space", "System.String");
definition.DisplayName = "WhiteSpace";
definition.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Classification";
List<Attribute> white_space_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "white_space", m_parentResolver, m_factory,false);
definition.Attributes = white_space_Attributes.ToArray();
properties.Add(definition);

// The Extensions subgroup contains only this browser-prefixed entry. Its settings match box_sizing
// apart from the key, the text and the category.
definition = new PropDefinition("_moz_box_sizing", "System.String");
definition.DisplayName = "MozBoxSizing";
definition.Description = "MozBoxSizing";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Extensions";
List<Attribute> __moz_box_sizing_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory,false);
definition.Attributes = __moz_box_sizing_Attributes.ToArray();
properties.Add(definition);

// Start of the Defaults for ErrorViewer Control Properties subgroup, which runs through min_width.
// This is the first of the four entries whose SetResolvers call passes true.
definition = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Background Color";
definition.Description = "Sets the background color of an element.";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> background_color_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "background_color", m_parentResolver, m_factory,true);
definition.Attributes = background_color_Attributes.ToArray();
properties.Add(definition);

// Image entry of type LocalizableImageReference with SendToCss All. Its SetResolvers call passes
// false, unlike the background_color entry just above.
definition = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Background Image";
definition.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> background_image_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "background_image", m_parentResolver, m_factory,false);
definition.Attributes = background_image_Attributes.ToArray();
properties.Add(definition);

// Composite color for all four borders, of type MultipleColorType. It adds SilentReset and
// NoParent and no SendToCss or Export. The four per-side ColorType2 entries that follow each add
// SendToCss All and Export "true".
definition = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "BorderColor";
definition.Description = "Sets the color of the four borders.";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_color_Attributes = new List<Attribute>();
definition.AddFlag("SilentReset","");
definition.AddFlag("NoParent","");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_color", m_parentResolver, m_factory,false);
definition.Attributes = border_color_Attributes.ToArray();
properties.Add(definition);

// First of four side colors, in the order bottom, left, right, top. All four share the same type,
// converter, flags and category.
definition = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Border Bottom Color";
definition.Description = "Border Bottom Color";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_bottom_color_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory,false);
definition.Attributes = border_bottom_color_Attributes.ToArray();
properties.Add(definition);

// Same settings as border_bottom_color apart from the key and the text.
definition = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Border Left Color";
definition.Description = "Border Left Color";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_left_color_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_left_color", m_parentResolver, m_factory,false);
definition.Attributes = border_left_color_Attributes.ToArray();
properties.Add(definition);

// Same settings as border_bottom_color apart from the key and the text.
definition = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Border Right Color";
definition.Description = "Border Right Color";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_right_color_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_right_color", m_parentResolver, m_factory,false);
definition.Attributes = border_right_color_Attributes.ToArray();
properties.Add(definition);

// Last side color. Together with the three above, it follows the side order used by the border,
// margin and padding entries.
definition = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Border Top Color";
definition.Description = "Border Top Color";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_top_color_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_top_color", m_parentResolver, m_factory,false);
definition.Attributes = border_top_color_Attributes.ToArray();
properties.Add(definition);

// Keyword entry for all four borders. Its SetResolvers call passes true, like background_color,
// border_width and color.
definition = new PropDefinition("border_style", "System.String");
definition.DisplayName = "Border Style";
definition.Description = "Sets the style of the four borders.";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_style_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","ALL");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_style", m_parentResolver, m_factory,true);
definition.Attributes = border_style_Attributes.ToArray();
properties.Add(definition);

// Free-text width for all four borders. Its SetResolvers call passes true.
definition = new PropDefinition("border_width", "System.String");
definition.DisplayName = "Border Width";
definition.Description = "Sets the width of the four borders.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_width_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_width", m_parentResolver, m_factory,true);
definition.Attributes = border_width_Attributes.ToArray();
properties.Add(definition);

// A composite of type MultipleBRadiusType. Unlike the other composites, it adds no flags at all.
// The four corner entries after it each add SendToCss All and Export "true".
definition = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Border Radius";
definition.Description = "Sets the radius of the borders's corners.";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_radius_Attributes = new List<Attribute>();
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_radius", m_parentResolver, m_factory,false);
definition.Attributes = border_radius_Attributes.ToArray();
properties.Add(definition);

// First of four corner entries, all free text. All four carry identical description text, so only
// the key and display name tell them apart.
definition = new PropDefinition("border_top_left_radius", "System.String");
definition.DisplayName = "Top Left Radius";
definition.Description = "Sets the radius of the borders's corners.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_top_left_radius_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory,false);
definition.Attributes = border_top_left_radius_Attributes.ToArray();
properties.Add(definition);

// Same settings as border_top_left_radius apart from the key and display name.
definition = new PropDefinition("border_top_right_radius", "System.String");
definition.DisplayName = "Top Right Radius";
definition.Description = "Sets the radius of the borders's corners.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_top_right_radius_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory,false);
definition.Attributes = border_top_right_radius_Attributes.ToArray();
properties.Add(definition);

// Same settings as border_top_left_radius apart from the key and display name.
definition = new PropDefinition("border_bottom_right_radius", "System.String");
definition.DisplayName = "Bottom Right Radius";
definition.Description = "Sets the radius of the borders's corners.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_bottom_right_radius_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory,false);
definition.Attributes = border_bottom_right_radius_Attributes.ToArray();
properties.Add(definition);

// Last corner entry, following the order top-left, top-right, bottom-right, bottom-left.
definition = new PropDefinition("border_bottom_left_radius", "System.String");
definition.DisplayName = "Bottom Left Radius";
definition.Description = "Sets the radius of the borders's corners.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> border_bottom_left_radius_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory,false);
definition.Attributes = border_bottom_left_radius_Attributes.ToArray();
properties.Add(definition);

// Font composite of type ThemeFontType, with an empty converter name and no flags. It is followed
// by the separate family, size, style, variant and weight entries.
definition = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Font";
definition.Description = "Font";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> font_Attributes = new List<Attribute>();
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "font", m_parentResolver, m_factory,false);
definition.Attributes = font_Attributes.ToArray();
properties.Add(definition);

// The only entry that sets EditorTypeName. It names a FontFamilyEditor type from another assembly
// by string, while its converter stays StringConverter.
definition = new PropDefinition("font_family", "System.String");
definition.DisplayName = "FontFamily";
definition.Description = "FontFamily";
definition.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> font_family_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "font_family", m_parentResolver, m_factory,false);
definition.Attributes = font_family_Attributes.ToArray();
properties.Add(definition);

// Free-text font size with SendToCss given an empty value.
definition = new PropDefinition("font_size", "System.String");
definition.DisplayName = "FontSize";
definition.Description = "FontSize";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> font_size_Attributes = new List<Attribute>();
// The only entry that adds a DefaultLengthUnit flag. Its value is the text pt.
definition.AddFlag("DefaultLengthUnit","pt");
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "font_size", m_parentResolver, m_factory,false);
definition.Attributes = font_size_Attributes.ToArray();
properties.Add(definition);

// Keyword font entry with SendToCss given an empty value and Export "true".
definition = new PropDefinition("font_style", "System.String");
definition.DisplayName = "FontStyle";
definition.Description = "FontStyle";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> font_style_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "font_style", m_parentResolver, m_factory,false);
definition.Attributes = font_style_Attributes.ToArray();
properties.Add(definition);

// Same converter and flags as font_style.
definition = new PropDefinition("font_variant", "System.String");
definition.DisplayName = "FontVariant";
definition.Description = "FontVariant";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> font_variant_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "font_variant", m_parentResolver, m_factory,false);
definition.Attributes = font_variant_Attributes.ToArray();
properties.Add(definition);

// Same converter and flags as font_style.
definition = new PropDefinition("font_weight", "System.String");
definition.DisplayName = "FontWeight";
definition.Description = "FontWeight";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> font_weight_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "font_weight", m_parentResolver, m_factory,false);
definition.Attributes = font_weight_Attributes.ToArray();
properties.Add(definition);

// Keyword entry placed among the font entries, with the same flags as they have.
definition = new PropDefinition("text_decoration", "System.String");
definition.DisplayName = "TextDecoration";
definition.Description = "TextDecoration";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> text_decoration_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "text_decoration", m_parentResolver, m_factory,false);
definition.Attributes = text_decoration_Attributes.ToArray();
properties.Add(definition);

// The key is color but the display name is Forecolor. Among the ColorType2 entries that add
// SendToCss, this one passes an empty value, while background_color and the border side colors
// pass All. Its SetResolvers call passes true.
definition = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Forecolor";
definition.Description = "Forecolor";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> color_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "color", m_parentResolver, m_factory,true);
definition.Attributes = color_Attributes.ToArray();
properties.Add(definition);

// First of six size entries: height, max_height, min_height, width, max_width and min_width. Each
// is free text with SendToCss All and Export "true".
definition = new PropDefinition("height", "System.String");
definition.DisplayName = "Height";
definition.Description = "Height";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> height_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "height", m_parentResolver, m_factory,false);
definition.Attributes = height_Attributes.ToArray();
properties.Add(definition);

// The description lists the forms this value may take, but StringConverter accepts any text, so
// nothing in this code limits the value to those forms.
definition = new PropDefinition("max_height", "System.String");
definition.DisplayName = "Max-Height";
definition.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> max_height_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "max_height", m_parentResolver, m_factory,false);
definition.Attributes = max_height_Attributes.ToArray();
properties.Add(definition);

// Same settings as max_height apart from the key and the text.
definition = new PropDefinition("min_height", "System.String");
definition.DisplayName = "Min-Height";
definition.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> min_height_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "min_height", m_parentResolver, m_factory,false);
definition.Attributes = min_height_Attributes.ToArray();
properties.Add(definition);

// Same settings as height apart from the key and the text.
definition = new PropDefinition("width", "System.String");
definition.DisplayName = "Width";
definition.Description = "Width";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> width_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "width", m_parentResolver, m_factory,false);
definition.Attributes = width_Attributes.ToArray();
properties.Add(definition);

// Same shape as max_height, applied to width.
definition = new PropDefinition("max_width", "System.String");
definition.DisplayName = "Max-Width";
definition.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> max_width_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "max_width", m_parentResolver, m_factory,false);
definition.Attributes = max_width_Attributes.ToArray();
properties.Add(definition);

// Last entry in the Defaults subgroup.
definition = new PropDefinition("min_width", "System.String");
definition.DisplayName = "Min-Width";
definition.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Defaults for ErrorViewer Control Properties";
List<Attribute> min_width_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "min_width", m_parentResolver, m_factory,false);
definition.Attributes = min_width_Attributes.ToArray();
properties.Add(definition);

// The Mouse and Keyboard subgroup contains only this keyword entry.
definition = new PropDefinition("cursor", "System.String");
definition.DisplayName = "Cursor";
definition.Description = "Cursor";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Mouse and Keyboard";
List<Attribute> cursor_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "cursor", m_parentResolver, m_factory,false);
definition.Attributes = cursor_Attributes.ToArray();
properties.Add(definition);

// Start of the Text subgroup, which runs through shadow_color. Letter spacing is free text with
// SendToCss given an empty value.
definition = new PropDefinition("letter_spacing", "System.String");
definition.DisplayName = "LetterSpacing";
definition.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> letter_spacing_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "letter_spacing", m_parentResolver, m_factory,false);
definition.Attributes = letter_spacing_Attributes.ToArray();
properties.Add(definition);

// Keyword entry with the standard-values converter.
definition = new PropDefinition("text_align", "System.String");
definition.DisplayName = "TextAlign";
definition.Description = "Describes how text is aligned within the element.";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> text_align_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "text_align", m_parentResolver, m_factory,false);
definition.Attributes = text_align_Attributes.ToArray();
properties.Add(definition);

// Free-text entry with the same flags as letter_spacing.
definition = new PropDefinition("text_indent", "System.String");
definition.DisplayName = "TextIndent";
definition.Description = "Specifies the indentation that appears before the first formatted line.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> text_indent_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "text_indent", m_parentResolver, m_factory,false);
definition.Attributes = text_indent_Attributes.ToArray();
properties.Add(definition);

// Keyword entry with the same flags as text_align.
definition = new PropDefinition("text_transform", "System.String");
definition.DisplayName = "TextTransform";
definition.Description = "TextTransform";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> text_transform_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "text_transform", m_parentResolver, m_factory,false);
definition.Attributes = text_transform_Attributes.ToArray();
properties.Add(definition);

// Keyword entry. Its description explains the CSS behaviour, but the stored value is just the
// chosen keyword string.
definition = new PropDefinition("vertical_align", "System.String");
definition.DisplayName = "VerticalAlign";
definition.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> vertical_align_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "vertical_align", m_parentResolver, m_factory,false);
definition.Attributes = vertical_align_Attributes.ToArray();
properties.Add(definition);

// Free-text entry with the same flags as letter_spacing.
definition = new PropDefinition("word_spacing", "System.String");
definition.DisplayName = "WordSpacing";
definition.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> word_spacing_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "word_spacing", m_parentResolver, m_factory,false);
definition.Attributes = word_spacing_Attributes.ToArray();
properties.Add(definition);

// Keyword entry, and the last single-value text entry before the shadow group.
definition = new PropDefinition("text_overflow", "System.String");
definition.DisplayName = "Text Overflow";
definition.Description = "Specifies what should happen when text overflows the containing element";
definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> text_overflow_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "text_overflow", m_parentResolver, m_factory,false);
definition.Attributes = text_overflow_Attributes.ToArray();
properties.Add(definition);

// Text-shadow composite of type MultipleShadowType. It adds the same flags as box_shadow in a
// different order: SilentReset, NoParent, SendToCss All, Export "false" and SendDefaultToCss
// "true".
definition = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Text Shadow";
definition.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> text_shadow_Attributes = new List<Attribute>();
definition.AddFlag("SilentReset","");
definition.AddFlag("NoParent","");
definition.AddFlag("SendToCss","All");
definition.AddFlag("Export","false");
definition.AddFlag("SendDefaultToCss","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "text_shadow", m_parentResolver, m_factory,false);
definition.Attributes = text_shadow_Attributes.ToArray();
properties.Add(definition);

// First of four text-shadow components: horizontal, vertical, blur and color. Each adds
// ForceParent and Export "true". Unlike the box-shadow group, there is no spread or inset entry
// here.
definition = new PropDefinition("h_shadow", "System.String");
definition.DisplayName = "Horizontal Shadow";
definition.Description = "The position of the horizontal shadow. Negative values are allowed";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> h_shadow_Attributes = new List<Attribute>();
definition.AddFlag("ForceParent","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "h_shadow", m_parentResolver, m_factory,false);
definition.Attributes = h_shadow_Attributes.ToArray();
properties.Add(definition);

// Same settings as h_shadow apart from the key and the text.
definition = new PropDefinition("v_shadow", "System.String");
definition.DisplayName = "Vertical Shadow";
definition.Description = "The position of the vertical shadow. Negative values are allowed";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> v_shadow_Attributes = new List<Attribute>();
definition.AddFlag("ForceParent","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "v_shadow", m_parentResolver, m_factory,false);
definition.Attributes = v_shadow_Attributes.ToArray();
properties.Add(definition);

// Uses the key blur, distinct from the box-shadow boxblur key, so the two blur entries can coexist
// in one collection under different names.
definition = new PropDefinition("blur", "System.String");
definition.DisplayName = "Blur";
definition.Description = "The blur distance";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> blur_Attributes = new List<Attribute>();
definition.AddFlag("ForceParent","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "blur", m_parentResolver, m_factory,false);
definition.Attributes = blur_Attributes.ToArray();
properties.Add(definition);

// Color component for the text shadow, of type ColorType2 with an empty converter name, and with
// the same two flags as the other text-shadow components.
definition = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
definition.DisplayName = "Shadow Color";
definition.Description = "The color of the shadow.";
definition.ConverterTypeName = "";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Text";
List<Attribute> shadow_color_Attributes = new List<Attribute>();
definition.AddFlag("ForceParent","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "shadow_color", m_parentResolver, m_factory,false);
definition.Attributes = shadow_color_Attributes.ToArray();
properties.Add(definition);

// Last entry added, and the only one in the Advanced subgroup. It is a free-text string with
// SendToCss given an empty value and Export "true".
definition = new PropDefinition("customCssProperties", "System.String");
definition.DisplayName = "Custom Properties";
definition.Description = "Custom Properties";
definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
definition.ShouldSerializeType = "true";
definition.Category = "\\ErrorViewer Theme Style Properties\\Advanced";
List<Attribute> customCssProperties_Attributes = new List<Attribute>();
definition.AddFlag("SendToCss","");
definition.AddFlag("Export","true");
definition.Resolvers.SetResolvers("ErrorViewerClassThemeStyle", "customCssProperties", m_parentResolver, m_factory,false);
definition.Attributes = customCssProperties_Attributes.ToArray();
properties.Add(definition);

		}
	}
}
