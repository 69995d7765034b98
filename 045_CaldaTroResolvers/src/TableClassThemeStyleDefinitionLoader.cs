/*
 * Builds the property schema for a table-class theme style by filling a PropDefinitionCollection
 * with one PropDefinition per editable property. Accept first installs a context resolver from the
 * shared factory. It then repeats one fixed recipe per property: create the definition, set its
 * display text, converter name, serialization marker and category path, add string flags, attach
 * resolvers, assign an empty attribute array, and add it to the collection. Two static resolver
 * objects are shared by every definition and every call. Most entries map to CSS properties, while
 * a few composite types group component entries that carry ForceParent.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using System.Drawing;
using CaldaTro.Common.TypeConverters;
using CaldaTro.Common.Objects.Themes;
using System.ComponentModel;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Stateless apart from its two static fields, so any number of instances produce identical
    /// definitions; the class exists to be handed to code that takes an IDefinitionLoader and calls
    /// Accept.
    /// </summary>
    public sealed class TableClassThemeStyleDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Built once per AppDomain when the type is first used, then shared by every Accept call.
        /// It supplies the collection's context resolver and is also handed to every SetResolvers
        /// call, so replacing it changes resolution for all table-class theme style properties at
        /// once.
        /// </summary>
        private static IResolverFactory m_factory = new TableClassThemeStylePropertyResolverFactory();
        /// <summary>
        /// The one parent resolver passed to every SetResolvers call in Accept; like m_factory it
        /// is static, so every definition from every call holds the same instance.
        /// </summary>
        private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();

        /// <summary>
        /// Appends definitions to the caller's collection and returns nothing. The collection must
        /// not be null, because its ContextResolver is assigned before anything else. Each call
        /// creates fresh PropDefinition objects. Whether a second call on the same collection
        /// replaces or duplicates entries depends on PropDefinitionCollection.Add, not on this
        /// method.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
			// Set before any definition is added, so the collection already carries the factory's
			// context resolver while the definitions below are being built and attached.
			properties.ContextResolver = m_factory.GetContextResolver();
			
			// One variable is reused for every definition; each block assigns a new PropDefinition
			// before touching it, so nothing carries over from the previous block except through
			// the collection.
			PropDefinition p = null;
			// Reset to a new empty list in every block and never filled, so each definition's
			// Attributes ends up as a zero-length array rather than null.
			List<Attribute> attrs;

			//ThemeStyle
			p = new PropDefinition("ThemeStyleName", "System.String");
			// The five entries in the base category describe the theme style record itself, not
			// CSS output: none of them gets a SendToCss flag, and only ResponsiveRuleId is marked
			// for export.
			p.DisplayName = "Name";
			p.Description = "Name";
			// Converters are named by assembly-qualified type name strings, not Type objects, so
			// this assembly never loads them here; a misspelled name only shows up when the
			// consumer tries to resolve it.
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType is a string, not a bool, so it is written as the literal "true"
			// in every entry that sets it.
			p.ShouldSerializeType = "true";
			// Category paths start with a backslash and use backslashes to nest, written doubled
			// because these are ordinary C# literals; this one is the single-level path used by
			// all five base entries.
			p.Category = "\\Base CSS Theme Style Properties";
			attrs = new List<Attribute>();
			// The first argument names the style kind and the second repeats the definition's own
			// name, as in every block below; the trailing false is the same in all but three
			// entries (background_color, border_style and border_width).
			p.Resolvers.SetResolvers("TableClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			// Attributes is assigned after SetResolvers in every block; the order does not matter
			// here because the array is always empty.
			p.Attributes = attrs.ToArray();
			// Added only after every property is set, so the collection never holds a
			// half-configured definition.
			properties.Add(p);

			p = new PropDefinition("ThemeStyleDescription", "System.String");
			p.DisplayName = "Description";
			p.Description = "Description";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Base CSS Theme Style Properties";
			attrs = new List<Attribute>();
			p.Resolvers.SetResolvers("TableClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			p.DisplayName = "CanRename";
			p.Description = "CanRename";
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Base CSS Theme Style Properties";
			// One of only three definitions in this method with an explicit DefaultValue; a boxed
			// bool true, matching the System.Boolean type named above.
			p.DefaultValue = true;
			attrs = new List<Attribute>();
			p.Resolvers.SetResolvers("TableClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// A string default of "" is given here, where most string entries below leave
			// DefaultValue unset.
			p = new PropDefinition("ResponsiveRuleId", "System.String");
			p.DisplayName = "ResponsiveRuleId";
			p.Description = "ResponsiveRuleId";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Base CSS Theme Style Properties";
			p.DefaultValue = "";
			attrs = new List<Attribute>();
			// Export is the only flag on this base entry; the other four base definitions get no
			// flags at all.
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Unlike its neighbours this entry sets no ShouldSerializeType, so it keeps whatever
			// value a new PropDefinition starts with. It also gets no flags, and its explicit
			// default is boxed false.
			p = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
			p.DisplayName = "External class";
			p.Description = "External class";
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\Base CSS Theme Style Properties";
			p.DefaultValue = false;
			attrs = new List<Attribute>();
			p.Resolvers.SetResolvers("TableClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// From here on, categories fall under the table theme style root, and most entries get
			// both a SendToCss and an Export flag.
			p = new PropDefinition("background_attachment", "System.String");
			p.DisplayName = "BackgroundAttachment";
			p.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
			// StandardValuesConverter is used for keyword-valued CSS properties; free-text values
			// such as lengths or positions use StringConverter instead, as in the next entry.
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Background";
			attrs = new List<Attribute>();
			// SendToCss carries an empty value here. Other entries pass "All" or a list of row
			// kinds, so the value, not just the flag's presence, differs between groups of
			// properties.
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "background_attachment", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("background_position", "System.String");
			p.DisplayName = "Background Position";
			p.Description = "Background Position";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Background";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "background_position", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("background_repeat", "System.String");
			p.DisplayName = "BackgroundRepeat";
			p.Description = "If a background image is specified, the value of this property determines how/if the image is repeated.";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Background";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "background_repeat", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// The four border side entries share one shape: StringConverter, the Box category,
			// SendToCss "All" and Export "true".
			p = new PropDefinition("border_bottom", "System.String");
			p.DisplayName = "Border Bottom";
			p.Description = "Border Bottom";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			// "All" is the most common non-empty SendToCss value; it is used for the box offsets,
			// borders, margins, paddings and sizes.
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_bottom", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("border_left", "System.String");
			p.DisplayName = "Border Left";
			p.Description = "Border Left";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_left", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("border_right", "System.String");
			p.DisplayName = "Border Right";
			p.Description = "Border Right";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_right", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("border_top", "System.String");
			p.DisplayName = "Border Top";
			p.Description = "Border Top";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_top", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Offset entries (bottom, left, right, top) are plain strings, so any unit or keyword
			// text is accepted at this level.
			p = new PropDefinition("bottom", "System.String");
			p.DisplayName = "Bottom";
			p.Description = "Bottom";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "bottom", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// box_sizing shares its keyword converter and flags with the _moz_box_sizing entry
			// later in the Extensions category, but the two are separate definitions with separate
			// resolvers.
			p = new PropDefinition("box_sizing", "System.String");
			p.DisplayName = "BoxSizing";
			p.Description = "BoxSizing";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "box_sizing", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// A composite type rather than a string, named together with its assembly in the type
			// string; ConverterTypeName is left empty, leaving converter choice to the consumer.
			p = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Box Shadow";
			p.Description = "Attaches one or more drop-shadows to the box";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			// Composite entries get SilentReset and NoParent, while their component entries
			// (h_boxshadow through boxshadow_inset) get ForceParent instead.
			p.AddFlag("SilentReset", "");
			p.AddFlag("NoParent", "");
			p.AddFlag("SendToCss", "All");
			// SendDefaultToCss appears only on the two shadow composites, box_shadow and
			// text_shadow, each next to SendToCss "All".
			p.AddFlag("SendDefaultToCss", "true");
			// Export is "false" here while each box shadow component is exported with "true".
			p.AddFlag("Export", "false");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "box_shadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Box shadow component: it has ForceParent and Export but no SendToCss flag. The
			// composite box_shadow entry above carries SendToCss "All".
			p = new PropDefinition("h_boxshadow", "System.String");
			p.DisplayName = "Horizontal";
			p.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Same shape as h_boxshadow; only the name, display text and description differ.
			p = new PropDefinition("v_boxshadow", "System.String");
			p.DisplayName = "Vertical";
			p.Description = "Required. The position of the vertical shadow. Negative values are allowed";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Flags are added in the order Export then ForceParent here, the reverse of the two
			// entries above; the same two flags end up on the definition either way.
			p = new PropDefinition("boxblur", "System.String");
			p.DisplayName = "Blur";
			p.Description = "The blur distance";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("Export", "true");
			p.AddFlag("ForceParent", "");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "boxblur", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("boxspread", "System.String");
			p.DisplayName = "Spread";
			p.Description = "The size of the shadow";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("Export", "true");
			p.AddFlag("ForceParent", "");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "boxspread", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// ColorType2 is the single-color custom type used for every individual color in this
			// file; the multi-side border_color uses MultipleColorType instead.
			p = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Color";
			p.Description = "The color of the shadow.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("Export", "true");
			p.AddFlag("ForceParent", "");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// The only box shadow component with a keyword converter; the offsets, blur and spread
			// are free strings.
			p = new PropDefinition("boxshadow_inset", "System.String");
			p.DisplayName = "Inset";
			p.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("Export", "true");
			p.AddFlag("ForceParent", "");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// clear and float are the only Box entries that use SendToCss "" with a keyword
			// converter; position uses the same converter but sends "All".
			p = new PropDefinition("clear", "System.String");
			p.DisplayName = "Clear";
			p.Description = "Specifies if an element allows floating elements on its sides.";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "clear", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("float", "System.String");
			p.DisplayName = "Float";
			p.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "float", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// ime_mode is a keyword property in the Box category with the same flag pair as clear
			// and float.
			p = new PropDefinition("ime_mode", "System.String");
			p.DisplayName = "ImeMode";
			p.Description = "ImeMode";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "ime_mode", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Same shape as the other offset entries: string value, SendToCss "All", exported.
			p = new PropDefinition("left", "System.String");
			p.DisplayName = "Left";
			p.Description = "Left";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "left", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Shorthand composite for the four margin entries that follow. Unlike box_shadow it
			// gets no SendToCss and no Export flag, only NoParent and SilentReset.
			p = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Margin";
			p.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("NoParent", "");
			p.AddFlag("SilentReset", "");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "margin", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// The per-side margin entries are plain strings with SendToCss "All" and Export
			// "true"; they are the ones flagged for CSS, while the margin composite above is not.
			p = new PropDefinition("margin_bottom", "System.String");
			p.DisplayName = "Margin Bottom";
			p.Description = "Margin Bottom";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "margin_bottom", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);


			// Same shape as margin_bottom; only the side differs.
			p = new PropDefinition("margin_left", "System.String");
			p.DisplayName = "Margin Left";
			p.Description = "Margin Left";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "margin_left", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("margin_right", "System.String");
			p.DisplayName = "Margin Right";
			p.Description = "Margin Right";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "margin_right", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("margin_top", "System.String");
			p.DisplayName = "Margin Top";
			p.Description = "Margin Top";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "margin_top", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// overflow uses the keyword converter with SendToCss "" like most keyword entries in
			// Box; position is the exception that sends "All".
			p = new PropDefinition("overflow", "System.String");
			p.DisplayName = "Overflow";
			p.Description = "Overflow";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "overflow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Padding composite, mirroring margin: NoParent and SilentReset, with no SendToCss or
			// Export, while the four padding side entries that follow carry both.
			p = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Padding";
			p.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SilentReset", "");
			p.AddFlag("NoParent", "");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "padding", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Display names for the padding sides are written without spaces, unlike the margin
			// sides; only the label differs, since the definition name is snake_case in both
			// groups.
			p = new PropDefinition("padding_bottom", "System.String");
			p.DisplayName = "PaddingBottom";
			p.Description = "PaddingBottom";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "padding_bottom", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("padding_left", "System.String");
			p.DisplayName = "PaddingLeft";
			p.Description = "PaddingLeft";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "padding_left", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("padding_right", "System.String");
			p.DisplayName = "PaddingRight";
			p.Description = "PaddingRight";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "padding_right", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("padding_top", "System.String");
			p.DisplayName = "PaddingTop";
			p.Description = "PaddingTop";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "padding_top", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// A keyword converter paired with SendToCss "All", where other keyword entries in this
			// category use "".
			p = new PropDefinition("position", "System.String");
			p.DisplayName = "Position";
			p.Description = "Position";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "position", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("right", "System.String");
			p.DisplayName = "Right";
			p.Description = "Right";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "right", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("top", "System.String");
			p.DisplayName = "Top";
			p.Description = "Top";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "top", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// z_index is a string with StringConverter, so numeric text is not checked by the
			// converter named here.
			p = new PropDefinition("z_index", "System.String");
			p.DisplayName = "Z-Index";
			p.Description = "Z-Index";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "z_index", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// visibility follows the keyword pattern: StandardValuesConverter, SendToCss "",
			// Export "true".
			p = new PropDefinition("visibility", "System.String");
			p.DisplayName = "Visibility";
			p.Description = "Visibility";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Box";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "visibility", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Start of the Classification category; all its entries use SendToCss "" and Export
			// "true".
			p = new PropDefinition("display", "System.String");
			p.DisplayName = "Display";
			p.Description = "This property describes how/if an element is displayed on the canvas.";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Classification";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "display", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Image reference type from CaldaTro.Common.CustomTypes, a different namespace from
			// the theme custom types; as with other custom types, ConverterTypeName is empty.
			p = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "ListStyleImage";
			p.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Classification";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "list_style_image", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// A keyword entry with the same converter and flags as list_style_type.
			p = new PropDefinition("list_style_position", "System.String");
			p.DisplayName = "ListStylePosition";
			p.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Classification";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "list_style_position", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("list_style_type", "System.String");
			p.DisplayName = "ListStyleType";
			p.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Classification";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "list_style_type", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Last Classification entry; it has the same keyword shape as the others in that
			// category.
			p = new PropDefinition("white_space", "System.String");
			p.DisplayName = "WhiteSpace";
			p.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Classification";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "white_space", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);


			// The only entry in the Extensions category, with the same converter and flags as
			// box_sizing.
			p = new PropDefinition("_moz_box_sizing", "System.String");
			p.DisplayName = "MozBoxSizing";
			p.Description = "MozBoxSizing";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Extensions";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// First entry in the Defaults for Table Control Properties category, which holds the
			// colors, border, radius, line font and size settings.
			p = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Background Color";
			p.Description = "Sets the background color of an element.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			// The trailing argument is true here, one of the three entries that pass true (with
			// border_style and border_width); every other SetResolvers call passes false.
			p.Resolvers.SetResolvers("TableClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Uses the same image reference type as list_style_image but sends "All" to CSS
			// instead of "".
			p = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Background Image";
			p.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Four-side color composite with the composite flag pair NoParent and SilentReset and
			// no SendToCss or Export; the per-side ColorType2 entries that follow carry both.
			p = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "BorderColor";
			p.Description = "Sets the color of the four borders.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SilentReset", "");
			p.AddFlag("NoParent", "");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Each side color is a ColorType2 entry with SendToCss "All" and Export "true"; the
			// four share everything but name and label.
			p = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Border Bottom Color";
			p.Description = "Border Bottom Color";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Border Left Color";
			p.Description = "Border Left Color";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_left_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Border Right Color";
			p.Description = "Border Right Color";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_right_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Border Top Color";
			p.Description = "Border Top Color";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_top_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// A keyword entry that sends its value to CSS under the uppercase "ALL" literal and
			// passes true as the final SetResolvers argument.
			p = new PropDefinition("border_style", "System.String");
			p.DisplayName = "Border Style";
			p.Description = "Sets the style of the four borders.";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "ALL");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_style", m_parentResolver, m_factory, true);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// The third and last definition passing true to SetResolvers; the value is a plain
			// string handled by StringConverter.
			p = new PropDefinition("border_width", "System.String");
			p.DisplayName = "Border Width";
			p.Description = "Sets the width of the four borders.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_width", m_parentResolver, m_factory, true);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// A composite radius type that, unlike the other composites, gets no flags at all: no
			// NoParent, SilentReset, SendToCss or Export.
			p = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Border Radius";
			p.Description = "Sets the radius of the borders's corners.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_radius", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Per-corner radius entries are strings with SendToCss "All" and Export "true". All
			// four share the same description text, so only the display name tells them apart.
			p = new PropDefinition("border_top_left_radius", "System.String");
			p.DisplayName = "Top Left Radius";
			p.Description = "Sets the radius of the borders's corners.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("border_top_right_radius", "System.String");
			p.DisplayName = "Top Right Radius";
			p.Description = "Sets the radius of the borders's corners.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("border_bottom_right_radius", "System.String");
			p.DisplayName = "Bottom Right Radius";
			p.Description = "Sets the radius of the borders's corners.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("border_bottom_left_radius", "System.String");
			p.DisplayName = "Bottom Left Radius";
			p.Description = "Sets the radius of the borders's corners.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Composite font type grouping the lines_font_* entries that follow. Like
			// border_radius it gets no flags.
			p = new PropDefinition("lines_font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeLinesFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Lines Font";
			p.Description = "Lines Font";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.Resolvers.SetResolvers("TableClassThemeStyle", "lines_font", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("lines_font_family", "System.String");
			p.DisplayName = "FontFamily";
			p.Description = "FontFamily";
			// The only definition here that sets EditorTypeName, pointing to a font family editor
			// in another assembly by its qualified name string.
			p.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			// Line font entries send to a list of row kinds instead of "All"; the value is one
			// comma-separated string, not several flags.
			p.AddFlag("SendToCss", "Even,Odd,Uniform");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "lines_font_family", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("lines_font_size", "System.String");
			p.DisplayName = "FontSize";
			p.Description = "FontSize";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			// DefaultLengthUnit "pt" appears only on this entry, so among the line font settings
			// only the size carries a unit hint.
			p.AddFlag("DefaultLengthUnit", "pt");
			p.AddFlag("SendToCss", "Even,Odd,Uniform");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "lines_font_size", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("lines_font_style", "System.String");
			p.DisplayName = "FontStyle";
			p.Description = "FontStyle";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "Even,Odd,Uniform");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "lines_font_style", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Keyword converter with the same row-kind SendToCss list as the other line font
			// entries.
			p = new PropDefinition("lines_font_variant", "System.String");
			p.DisplayName = "FontVariant";
			p.Description = "FontVariant";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "Even,Odd,Uniform");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "lines_font_variant", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("lines_font_weight", "System.String");
			p.DisplayName = "FontWeight";
			p.Description = "FontWeight";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "Even,Odd,Uniform");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "lines_font_weight", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// The text decoration for lines sits with the line font entries and shares their
			// row-kind SendToCss list.
			p = new PropDefinition("lines_text_decoration", "System.String");
			p.DisplayName = "TextDecoration";
			p.Description = "TextDecoration";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "Even,Odd,Uniform");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "lines_text_decoration", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Line color is a ColorType2 entry in the Defaults category.
			p = new PropDefinition("lines_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Lines Color";
			p.Description = "Lines Color";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			// Lists the same three row kinds as the lines_font entries, in a different order
			// within the string.
			p.AddFlag("SendToCss", "Uniform,Even,Odd");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "lines_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// The height and width entries, with their min and max forms, are strings with
			// StringConverter, SendToCss "All" and Export "true".
			p = new PropDefinition("height", "System.String");
			p.DisplayName = "Height";
			p.Description = "Height";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "height", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Accepted values are stated only in the description text; StringConverter performs no
			// check on them.
			p = new PropDefinition("max_height", "System.String");
			p.DisplayName = "Max-Height";
			p.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "max_height", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("min_height", "System.String");
			p.DisplayName = "Min-Height";
			p.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "min_height", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("width", "System.String");
			p.DisplayName = "Width";
			p.Description = "Width";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "width", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("max_width", "System.String");
			p.DisplayName = "Max-Width";
			p.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "max_width", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("min_width", "System.String");
			p.DisplayName = "Min-Width";
			p.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Defaults for Table Control Properties";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "min_width", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// The only entry in the Mouse and Keyboard category.
			p = new PropDefinition("cursor", "System.String");
			p.DisplayName = "Cursor";
			p.Description = "Cursor";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Mouse and Keyboard";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "cursor", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Start of the Text category; letter and word spacing use StringConverter while the
			// alignment and transform entries use the keyword converter.
			p = new PropDefinition("letter_spacing", "System.String");
			p.DisplayName = "LetterSpacing";
			p.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "letter_spacing", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("text_align", "System.String");
			p.DisplayName = "TextAlign";
			p.Description = "Describes how text is aligned within the element.";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "text_align", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("text_indent", "System.String");
			p.DisplayName = "TextIndent";
			p.Description = "Specifies the indentation that appears before the first formatted line.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "text_indent", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("text_transform", "System.String");
			p.DisplayName = "TextTransform";
			p.Description = "TextTransform";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "text_transform", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Keyword entry with SendToCss "" like the rest of the Text category apart from
			// text_shadow.
			p = new PropDefinition("vertical_align", "System.String");
			p.DisplayName = "VerticalAlign";
			p.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "vertical_align", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			p = new PropDefinition("word_spacing", "System.String");
			p.DisplayName = "WordSpacing";
			p.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "word_spacing", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Keyword entry; the last plain string entry before the text shadow group.
			p = new PropDefinition("text_overflow", "System.String");
			p.DisplayName = "Text Overflow";
			p.Description = "Specifies what should happen when text overflows the containing element";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SendToCss", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "text_overflow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Text shadow composite, built like box_shadow: SilentReset, NoParent, SendToCss
			// "All", SendDefaultToCss "true" and Export "false", only added in a different order.
			p = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Text Shadow";
			p.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("SilentReset", "");
			p.AddFlag("NoParent", "");
			p.AddFlag("SendToCss", "All");
			p.AddFlag("Export", "false");
			p.AddFlag("SendDefaultToCss", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "text_shadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Text shadow component with ForceParent and Export but no SendToCss, matching the box
			// shadow components.
			p = new PropDefinition("h_shadow", "System.String");
			p.DisplayName = "Horizontal Shadow";
			p.Description = "The position of the horizontal shadow. Negative values are allowed";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "h_shadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Same shape as h_shadow; only the axis in the name, label and description differs.
			p = new PropDefinition("v_shadow", "System.String");
			p.DisplayName = "Vertical Shadow";
			p.Description = "The position of the vertical shadow. Negative values are allowed";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "v_shadow", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Named blur, while the box shadow blur is boxblur; the two are separate definitions
			// in different categories.
			p = new PropDefinition("blur", "System.String");
			p.DisplayName = "Blur";
			p.Description = "The blur distance";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "blur", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

			// Color component of the text shadow, a ColorType2 entry carrying ForceParent like the
			// other text shadow parts.
			p = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Shadow Color";
			p.Description = "The color of the shadow.";
			p.ConverterTypeName = "";
			p.ShouldSerializeType = "true";
			p.Category = "\\Table Theme Style Properties\\Text";
			attrs = new List<Attribute>();
			p.AddFlag("ForceParent", "");
			p.AddFlag("Export", "true");
			p.Resolvers.SetResolvers("TableClassThemeStyle", "shadow_color", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);

            // The only entry in the Advanced category; it is a free string with SendToCss "" and
            // Export "true".
            p = new PropDefinition("customCssProperties", "System.String");
            p.DisplayName = "Custom Properties";
            p.Description = "Custom Properties";
            p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            p.ShouldSerializeType = "true";
            p.Category = "\\Table Theme Style Properties\\Advanced";
            attrs = new List<Attribute>();
            p.AddFlag("SendToCss", "");
            p.AddFlag("Export", "true");
            p.Resolvers.SetResolvers("TableClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
            p.Attributes = attrs.ToArray();
            // Last definition added; once it is in, the collection holds the full set built by
            // this call and Accept returns.
            properties.Add(p);
		}
    }
}
