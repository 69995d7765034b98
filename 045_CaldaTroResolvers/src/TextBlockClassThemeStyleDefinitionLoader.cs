#pragma warning disable 1591
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Drawing;

using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using System.Drawing.Design;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no state except its two static fields, so all instances behave alike. Each Accept call
	/// builds new PropDefinition objects and appends them. Calling it twice on one collection
	/// therefore adds every name a second time, and the result depends on how the collection
	/// handles repeats.
	/// </summary>
	public sealed class TextBlockClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		#region IDefinitionLoader
		/// <summary>
		/// The static initializer creates this once, and every instance and every Accept call
		/// shares it. It supplies the collection's context resolver and is the factory argument of
		/// every SetResolvers call below. Swapping it changes resolution for all entries at once.
		/// </summary>
		private static IResolverFactory m_factory = new CaldaTro.Resolvers.TextBlockClassThemeStylePropertyResolverFactory();
		
		/// <summary>
		/// The parent resolver passed to every SetResolvers call in Accept. A single instance
		/// serves every definition, so any state it holds is shared by all of them and by all
		/// callers of Accept.
		/// </summary>
		private static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();
		
		#region IDefinitionLoader Members

		/// <summary>
		/// Fills the given collection in place and returns nothing. The argument is dereferenced on
		/// the first statement, so a null collection throws a NullReferenceException before any
		/// entry is added. Entries are appended in the order written here, and no entry depends on
		/// one added before it.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs before any definition is added, so the resolver is already on the collection
			// when the first Add runs. The factory is asked once per Accept call. Whether it hands
			// back a new object each time is up to the factory.
			properties.ContextResolver = m_factory.GetContextResolver();
			
			// One variable is reused for every entry. Each block must start by assigning a new
			// PropDefinition. Otherwise its setters would change the definition the previous block
			// has already added.
			PropDefinition prop;
			// Reassigned to an empty list at the start of each block. No block adds anything to
			// it, so each ToArray call gives that definition a new zero-length array as its
			// Attributes.
			List<Attribute> attributes;
			
				// The base identity entries come first. The type is given as the string
				// System.String rather than through typeof. A misspelt type name therefore still
				// compiles and only fails wherever the name is resolved. This entry sets no flags
				// and no default value.
				prop = new PropDefinition("ThemeStyleName", "System.String");
				prop.DisplayName = "Name";
				prop.Description = "Name";
				// The converter is named by an assembly-qualified string, not a Type, so this
				// assignment loads nothing. The text must match exactly, including version,
				// culture and public key token, for whatever resolves it later.
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				// In a regular string literal the doubled backslash is one character. The stored
				// value therefore starts with a single backslash, the same form the later entries
				// write with verbatim @ literals.
				prop.Category = "\\Base CSS Theme Style Properties";
				attributes = new List<Attribute>();
				
				// The second argument repeats the name given to the PropDefinition constructor.
				// Nothing in this code links the two strings, so renaming an entry means changing
				// both. The last argument is false here, as for all but four entries.
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
				// Set only after the list is complete. ToArray copies the list's contents into a
				// new array, so anything added to the list after this point would not reach the
				// definition.
				prop.Attributes = attributes.ToArray();
				// Appended only after every setter and the resolver call, so the entry is fully
				// configured when it reaches the collection.
				properties.Add(prop);
			
				// Built the same way as the name entry: a string type with StringConverter, the
				// base category, and no flags or default. Only the property name and labels
				// differ.
				prop = new PropDefinition("ThemeStyleDescription", "System.String");
				prop.DisplayName = "Description";
				prop.Description = "Description";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = "\\Base CSS Theme Style Properties";
				attributes = new List<Attribute>();
				
				// Passes ThemeStyleDescription as the name, matching the constructor argument.
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// A Boolean entry. It is paired with BooleanConverter instead of StringConverter
				// and is the first entry to set a default value.
				prop = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
				prop.DisplayName = "CanRename";
				prop.Description = "CanRename";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = "\\Base CSS Theme Style Properties";
				// The default is a bool literal, matching the System.Boolean type name. Writing
				// the string "true" here would store a value whose runtime type differs from the
				// declared one.
				prop.DefaultValue = true;
				attributes = new List<Attribute>();
				
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The first entry with any flag. It sets Export to "true" but has no SendToCss
				// flag, unlike most later entries. Its category is still the base group.
				prop = new PropDefinition("ResponsiveRuleId", "System.String");
				prop.DisplayName = "ResponsiveRuleId";
				prop.Description = "ResponsiveRuleId";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = "\\Base CSS Theme Style Properties";
				// The default is a string literal, matching the declared System.String type.
				prop.DefaultValue = "";
				attributes = new List<Attribute>();
				// AddFlag takes a name and a string value. Every flag value in this method is
				// text, including the true and false given to Export.
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The only entry that never sets ShouldSerializeType; every other definition in
				// Accept sets it to "true". Whatever PropDefinition holds for that member when
				// nothing is assigned applies here. It also has no flags.
				prop = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
				prop.DisplayName = "External class";
				prop.Description = "External class";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\Base CSS Theme Style Properties";
				// A bool false default, consistent with the System.Boolean type name.
				prop.DefaultValue = false;
				attributes = new List<Attribute>();
				
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// From here on, the categories move under the TextBlock group. This entry sets
				// both SendToCss, with an empty value, and Export. That pairing recurs on most of
				// the plain string entries that follow.
				prop = new PropDefinition("background_attachment", "System.String");
				prop.DisplayName = "BackgroundAttachment";
				prop.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content.";
				// StandardValuesConverter comes from the Jalnora.Common.Properties assembly at
				// version 10.1.0.0. It is used for the enumerated CSS keywords, while free-text
				// lengths use the framework StringConverter.
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				// The verbatim literal keeps each backslash as written, so the value has two
				// backslash-separated parts: the TextBlock group and Background.
				prop.Category = @"\TextBlock Theme Style Properties\Background";
				attributes = new List<Attribute>();
				// SendToCss appears with these values in Accept: an empty string, "All", "ALL"
				// once, "Pseudo,Before" and "Pseudo,After". This entry uses the empty one.
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "background_attachment", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Unlike its two Background neighbours, this entry uses StringConverter, not
				// StandardValuesConverter. Its description only repeats the display name.
				prop = new PropDefinition("background_position", "System.String");
				prop.DisplayName = "Background Position";
				prop.Description = "Background Position";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Background";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "background_position", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The second Background entry with StandardValuesConverter. Its flags are the same
				// as background_attachment: an empty SendToCss and Export "true".
				prop = new PropDefinition("background_repeat", "System.String");
				prop.DisplayName = "BackgroundRepeat";
				prop.Description = "If a background image is specified, the value of this property determines how/if the image is repeated.";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Background";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "background_repeat", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The first of the four border side entries. Like the offsets bottom, left, right
				// and top, they use StringConverter with SendToCss "All" and Export "true" in the
				// Box category.
				prop = new PropDefinition("border_bottom", "System.String");
				prop.DisplayName = "Border Bottom";
				prop.Description = "Border Bottom";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_bottom", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as border_bottom; only the name and labels differ.
				prop = new PropDefinition("border_left", "System.String");
				prop.DisplayName = "Border Left";
				prop.Description = "Border Left";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_left", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as border_bottom; only the name and labels differ.
				prop = new PropDefinition("border_right", "System.String");
				prop.DisplayName = "Border Right";
				prop.Description = "Border Right";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_right", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last of the four border side entries, configured like the other three.
				prop = new PropDefinition("border_top", "System.String");
				prop.DisplayName = "Border Top";
				prop.Description = "Border Top";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_top", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// An offset entry with the same flags as the border sides. The left, right and top
				// entries further down repeat this exact configuration.
				prop = new PropDefinition("bottom", "System.String");
				prop.DisplayName = "Bottom";
				prop.Description = "Bottom";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "bottom", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// A Box entry with StandardValuesConverter and an empty SendToCss value, like
				// clear, float, overflow and visibility later in this category.
				prop = new PropDefinition("box_sizing", "System.String");
				prop.DisplayName = "BoxSizing";
				prop.Description = "BoxSizing";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "box_sizing", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The composite box shadow entry. Its type is a custom multiple type from
				// CaldaTro.Common, and its converter name is empty. It combines SilentReset,
				// NoParent, SendToCss "All", SendDefaultToCss "true" and Export "false". Only
				// text_shadow carries that same set of flags.
				prop = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Box Shadow";
				prop.Description = "Attaches one or more drop-shadows to the box";
				// Left empty for every entry whose type is a CaldaTro custom type. Every entry
				// typed System.String or System.Boolean names a converter.
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				// SilentReset and NoParent are both added with empty values here, as on every
				// entry that carries them.
				prop.AddFlag("SilentReset", "");
				prop.AddFlag("NoParent", "");
				prop.AddFlag("SendToCss", "All");
				// SendDefaultToCss is set only here and on text_shadow, both times with the value
				// "true".
				prop.AddFlag("SendDefaultToCss", "true");
				// Export is "false" only here and on text_shadow. Every other entry that sets
				// Export passes "true".
				prop.AddFlag("Export", "false");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "box_shadow", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The first of six box shadow part entries, from h_boxshadow through
				// boxshadow_inset. Each one carries ForceParent and Export but no SendToCss flag,
				// while the composite above carries NoParent instead.
				prop = new PropDefinition("h_boxshadow", "System.String");
				prop.DisplayName = "Horizontal";
				prop.Description = "Required. The position of the horizontal shadow. Negative values are allowed";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				// ForceParent gets an empty value here and on every other entry that has it.
				prop.AddFlag("ForceParent", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "h_boxshadow", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Configured like h_boxshadow, with the same two flags in the same order.
				prop = new PropDefinition("v_boxshadow", "System.String");
				prop.DisplayName = "Vertical";
				prop.Description = "Required. The position of the vertical shadow. Negative values are allowed";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("ForceParent", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "v_boxshadow", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Has the same two flags as the part entries above, added in the opposite order.
				// Its display name and description match the text shadow part named blur further
				// down.
				prop = new PropDefinition("boxblur", "System.String");
				prop.DisplayName = "Blur";
				prop.Description = "The blur distance";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("Export", "true");
				prop.AddFlag("ForceParent", "");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "boxblur", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same flags as boxblur. This part has no counterpart among the text shadow parts
				// further down.
				prop = new PropDefinition("boxspread", "System.String");
				prop.DisplayName = "Spread";
				prop.Description = "The size of the shadow";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("Export", "true");
				prop.AddFlag("ForceParent", "");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "boxspread", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The color part of the box shadow. It uses the custom ColorType2, and its
				// converter name is empty, as for the other ColorType2 entries.
				prop = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Color";
				prop.Description = "The color of the shadow.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("Export", "true");
				prop.AddFlag("ForceParent", "");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "boxshadow_color", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last box shadow part. It is typed System.String and takes its values through
				// StandardValuesConverter, not BooleanConverter, even though it switches between
				// two states.
				prop = new PropDefinition("boxshadow_inset", "System.String");
				prop.DisplayName = "Inset";
				prop.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("Export", "true");
				prop.AddFlag("ForceParent", "");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "boxshadow_inset", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// StandardValuesConverter with an empty SendToCss, the common pattern for keyword
				// entries in the Box category.
				prop = new PropDefinition("clear", "System.String");
				prop.DisplayName = "Clear";
				prop.Description = "Specifies if an element allows floating elements on its sides.";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "clear", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The property name matches the C# keyword float, but here it is only the contents
				// of a string, so no @ escaping is needed.
				prop = new PropDefinition("float", "System.String");
				prop.DisplayName = "Float";
				prop.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level.";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "float", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Configured like bottom; only the name and labels differ.
				prop = new PropDefinition("left", "System.String");
				prop.DisplayName = "Left";
				prop.Description = "Left";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "left", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The composite margin entry, typed by a custom multiple type. It has NoParent and
				// SilentReset, in that order, and neither SendToCss nor Export. That sets it apart
				// from the four margin side entries that follow.
				prop = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Margin";
				// The escape pair inside the ordinary literal places a carriage return and line
				// feed in the text, so the description holds two lines.
				prop.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("NoParent", "");
				prop.AddFlag("SilentReset", "");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "margin", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The four margin side entries share the composite's Box category. Unlike the
				// composite, they carry SendToCss "All" and Export "true", with StringConverter.
				prop = new PropDefinition("margin_bottom", "System.String");
				prop.DisplayName = "Margin Bottom";
				prop.Description = "Margin Bottom";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "margin_bottom", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as margin_bottom; only the name and labels differ.
				prop = new PropDefinition("margin_left", "System.String");
				prop.DisplayName = "Margin Left";
				prop.Description = "Margin Left";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "margin_left", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as margin_bottom; only the name and labels differ.
				prop = new PropDefinition("margin_right", "System.String");
				prop.DisplayName = "Margin Right";
				prop.Description = "Margin Right";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "margin_right", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last margin side entry, configured like the other three.
				prop = new PropDefinition("margin_top", "System.String");
				prop.DisplayName = "Margin Top";
				prop.Description = "Margin Top";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "margin_top", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// A keyword entry with StandardValuesConverter and an empty SendToCss.
				prop = new PropDefinition("overflow", "System.String");
				prop.DisplayName = "Overflow";
				prop.Description = "Overflow";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "overflow", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The composite padding entry, shaped like margin: a custom multiple type, an
				// empty converter name, and SilentReset and NoParent with no SendToCss or Export.
				// Here SilentReset is added first.
				prop = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Padding";
				// This description holds two carriage return and line feed pairs, giving three
				// lines of text.
				prop.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SilentReset", "");
				prop.AddFlag("NoParent", "");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "padding", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The padding side display names are written without spaces, unlike the margin
				// sides. Otherwise these four entries match the margin sides: StringConverter,
				// SendToCss "All" and Export "true".
				prop = new PropDefinition("padding_bottom", "System.String");
				prop.DisplayName = "PaddingBottom";
				prop.Description = "PaddingBottom";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "padding_bottom", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as padding_bottom; only the name and labels differ.
				prop = new PropDefinition("padding_left", "System.String");
				prop.DisplayName = "PaddingLeft";
				prop.Description = "PaddingLeft";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "padding_left", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as padding_bottom; only the name and labels differ.
				prop = new PropDefinition("padding_right", "System.String");
				prop.DisplayName = "PaddingRight";
				prop.Description = "PaddingRight";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "padding_right", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last padding side entry, configured like the other three.
				prop = new PropDefinition("padding_top", "System.String");
				prop.DisplayName = "PaddingTop";
				prop.Description = "PaddingTop";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "padding_top", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Uses StandardValuesConverter but passes "All" to SendToCss. The other
				// StandardValuesConverter entries in the Box category that set SendToCss pass an
				// empty value.
				prop = new PropDefinition("position", "System.String");
				prop.DisplayName = "Position";
				prop.Description = "Position";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "position", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Configured like bottom and left.
				prop = new PropDefinition("right", "System.String");
				prop.DisplayName = "Right";
				prop.Description = "Right";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "right", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Configured like bottom, left and right.
				prop = new PropDefinition("top", "System.String");
				prop.DisplayName = "Top";
				prop.Description = "Top";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "top", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last Box category entry: a keyword entry with an empty SendToCss.
				prop = new PropDefinition("visibility", "System.String");
				prop.DisplayName = "Visibility";
				prop.Description = "Visibility";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Box";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "visibility", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The category switches to Classification for display, the three list style
				// entries and white_space. All five set SendToCss with an empty value and Export
				// "true".
				prop = new PropDefinition("display", "System.String");
				prop.DisplayName = "Display";
				prop.Description = "This property describes how/if an element is displayed on the canvas.";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Classification";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "display", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// One of two entries typed LocalizableImageReference. The other, background_image,
				// passes "All" to SendToCss instead of an empty value. The converter name is
				// empty, as for every custom type.
				prop = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "ListStyleImage";
				prop.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Classification";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "list_style_image", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// A keyword entry with StandardValuesConverter. Its description text includes a
				// format line that also appears on background_image.
				prop = new PropDefinition("list_style_position", "System.String");
				prop.DisplayName = "ListStylePosition";
				prop.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Classification";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "list_style_position", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Another StandardValuesConverter entry in Classification, with the same flags as
				// list_style_position.
				prop = new PropDefinition("list_style_type", "System.String");
				prop.DisplayName = "ListStyleType";
				prop.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed.";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Classification";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "list_style_type", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last Classification entry. The description is long, but the configuration
				// matches the other keyword entries.
				prop = new PropDefinition("white_space", "System.String");
				prop.DisplayName = "WhiteSpace";
				prop.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements).";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Classification";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "white_space", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The only entry in the Extensions category. Its name begins with an underscore,
				// and that exact string is both the definition key and the SetResolvers name.
				prop = new PropDefinition("_moz_box_sizing", "System.String");
				prop.DisplayName = "MozBoxSizing";
				prop.Description = "MozBoxSizing";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Extensions";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "_moz_box_sizing", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Opens the Defaults for TextBlock Control Properties group. It is one of the four
				// entries that pass true as the last SetResolvers argument. The others are
				// border_style, border_width and color.
				prop = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Background Color";
				prop.Description = "Sets the background color of an element.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				// The argument is set per entry, so changing it affects only this property's
				// resolvers. The factory and parent resolver passed with it stay shared.
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same custom image type as list_style_image, but here SendToCss is "All". The
				// escape pair puts a line break into the description.
				prop = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Background Image";
				prop.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The composite of the four side colors that follow, typed by MultipleColorType.
				// Like margin and padding, it has SilentReset and NoParent but no SendToCss or
				// Export.
				prop = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "BorderColor";
				prop.Description = "Sets the color of the four borders.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SilentReset", "");
				prop.AddFlag("NoParent", "");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_color", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The first of four side color entries. Each uses ColorType2 with an empty
				// converter name, SendToCss "All" and Export "true".
				prop = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Border Bottom Color";
				prop.Description = "Border Bottom Color";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_bottom_color", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as border_bottom_color; only the name and labels differ.
				prop = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Border Left Color";
				prop.Description = "Border Left Color";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_left_color", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as border_bottom_color; only the name and labels differ.
				prop = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Border Right Color";
				prop.Description = "Border Right Color";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_right_color", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last side color entry, configured like the other three.
				prop = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Border Top Color";
				prop.Description = "Border Top Color";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_top_color", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// A keyword entry that also passes true to SetResolvers.
				prop = new PropDefinition("border_style", "System.String");
				prop.DisplayName = "Border Style";
				prop.Description = "Sets the style of the four borders.";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				// Written "ALL" in capitals, while every other entry uses "All". The exact string
				// stored is what readers of the flag receive.
				prop.AddFlag("SendToCss", "ALL");
				prop.AddFlag("Export", "true");
				// One of the four true values. The others are background_color, border_width and
				// color.
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_style", m_parentResolver, m_factory, true);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// A free-text StringConverter entry that also passes true as its last SetResolvers
				// argument.
				prop = new PropDefinition("border_width", "System.String");
				prop.DisplayName = "Border Width";
				prop.Description = "Sets the width of the four borders.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_width", m_parentResolver, m_factory, true);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The composite radius entry. It has no flags at all, so unlike the margin,
				// padding, border_color and shadow composites it gets neither NoParent nor
				// SilentReset.
				prop = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Border Radius";
				prop.Description = "Sets the radius of the borders's corners.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_radius", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The first of four corner entries. All four reuse the composite's description
				// word for word and differ only in names and display names. Each has
				// StringConverter, SendToCss "All" and Export "true".
				prop = new PropDefinition("border_top_left_radius", "System.String");
				prop.DisplayName = "Top Left Radius";
				prop.Description = "Sets the radius of the borders's corners.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_top_left_radius", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as border_top_left_radius; only the name and display name differ.
				prop = new PropDefinition("border_top_right_radius", "System.String");
				prop.DisplayName = "Top Right Radius";
				prop.Description = "Sets the radius of the borders's corners.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_top_right_radius", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as border_top_left_radius; only the name and display name differ.
				prop = new PropDefinition("border_bottom_right_radius", "System.String");
				prop.DisplayName = "Bottom Right Radius";
				prop.Description = "Sets the radius of the borders's corners.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_bottom_right_radius", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last corner entry, configured like the other three.
				prop = new PropDefinition("border_bottom_left_radius", "System.String");
				prop.DisplayName = "Bottom Left Radius";
				prop.Description = "Sets the radius of the borders's corners.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "border_bottom_left_radius", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// A custom font type with no flags and an empty converter name. The separate
				// font_family, font_size, font_style, font_variant and font_weight entries follow
				// it.
				prop = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Font";
				prop.Description = "Font";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "font", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The only entry in Accept that sets EditorTypeName. It names an editor type by
				// assembly-qualified string, alongside the StringConverter set just after.
				prop = new PropDefinition("font_family", "System.String");
				prop.DisplayName = "FontFamily";
				prop.Description = "FontFamily";
				// Like the converter names, the editor is given as a string, so the assembly is
				// not referenced at compile time and a wrong name only shows up where the string
				// is resolved.
				prop.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "font_family", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Free text with StringConverter, plus one flag that no other entry has.
				prop = new PropDefinition("font_size", "System.String");
				prop.DisplayName = "FontSize";
				prop.Description = "FontSize";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				// DefaultLengthUnit, with the value "pt", is set only on this entry, before the
				// SendToCss and Export flags.
				prop.AddFlag("DefaultLengthUnit", "pt");
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "font_size", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The first of four keyword entries, with font_variant, font_weight and
				// text_decoration. Each uses StandardValuesConverter, an empty SendToCss and
				// Export "true".
				prop = new PropDefinition("font_style", "System.String");
				prop.DisplayName = "FontStyle";
				prop.Description = "FontStyle";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "font_style", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as font_style; only the name and labels differ.
				prop = new PropDefinition("font_variant", "System.String");
				prop.DisplayName = "FontVariant";
				prop.Description = "FontVariant";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "font_variant", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as font_style; only the name and labels differ.
				prop = new PropDefinition("font_weight", "System.String");
				prop.DisplayName = "FontWeight";
				prop.Description = "FontWeight";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "font_weight", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last of the four keyword entries, configured like font_style.
				prop = new PropDefinition("text_decoration", "System.String");
				prop.DisplayName = "TextDecoration";
				prop.Description = "TextDecoration";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "text_decoration", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The property name is color and the display name is Forecolor. It uses ColorType2
				// like background_color but passes an empty SendToCss value instead of "All". It
				// is also one of the four entries that pass true to SetResolvers.
				prop = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Forecolor";
				prop.Description = "Forecolor";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "color", m_parentResolver, m_factory, true);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The first of six size entries, with max_height, min_height, width, max_width and
				// min_width. Each is free text with StringConverter, SendToCss "All" and Export
				// "true".
				prop = new PropDefinition("height", "System.String");
				prop.DisplayName = "Height";
				prop.Description = "Height";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "height", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same flags as height. The accepted forms appear only in the description; this
				// code does not check the value.
				prop = new PropDefinition("max_height", "System.String");
				prop.DisplayName = "Max-Height";
				prop.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "max_height", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same flags as height. As with max_height, the description lists accepted forms
				// that nothing here checks.
				prop = new PropDefinition("min_height", "System.String");
				prop.DisplayName = "Min-Height";
				prop.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "min_height", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same settings as height; only the name and labels differ.
				prop = new PropDefinition("width", "System.String");
				prop.DisplayName = "Width";
				prop.Description = "Width";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "width", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same flags as height, with a description listing accepted forms.
				prop = new PropDefinition("max_width", "System.String");
				prop.DisplayName = "Max-Width";
				prop.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "max_width", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last of the six size entries.
				prop = new PropDefinition("min_width", "System.String");
				prop.DisplayName = "Min-Width";
				prop.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "min_width", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// A keyword entry placed in the Defaults group, with an empty SendToCss.
				prop = new PropDefinition("ime_mode", "System.String");
				prop.DisplayName = "ImeMode";
				prop.Description = "ImeMode";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Defaults for TextBlock Control Properties";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "ime_mode", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The only entry in the Mouse and Keyboard category: a keyword entry with an empty
				// SendToCss and Export "true".
				prop = new PropDefinition("cursor", "System.String");
				prop.DisplayName = "Cursor";
				prop.Description = "Cursor";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Mouse and Keyboard";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "cursor", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The Text category starts here and runs through shadow_color. The plain Text
				// entries all set SendToCss to an empty value and Export to "true".
				prop = new PropDefinition("letter_spacing", "System.String");
				prop.DisplayName = "LetterSpacing";
				prop.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "letter_spacing", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// A keyword entry with StandardValuesConverter, configured like the font style
				// entries but in the Text category.
				prop = new PropDefinition("text_align", "System.String");
				prop.DisplayName = "TextAlign";
				prop.Description = "Describes how text is aligned within the element.";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "text_align", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Free text with StringConverter and the same flags as letter_spacing.
				prop = new PropDefinition("text_indent", "System.String");
				prop.DisplayName = "TextIndent";
				prop.Description = "Specifies the indentation that appears before the first formatted line.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "text_indent", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// A keyword entry with StandardValuesConverter in the Text category.
				prop = new PropDefinition("text_transform", "System.String");
				prop.DisplayName = "TextTransform";
				prop.Description = "TextTransform";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "text_transform", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// A keyword entry. Its description is the only place that names any accepted
				// values.
				prop = new PropDefinition("vertical_align", "System.String");
				prop.DisplayName = "VerticalAlign";
				prop.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element.";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "vertical_align", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Free text with StringConverter, configured like letter_spacing.
				prop = new PropDefinition("word_spacing", "System.String");
				prop.DisplayName = "WordSpacing";
				prop.Description = "Indicates an addition to the default space between words. It may also be influenced by justification.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "word_spacing", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last plain Text entry before the text shadow group, using
				// StandardValuesConverter.
				prop = new PropDefinition("text_overflow", "System.String");
				prop.DisplayName = "Text Overflow";
				prop.Description = "Specifies what should happen when text overflows the containing element";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "text_overflow", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The composite text shadow entry. It has the same five flags as box_shadow,
				// though Export and SendDefaultToCss are added in the opposite order. Its type is
				// a custom multiple type with an empty converter name.
				prop = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Text Shadow";
				prop.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("SilentReset", "");
				prop.AddFlag("NoParent", "");
				prop.AddFlag("SendToCss", "All");
				prop.AddFlag("Export", "false");
				prop.AddFlag("SendDefaultToCss", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "text_shadow", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The first of four text shadow parts: h_shadow, v_shadow, blur and shadow_color.
				// Like the box shadow parts, each carries ForceParent and Export "true" with no
				// SendToCss. There are no spread or inset parts here.
				prop = new PropDefinition("h_shadow", "System.String");
				prop.DisplayName = "Horizontal Shadow";
				prop.Description = "The position of the horizontal shadow. Negative values are allowed";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("ForceParent", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "h_shadow", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Same flags as h_shadow, added in the same order.
				prop = new PropDefinition("v_shadow", "System.String");
				prop.DisplayName = "Vertical Shadow";
				prop.Description = "The position of the vertical shadow. Negative values are allowed";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("ForceParent", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "v_shadow", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Shares its display name and description with boxblur. Only the property name and
				// the category, Text rather than Box, tell the two apart.
				prop = new PropDefinition("blur", "System.String");
				prop.DisplayName = "Blur";
				prop.Description = "The blur distance";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("ForceParent", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "blur", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last text shadow part. It uses ColorType2 with an empty converter name, like
				// boxshadow_color.
				prop = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Shadow Color";
				prop.Description = "The color of the shadow.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Text";
				attributes = new List<Attribute>();
				prop.AddFlag("ForceParent", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "shadow_color", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Typed CssContent and placed in the After/Before Content category. It passes a
				// comma-separated value, "Pseudo,Before", to SendToCss and adds a CssName flag set
				// to "content".
				prop = new PropDefinition("textContentBefore", "CaldaTro.Common.CustomTypes.CssContent, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Text before content";
				prop.Description = "Text to be displayed before the control.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\After/Before Content";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "Pseudo,Before");
				// textContentAfter sets the same CssName value, so the SendToCss value is what
				// tells the two entries apart.
				prop.AddFlag("CssName", "content");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "textContentBefore", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// Mirrors textContentBefore. Only the name, labels and the second part of the
				// SendToCss value differ.
				prop = new PropDefinition("textContentAfter", "CaldaTro.Common.CustomTypes.CssContent, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				prop.DisplayName = "Text after content";
				prop.Description = "Text to be displayed after the control.";
				prop.ConverterTypeName = "";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\After/Before Content";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "Pseudo,After");
				prop.AddFlag("CssName", "content");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "textContentAfter", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			
				// The last entry and the only one in the Advanced category: free text with
				// StringConverter, an empty SendToCss and Export "true".
				prop = new PropDefinition("customCssProperties", "System.String");
				prop.DisplayName = "Custom Properties";
				prop.Description = "Custom Properties";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.ShouldSerializeType = "true";
				prop.Category = @"\TextBlock Theme Style Properties\Advanced";
				attributes = new List<Attribute>();
				prop.AddFlag("SendToCss", "");
				prop.AddFlag("Export", "true");
				prop.Resolvers.SetResolvers("TextBlockClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				// The final Add. The method returns right after this entry is appended and does
				// not look back over the collection.
				properties.Add(prop);
		}

		#endregion
		#endregion
	}
}
