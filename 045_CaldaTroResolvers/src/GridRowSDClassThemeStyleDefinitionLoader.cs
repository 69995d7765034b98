/*
 * Registers the editable properties of a grid row theme style. Accept fills a
 * PropDefinitionCollection with 29 definitions in a fixed sequence, and gives each one a type
 * name, display text, converter, category, optional default, string flags and a resolver set.
 * Every definition is bound to the class key "GridRowSDClassThemeStyle" and to the same two static
 * resolvers; the same factory also supplies the collection's context resolver. The definitions
 * fall into four categories: name-related fields plus ResponsiveRuleId, border and margin
 * settings, row background and padding settings, and drag-and-drop class references. The small
 * resolver classes that follow supply defaults, a value list, validation and dependency lists
 * under several of these property names.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Holds no instance state. Accept reads only the two static fields, so every instance produces
    /// the same definitions and all instances share one factory and one parent resolver.
    /// </summary>
    public sealed class GridRowSDClassThemeStyleDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Created once by the static initializer before the type is first used. Accept both asks
        /// it for the collection's context resolver and passes it to every SetResolvers call.
        /// </summary>
        static IResolverFactory m_factory = new GridRowSDClassThemeStylePropertyResolverFactory();
        /// <summary>
        /// The single parent resolver handed to all 29 SetResolvers calls, including those of
        /// definitions flagged NoParent.
        /// </summary>
        static IParentResolver m_parentResolver = new ThemeStyleParentResolver();

        /// <summary>
        /// Sets the collection's context resolver, then appends the definitions in source order; it
        /// never removes or checks entries that are already in the collection.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // Done before any Add, so the collection already carries its context resolver when the
            // first definition arrives.
            properties.ContextResolver = m_factory.GetContextResolver();
			// Reused for every definition. Each block starts with new PropDefinition, so no
			// setting carries over from the previous block.
			PropDefinition prop;
			// The first argument is the property name and the second is the value type as a
			// string; the same name must be repeated as the second SetResolvers argument below.
			prop = new PropDefinition("ThemeStyleName","System.String");
			prop.DisplayName = "Name";
			prop.Description = "Name";
			// The converter is named by an assembly-qualified type name string. Most string
			// properties use StringConverter and the bool ones use BooleanConverter, while the
			// custom object types leave the name empty.
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Set as the string "true", not as a bool. Only eight definitions set it: the first
			// four plus background_color, highlighted_background_color, background_image and
			// background_image_mode.
			prop.ShouldSerializeType = "true";
			// Read with its escape, the value is \Base SD Theme Style Properties, which the first
			// four definitions share.
			prop.Category = "\\Base SD Theme Style Properties";
			List<Attribute> attributes = new List<Attribute>();
			// The arguments are the class key, identical in all 29 calls; the property name,
			// matching the constructor; the shared parent resolver and factory; and a flag that is
			// true for only six definitions (see ThemeTransformationReference).
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			// Added only after every setting is made, so a definition is never changed once the
			// collection holds it.
			properties.Add(prop);
			prop = new PropDefinition("ThemeStyleDescription","System.String");
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ThemeStyleCanRename","System.Boolean");
			prop.DisplayName = "CanRename";
			prop.Description = "CanRename";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties";
			// Matches the true that the CanRename resolver class returns from GetDefaultValue;
			// keep the two in step.
			prop.DefaultValue = true;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ResponsiveRuleId","System.String");
			prop.DisplayName = "ResponsiveRuleId";
			prop.Description = "ResponsiveRuleId";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties";
			// The same empty string that the ResponsiveRuleId resolver class returns as its
			// default.
			prop.DefaultValue = "";
			attributes = new List<Attribute>();
			// Export "true" is set on 24 definitions, starting here. Only the three name fields
			// and the composite sd_margin and sd_padding lack it.
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Typed by an assembly-qualified custom type. Like the other custom types, its
			// ConverterTypeName is empty, and it opens the second base category.
			prop = new PropDefinition("ThemeTransformationReference","CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Transformation";
			prop.Description = "Transformation";
			prop.ConverterTypeName = "";
			prop.Category = "\\Base SD Theme Style Properties 2";
			// "(none)" is also what the ThemeTransformationReference resolver class returns as its
			// default, even though the property type is a custom reference type.
			prop.DefaultValue = "(none)";
			attributes = new List<Attribute>();
			// SendToCss appears on 23 definitions. Eight of them, this one included, carry an
			// empty value and the rest carry a non-empty one.
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			// True here and for ThemeAnimated, sd_border_color, background_color,
			// highlighted_background_color and background_image_mode. Every other call passes
			// false, including ThemeStyleCanRename and ResponsiveRuleId, which also set a
			// DefaultValue.
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "ThemeTransformationReference", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ThemeAnimated","System.Boolean");
			prop.DisplayName = "Animated";
			prop.Description = "Animated";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			prop.DefaultValue = false;
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "ThemeAnimated", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// A string with a StandardValuesConverter. The border style resolver class in this
			// document lists its choices: empty, none, dotted, dashed, solid and double.
			prop = new PropDefinition("sd_border_style","System.String");
			prop.DisplayName = "Border Style";
			prop.Description = "Border Style";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "ALL");
			prop.AddFlag("Export", "true");
			// JsonName maps the property to a name without the sd_ prefix, e.g. sd_border_style
			// becomes border_style. Definitions without this flag, such as background_color, set
			// no alternative name.
			prop.AddFlag("JsonName", "border_style");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_border_style", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// No DefaultValue is set here, whereas the resolver class named for sd_border_color
			// returns "Accent" from GetDefaultValue.
			prop = new PropDefinition("sd_border_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Color";
			prop.Description = "Border Color";
			prop.ConverterTypeName = "";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "border_color");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_border_color", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_border_width","System.String");
			prop.DisplayName = "Border Width";
			prop.Description = "Border Width";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "ALL");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "border_width");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_border_width", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_border_radius","System.String");
			prop.DisplayName = "Border Radius";
			prop.Description = "Border Radius";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "border_radius");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_border_radius", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// A composite margin value with its own custom type. It is flagged SilentReset and
			// NoParent instead of SendToCss and Export, and the sd_margin resolver class lists the
			// four side properties that follow as its dependencies.
			prop = new PropDefinition("sd_margin","CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Margin";
			prop.Description = "Margin";
			prop.ConverterTypeName = "";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_margin", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The four side properties are plain strings with StringConverter and JsonName
			// margin_bottom, margin_left, margin_right and margin_top, added in the order bottom,
			// left, right, top.
			prop = new PropDefinition("sd_margin_bottom","System.String");
			prop.DisplayName = "Margin Bottom";
			prop.Description = "Margin Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "margin_bottom");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_margin_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_margin_left","System.String");
			prop.DisplayName = "Margin Left";
			prop.Description = "Margin Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "margin_left");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_margin_left", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_margin_right","System.String");
			prop.DisplayName = "Margin Right";
			prop.Description = "Margin Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "margin_right");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_margin_right", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_margin_top","System.String");
			prop.DisplayName = "Margin Top";
			prop.Description = "Margin Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "margin_top");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_margin_top", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Opens the grid row category. No DefaultValue is set here, while the background_color
			// resolver class returns "Dominant" as its default.
			prop = new PropDefinition("background_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Background Color";
			prop.Description = "Sets the background color of an element.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Grid Row SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Same type and category as background_color, but its SendToCss value is empty.
			prop = new PropDefinition("highlighted_background_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Highlighted Background Color";
			prop.Description = "Sets the highlighted background color of an element.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Grid Row SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "highlighted_background_color", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("background_image","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Background Image";
			// The description holds a CR LF pair, so it spans two lines when shown.
			prop.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Grid Row SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Unlike background_image, it has a JsonName, highlighted_image, and no
			// ShouldSerializeType.
			prop = new PropDefinition("sd_highlighted_image","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Highlighted Background Image";
			prop.Description = "Highlighted Background Image";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid Row SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "highlighted_image");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_highlighted_image", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("background_image_mode","System.String");
			prop.DisplayName = "BackgroundImageFillMode";
			prop.Description = "BackgroundImageFillMode";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Grid Row SD Theme Style Properties";
			// Uses the same StandardValuesConverter as sd_border_style, and its final SetResolvers
			// flag is true.
			prop.DefaultValue = "stretch";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "background_image_mode", m_parentResolver, m_factory, true);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Counterpart of sd_margin: a composite padding type with the same two flags, added in
			// the reverse order, and with no SendToCss or Export. Four string side properties
			// follow.
			prop = new PropDefinition("sd_padding","CaldaTro.Common.Objects.Themes.CustomTypes.SDMultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Padding";
			prop.Description = "Padding";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid Row SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SilentReset", "");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_padding", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The side properties repeat the margin pattern, with JsonName padding_bottom,
			// padding_left, padding_right and padding_top.
			prop = new PropDefinition("sd_padding_bottom","System.String");
			prop.DisplayName = "Padding Bottom";
			prop.Description = "Padding Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid Row SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "padding_bottom");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_padding_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_padding_left","System.String");
			prop.DisplayName = "Padding Left";
			prop.Description = "Padding Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid Row SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "padding_left");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_padding_left", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_padding_right","System.String");
			prop.DisplayName = "Padding Right";
			prop.Description = "Padding Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid Row SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "padding_right");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_padding_right", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_padding_top","System.String");
			prop.DisplayName = "Padding Top";
			prop.Description = "Padding Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Grid Row SD Theme Style Properties";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "padding_top");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "sd_padding_top", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Four class-reference lists close the set. Each has an empty SendToCss, Export, and a
			// JsonName ending in _class, e.g. start_dragging_class.
			prop = new PropDefinition("SDStartDraggingClassReference","CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Start Dragging Class";
			prop.Description = "Start Dragging Class";
			prop.ConverterTypeName = "";
			// Read with its escapes, the value is \Grid Row SD Theme Style Properties\Drag & Drop,
			// a path one level below the row category.
			prop.Category = "\\Grid Row SD Theme Style Properties\\Drag & Drop";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "start_dragging_class");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "SDStartDraggingClassReference", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("SDAccetpDragClassReference","CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Accept Drag";
			prop.Description = "Accept Drag";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid Row SD Theme Style Properties\\Drag & Drop";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "accept_drag_class");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "SDAccetpDragClassReference", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("SDNoAccetpDragClassReference","CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "No Accept Drag";
			prop.Description = "No Accept Drag";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid Row SD Theme Style Properties\\Drag & Drop";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "no_accept_drag_class");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "SDNoAccetpDragClassReference", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("SDDragOverClassReference","CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "DragOver";
			prop.Description = "DragOver";
			prop.ConverterTypeName = "";
			prop.Category = "\\Grid Row SD Theme Style Properties\\Drag & Drop";
			attributes = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.AddFlag("JsonName", "drag_over_class");
			prop.Resolvers.SetResolvers("GridRowSDClassThemeStyle", "SDDragOverClassReference", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			// The last definition added. A new property needs a whole block like this one, with a
			// fresh new PropDefinition and a matching name in SetResolvers.
			properties.Add(prop);
        }
    }
}
