/*
 * Fills a property-definition collection with the editable style properties of a tab-class theme
 * style. Accept first gives the collection a context resolver. It then builds one PropDefinition
 * per property in the fixed order written, sets its value-type string, display text, converter,
 * category path, flags and resolvers, and adds it. Two static objects, a resolver factory and a
 * theme-style parent resolver, are created once for the class and passed into every definition.
 * Base theme-style fields come first. CSS-style properties follow in the Background, Box,
 * Classification, Extensions, Mouse and Keyboard, Text and Advanced categories.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The loader keeps no instance fields, so every instance builds the same definitions. Its only
	/// shared state is the two static fields below, which every Accept call reads and none writes.
	/// </summary>
	public sealed class TabClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
        /// <summary>
        /// One factory serves the whole class and is created when the type is initialized. Accept
        /// uses it in two places: once to obtain the collection's context resolver, and again as
        /// the factory argument of every SetResolvers call. Every definition built here is
        /// therefore tied to this single object.
        /// </summary>
        static IResolverFactory m_factory = new TabClassThemeStylePropertyResolverFactory();
        /// <summary>
        /// The parent resolver is also one static object, named with its full namespace. It is
        /// passed unchanged into the resolver setup of every definition, whatever flags that
        /// definition carries.
        /// </summary>
        static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();

		/// <summary>
		/// Appends definitions to the given collection and returns nothing; nothing in this method
		/// clears the collection before adding. Calling it again builds fresh PropDefinition
		/// objects with the same names and adds them again, and how a repeated name is treated is
		/// up to PropDefinitionCollection. A null collection fails at the first statement with a
		/// NullReferenceException, before any definition is added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			#region ThemeStyleName
			// The context resolver belongs to the collection, not to any single definition. It is
			// set before the first Add, from the same shared factory that later feeds
			// SetResolvers, and the factory is asked for it again on every Accept call.
			properties.ContextResolver = m_factory.GetContextResolver();
            // The value type is given as a type-name string rather than a Type, so the compiler
            // never checks it. The same prop variable is reassigned at the start of every later
            // block, and once a block has called Add, this method no longer touches the earlier
            // definition.
            PropDefinition prop = new PropDefinition("ThemeStyleName", "System.String");
			// DisplayName and Description are plain text, and in many blocks they repeat the same
			// words. Nothing here requires display names to be unique across definitions.
			prop.DisplayName = "Name";
			prop.Description = "Name";
			// The converter is named by its assembly-qualified string. The same framework
			// StringConverter string recurs in every free-text property below, so changing it
			// means editing each copy.
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType takes the string "true" rather than a bool. Every block sets it
			// this way except the external-class block further down.
			prop.ShouldSerializeType = "true";
			// In the C# literal each doubled backslash becomes one backslash, so this category
			// path is a single segment. Later blocks use two segments, such as Tab Class
			// Properties then Background.
			prop.Category = "\\Base CSS Theme Style Properties";
			List<Attribute> flags = new List<Attribute>();
			// The first argument is the same constant in every block, and the second repeats the
			// name given to the PropDefinition constructor. Nothing ties the two strings together,
			// so renaming a property means editing both to keep them matching. The final argument
			// is false here and in most blocks; only background_color, border_style, border_width
			// and color pass true.
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			// Attributes is assigned from the list after the resolver setup, and ToArray gives
			// each definition its own array.
			prop.Attributes = flags.ToArray();
			// This is the first Add. Definitions go into the collection in the order of the blocks
			// below, and each is fully configured before its Add call.
			properties.Add(prop);
			#endregion

			#region ThemeStyleDescription
            // Same shape as the name definition: a free-text string in the base category with no
            // flags and no default value. Only the names and texts differ.
            prop = new PropDefinition("ThemeStyleDescription", "System.String");
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base CSS Theme Style Properties";
			flags = new List<Attribute>();
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region ThemeStyleCanRename
            // This is a Boolean property, so it uses the framework BooleanConverter instead of
            // StringConverter. Its default value below is a bool, to match the declared
            // System.Boolean.
            prop = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			prop.DisplayName = "CanRename";
			prop.Description = "CanRename";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base CSS Theme Style Properties";
			// The default is boxed from a bool literal. The type string and this value are set
			// independently, so nothing here keeps them in agreement if one of them is edited.
			prop.DefaultValue = true;
			flags = new List<Attribute>();
            prop.Resolvers.SetResolvers("TabClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			#region ResponsiveRuleId
			// The only definition in the base category that carries a flag: it is marked for
			// export. The name, description, rename and external-class definitions carry none.
			prop = new PropDefinition("ResponsiveRuleId", "System.String");
			prop.DisplayName = "ResponsiveRuleId";
			prop.Description = "ResponsiveRuleId";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base CSS Theme Style Properties";
			// The default is a string value, matching the declared System.String type.
			prop.DefaultValue = "";
			flags = new List<Attribute>();
			// AddFlag takes a flag name and a string value. Here the value is the text "true", the
			// same Export value that most CSS properties below receive.
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			#region ThemeStyleExternalClass
			// Unlike every other block in Accept, this one never sets ShouldSerializeType. That
			// property keeps whatever value a new PropDefinition starts with.
			prop = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
			prop.DisplayName = "External class";
			prop.Description = "External class";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Base CSS Theme Style Properties";
			// The default is false, a bool matching the declared System.Boolean, in contrast to
			// the rename definition above, whose default is true.
			prop.DefaultValue = false;
			flags = new List<Attribute>();
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region background_attachment
			// The first CSS property, opening the Background category. Its converter is the
			// StandardValuesConverter from Jalnora.Common.Properties rather than a framework
			// converter. The same converter is used below for repeat, border style, clear, display
			// and several text properties.
			prop = new PropDefinition("background_attachment", "System.String");
			prop.DisplayName = "BackgroundAttachment";
			prop.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Background";
			flags = new List<Attribute>();
			// SendToCss appears with two kinds of value in this method: an empty string, as here,
			// and All, as on background_color. AddFlag receives the value exactly as written.
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "background_attachment", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region background_color
			// A custom value type from CaldaTro.Common. Every custom-typed definition in this
			// method leaves ConverterTypeName as an empty string, while every System.String or
			// System.Boolean definition names a converter.
			prop = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");			
			prop.DisplayName = "Background Color";
			prop.Description = "Sets the background color of an element.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Background";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			// One of only four definitions whose last SetResolvers argument is true; the others
			// are border_style, border_width and color.
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region background_image
			// The image reference type lives in CaldaTro.Common.CustomTypes, not in the
			// Themes.CustomTypes namespace used by the colour and multi-value types. Its
			// description holds an embedded carriage return and line feed, so it spans two lines
			// wherever it is shown as written.
			prop = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Background Image";
			prop.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Background";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region background_position
			// Position uses the free-text StringConverter, unlike the attachment and repeat
			// definitions on either side of it, which use StandardValuesConverter.
			prop = new PropDefinition("background_position", "System.String");
			prop.DisplayName = "Background Position";
			prop.Description = "Background Position";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Background";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "background_position", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region background_repeat
			// Same configuration as background_attachment: StandardValuesConverter, the empty
			// SendToCss value and Export true. Only the name and texts change.
			prop = new PropDefinition("background_repeat", "System.String");
			prop.DisplayName = "BackgroundRepeat";
			prop.Description = "If a background image is specified, the value of this property determines how/if the image is repeated.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Background";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "background_repeat", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_bottom
			// The first Box definition. The single-side border strings here and for left, right
			// and top each get SendToCss All and Export true. Several Box properties with a
			// standard-values converter get the empty SendToCss value instead.
			prop = new PropDefinition("border_bottom", "System.String");
			prop.DisplayName = "Border Bottom";
			prop.Description = "Border Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region border_color
            // A multi-colour value type. It carries SilentReset and NoParent but neither SendToCss
            // nor Export. The four per-side colour definitions that follow each carry SendToCss
            // All and Export true, and none of them has NoParent.
            prop = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "BorderColor";
			prop.Description = "Sets the color of the four borders.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_color", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_bottom_color
			// Each per-side border colour is a single ColorType2 value with an empty converter
			// string. It is configured exactly like the other three sides apart from its name and
			// text.
			prop = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Bottom Color";
			prop.Description = "Border Bottom Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_left_color
			// Left side colour, with the same flags and resolver setup as the bottom side above.
			prop = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Left Color";
			prop.Description = "Border Left Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_left_color", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_right_color
			// Right side colour. The four side blocks differ only in their name strings and
			// display text.
			prop = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Right Color";
			prop.Description = "Border Right Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_right_color", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region border_top_color
			// Top side colour, added last of the four. The blocks run bottom, left, right, top,
			// not the top, right, bottom, left order described in the margin text below.
			prop = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Top Color";
			prop.Description = "Border Top Color";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_top_color", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_left
			// border_left and border_right follow the side colours, while border_top comes after
			// border_style. Definitions are not grouped strictly by name; only the written order
			// decides the order of Add calls.
			prop = new PropDefinition("border_left", "System.String");
			prop.DisplayName = "Border Left";
			prop.Description = "Border Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_left", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_right
			// Same free-text string setup as border_left, with SendToCss All and Export true.
			prop = new PropDefinition("border_right", "System.String");
			prop.DisplayName = "Border Right";
			prop.Description = "Border Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_right", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_style
			// Border style uses StandardValuesConverter like background_attachment. Unlike most
			// standard-values definitions it gets a non-empty SendToCss value, and its final
			// SetResolvers argument is true.
			prop = new PropDefinition("border_style", "System.String");
			prop.DisplayName = "Border Style";
			prop.Description = "Sets the style of the four borders.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			// The flag value is spelled ALL in capitals here, while every other non-empty
			// SendToCss value in this method is spelled All. AddFlag receives the text unchanged.
			prop.AddFlag("SendToCss", "ALL");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_style", m_parentResolver, m_factory, true);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_top
			prop = new PropDefinition("border_top", "System.String");
			prop.DisplayName = "Border Top";
			prop.Description = "Border Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_top", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region border_width
			// Border width is free text with StringConverter. Like border_style and the colour
			// definitions background_color and color, it passes true as the last SetResolvers
			// argument.
			prop = new PropDefinition("border_width", "System.String");
			prop.DisplayName = "Border Width";
			prop.Description = "Sets the width of the four borders.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_width", m_parentResolver, m_factory, true);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_radius
			// A multi-value radius type that, unlike border_color, margin and padding, receives no
			// flags at all. The four corner definitions after it each carry SendToCss All and
			// Export true.
			prop = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Border Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_radius", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region border_top_left_radius
			// Each corner radius is a plain string with StringConverter, and all four reuse the
			// border_radius description word for word.
			prop = new PropDefinition("border_top_left_radius", "System.String");
			prop.DisplayName = "Top Left Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_top_right_radius
			// Top right corner, set up the same way as top left.
			prop = new PropDefinition("border_top_right_radius", "System.String");
			prop.DisplayName = "Top Right Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_bottom_right_radius
			// Bottom right corner; the corners are added clockwise, starting from top left.
			prop = new PropDefinition("border_bottom_right_radius", "System.String");
			prop.DisplayName = "Bottom Right Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region border_bottom_left_radius
			// Bottom left corner, the last of the four radius definitions.
			prop = new PropDefinition("border_bottom_left_radius", "System.String");
			prop.DisplayName = "Bottom Left Radius";
			prop.Description = "Sets the radius of the borders's corners.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region bottom
			// bottom, like left, right and top further down, is a free-text Box value with
			// SendToCss All and Export true. The four are not next to each other in the order of
			// Add calls.
			prop = new PropDefinition("bottom", "System.String");
			prop.DisplayName = "Bottom";
			prop.Description = "Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "bottom", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region box_sizing
			// A standard-values Box property with the empty SendToCss value, configured like
			// clear, float, ime_mode and overflow below.
			prop = new PropDefinition("box_sizing", "System.String");
			prop.DisplayName = "BoxSizing";
			prop.Description = "BoxSizing";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "box_sizing", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			#region box_shadow
			// A multi-value shadow type with the largest flag set in the method: SilentReset,
			// NoParent, SendToCss All, SendDefaultToCss true and Export false. text_shadow further
			// down receives the same five flags.
			prop = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Box Shadow";
			prop.Description = "Attaches one or more drop-shadows to the box";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SendToCss", "All");
			// SendDefaultToCss is added only here and on text_shadow.
			prop.AddFlag("SendDefaultToCss", "true");
			// Export is false only here and on text_shadow. Every other definition that gets an
			// Export flag gets true.
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "box_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region h_boxshadow
			// The six definitions from here through boxshadow_inset carry ForceParent and Export
			// true but no SendToCss. That is the reverse of box_shadow, which carries NoParent and
			// SendToCss.
			prop = new PropDefinition("h_boxshadow", "System.String");
			prop.DisplayName = "Horizontal";
			prop.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region v_boxshadow
			// Vertical offset, flagged the same way as the horizontal one.
			prop = new PropDefinition("v_boxshadow", "System.String");
			prop.DisplayName = "Vertical";
			prop.Description = "Required. The position of the vertical shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region boxblur
			// Same two flags as its neighbours, added in the order Export then ForceParent.
			// boxspread, boxshadow_color and boxshadow_inset use that order too, while the two
			// offsets add ForceParent first.
			prop = new PropDefinition("boxblur", "System.String");
			prop.DisplayName = "Blur";
			prop.Description = "The blur distance";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "boxblur", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region boxspread
			// Spread is free text with StringConverter, like blur and the two offsets.
			prop = new PropDefinition("boxspread", "System.String");
			prop.DisplayName = "Spread";
			prop.Description = "The size of the shadow";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "boxspread", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region boxshadow_color
			// The shadow colour is a ColorType2 like the border colours, but it gets ForceParent
			// instead of SendToCss.
			prop = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Color";
			prop.Description = "The color of the shadow.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region boxshadow_inset
			// The only definition in this group of six that uses StandardValuesConverter; the
			// others are free text or a colour.
			prop = new PropDefinition("boxshadow_inset", "System.String");
			prop.DisplayName = "Inset";
			prop.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("ForceParent", "");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region clear
			// clear and float both sit in the Box category with StandardValuesConverter and the
			// empty SendToCss value.
			prop = new PropDefinition("clear", "System.String");
			prop.DisplayName = "Clear";
			prop.Description = "Specifies if an element allows floating elements on its sides.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "clear", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region float
			// The description is one long single-line string; unlike the margin and padding texts,
			// it has no embedded line breaks.
			prop = new PropDefinition("float", "System.String");
			prop.DisplayName = "Float";
			prop.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "float", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region ime_mode
			// Same standard-values setup as clear and float.
			prop = new PropDefinition("ime_mode", "System.String");
			prop.DisplayName = "ImeMode";
			prop.Description = "ImeMode";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "ime_mode", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region left
			// Free-text offset with SendToCss All, matching bottom, right and top.
			prop = new PropDefinition("left", "System.String");
			prop.DisplayName = "Left";
			prop.Description = "Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "left", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region margin
            // A multi-value margin type flagged NoParent and SilentReset, the same pair that
            // border_color and padding get, though added in the opposite order. It has neither
            // SendToCss nor Export, while the four margin sides after it have both.
            prop = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Margin";
			// The description carries one embedded carriage return and line feed, so it shows as
			// two paragraphs wherever it is displayed as written.
			prop.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("NoParent", "");
			prop.AddFlag("SilentReset", "");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "margin", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region margin_bottom
			// Each margin side is free text with SendToCss All and Export true. The sides are
			// added bottom, left, right, top.
			prop = new PropDefinition("margin_bottom", "System.String");
			prop.DisplayName = "Margin Bottom";
			prop.Description = "Margin Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "margin_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region margin_left
			// Left margin, set up the same way as the bottom margin.
			prop = new PropDefinition("margin_left", "System.String");
			prop.DisplayName = "Margin Left";
			prop.Description = "Margin Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "margin_left", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region margin_right
			// Right margin, set up the same way as the other sides.
			prop = new PropDefinition("margin_right", "System.String");
			prop.DisplayName = "Margin Right";
			prop.Description = "Margin Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "margin_right", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region margin_top
			// Top margin, the last of the sides; overflow follows.
			prop = new PropDefinition("margin_top", "System.String");
			prop.DisplayName = "Margin Top";
			prop.Description = "Margin Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "margin_top", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region overflow
			// A standard-values Box property with the empty SendToCss value.
			prop = new PropDefinition("overflow", "System.String");
			prop.DisplayName = "Overflow";
			prop.Description = "Overflow";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "overflow", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region padding
            // A multi-value padding type flagged SilentReset then NoParent, the same order as
            // border_color. Like margin, it has neither SendToCss nor Export.
            prop = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Padding";
			// This description holds two carriage return and line feed pairs, one more than the
			// margin text.
			prop.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SilentReset", "");
			prop.AddFlag("NoParent", "");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "padding", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region padding_bottom
			// The padding sides use display names without spaces, unlike the margin sides. Their
			// converter, category, flags and resolver setup otherwise match the margin sides.
			prop = new PropDefinition("padding_bottom", "System.String");
			prop.DisplayName = "PaddingBottom";
			prop.Description = "PaddingBottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "padding_bottom", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region padding_left
			// Left padding, set up the same way as the bottom padding.
			prop = new PropDefinition("padding_left", "System.String");
			prop.DisplayName = "PaddingLeft";
			prop.Description = "PaddingLeft";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "padding_left", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region padding_right
			// Right padding, set up the same way as the other padding sides.
			prop = new PropDefinition("padding_right", "System.String");
			prop.DisplayName = "PaddingRight";
			prop.Description = "PaddingRight";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "padding_right", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region padding_top
			// Top padding, the last padding side before the positioning definitions.
			prop = new PropDefinition("padding_top", "System.String");
			prop.DisplayName = "PaddingTop";
			prop.Description = "PaddingTop";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "padding_top", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion



			#region position
			// Position uses StandardValuesConverter yet gets SendToCss All. box_sizing, clear,
			// float, ime_mode, overflow and visibility, which use the same converter, get the
			// empty value.
			prop = new PropDefinition("position", "System.String");
			prop.DisplayName = "Position";
			prop.Description = "Position";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "position", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region right
			// Free-text offset, set up like left and bottom.
			prop = new PropDefinition("right", "System.String");
			prop.DisplayName = "Right";
			prop.Description = "Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "right", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region top
			// Free-text offset and the last of the four position offsets.
			prop = new PropDefinition("top", "System.String");
			prop.DisplayName = "Top";
			prop.Description = "Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "top", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region z_index
			// Z-index is declared as System.String with StringConverter, so any number is held as
			// text.
			prop = new PropDefinition("z_index", "System.String");
			prop.DisplayName = "Z-Index";
			prop.Description = "Z-Index";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "z_index", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region visibility
			// A standard-values Box property with the empty SendToCss value.
			prop = new PropDefinition("visibility", "System.String");
			prop.DisplayName = "Visibility";
			prop.Description = "Visibility";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "visibility", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region height
			// Height and the min and max sizes below are all free-text strings with SendToCss All
			// and Export true.
			prop = new PropDefinition("height", "System.String");
			prop.DisplayName = "Height";
			prop.Description = "Height";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "height", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region max_height
			// The accepted values are listed only in the description text; this block sets no flag
			// or converter that names them.
			prop = new PropDefinition("max_height", "System.String");
			prop.DisplayName = "Max-Height";
			prop.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "max_height", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region min_height
			// Same setup as max_height; only the name and description text differ.
			prop = new PropDefinition("min_height", "System.String");
			prop.DisplayName = "Min-Height";
			prop.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "min_height", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region width
			// Width and its min and max forms repeat the height pattern above.
			prop = new PropDefinition("width", "System.String");
			prop.DisplayName = "Width";
			prop.Description = "Width";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "width", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region max_width
			// Maximum width, set up like max_height.
			prop = new PropDefinition("max_width", "System.String");
			prop.DisplayName = "Max-Width";
			prop.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "max_width", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region min_width
			// Minimum width, the last Box definition before Classification.
			prop = new PropDefinition("min_width", "System.String");
			prop.DisplayName = "Min-Width";
			prop.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Box";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "min_width", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region display
			// Display opens the Classification category, which holds display, the three list-style
			// definitions and white_space.
			prop = new PropDefinition("display", "System.String");
			prop.DisplayName = "Display";
			prop.Description = "This property describes how/if an element is displayed on the canvas.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Classification";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "display", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region list_style_image
            // Same image reference type as background_image, but with the empty SendToCss value
            // where background_image has All.
            prop = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "ListStyleImage";
			prop.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Classification";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "list_style_image", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region list_style_position
			// A standard-values Classification property with the empty SendToCss value.
			prop = new PropDefinition("list_style_position", "System.String");
			prop.DisplayName = "ListStylePosition";
			prop.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Classification";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "list_style_position", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region list_style_type
			// Same setup as list_style_position; only the name and texts differ.
			prop = new PropDefinition("list_style_type", "System.String");
			prop.DisplayName = "ListStyleType";
			prop.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Classification";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "list_style_type", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region white_space
			// White space, the last Classification definition, again with StandardValuesConverter
			// and the empty SendToCss value.
			prop = new PropDefinition("white_space", "System.String");
			prop.DisplayName = "WhiteSpace";
			prop.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Classification";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "white_space", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region _moz_box_sizing
			// The only definition in the Extensions category; otherwise its setup matches
			// box_sizing in the Box category.
			prop = new PropDefinition("_moz_box_sizing", "System.String");
			prop.DisplayName = "MozBoxSizing";
			prop.Description = "MozBoxSizing";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Extensions";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region cursor
			// The only definition in the Mouse and Keyboard category.
			prop = new PropDefinition("cursor", "System.String");
			prop.DisplayName = "Cursor";
			prop.Description = "Cursor";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Mouse and Keyboard";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "cursor", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region font
			// A custom font type opening the Text category. Like border_radius, it receives no
			// flags, while the font strings after it each get SendToCss with the empty value and
			// Export true.
			prop = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Font";
			prop.Description = "Font";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "font", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region font_family
			prop = new PropDefinition("font_family", "System.String");
			prop.DisplayName = "FontFamily";
			prop.Description = "FontFamily";
			// The only block that sets EditorTypeName. The editor comes from a separate
			// ThemesEditor assembly named by string, and the usual StringConverter is set
			// alongside it.
			prop.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "font_family", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region font_size
			// Font size is free text with StringConverter, like font_family.
			prop = new PropDefinition("font_size", "System.String");
			prop.DisplayName = "FontSize";
			prop.Description = "FontSize";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			// DefaultLengthUnit appears only here, with the value pt.
			prop.AddFlag("DefaultLengthUnit", "pt");
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "font_size", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region font_style
			// Font style and the variant and weight definitions after it use
			// StandardValuesConverter with the empty SendToCss value.
			prop = new PropDefinition("font_style", "System.String");
			prop.DisplayName = "FontStyle";
			prop.Description = "FontStyle";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "font_style", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region font_variant
			// Font variant, set up like font_style.
			prop = new PropDefinition("font_variant", "System.String");
			prop.DisplayName = "FontVariant";
			prop.Description = "FontVariant";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "font_variant", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region font_weight
			// Font weight, set up like font_style.
			prop = new PropDefinition("font_weight", "System.String");
			prop.DisplayName = "FontWeight";
			prop.Description = "FontWeight";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "font_weight", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region text_decoration
			// Text decoration, set up like the font standard-values definitions above it.
			prop = new PropDefinition("text_decoration", "System.String");
			prop.DisplayName = "TextDecoration";
			prop.Description = "TextDecoration";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "text_decoration", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region color
			// The text colour is a ColorType2 like background_color and also passes true as the
			// last SetResolvers argument. Its SendToCss value is empty, where background_color's
			// is All.
			prop = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Forecolor";
			prop.Description = "Forecolor";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "color", m_parentResolver, m_factory, true);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region letter_spacing
			// Letter spacing is free text with StringConverter and the empty SendToCss value.
			prop = new PropDefinition("letter_spacing", "System.String");
			prop.DisplayName = "LetterSpacing";
			prop.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "letter_spacing", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region text_align
			// A standard-values Text property with the empty SendToCss value.
			prop = new PropDefinition("text_align", "System.String");
			prop.DisplayName = "TextAlign";
			prop.Description = "Describes how text is aligned within the element.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "text_align", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region text_indent
			// Text indent is free text, set up like letter_spacing.
			prop = new PropDefinition("text_indent", "System.String");
			prop.DisplayName = "TextIndent";
			prop.Description = "Specifies the indentation that appears before the first formatted line.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "text_indent", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region text_transform
			// A standard-values Text property, set up like text_align.
			prop = new PropDefinition("text_transform", "System.String");
			prop.DisplayName = "TextTransform";
			prop.Description = "TextTransform";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "text_transform", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region vertical_align
			// Vertical align uses StandardValuesConverter with the empty SendToCss value.
			prop = new PropDefinition("vertical_align", "System.String");
			prop.DisplayName = "VerticalAlign";
			prop.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "vertical_align", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region word_spacing
			// Word spacing is free text, set up like letter_spacing.
			prop = new PropDefinition("word_spacing", "System.String");
			prop.DisplayName = "WordSpacing";
			prop.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "word_spacing", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region text_overflow
			// Text overflow uses StandardValuesConverter with the empty SendToCss value.
			prop = new PropDefinition("text_overflow", "System.String");
			prop.DisplayName = "Text Overflow";
			prop.Description = "Specifies what should happen when text overflows the containing element";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "text_overflow", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region text_shadow
            // A multi-value shadow type that receives the same five flags as box_shadow, added in
            // the same order except that Export comes before SendDefaultToCss.
            prop = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Text Shadow";
			prop.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
            prop.AddFlag("SilentReset", "");
            prop.AddFlag("NoParent", "");
            prop.AddFlag("SendToCss", "All");
			prop.AddFlag("Export", "false");
			prop.AddFlag("SendDefaultToCss", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "text_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion

			#region h_shadow
			// The four definitions from here through shadow_color carry ForceParent and Export
			// true and no SendToCss, like the six box-shadow definitions, but they sit in the Text
			// category.
			prop = new PropDefinition("h_shadow", "System.String");
			prop.DisplayName = "Horizontal Shadow";
			prop.Description = "The position of the horizontal shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "h_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion 

			#region v_shadow
			// Vertical offset, flagged ForceParent then Export like the horizontal one.
			prop = new PropDefinition("v_shadow", "System.String");
			prop.DisplayName = "Vertical Shadow";
			prop.Description = "The position of the vertical shadow. Negative values are allowed";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "v_shadow", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion 

			#region blur
			// This definition and boxblur share the display name Blur and the same description.
			// Only their name strings and categories tell them apart.
			prop = new PropDefinition("blur", "System.String");
			prop.DisplayName = "Blur";
			prop.Description = "The blur distance";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "blur", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			

			#region shadow_color
			// The shadow colour is a ColorType2 with ForceParent. This group has no counterpart to
			// boxshadow_inset.
			prop = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Shadow Color";
			prop.Description = "The color of the shadow.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Text";
			flags = new List<Attribute>();
			prop.AddFlag("ForceParent", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "shadow_color", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
			
			#region customCssProperties
			// The last definition added, and the only one in the Advanced category. Its name is
			// camel-case, unlike the underscore names of the CSS properties, and the second
			// SetResolvers argument repeats it in the same case.
			prop = new PropDefinition("customCssProperties", "System.String");
			prop.DisplayName = "Custom Properties";
			prop.Description = "Custom Properties";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Tab Class Properties\\Advanced";
			flags = new List<Attribute>();
			prop.AddFlag("SendToCss", "");
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("TabClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
			prop.Attributes = flags.ToArray();
			properties.Add(prop);
			#endregion
		}
	}
}
