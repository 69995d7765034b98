/*
 * Builds the property definitions for an embedded-page class theme style and adds them to a
 * caller-supplied PropDefinitionCollection. Accept first installs a context resolver obtained from
 * a shared factory. It then creates one PropDefinition per style property in a fixed sequence,
 * configures it and adds it to the collection. Every definition gets a name, an assembly-qualified
 * type name string, display text, a converter name, a backslash-separated category path, string
 * flags, and resolvers built from the same static factory and parent resolver. The loader keeps no
 * per-instance state, so all instances and all calls share those two objects. Definitions are
 * grouped by category: base style metadata, Box, Classification, Extensions, the ErrorViewer
 * defaults group, Mouse and Keyboard, Text and Advanced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Properties;
using System.Drawing;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Resolvers;
using System.Drawing.Design;
using CaldaTro.Common.Types;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The class declares no instance fields. Its only state is the two static fields below, so
	/// every instance configures a collection in exactly the same way.
	/// </summary>
	public sealed class EmbeddedPageClassThemeStyleDefinitionLoader : IDefinitionLoader 
	{
		/// <summary>
		/// Static initializers run once, when the type is initialized, and the result is shared by
		/// every loader instance. Accept uses this object in two places: to get the collection's
		/// context resolver, and as the factory argument of every SetResolvers call. Replacing it
		/// therefore changes resolution for all 85 definitions at once.
		/// </summary>
		private static IResolverFactory m_factory = new EmbeddedPageClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// A single parent resolver is handed to every SetResolvers call. The NoParent and
		/// ForceParent flags that some definitions carry sit next to it. How those flags change its
		/// use is decided by whatever reads the flags, not by this class.
		/// </summary>
		private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();
		
		/// <summary>
		/// Fills the given collection in place and returns nothing. A null collection throws a
		/// NullReferenceException on the first statement, before any definition is added. If an Add
		/// throws partway through, the definitions added before it stay in the collection, because
		/// nothing here removes them. A second call on the same collection repeats all 85 Add
		/// calls, and the collection's own Add decides what happens to names already present.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// This assignment comes before any Add, so the collection has its context resolver
			// before the first definition arrives. It overwrites any context resolver the
			// collection already held.
			properties.ContextResolver = m_factory.GetContextResolver();
			// One variable is reused for every definition. Each block assigns a new PropDefinition
			// before setting anything, so no settings carry over from the previous entry. The
			// earlier object stays reachable through the collection.
			PropDefinition propDef;
			
			// Every block follows the same sequence: construct with a name and a type name string,
			// set display text, converter, serialization marker and category, add flags, attach
			// resolvers, assign attributes, then Add. Type and converter names are plain strings,
			// so a misspelled name still compiles and only fails where the name is later resolved.
			propDef = new PropDefinition("ThemeStyleName", "System.String");
			propDef.DisplayName = "Name";
			propDef.Description = "Name";
			// The framework StringConverter is named by its full assembly-qualified string,
			// including version and token. The converter is not loaded here; the string is only
			// stored on the definition.
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType is assigned the text "true", not a bool. Every definition in
			// this method sets it the same way except ThemeStyleExternalClass.
			propDef.ShouldSerializeType = "true";
			// In the C# literal each pair of backslashes is one backslash, so the stored category
			// is \Base CSS Theme Style Properties, a one-level path. Later entries use two levels,
			// for example \EmbeddedPage Theme Style Properties\Box. All five base entries share
			// this exact string.
			propDef.Category = "\\Base CSS Theme Style Properties";
			// The list is created empty and nothing is added to it before ToArray, so Attributes
			// receives a zero-length array.
			List<Attribute> propAttributes25608 = new List<Attribute> { };

			// The arguments are an owner key shared by every entry, the property key, the shared
			// parent resolver, the shared factory and a bool. The property key repeats the
			// constructor's name as a separate literal. Renaming one without the other would key
			// the resolvers on a name no definition carries. The bool is false here and for every
			// definition except background_color, border_style, border_width and color.
			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			// Attributes are assigned after SetResolvers and before Add, the same order every
			// block uses.
			propDef.Attributes = propAttributes25608.ToArray();
			// Add is called once per block, in the order the blocks are written. The base metadata
			// entries go in first, ahead of all CSS-facing properties.
			properties.Add(propDef);

			// Same shape as the name entry: a string property in the base category with
			// StringConverter, no default value and no flags.
			propDef = new PropDefinition("ThemeStyleDescription", "System.String");
			propDef.DisplayName = "Description";
			propDef.Description = "Description";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Base CSS Theme Style Properties";
			List<Attribute> propAttributes25609 = new List<Attribute> { };

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25609.ToArray();
			properties.Add(propDef);

			// A boolean property paired with the framework BooleanConverter rather than
			// StringConverter, so the converter matches the System.Boolean type name.
			propDef = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			propDef.DisplayName = "CanRename";
			propDef.Description = "CanRename";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Base CSS Theme Style Properties";
			// One of only three definitions here that set DefaultValue. It holds the bool true,
			// boxed as an object.
			propDef.DefaultValue = true;
			List<Attribute> propAttributes25610 = new List<Attribute> { };

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25610.ToArray();
			properties.Add(propDef);

			// The only base-category entry that carries a flag (Export). It also sets a default
			// value, which the name, description and CanRename entries do not all do.
			propDef = new PropDefinition("ResponsiveRuleId", "System.String");
			propDef.DisplayName = "ResponsiveRuleId";
			propDef.Description = "ResponsiveRuleId";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\Base CSS Theme Style Properties";
			// DefaultValue is set to an empty string, a value of the same string type the
			// definition declares.
			propDef.DefaultValue = "";
			List<Attribute> propAttributes25611 = new List<Attribute> { };
			// AddFlag takes a key and a string value, so every flag value in this method is text.
			// Here Export gets the string "true".
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25611.ToArray();
			properties.Add(propDef);

			// Unlike every other definition in this method, this one never assigns
			// ShouldSerializeType, so it keeps whatever PropDefinition leaves there. It adds no
			// flags.
			propDef = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
			propDef.DisplayName = "External class";
			propDef.Description = "External class";
			propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category = "\\Base CSS Theme Style Properties";
			// The boxed bool false matches the System.Boolean type and the BooleanConverter above.
			propDef.DefaultValue = false;
			List<Attribute> propAttributes25613 = new List<Attribute> { };

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25613.ToArray();
			properties.Add(propDef);

			// First entry of the Box group, which runs through visibility and has 32 definitions.
			// The value is a plain string converted with StringConverter, so no CSS syntax is
			// checked in this method.
			propDef = new PropDefinition("border_bottom", "System.String");
			propDef.DisplayName = "Border Bottom";
			propDef.Description = "Border Bottom";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25614 = new List<Attribute> { };
			// Among Box entries, the four border sides, the offsets bottom, left, right and top,
			// the four margin sides, the four padding sides and position use SendToCss "All".
			// box_sizing, clear, float, ime_mode, overflow and visibility use an empty value. The
			// box-shadow components carry no SendToCss flag.
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_bottom", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25614.ToArray();
			properties.Add(propDef);

			// The four border sides (bottom, left, right, top) are identical apart from name and
			// display text. A change to one is normally mirrored in the other three to keep the
			// group consistent.
			propDef = new PropDefinition("border_left", "System.String");
			propDef.DisplayName = "Border Left";
			propDef.Description = "Border Left";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25617 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_left", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25617.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("border_right", "System.String");
			propDef.DisplayName = "Border Right";
			propDef.Description = "Border Right";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25620 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_right", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25620.ToArray();
			properties.Add(propDef);

			propDef = new PropDefinition("border_top", "System.String");
			propDef.DisplayName = "Border Top";
			propDef.Description = "Border Top";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25623 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_top", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25623.ToArray();
			properties.Add(propDef);

			// An offset entry. The other offsets, left, right and top, are added later in this
			// group, after ime_mode and position, not next to this one.
			propDef = new PropDefinition("bottom", "System.String");
			propDef.DisplayName = "Bottom";
			propDef.Description = "Bottom";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25626 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "bottom", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25626.ToArray();
			properties.Add(propDef);

			// A string property whose allowed values come from the standard-values converter named
			// below, not from StringConverter.
			propDef = new PropDefinition("box_sizing", "System.String");
			propDef.DisplayName = "BoxSizing";
			propDef.Description = "BoxSizing";
			// Converter from the Jalnora.Common.Properties assembly rather than System. The
			// values it offers are not listed in this definition.
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25629 = new List<Attribute> { };
			// The SendToCss key is still added; only its value is empty, unlike the "All" used on
			// the border and offset entries above.
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "box_sizing", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25629.ToArray();
			properties.Add(propDef);

			// A shorthand entry typed as MultipleBoxShadowType from the common assembly, with no
			// converter name. Six component entries follow: h_boxshadow, v_boxshadow, boxblur,
			// boxspread, boxshadow_color and boxshadow_inset. Each component carries ForceParent,
			// while this shorthand carries NoParent. Those six are the only ForceParent entries in
			// the Box group.
			propDef = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Box Shadow";
			propDef.Description = "Attaches one or more drop-shadows to the box";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25632 = new List<Attribute> { };
			// This entry gets five flags: SilentReset and NoParent with empty values, SendToCss
			// "All", SendDefaultToCss "true" and Export "false". Only this entry and text_shadow
			// carry SendDefaultToCss, and they are the only two with Export "false".
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("SendDefaultToCss", "true");
			propDef.AddFlag("Export", "false");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "box_shadow", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25632.ToArray();
			properties.Add(propDef);

			// The 'Required' wording exists only in the description text. The definition sets no
			// default and performs no validation of its own, and the value is an unchecked string.
			propDef = new PropDefinition("h_boxshadow", "System.String");
			propDef.DisplayName = "Horizontal";
			propDef.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25638 = new List<Attribute> { };
			// ForceParent is added here with an empty value. The same key appears on every
			// box-shadow and text-shadow component, in either order relative to Export.
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25638.ToArray();
			properties.Add(propDef);

			// The vertical counterpart of h_boxshadow, configured identically except for name and
			// text. Per the description, negative strings such as -3px are acceptable input.
			propDef = new PropDefinition("v_boxshadow", "System.String");
			propDef.DisplayName = "Vertical";
			propDef.Description = "Required. The position of the vertical shadow. Negative values are allowed";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25641 = new List<Attribute> { };
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25641.ToArray();
			properties.Add(propDef);

			// Distinct from the Text group's blur entry. The two share display name and
			// description and differ only in property name and category, so the grid shows both as
			// Blur under different headings.
			propDef = new PropDefinition("boxblur", "System.String");
			propDef.DisplayName = "Blur";
			propDef.Description = "The blur distance";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25644 = new List<Attribute> { };
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "boxblur", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25644.ToArray();
			properties.Add(propDef);

			// Spread component of the box shadow. Like the other components, it has
			// StringConverter, Export "true" and ForceParent, and no SendToCss.
			propDef = new PropDefinition("boxspread", "System.String");
			propDef.DisplayName = "Spread";
			propDef.Description = "The size of the shadow";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25647 = new List<Attribute> { };
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "boxspread", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25647.ToArray();
			properties.Add(propDef);

			// Typed as ColorType2 with an empty converter name, the same pairing used by
			// background_color, the four border side colors, color and shadow_color.
			propDef = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Color";
			propDef.Description = "The color of the shadow.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25650 = new List<Attribute> { };
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25650.ToArray();
			properties.Add(propDef);

			// The only box-shadow component using the standard-values converter instead of
			// StringConverter, so its input is chosen from that converter's values rather than
			// typed freely.
			propDef = new PropDefinition("boxshadow_inset", "System.String");
			propDef.DisplayName = "Inset";
			propDef.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25653 = new List<Attribute> { };
			propDef.AddFlag("Export", "true");
			propDef.AddFlag("ForceParent", "");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25653.ToArray();
			properties.Add(propDef);

			// A keyword property with the standard-values converter and an empty SendToCss value,
			// the same settings as float, ime_mode and overflow.
			propDef = new PropDefinition("clear", "System.String");
			propDef.DisplayName = "Clear";
			propDef.Description = "Specifies if an element allows floating elements on its sides.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25656 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "clear", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25656.ToArray();
			properties.Add(propDef);

			// The property name float is a C# keyword, but here it is only a string literal, so no
			// escaping is needed. The long description is display text only.
			propDef = new PropDefinition("float", "System.String");
			propDef.DisplayName = "Float";
			propDef.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25659 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "float", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25659.ToArray();
			properties.Add(propDef);

			// A keyword entry configured exactly like clear and float apart from name and text.
			propDef = new PropDefinition("ime_mode", "System.String");
			propDef.DisplayName = "ImeMode";
			propDef.Description = "ImeMode";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25662 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "ime_mode", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25662.ToArray();
			properties.Add(propDef);

			// A plain string offset with SendToCss "All", matching bottom, right and top.
			propDef = new PropDefinition("left", "System.String");
			propDef.DisplayName = "Left";
			propDef.Description = "Left";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25665 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "left", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25665.ToArray();
			properties.Add(propDef);

			// A shorthand typed as MultipleMarginType, flagged NoParent and SilentReset and given
			// neither SendToCss nor Export. The description restates the CSS shorthand rule. For
			// example, "10px 20px" gives top and bottom 10px and right and left 20px, and "5px"
			// gives all four sides 5px. The four margin side entries follow.
			propDef = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Margin";
			propDef.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25668 = new List<Attribute> { };
			// The same two flags as padding and border_color, written in the opposite order. Each
			// AddFlag call here is independent of the others.
			propDef.AddFlag("NoParent", "");
			propDef.AddFlag("SilentReset", "");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "margin", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25668.ToArray();
			properties.Add(propDef);

			// Margin side entries are plain strings with SendToCss "All" and Export "true". They
			// have no ForceParent, unlike the shadow components, even though they also sit under a
			// NoParent shorthand.
			propDef = new PropDefinition("margin_bottom", "System.String");
			propDef.DisplayName = "Margin Bottom";
			propDef.Description = "Margin Bottom";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25671 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "margin_bottom", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25671.ToArray();
			properties.Add(propDef);

			// The left margin, identical to the bottom entry apart from name and text.
			propDef = new PropDefinition("margin_left", "System.String");
			propDef.DisplayName = "Margin Left";
			propDef.Description = "Margin Left";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25674 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "margin_left", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25674.ToArray();
			properties.Add(propDef);

			// The right margin, set up the same way as the other margin sides.
			propDef = new PropDefinition("margin_right", "System.String");
			propDef.DisplayName = "Margin Right";
			propDef.Description = "Margin Right";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25677 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "margin_right", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25677.ToArray();
			properties.Add(propDef);

			// The top margin. It closes the margin set, which is added in bottom, left, right, top
			// order rather than CSS top-right-bottom-left order.
			propDef = new PropDefinition("margin_top", "System.String");
			propDef.DisplayName = "Margin Top";
			propDef.Description = "Margin Top";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25680 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "margin_top", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25680.ToArray();
			properties.Add(propDef);

			// A keyword entry with an empty SendToCss value, matching clear, float and ime_mode.
			propDef = new PropDefinition("overflow", "System.String");
			propDef.DisplayName = "Overflow";
			propDef.Description = "Overflow";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25683 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "overflow", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25683.ToArray();
			properties.Add(propDef);

			// A shorthand typed as MultiplePaddingType with the same flag set as margin. Its
			// description contains two CRLF sequences, so grid description panes show three
			// paragraphs.
			propDef = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Padding";
			propDef.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25686 = new List<Attribute> { };
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "padding", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25686.ToArray();
			properties.Add(propDef);

			// Padding side entries use display names without spaces (PaddingBottom), unlike the
			// margin sides (Margin Bottom). Otherwise they are configured the same way.
			propDef = new PropDefinition("padding_bottom", "System.String");
			propDef.DisplayName = "PaddingBottom";
			propDef.Description = "PaddingBottom";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25689 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "padding_bottom", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25689.ToArray();
			properties.Add(propDef);

			// The left padding, same settings as the other padding sides.
			propDef = new PropDefinition("padding_left", "System.String");
			propDef.DisplayName = "PaddingLeft";
			propDef.Description = "PaddingLeft";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25692 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "padding_left", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25692.ToArray();
			properties.Add(propDef);

			// The right padding, same settings as the other padding sides.
			propDef = new PropDefinition("padding_right", "System.String");
			propDef.DisplayName = "PaddingRight";
			propDef.Description = "PaddingRight";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25695 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "padding_right", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25695.ToArray();
			properties.Add(propDef);

			// The top padding and the last of the four padding sides.
			propDef = new PropDefinition("padding_top", "System.String");
			propDef.DisplayName = "PaddingTop";
			propDef.Description = "PaddingTop";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25698 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "padding_top", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25698.ToArray();
			properties.Add(propDef);

			// The one Box keyword entry that uses the standard-values converter together with
			// SendToCss "All" rather than an empty value.
			propDef = new PropDefinition("position", "System.String");
			propDef.DisplayName = "Position";
			propDef.Description = "Position";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25701 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "position", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25701.ToArray();
			properties.Add(propDef);

			// A plain string offset; see left for the shared configuration.
			propDef = new PropDefinition("right", "System.String");
			propDef.DisplayName = "Right";
			propDef.Description = "Right";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25704 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "right", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25704.ToArray();
			properties.Add(propDef);

			// A plain string offset, the last of the four offset entries.
			propDef = new PropDefinition("top", "System.String");
			propDef.DisplayName = "Top";
			propDef.Description = "Top";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25707 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "top", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25707.ToArray();
			properties.Add(propDef);

			// The last entry of the Box group: a keyword property with an empty SendToCss value.
			propDef = new PropDefinition("visibility", "System.String");
			propDef.DisplayName = "Visibility";
			propDef.Description = "Visibility";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Box";
			List<Attribute> propAttributes25710 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "visibility", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25710.ToArray();
			properties.Add(propDef);

			// First of the five Classification entries. All five use an empty SendToCss value with
			// Export "true".
			propDef = new PropDefinition("display", "System.String");
			propDef.DisplayName = "Display";
			propDef.Description = "This property describes how/if an element is displayed on the canvas.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Classification";
			List<Attribute> propAttributes25713 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "display", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25713.ToArray();
			properties.Add(propDef);

			// Typed as LocalizableImageReference, the same type used by background_image, with an
			// empty converter name.
			propDef = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "ListStyleImage";
			propDef.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Classification";
			List<Attribute> propAttributes25716 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "list_style_image", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25716.ToArray();
			properties.Add(propDef);

			// A keyword property with the standard-values converter, settings the same as
			// list_style_type.
			propDef = new PropDefinition("list_style_position", "System.String");
			propDef.DisplayName = "ListStylePosition";
			propDef.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Classification";
			List<Attribute> propAttributes25719 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "list_style_position", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25719.ToArray();
			properties.Add(propDef);

			// Its description refers to ListStyleImage, which is the display name of the
			// list_style_image entry above.
			propDef = new PropDefinition("list_style_type", "System.String");
			propDef.DisplayName = "ListStyleType";
			propDef.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Classification";
			List<Attribute> propAttributes25722 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "list_style_type", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25722.ToArray();
			properties.Add(propDef);

			// The last Classification entry. Its description lists normal, pre and nowrap, but the
			// converter, not this definition, decides which values are offered.
			propDef = new PropDefinition("white_space", "System.String");
			propDef.DisplayName = "WhiteSpace";
			propDef.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Classification";
			List<Attribute> propAttributes25725 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "white_space", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25725.ToArray();
			properties.Add(propDef);

			// The only entry in the Extensions category. The leading underscore is part of the
			// property name and must match the SetResolvers key below.
			propDef = new PropDefinition("_moz_box_sizing", "System.String");
			propDef.DisplayName = "MozBoxSizing";
			propDef.Description = "MozBoxSizing";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Extensions";
			List<Attribute> propAttributes25728 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25728.ToArray();
			properties.Add(propDef);

			// First of the 28 entries in the category for ErrorViewer control defaults. It is one
			// of the four definitions whose SetResolvers call passes true.
			propDef = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Background Color";
			propDef.Description = "Sets the background color of an element.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25731 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			// true here, while background_image, the next entry in the same category, passes
			// false.
			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			propDef.Attributes = propAttributes25731.ToArray();
			properties.Add(propDef);

			// An image reference sent to CSS with "All". Like list_style_image, it has no
			// converter name.
			propDef = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Background Image";
			propDef.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25734 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25734.ToArray();
			properties.Add(propDef);

			// A shorthand typed as MultipleColorType, flagged SilentReset and NoParent with no
			// SendToCss or Export. The four side colors that follow are ColorType2 entries with
			// SendToCss "All". Unlike the box-shadow components, they carry no ForceParent.
			propDef = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "BorderColor";
			propDef.Description = "Sets the color of the four borders.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25737 = new List<Attribute> { };
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_color", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25737.ToArray();
			properties.Add(propDef);

			// Each side color repeats the same settings: ColorType2, empty converter name,
			// SendToCss "All", Export "true".
			propDef = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Bottom Color";
			propDef.Description = "Border Bottom Color";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25740 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25740.ToArray();
			properties.Add(propDef);

			// The left border color, identical to the bottom color apart from name and text.
			propDef = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Left Color";
			propDef.Description = "Border Left Color";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25743 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_left_color", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25743.ToArray();
			properties.Add(propDef);

			// The right border color, same settings as the other sides.
			propDef = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Right Color";
			propDef.Description = "Border Right Color";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25746 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_right_color", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25746.ToArray();
			properties.Add(propDef);

			// The top border color, the last of the four sides.
			propDef = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Top Color";
			propDef.Description = "Border Top Color";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25749 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_top_color", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25749.ToArray();
			properties.Add(propDef);

			// A keyword property. Its SendToCss value is written "ALL", while other entries use
			// "All". It also passes true as the last SetResolvers argument.
			propDef = new PropDefinition("border_style", "System.String");
			propDef.DisplayName = "Border Style";
			propDef.Description = "Sets the style of the four borders.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25752 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "ALL");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_style", m_parentResolver, m_factory, true);
			propDef.Attributes = propAttributes25752.ToArray();
			properties.Add(propDef);

			// A plain string with StringConverter that passes true to SetResolvers, like
			// border_style and unlike the side widths, which have no separate entries here.
			propDef = new PropDefinition("border_width", "System.String");
			propDef.DisplayName = "Border Width";
			propDef.Description = "Sets the width of the four borders.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25755 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_width", m_parentResolver, m_factory, true);
			propDef.Attributes = propAttributes25755.ToArray();
			properties.Add(propDef);

			// A shorthand typed as MultipleBRadiusType. Unlike the other Multiple* shorthands it
			// adds no flags at all, neither NoParent nor SilentReset. The four corner entries
			// follow in top-left, top-right, bottom-right, bottom-left order.
			propDef = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Border Radius";
			propDef.Description = "Sets the radius of the borders's corners.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25758 = new List<Attribute> { };

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_radius", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25758.ToArray();
			properties.Add(propDef);

			// The corner entries are plain strings sent to CSS with "All". All four share one
			// description and differ only in name and display text.
			propDef = new PropDefinition("border_top_left_radius", "System.String");
			propDef.DisplayName = "Top Left Radius";
			propDef.Description = "Sets the radius of the borders's corners.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25759 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25759.ToArray();
			properties.Add(propDef);

			// The top-right corner, configured like the top-left one.
			propDef = new PropDefinition("border_top_right_radius", "System.String");
			propDef.DisplayName = "Top Right Radius";
			propDef.Description = "Sets the radius of the borders's corners.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25762 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25762.ToArray();
			properties.Add(propDef);

			// The bottom-right corner, configured like the other corners.
			propDef = new PropDefinition("border_bottom_right_radius", "System.String");
			propDef.DisplayName = "Bottom Right Radius";
			propDef.Description = "Sets the radius of the borders's corners.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25765 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25765.ToArray();
			properties.Add(propDef);

			// The bottom-left corner, the last of the four.
			propDef = new PropDefinition("border_bottom_left_radius", "System.String");
			propDef.DisplayName = "Bottom Left Radius";
			propDef.Description = "Sets the radius of the borders's corners.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25768 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25768.ToArray();
			properties.Add(propDef);

			// Typed as ThemeFontType with no converter name and no flags. The separate font_*
			// entries that follow carry their own SendToCss and Export flags.
			propDef = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Font";
			propDef.Description = "Font";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25771 = new List<Attribute> { };

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "font", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25771.ToArray();
			properties.Add(propDef);

			// The only definition here that sets EditorTypeName. It is assigned before
			// ConverterTypeName, and both strings are stored for later lookup by whatever shows
			// the property.
			propDef = new PropDefinition("font_family", "System.String");
			propDef.DisplayName = "FontFamily";
			propDef.Description = "FontFamily";
			propDef.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25772 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "font_family", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25772.ToArray();
			properties.Add(propDef);

			// A free-text string with StringConverter. It is the only definition carrying a
			// DefaultLengthUnit flag, with value "pt".
			propDef = new PropDefinition("font_size", "System.String");
			propDef.DisplayName = "FontSize";
			propDef.Description = "FontSize";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25775 = new List<Attribute> { };
			// DefaultLengthUnit is added before SendToCss and Export. Like every flag value, "pt"
			// is stored as text.
			propDef.AddFlag("DefaultLengthUnit", "pt");
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "font_size", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25775.ToArray();
			properties.Add(propDef);

			// Font keyword entries (style, variant, weight) all use the standard-values converter
			// with an empty SendToCss value and Export "true".
			propDef = new PropDefinition("font_style", "System.String");
			propDef.DisplayName = "FontStyle";
			propDef.Description = "FontStyle";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25779 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "font_style", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25779.ToArray();
			properties.Add(propDef);

			// Configured the same as font_style apart from name and text.
			propDef = new PropDefinition("font_variant", "System.String");
			propDef.DisplayName = "FontVariant";
			propDef.Description = "FontVariant";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25782 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "font_variant", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25782.ToArray();
			properties.Add(propDef);

			// Configured the same as font_style apart from name and text.
			propDef = new PropDefinition("font_weight", "System.String");
			propDef.DisplayName = "FontWeight";
			propDef.Description = "FontWeight";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25785 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "font_weight", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25785.ToArray();
			properties.Add(propDef);

			// A keyword entry configured like the font entries, placed in the same category.
			propDef = new PropDefinition("text_decoration", "System.String");
			propDef.DisplayName = "TextDecoration";
			propDef.Description = "TextDecoration";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25788 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "text_decoration", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25788.ToArray();
			properties.Add(propDef);

			// The property name is color, but the grid shows Forecolor. It passes true to
			// SetResolvers and uses an empty SendToCss value, whereas background_color uses "All".
			propDef = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Forecolor";
			propDef.Description = "Forecolor";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25791 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "color", m_parentResolver, m_factory, true);
			propDef.Attributes = propAttributes25791.ToArray();
			properties.Add(propDef);

			// The sizing entries height, max_height, min_height, width, max_width and min_width
			// are plain strings with SendToCss "All" and Export "true".
			propDef = new PropDefinition("height", "System.String");
			propDef.DisplayName = "Height";
			propDef.Description = "Height";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25794 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "height", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25794.ToArray();
			properties.Add(propDef);

			// Its description lists length, percentage, none or inherit. The string is not checked
			// against that list here.
			propDef = new PropDefinition("max_height", "System.String");
			propDef.DisplayName = "Max-Height";
			propDef.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25797 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "max_height", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25797.ToArray();
			properties.Add(propDef);

			// Unlike max_height, its description omits 'none'. As with the other sizing entries,
			// the text is only descriptive.
			propDef = new PropDefinition("min_height", "System.String");
			propDef.DisplayName = "Min-Height";
			propDef.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25800 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "min_height", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25800.ToArray();
			properties.Add(propDef);

			// Width entries mirror the height entries one for one, in the same order: plain, max,
			// min.
			propDef = new PropDefinition("width", "System.String");
			propDef.DisplayName = "Width";
			propDef.Description = "Width";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25803 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "width", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25803.ToArray();
			properties.Add(propDef);

			// Max-width, paired with max_height and configured the same way.
			propDef = new PropDefinition("max_width", "System.String");
			propDef.DisplayName = "Max-Width";
			propDef.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25806 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "max_width", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25806.ToArray();
			properties.Add(propDef);

			// Min-width, the last entry of the ErrorViewer defaults category.
			propDef = new PropDefinition("min_width", "System.String");
			propDef.DisplayName = "Min-Width";
			propDef.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Defaults for ErrorViewer Control Properties";
			List<Attribute> propAttributes25809 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "min_width", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25809.ToArray();
			properties.Add(propDef);

			// The only entry in the Mouse and Keyboard category: a keyword property with an empty
			// SendToCss value.
			propDef = new PropDefinition("cursor", "System.String");
			propDef.DisplayName = "Cursor";
			propDef.Description = "Cursor";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Mouse and Keyboard";
			List<Attribute> propAttributes25812 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "cursor", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25812.ToArray();
			properties.Add(propDef);

			// First of the 12 Text entries. It is free text via StringConverter with an empty
			// SendToCss value.
			propDef = new PropDefinition("letter_spacing", "System.String");
			propDef.DisplayName = "LetterSpacing";
			propDef.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25815 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "letter_spacing", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25815.ToArray();
			properties.Add(propDef);

			// A keyword property with the standard-values converter and an empty SendToCss value.
			propDef = new PropDefinition("text_align", "System.String");
			propDef.DisplayName = "TextAlign";
			propDef.Description = "Describes how text is aligned within the element.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25818 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "text_align", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25818.ToArray();
			properties.Add(propDef);

			// Free text, like letter_spacing, so an indent such as 2em is stored as the string
			// "2em".
			propDef = new PropDefinition("text_indent", "System.String");
			propDef.DisplayName = "TextIndent";
			propDef.Description = "Specifies the indentation that appears before the first formatted line.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25821 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "text_indent", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25821.ToArray();
			properties.Add(propDef);

			// A keyword property configured like text_align.
			propDef = new PropDefinition("text_transform", "System.String");
			propDef.DisplayName = "TextTransform";
			propDef.Description = "TextTransform";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25824 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "text_transform", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25824.ToArray();
			properties.Add(propDef);

			// A keyword property. The long description is display text only and does not affect
			// conversion.
			propDef = new PropDefinition("vertical_align", "System.String");
			propDef.DisplayName = "VerticalAlign";
			propDef.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25827 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "vertical_align", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25827.ToArray();
			properties.Add(propDef);

			// Free text with StringConverter, configured like letter_spacing.
			propDef = new PropDefinition("word_spacing", "System.String");
			propDef.DisplayName = "WordSpacing";
			propDef.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25830 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "word_spacing", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25830.ToArray();
			properties.Add(propDef);

			// A keyword property and the last plain Text entry before the text-shadow set.
			propDef = new PropDefinition("text_overflow", "System.String");
			propDef.DisplayName = "Text Overflow";
			propDef.Description = "Specifies what should happen when text overflows the containing element";
			propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25833 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "text_overflow", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25833.ToArray();
			properties.Add(propDef);

			// A shorthand typed as MultipleShadowType. It has the same five flags as box_shadow,
			// added with Export before SendDefaultToCss. It is followed by four ForceParent
			// components: h_shadow, v_shadow, blur and shadow_color. Unlike the box shadow, it has
			// no spread or inset component.
			propDef = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Text Shadow";
			propDef.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25836 = new List<Attribute> { };
			propDef.AddFlag("SilentReset", "");
			propDef.AddFlag("NoParent", "");
			propDef.AddFlag("SendToCss", "All");
			propDef.AddFlag("Export", "false");
			propDef.AddFlag("SendDefaultToCss", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "text_shadow", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25836.ToArray();
			properties.Add(propDef);

			// A text-shadow component: a free-text string with ForceParent and Export "true" and
			// no SendToCss, the same settings as h_boxshadow.
			propDef = new PropDefinition("h_shadow", "System.String");
			propDef.DisplayName = "Horizontal Shadow";
			propDef.Description = "The position of the horizontal shadow. Negative values are allowed";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25842 = new List<Attribute> { };
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "h_shadow", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25842.ToArray();
			properties.Add(propDef);

			// The vertical text-shadow component. Negative strings such as -1px are described as
			// allowed.
			propDef = new PropDefinition("v_shadow", "System.String");
			propDef.DisplayName = "Vertical Shadow";
			propDef.Description = "The position of the vertical shadow. Negative values are allowed";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25845 = new List<Attribute> { };
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "v_shadow", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25845.ToArray();
			properties.Add(propDef);

			// Keyed blur, not textblur. The Box group's equivalent is keyed boxblur, so the two
			// stay distinct.
			propDef = new PropDefinition("blur", "System.String");
			propDef.DisplayName = "Blur";
			propDef.Description = "The blur distance";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25848 = new List<Attribute> { };
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "blur", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25848.ToArray();
			properties.Add(propDef);

			// A ColorType2 entry like boxshadow_color, with ForceParent. It is the last of the
			// text-shadow components.
			propDef = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName = "Shadow Color";
			propDef.Description = "The color of the shadow.";
			propDef.ConverterTypeName = "";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Text";
			List<Attribute> propAttributes25851 = new List<Attribute> { };
			propDef.AddFlag("ForceParent", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "shadow_color", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25851.ToArray();
			properties.Add(propDef);

			// The last definition and the only one in the Advanced category. Its name is
			// camelCase, unlike the underscore-separated names above, and the SetResolvers key
			// below repeats it exactly.
			propDef = new PropDefinition("customCssProperties", "System.String");
			propDef.DisplayName = "Custom Properties";
			propDef.Description = "Custom Properties";
			propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType = "true";
			propDef.Category = "\\EmbeddedPage Theme Style Properties\\Advanced";
			List<Attribute> propAttributes25854 = new List<Attribute> { };
			propDef.AddFlag("SendToCss", "");
			propDef.AddFlag("Export", "true");

			propDef.Resolvers.SetResolvers("EmbeddedPageClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
			propDef.Attributes = propAttributes25854.ToArray();
			// After this Add, Accept returns and the collection holds all 85 definitions in the
			// order written, plus the context resolver set at the start.
			properties.Add(propDef);
		}
	}
}
