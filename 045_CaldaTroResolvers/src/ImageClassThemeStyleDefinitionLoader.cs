/*
 * Builds the list of editable settings for an image class theme style and adds it to a
 * PropDefinitionCollection supplied by the caller. Accept first gives the collection a context
 * resolver from a shared static factory. It then creates one PropDefinition per setting in a long
 * fixed sequence: identity settings under a base category first, then style settings grouped under
 * category paths for Background, Box, Classification, Extensions, image control defaults, Mouse
 * and Keyboard, Text and Advanced. Before each definition is added, it gets a type name, display
 * text, a converter name, a category, optional flags and defaults, and a resolver setup built from
 * the same static parent resolver and factory. Accept keeps nothing between calls apart from those
 * two static collaborators, which every definition from every call shares.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{	
	/// <summary>
	/// Stateless apart from its two static fields, so any number of instances behave identically,
	/// and one instance can serve any number of collections through Accept.
	/// </summary>
	public sealed class ImageClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the type is first initialised, and shared by all instances. Accept
		/// uses it twice over: once to produce the collection's context resolver, and again in
		/// every SetResolvers call, where it is passed as the last fixed argument. Replacing it
		/// changes resolution for every setting at once.
		/// </summary>
		private static IResolverFactory m_factory = new ImageClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// Created once along with the factory and handed to every SetResolvers call below, so all
		/// settings registered here share a single parent resolver object. A setting that needs
		/// different parent handling would have to pass another resolver in its own call rather
		/// than change this field.
		/// </summary>
		private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();

		/// <summary>
		/// Fills the given collection in place and returns nothing. Definitions reach the
		/// collection in the order of the Add calls below. A null collection fails with a
		/// NullReferenceException on the first statement, before anything is added. An exception
		/// thrown part way leaves the definitions added up to that point in the collection, because
		/// nothing here undoes them. Calling Accept twice on one collection offers a second set of
		/// definitions under the same names, and PropDefinitionCollection.Add decides what happens
		/// to them.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set once for the whole collection, before any definition is added. It comes from the
			// same factory instance that every per-definition SetResolvers call receives, so
			// resolution at collection level and at definition level draws on one source.
			properties.ContextResolver = m_factory.GetContextResolver();
			// One variable serves every block. Each block assigns a freshly constructed
			// PropDefinition, so settings made in one block never reach the definition added by
			// the block before it.
			PropDefinition definition;

			// Refers to System.Attribute through the using System directive. No block ever adds
			// anything to its list, so every definition's Attributes receives a zero-length array.
			// To attach attributes to a single setting, add them to the list between that block's
			// new List and its ToArray call.
			List<Attribute> attributes;

			//Name
			definition = new PropDefinition("ThemeStyleName", "System.String");
			// DisplayName and Description hold only the text shown for the setting. The identifier
			// that travels on to SetResolvers is the constructor's first argument,
			// 'ThemeStyleName', and not this text, so the display text can be changed without
			// touching resolution.
			definition.DisplayName = "Name";
			definition.Description = "Name";
			// Written as an assembly-qualified type name: the type, then the assembly, then
			// version, culture and public key token, separated by commas. Every System.String
			// setting in this method names either this StringConverter or StandardValuesConverter.
			// A typing error here is a plain string, so the compiler cannot catch it.
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Given as the string "true" rather than a bool, and the same string is used in every
			// block that sets it. The property takes text, so a spelling such as "True" or "yes"
			// would still compile.
			definition.ShouldSerializeType = "true";
			// A normal string literal, so "\\Base" yields a single backslash in front of Base. The
			// verbatim literals used from the image settings onward, such as @"\Image Theme Style
			// Properties\Background", produce the same single backslashes without doubling. Mixing
			// the two forms is harmless as long as each form is escaped correctly.
			definition.Category = "\\Base CSS Theme Style Properties";
            // A new, empty list for each definition, so attributes can never carry over from one
            // block to the next.
            attributes = new List<Attribute>();
            // Arguments are the fixed style kind "ImageClassThemeStyle", the setting key, the
            // shared parent resolver and the shared factory. In every block in this method the key
            // equals the name passed to the PropDefinition constructor, so renaming a setting
            // means changing both strings together.
            definition.Resolvers.SetResolvers("ImageClassThemeStyle","ThemeStyleName", m_parentResolver, m_factory);
			// ToArray on the empty list returns a new zero-length array, never null, so Attributes
			// always holds an array here.
			definition.Attributes = attributes.ToArray();
			// Called only after every property, flag and resolver for this definition has been
			// set, so the collection receives a fully configured definition. Each block below
			// keeps the same closing sequence: SetResolvers, then Attributes, then Add.
			properties.Add(definition);

			//Description
			definition = new PropDefinition("ThemeStyleDescription", "System.String");
			definition.DisplayName = "Description";
			definition.Description = "Description";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\Base CSS Theme Style Properties";
            attributes = new List<Attribute>();
            // Key 'ThemeStyleDescription' matches the constructor name, keeping the pairing that
            // every block in the method follows.
            definition.Resolvers.SetResolvers("ImageClassThemeStyle","ThemeStyleDescription", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//CanRename
			definition = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			definition.DisplayName = "CanRename";
			definition.Description = "CanRename";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\Base CSS Theme Style Properties";

			// A bool value, matching the System.Boolean type named above. Only three settings in
			// this method get an explicit default: this one, ResponsiveRuleId and
			// ThemeStyleExternalClass. Putting the string "true" here instead would store a value
			// of a different type in DefaultValue.
			definition.DefaultValue = true;
			attributes = new List<Attribute>();
            definition.Resolvers.SetResolvers("ImageClassThemeStyle","ThemeStyleCanRename", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//ResponsiveRuleId
			definition = new PropDefinition("ResponsiveRuleId", "System.String");
			definition.DisplayName = "ResponsiveRuleId";
			definition.Description = "ResponsiveRuleId";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = "\\Base CSS Theme Style Properties";
			// The verbatim literal @"" is the ordinary empty string. It is the only string-typed
			// default in this method, and it matches the System.String type given to the
			// constructor.
			definition.DefaultValue = @"";
			attributes = new List<Attribute>();
			// The only base-category setting that receives a flag. The other four base settings
			// call no AddFlag at all.
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","ResponsiveRuleId", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//ExternalClass
			definition = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
			definition.DisplayName = "External class";
			definition.Description = "External class";
			definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.Category = "\\Base CSS Theme Style Properties";

			// Default false, the opposite of the true given to CanRename, so a new style starts
			// renamable but not marked as external.
			definition.DefaultValue = false;
			attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","ThemeStyleExternalClass", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);



			//background_attachment
			definition = new PropDefinition("background_attachment", "System.String");
			definition.DisplayName = "BackgroundAttachment";
			definition.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
			// Settings with a fixed list of CSS keywords use StandardValuesConverter from
			// Jalnora.Common.Properties instead of StringConverter.
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			// The path has two levels: the image style group, then Background. Settings that share
			// an identical path string appear together, which is why the border, margin and
			// padding settings all reuse the Box string below.
			definition.Category = @"\Image Theme Style Properties\Background";
            attributes = new List<Attribute>();
			// SendToCss takes one of two values in this method: an empty value, as here, or "All"
			// (written "ALL" once, for border_style). Which value a setting gets is decided per
			// block, and whatever reads the flag gives the value its meaning.
			definition.AddFlag("SendToCss", @"");
			// Export is added with "true" on most image settings. It is "false" only for the two
			// composite shadow settings, and some settings such as margin, padding, border_color,
			// border_radius and font do not add it at all.
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","background_attachment", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//background_position
			definition = new PropDefinition("background_position", "System.String");
			// Placed between two keyword settings but uses StringConverter, so a position is
			// entered as free text instead of being chosen from a list.
			definition.DisplayName = "Background Position";
			definition.Description = "Background Position";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Background";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","background_position", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//background_repeat
			definition = new PropDefinition("background_repeat", "System.String");
			// Same keyword pattern as background_attachment: StandardValuesConverter, an empty
			// SendToCss value and Export true.
			definition.DisplayName = "BackgroundRepeat";
			definition.Description = "If a background image is specified, the value of this property determines how/if the image is repeated.";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Background";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","background_repeat", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_bottom
			definition = new PropDefinition("border_bottom", "System.String");
			definition.DisplayName = "Border Bottom";
			definition.Description = "Border Bottom";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			// The value "All" appears here, whereas the background keyword settings passed an
			// empty value. The same split between the two values recurs throughout the Box
			// category.
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_bottom", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_left
			definition = new PropDefinition("border_left", "System.String");
			definition.DisplayName = "Border Left";
			definition.Description = "Border Left";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_left", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_right
			definition = new PropDefinition("border_right", "System.String");
			definition.DisplayName = "Border Right";
			definition.Description = "Border Right";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_right", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_top
			definition = new PropDefinition("border_top", "System.String");
			definition.DisplayName = "Border Top";
			definition.Description = "Border Top";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_top", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//bottom
			definition = new PropDefinition("bottom", "System.String");
			definition.DisplayName = "Bottom";
			definition.Description = "Bottom";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","bottom", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//box_sizing
			definition = new PropDefinition("box_sizing", "System.String");
			definition.DisplayName = "BoxSizing";
			definition.Description = "BoxSizing";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","box_sizing", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//box_shadow
			definition = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Box Shadow";
			definition.Description = "Attaches one or more drop-shadows to the box";
			// Empty for every definition in this method whose type is a custom type, and only for
			// those. Every System.String or System.Boolean setting names a converter explicitly.
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			// The composite settings box_shadow, margin, padding, border_color and text_shadow
			// each add SilentReset together with NoParent. No other setting in this method adds
			// either flag.
			definition.AddFlag("SilentReset", "");
			definition.AddFlag("NoParent", "");
			definition.AddFlag("SendToCss", @"All");
			// SendDefaultToCss is added only here and on text_shadow, the two composite shadow
			// settings.
			definition.AddFlag("SendDefaultToCss", @"true");
			// Export is "false" here and on text_shadow, the only two settings in this method that
			// add Export with a value other than "true".
			definition.AddFlag("Export", "false");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","box_shadow", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//h_boxshadow
			definition = new PropDefinition("h_boxshadow", "System.String");
			definition.DisplayName = "Horizontal";
			definition.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			// ForceParent is added to exactly ten settings: the six box-shadow parts and the four
			// text-shadow parts. No setting in this method has both ForceParent and NoParent.
			definition.AddFlag("ForceParent", "");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","h_boxshadow", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//v_boxshadow
			definition = new PropDefinition("v_boxshadow", "System.String");
			definition.DisplayName = "Vertical";
			definition.Description = "Required. The position of the vertical shadow. Negative values are allowed";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("ForceParent", "");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","v_boxshadow", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//boxblur
			definition = new PropDefinition("boxblur", "System.String");
			definition.DisplayName = "Blur";
			definition.Description = "The blur distance";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("Export", "true");
			definition.AddFlag("ForceParent", "");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","boxblur", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//boxspread
			definition = new PropDefinition("boxspread", "System.String");
			definition.DisplayName = "Spread";
			definition.Description = "The size of the shadow";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("Export", "true");
			definition.AddFlag("ForceParent", "");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","boxspread", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//boxshadow_color
			definition = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Color";
			definition.Description = "The color of the shadow.";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("Export", "true");
			definition.AddFlag("ForceParent", "");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","boxshadow_color", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//boxshadow_inset
			definition = new PropDefinition("boxshadow_inset", "System.String");
			definition.DisplayName = "Inset";
			definition.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("Export", "true");
			definition.AddFlag("ForceParent", "");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","boxshadow_inset", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//clear
			definition = new PropDefinition("clear", "System.String");
			definition.DisplayName = "Clear";
			definition.Description = "Specifies if an element allows floating elements on its sides.";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","clear", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//float
			definition = new PropDefinition("float", "System.String");
			definition.DisplayName = "Float";
			definition.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","float", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//ime_mode
			definition = new PropDefinition("ime_mode", "System.String");
			definition.DisplayName = "ImeMode";
			definition.Description = "ImeMode";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","ime_mode", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//left
			definition = new PropDefinition("left", "System.String");
			definition.DisplayName = "Left";
			definition.Description = "Left";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","left", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//margin
			definition = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Margin";
			// The \r\n inside the normal literal becomes a real carriage return and line feed, so
			// the description shows as two lines. The padding description uses the same escape.
			definition.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			// Adds NoParent and SilentReset without SendToCss or Export. The individual margin
			// sides below carry SendToCss "All" and Export true.
			definition.AddFlag("NoParent", "");
			definition.AddFlag("SilentReset", "");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","margin", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//margin_bottom
			definition = new PropDefinition("margin_bottom", "System.String");
			definition.DisplayName = "Margin Bottom";
			definition.Description = "Margin Bottom";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","margin_bottom", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//margin_left
			definition = new PropDefinition("margin_left", "System.String");
			definition.DisplayName = "Margin Left";
			definition.Description = "Margin Left";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","margin_left", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//margin_right
			definition = new PropDefinition("margin_right", "System.String");
			definition.DisplayName = "Margin Right";
			definition.Description = "Margin Right";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","margin_right", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//margin_top
			definition = new PropDefinition("margin_top", "System.String");
			definition.DisplayName = "Margin Top";
			definition.Description = "Margin Top";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","margin_top", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//overflow
			definition = new PropDefinition("overflow", "System.String");
			definition.DisplayName = "Overflow";
			definition.Description = "Overflow";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","overflow", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//padding
			definition = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Padding";
			definition.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SilentReset", "");
			definition.AddFlag("NoParent", "");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","padding", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//padding_bottom
			definition = new PropDefinition("padding_bottom", "System.String");
			definition.DisplayName = "PaddingBottom";
			definition.Description = "PaddingBottom";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","padding_bottom", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//padding_left
			definition = new PropDefinition("padding_left", "System.String");
			definition.DisplayName = "PaddingLeft";
			definition.Description = "PaddingLeft";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","padding_left", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//padding_right
			definition = new PropDefinition("padding_right", "System.String");
			definition.DisplayName = "PaddingRight";
			definition.Description = "PaddingRight";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","padding_right", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//padding_top
			definition = new PropDefinition("padding_top", "System.String");
			definition.DisplayName = "PaddingTop";
			definition.Description = "PaddingTop";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","padding_top", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//position
			definition = new PropDefinition("position", "System.String");
			definition.DisplayName = "Position";
			definition.Description = "Position";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","position", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//right
			definition = new PropDefinition("right", "System.String");
			definition.DisplayName = "Right";
			definition.Description = "Right";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","right", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//top
			definition = new PropDefinition("top", "System.String");
			definition.DisplayName = "Top";
			definition.Description = "Top";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","top", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//visibility
			definition = new PropDefinition("visibility", "System.String");
			definition.DisplayName = "Visibility";
			definition.Description = "Visibility";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Box";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","visibility", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//display
			definition = new PropDefinition("display", "System.String");
			definition.DisplayName = "Display";
			definition.Description = "This property describes how/if an element is displayed on the canvas.";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Classification";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","display", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//list_style_image
			definition = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "ListStyleImage";
			definition.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Classification";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","list_style_image", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//list_style_position
			definition = new PropDefinition("list_style_position", "System.String");
			definition.DisplayName = "ListStylePosition";
			definition.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Classification";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","list_style_position", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//list_style_type
			definition = new PropDefinition("list_style_type", "System.String");
			definition.DisplayName = "ListStyleType";
			definition.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Classification";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","list_style_type", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//white_space
			definition = new PropDefinition("white_space", "System.String");
			definition.DisplayName = "WhiteSpace";
			definition.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Classification";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","white_space", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//_moz_box_sizing
			definition = new PropDefinition("_moz_box_sizing", "System.String");
			definition.DisplayName = "MozBoxSizing";
			definition.Description = "MozBoxSizing";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Extensions";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","_moz_box_sizing", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//background_color
			definition = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Background Color";
			definition.Description = "Sets the background color of an element.";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			// Passes a fifth argument, true, to SetResolvers. Only four calls in this method do
			// so: background_color, border_style, border_width and color. All other calls use the
			// four-argument form.
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","background_color", m_parentResolver, m_factory, true);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//background_image
			definition = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Background Image";
			definition.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","background_image", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_color
			definition = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "BorderColor";
			definition.Description = "Sets the color of the four borders.";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SilentReset", "");
			definition.AddFlag("NoParent", "");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_color", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_bottom_color
			definition = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Border Bottom Color";
			definition.Description = "Border Bottom Color";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_bottom_color", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_left_color
			definition = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Border Left Color";
			definition.Description = "Border Left Color";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_left_color", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_right_color
			definition = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Border Right Color";
			definition.Description = "Border Right Color";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_right_color", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_top_color
			definition = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Border Top Color";
			definition.Description = "Border Top Color";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_top_color", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_style
			definition = new PropDefinition("border_style", "System.String");
			definition.DisplayName = "Border Style";
			definition.Description = "Sets the style of the four borders.";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			// The value is written "ALL" in capitals, while every other setting that passes the
			// word uses "All". A search for the flag value by exact text has to include both
			// spellings.
			definition.AddFlag("SendToCss", @"ALL");
			definition.AddFlag("Export", "true");
			// Fifth argument true, as for background_color.
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_style", m_parentResolver, m_factory, true);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_width
			definition = new PropDefinition("border_width", "System.String");
			definition.DisplayName = "Border Width";
			definition.Description = "Sets the width of the four borders.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_width", m_parentResolver, m_factory, true);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_radius
			definition = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Border Radius";
			definition.Description = "Sets the radius of the borders's corners.";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			// Reached with no AddFlag call before it in this block. font is the only other setting
			// after the base category that adds no flags.
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_radius", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_top_left_radius
			definition = new PropDefinition("border_top_left_radius", "System.String");
			definition.DisplayName = "Top Left Radius";
			definition.Description = "Sets the radius of the borders's corners.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_top_left_radius", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_top_right_radius
			definition = new PropDefinition("border_top_right_radius", "System.String");
			definition.DisplayName = "Top Right Radius";
			definition.Description = "Sets the radius of the borders's corners.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_top_right_radius", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_bottom_right_radius
			definition = new PropDefinition("border_bottom_right_radius", "System.String");
			definition.DisplayName = "Bottom Right Radius";
			definition.Description = "Sets the radius of the borders's corners.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_bottom_right_radius", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//border_bottom_left_radius
			definition = new PropDefinition("border_bottom_left_radius", "System.String");
			definition.DisplayName = "Bottom Left Radius";
			definition.Description = "Sets the radius of the borders's corners.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","border_bottom_left_radius", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//font
			definition = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Font";
			definition.Description = "Font";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","font", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//font_family
			definition = new PropDefinition("font_family", "System.String");
			definition.DisplayName = "FontFamily";
			definition.Description = "FontFamily";
			// Given as a type name string in the same comma-separated form as the converter names,
			// so it is only matched against a real type at run time.
			definition.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","font_family", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//font_size
			definition = new PropDefinition("font_size", "System.String");
			definition.DisplayName = "FontSize";
			definition.Description = "FontSize";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			// Added before SendToCss and Export. Like every AddFlag call here, it gives a flag
			// name and a string value.
			definition.AddFlag("DefaultLengthUnit", @"pt");
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","font_size", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//font_style
			definition = new PropDefinition("font_style", "System.String");
			definition.DisplayName = "FontStyle";
			definition.Description = "FontStyle";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","font_style", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//font_variant
			definition = new PropDefinition("font_variant", "System.String");
			definition.DisplayName = "FontVariant";
			definition.Description = "FontVariant";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","font_variant", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//font_weight
			definition = new PropDefinition("font_weight", "System.String");
			definition.DisplayName = "FontWeight";
			definition.Description = "FontWeight";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","font_weight", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//text_decoration
			definition = new PropDefinition("text_decoration", "System.String");
			definition.DisplayName = "TextDecoration";
			definition.Description = "TextDecoration";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","text_decoration", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//color
			definition = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Forecolor";
			definition.Description = "Forecolor";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			// The last of the four calls that pass true as the fifth SetResolvers argument.
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","color", m_parentResolver, m_factory, true);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//height
			definition = new PropDefinition("height", "System.String");
			definition.DisplayName = "Height";
			definition.Description = "Height";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","height", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//max_height
			definition = new PropDefinition("max_height", "System.String");
			definition.DisplayName = "Max-Height";
			definition.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","max_height", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//min_height
			definition = new PropDefinition("min_height", "System.String");
			definition.DisplayName = "Min-Height";
			definition.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","min_height", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//width
			definition = new PropDefinition("width", "System.String");
			definition.DisplayName = "Width";
			definition.Description = "Width";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","width", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//max_width
			definition = new PropDefinition("max_width", "System.String");
			definition.DisplayName = "Max-Width";
			definition.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","max_width", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//min_width
			definition = new PropDefinition("min_width", "System.String");
			definition.DisplayName = "Min-Width";
			definition.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Defaults for Image Control Properties";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","min_width", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//cursor
			definition = new PropDefinition("cursor", "System.String");
			definition.DisplayName = "Cursor";
			definition.Description = "Cursor";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Mouse and Keyboard";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","cursor", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//letter_spacing
			definition = new PropDefinition("letter_spacing", "System.String");
			definition.DisplayName = "LetterSpacing";
			definition.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","letter_spacing", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//text_align
			definition = new PropDefinition("text_align", "System.String");
			definition.DisplayName = "TextAlign";
			definition.Description = "Describes how text is aligned within the element.";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","text_align", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//text_indent
			definition = new PropDefinition("text_indent", "System.String");
			definition.DisplayName = "TextIndent";
			definition.Description = "Specifies the indentation that appears before the first formatted line.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","text_indent", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//text_transform
			definition = new PropDefinition("text_transform", "System.String");
			definition.DisplayName = "TextTransform";
			definition.Description = "TextTransform";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","text_transform", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//vertical_align
			definition = new PropDefinition("vertical_align", "System.String");
			definition.DisplayName = "VerticalAlign";
			definition.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","vertical_align", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//word_spacing
			definition = new PropDefinition("word_spacing", "System.String");
			definition.DisplayName = "WordSpacing";
			definition.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","word_spacing", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//text_overflow
			definition = new PropDefinition("text_overflow", "System.String");
			definition.DisplayName = "Text Overflow";
			definition.Description = "Specifies what should happen when text overflows the containing element";
			definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","text_overflow", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//text_shadow
			definition = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Text Shadow";
			// The wording in parentheses is only display text. No code in this block acts on it.
			definition.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			// Adds the same five flags as box_shadow, but with Export before SendDefaultToCss. The
			// flags are added under different names, so both blocks end up with the same set.
			definition.AddFlag("SilentReset", "");
			definition.AddFlag("NoParent", "");
			definition.AddFlag("SendToCss", @"All");
			definition.AddFlag("Export", "false");
			definition.AddFlag("SendDefaultToCss", @"true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","text_shadow", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//h_shadow
			definition = new PropDefinition("h_shadow", "System.String");
			definition.DisplayName = "Horizontal Shadow";
			definition.Description = "The position of the horizontal shadow. Negative values are allowed";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			definition.AddFlag("ForceParent", "");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","h_shadow", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//v_shadow
			definition = new PropDefinition("v_shadow", "System.String");
			definition.DisplayName = "Vertical Shadow";
			definition.Description = "The position of the vertical shadow. Negative values are allowed";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			definition.AddFlag("ForceParent", "");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","v_shadow", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//blur
			definition = new PropDefinition("blur", "System.String");
			definition.DisplayName = "Blur";
			definition.Description = "The blur distance";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			definition.AddFlag("ForceParent", "");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","blur", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//shadow_color
			definition = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			definition.DisplayName = "Shadow Color";
			definition.Description = "The color of the shadow.";
			definition.ConverterTypeName = "";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Text";
            attributes = new List<Attribute>();
			definition.AddFlag("ForceParent", "");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","shadow_color", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			properties.Add(definition);

			//customCssProperties
			definition = new PropDefinition("customCssProperties", "System.String");
			definition.DisplayName = "Custom Properties";
			definition.Description = "Custom Properties";
			definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			definition.ShouldSerializeType = "true";
			definition.Category = @"\Image Theme Style Properties\Advanced";
            attributes = new List<Attribute>();
			definition.AddFlag("SendToCss", @"");
			definition.AddFlag("Export", "true");
			definition.Resolvers.SetResolvers("ImageClassThemeStyle","customCssProperties", m_parentResolver, m_factory);
			definition.Attributes = attributes.ToArray();
			// Adding this definition completes Accept. The method returns nothing, and the caller
			// sees the results only through the collection it passed in.
			properties.Add(definition);


		}
	}
}
