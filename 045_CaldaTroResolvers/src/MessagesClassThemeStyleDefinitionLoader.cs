/*
 * Fills a property-definition collection with the metadata for one theme style kind: a few
 * identity fields first, then a long run of CSS-like style properties grouped by category path.
 * Accept is the only entry point. It first sets the collection's context resolver, then builds
 * each PropDefinition in a fixed pattern and adds it. The pattern is: key and type name, display
 * text, converter name, serialization string, category, optional default and flags, resolver
 * wiring, and an attribute array. Two static fields, a resolver factory and a parent resolver, are
 * shared by every instance and every call, and each definition receives both through SetResolvers.
 * The method only writes to the collection and never reads from it.
 */
namespace CaldaTro.Resolvers
{
	#region System Types
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using Jalnora.Common.Objects;
	using Jalnora.Common.Objects.Properties;
	using Jalnora.Common.Help.Indexers;
	using Jalnora.Common.Properties;
	#endregion

	#region DefinitionLoader MessagesClassThemeStyle
	/// <summary>
	/// Loader with no instance fields. All of its state is the two static resolver objects declared
	/// at the bottom of the class, so any number of instances behave the same and hand out the same
	/// factory and parent resolver. Being sealed, it cannot be subclassed to add or alter
	/// definitions, so a different property set needs its own IDefinitionLoader. The fields are
	/// declared after Accept, which C# allows; their static initializers still run before Accept
	/// first reads them.
	/// </summary>
	public sealed class MessagesClassThemeStyleDefinitionLoader : IDefinitionLoader 
	{
		/// <summary>
		/// Mutates the collection it is given and returns nothing. A null collection fails at the
		/// first statement with a NullReferenceException before any definition exists. No check is
		/// made for keys already in the collection, so calling Accept twice on the same collection
		/// adds every definition a second time. What Add does with a repeated key is left to
		/// PropDefinitionCollection. An exception thrown midway, from a constructor or from
		/// SetResolvers, leaves the definitions added before it in place.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Assigned before any definition is built, so the collection already carries a context
			// resolver from m_factory when the first Add runs. The same static factory object is
			// later passed to every SetResolvers call, which ties the collection-level resolver
			// and the per-definition resolvers to one factory. GetContextResolver is called afresh
			// on each Accept; whether it returns a new object or a shared one is up to the
			// factory.
			properties.ContextResolver = m_factory.GetContextResolver();
			
			
			// Starts the recipe every definition below follows. Declare the variable, construct it
			// with a key and a type name, then fill DisplayName, Description, ConverterTypeName,
			// ShouldSerializeType and Category. Optionally set DefaultValue and add flags, wire
			// the resolvers, assign the attribute array, then Add. To add a property, copy a whole
			// block and change every string in step, because the key appears both in the
			// constructor and in SetResolvers.
			PropDefinition pd_ThemeStyleName = null; 
			// The second argument is a type name held as a string, not a Type object.
			// "System.String" is the short name of a core type, while the custom types further
			// down use assembly-qualified names. The first argument is the key the definition is
			// known by, and the same text is passed as the property name to SetResolvers below.
			pd_ThemeStyleName = new PropDefinition("ThemeStyleName", "System.String"); 
			// The display name can differ from the key: this one shows Name for the key
			// ThemeStyleName. Keep the two separate when renaming, since SetResolvers is given the
			// key, not this text.
			pd_ThemeStyleName.DisplayName = "Name"; 
			pd_ThemeStyleName.Description = "Name"; 
			// The converter is named by an assembly-qualified type-name string for
			// System.ComponentModel.StringConverter in the System assembly, rather than by a
			// typeof reference. StringConverter is the standard converter for string values. Every
			// System.String definition in this method uses either this converter or
			// StandardValuesConverter. A misspelling in this string is not caught at compile time.
			pd_ThemeStyleName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			// ShouldSerializeType is given the string "true", not a bool, and its effect is
			// decided wherever PropDefinition is consumed. ThemeStyleExternalClass further down is
			// the one block that leaves it unassigned.
			pd_ThemeStyleName.ShouldSerializeType = "true"; 
			// Category is a backslash-separated path. In this regular C# literal each \\ stands
			// for one backslash, so the stored value is \Base CSS Theme Style Properties: a
			// leading backslash and one segment. The style properties later use two segments; for
			// example "\\Messages Class Properties\\Background" is stored as \Messages Class
			// Properties\Background. Switching to a verbatim @"" literal without removing the
			// doubling would store two backslashes each time, so keep the escaping style when
			// editing.
			pd_ThemeStyleName.Category = "\\Base CSS Theme Style Properties"; 
			// Attribute list for this definition. No Add call is made on it, or on any att_ list
			// in the method, so it always becomes a zero-length array. Extra Attribute objects
			// would have to be added here before ToArray runs.
			List<Attribute> att_ThemeStyleName = new List<Attribute>();
				
			// Connects this definition to the static factory and parent resolver. The first
			// argument is "MessagesClassThemeStyle" in every call in this method. The second is
			// the definition's own key and must match the name passed to the constructor, or the
			// resolvers are wired for a different property. The last argument is false here and in
			// most blocks; only background_color, border_style, border_width and color pass true.
			pd_ThemeStyleName.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"ThemeStyleName", m_parentResolver, m_factory, false);
			// List.ToArray copies the list into a new array, so anything added to
			// att_ThemeStyleName after this line would not reach the definition; attributes must
			// be in the list before this assignment.
			pd_ThemeStyleName.Attributes = att_ThemeStyleName.ToArray();

			// Adds the finished definition. Each property is fully configured before its Add, so
			// this method never hands the collection a half-built definition. Definitions are
			// added in the order written: the identity fields, then the Background, Box,
			// Classification, Extensions, Mouse and Keyboard, Text and Advanced groups. Whether
			// the collection keeps or uses that order is up to PropDefinitionCollection.
			properties.Add(pd_ThemeStyleName);

			PropDefinition pd_ThemeStyleDescription = null; 
			// Same shape as ThemeStyleName: a System.String with StringConverter in the Base
			// group, with no default value and no flags.
			pd_ThemeStyleDescription = new PropDefinition("ThemeStyleDescription", "System.String"); 
			pd_ThemeStyleDescription.DisplayName = "Description"; 
			pd_ThemeStyleDescription.Description = "Description"; 
			pd_ThemeStyleDescription.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_ThemeStyleDescription.ShouldSerializeType = "true"; 
			pd_ThemeStyleDescription.Category = "\\Base CSS Theme Style Properties"; 
			List<Attribute> att_ThemeStyleDescription = new List<Attribute>();
				
			pd_ThemeStyleDescription.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"ThemeStyleDescription", m_parentResolver, m_factory, false);
			pd_ThemeStyleDescription.Attributes = att_ThemeStyleDescription.ToArray();

			properties.Add(pd_ThemeStyleDescription);

			PropDefinition pd_ThemeStyleCanRename = null; 
			// First Boolean definition. The "System.Boolean" type name is paired with
			// BooleanConverter, which converts between bool and the strings "True" and "False".
			pd_ThemeStyleCanRename = new PropDefinition("ThemeStyleCanRename", "System.Boolean"); 
			pd_ThemeStyleCanRename.DisplayName = "CanRename"; 
			pd_ThemeStyleCanRename.Description = "CanRename"; 
			pd_ThemeStyleCanRename.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_ThemeStyleCanRename.ShouldSerializeType = "true"; 
			pd_ThemeStyleCanRename.Category = "\\Base CSS Theme Style Properties"; 
			// DefaultValue is a boxed bool true, matching the System.Boolean type name above. Only
			// this block, ResponsiveRuleId and ThemeStyleExternalClass set a default in this
			// method; the rest leave DefaultValue as PropDefinition initializes it.
			pd_ThemeStyleCanRename.DefaultValue = true; 
			List<Attribute> att_ThemeStyleCanRename = new List<Attribute>();
				
			pd_ThemeStyleCanRename.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"ThemeStyleCanRename", m_parentResolver, m_factory, false);
			pd_ThemeStyleCanRename.Attributes = att_ThemeStyleCanRename.ToArray();

			properties.Add(pd_ThemeStyleCanRename);

			PropDefinition pd_ResponsiveRuleId = null; 
			// ResponsiveRuleId is the one Base-group key without the ThemeStyle prefix, and its
			// display name and description are the key itself.
			pd_ResponsiveRuleId = new PropDefinition("ResponsiveRuleId", "System.String"); 
			pd_ResponsiveRuleId.DisplayName = "ResponsiveRuleId"; 
			pd_ResponsiveRuleId.Description = "ResponsiveRuleId"; 
			pd_ResponsiveRuleId.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_ResponsiveRuleId.ShouldSerializeType = "true"; 
			pd_ResponsiveRuleId.Category = "\\Base CSS Theme Style Properties"; 
			// The default here is a string literal, in line with the System.String type name. The
			// two other defaults in the method are bools on Boolean properties.
			pd_ResponsiveRuleId.DefaultValue = ""; 
			List<Attribute> att_ResponsiveRuleId = new List<Attribute>();
			// ResponsiveRuleId is the only Base-group definition that receives a flag. AddFlag
			// takes a flag name and a string value, here Export with "true". Flag values are
			// strings throughout the method, so "true" and "false" are text, not bools.
			pd_ResponsiveRuleId.AddFlag("Export" , "true" );
				
			pd_ResponsiveRuleId.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"ResponsiveRuleId", m_parentResolver, m_factory, false);
			pd_ResponsiveRuleId.Attributes = att_ResponsiveRuleId.ToArray();

			properties.Add(pd_ResponsiveRuleId);

			PropDefinition pd_ThemeStyleExternalClass = null; 
			pd_ThemeStyleExternalClass = new PropDefinition("ThemeStyleExternalClass", "System.Boolean"); 
			pd_ThemeStyleExternalClass.DisplayName = "External class"; 
			pd_ThemeStyleExternalClass.Description = "External class"; 
			pd_ThemeStyleExternalClass.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			// Unlike its neighbours, ThemeStyleExternalClass gets no ShouldSerializeType
			// assignment, so that property keeps whatever PropDefinition starts with. Its default
			// below is a boxed false, matching the System.Boolean type. A copy of this block used
			// as a template would carry both differences along.
			pd_ThemeStyleExternalClass.Category = "\\Base CSS Theme Style Properties"; 
			pd_ThemeStyleExternalClass.DefaultValue = false; 
			List<Attribute> att_ThemeStyleExternalClass = new List<Attribute>();
				
			pd_ThemeStyleExternalClass.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"ThemeStyleExternalClass", m_parentResolver, m_factory, false);
			pd_ThemeStyleExternalClass.Attributes = att_ThemeStyleExternalClass.ToArray();

			properties.Add(pd_ThemeStyleExternalClass);

			PropDefinition pd_background_attachment = null; 
			// Opens the style properties. From here on every key is lowercase with underscores,
			// and every category path begins with \Messages Class Properties.
			pd_background_attachment = new PropDefinition("background_attachment", "System.String"); 
			pd_background_attachment.DisplayName = "BackgroundAttachment"; 
			pd_background_attachment.Description = "If a background image is specified, the value of this property determines if it is fixed with regard to the canvas or if it scrolls along with the content."; 
			// StandardValuesConverter from Jalnora.Common.Properties is used instead of
			// StringConverter on several string properties, for example this one,
			// background_repeat, border_style, display and the font style group. The type stays
			// System.String either way, so stored values are strings; only the converter name
			// changes.
			pd_background_attachment.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_background_attachment.ShouldSerializeType = "true"; 
			pd_background_attachment.Category = "\\Messages Class Properties\\Background"; 
			List<Attribute> att_background_attachment = new List<Attribute>();
			// SendToCss takes either an empty value, as here, or a non-empty one such as All. In
			// the Background group the three string properties (attachment, position, repeat) use
			// the empty value, while the custom-typed color and image use All.
			pd_background_attachment.AddFlag("SendToCss" , "" );
			pd_background_attachment.AddFlag("Export" , "true" );
				
			pd_background_attachment.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"background_attachment", m_parentResolver, m_factory, false);
			pd_background_attachment.Attributes = att_background_attachment.ToArray();

			properties.Add(pd_background_attachment);

			PropDefinition pd_background_color = null; 
			// A custom value type given by assembly-qualified name: the full type name, then
			// assembly CaldaTro.Common and a public key token, with no Version or Culture part.
			// Because the type appears only as a string, this class has no compile-time dependency
			// on it; the name is resolved wherever the definition is used.
			pd_background_color = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_background_color.DisplayName = "Background Color"; 
			pd_background_color.Description = "Sets the background color of an element."; 
			// ConverterTypeName is an empty string rather than a converter name. Every
			// custom-typed definition in the method (colours, images, the Multiple composites and
			// the font composite) is set up this way.
			pd_background_color.ConverterTypeName = ""; 
			pd_background_color.ShouldSerializeType = "true"; 
			pd_background_color.Category = "\\Messages Class Properties\\Background"; 
			List<Attribute> att_background_color = new List<Attribute>();
			// background_color carries SendToCss All and Export true, the same pair used by most
			// Box-group string properties.
			pd_background_color.AddFlag("SendToCss" , "All" );
			pd_background_color.AddFlag("Export" , "true" );
				
			// One of four calls in the method that pass true as the last SetResolvers argument;
			// the others are border_style, border_width and color. Changing it here changes what
			// SetResolvers receives for background_color only.
			pd_background_color.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"background_color", m_parentResolver, m_factory, true);
			pd_background_color.Attributes = att_background_color.ToArray();

			properties.Add(pd_background_color);

			PropDefinition pd_background_image = null; 
			// LocalizableImageReference lives in the CaldaTro.Common.CustomTypes namespace, not
			// the Themes.CustomTypes one the colour types use; list_style_image uses the same
			// type. The Description contains a \r\n escape, so the stored text breaks onto a new
			// line before Format.
			pd_background_image = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_background_image.DisplayName = "Background Image"; 
			pd_background_image.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)"; 
			pd_background_image.ConverterTypeName = ""; 
			pd_background_image.ShouldSerializeType = "true"; 
			pd_background_image.Category = "\\Messages Class Properties\\Background"; 
			List<Attribute> att_background_image = new List<Attribute>();
			pd_background_image.AddFlag("SendToCss" , "All" );
			pd_background_image.AddFlag("Export" , "true" );
				
			pd_background_image.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"background_image", m_parentResolver, m_factory, false);
			pd_background_image.Attributes = att_background_image.ToArray();

			properties.Add(pd_background_image);

			PropDefinition pd_background_position = null; 
			// background_position is a plain string with StringConverter rather than
			// StandardValuesConverter. Its SendToCss value is empty, like the other string members
			// of the Background group.
			pd_background_position = new PropDefinition("background_position", "System.String"); 
			pd_background_position.DisplayName = "Background Position"; 
			pd_background_position.Description = "Background Position"; 
			pd_background_position.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_background_position.ShouldSerializeType = "true"; 
			pd_background_position.Category = "\\Messages Class Properties\\Background"; 
			List<Attribute> att_background_position = new List<Attribute>();
			pd_background_position.AddFlag("SendToCss" , "" );
			pd_background_position.AddFlag("Export" , "true" );
				
			pd_background_position.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"background_position", m_parentResolver, m_factory, false);
			pd_background_position.Attributes = att_background_position.ToArray();

			properties.Add(pd_background_position);

			PropDefinition pd_background_repeat = null; 
			// background_repeat repeats background_attachment's setup: StandardValuesConverter,
			// empty SendToCss value, Export true and the Background category.
			pd_background_repeat = new PropDefinition("background_repeat", "System.String"); 
			pd_background_repeat.DisplayName = "BackgroundRepeat"; 
			pd_background_repeat.Description = "If a background image is specified, the value of this property determines how/if the image is repeated."; 
			pd_background_repeat.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_background_repeat.ShouldSerializeType = "true"; 
			pd_background_repeat.Category = "\\Messages Class Properties\\Background"; 
			List<Attribute> att_background_repeat = new List<Attribute>();
			pd_background_repeat.AddFlag("SendToCss" , "" );
			pd_background_repeat.AddFlag("Export" , "true" );
				
			pd_background_repeat.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"background_repeat", m_parentResolver, m_factory, false);
			pd_background_repeat.Attributes = att_background_repeat.ToArray();

			properties.Add(pd_background_repeat);

			PropDefinition pd_border_bottom = null; 
			// First member of the Box category. border_bottom is a free-text string sent with All.
			// border_left, border_right and border_top follow the same pattern further down,
			// interleaved with the colour definitions.
			pd_border_bottom = new PropDefinition("border_bottom", "System.String"); 
			pd_border_bottom.DisplayName = "Border Bottom"; 
			pd_border_bottom.Description = "Border Bottom"; 
			pd_border_bottom.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_border_bottom.ShouldSerializeType = "true"; 
			pd_border_bottom.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_bottom = new List<Attribute>();
			pd_border_bottom.AddFlag("SendToCss" , "All" );
			pd_border_bottom.AddFlag("Export" , "true" );
				
			pd_border_bottom.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_bottom", m_parentResolver, m_factory, false);
			pd_border_bottom.Attributes = att_border_bottom.ToArray();

			properties.Add(pd_border_bottom);

			PropDefinition pd_border_color = null; 
			// border_color is a MultipleColorType composite. It carries SilentReset and NoParent,
			// both with empty values, and neither SendToCss nor Export. The per-side colours that
			// follow carry SendToCss All and Export true instead. margin, padding, box_shadow and
			// text_shadow use the same SilentReset and NoParent pair.
			pd_border_color = new PropDefinition("border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColorType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_border_color.DisplayName = "BorderColor"; 
			pd_border_color.Description = "Sets the color of the four borders."; 
			pd_border_color.ConverterTypeName = ""; 
			pd_border_color.ShouldSerializeType = "true"; 
			pd_border_color.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_color = new List<Attribute>();
			pd_border_color.AddFlag("SilentReset" , "" );
			pd_border_color.AddFlag("NoParent" , "" );
				
			pd_border_color.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_color", m_parentResolver, m_factory, false);
			pd_border_color.Attributes = att_border_color.ToArray();

			properties.Add(pd_border_color);

			PropDefinition pd_border_bottom_color = null; 
			// Per-side colour using the same ColorType2 as background_color. The bottom, left,
			// right and top colour blocks are identical apart from key, display text and
			// description.
			pd_border_bottom_color = new PropDefinition("border_bottom_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_border_bottom_color.DisplayName = "Border Bottom Color"; 
			pd_border_bottom_color.Description = "Border Bottom Color"; 
			pd_border_bottom_color.ConverterTypeName = ""; 
			pd_border_bottom_color.ShouldSerializeType = "true"; 
			pd_border_bottom_color.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_bottom_color = new List<Attribute>();
			pd_border_bottom_color.AddFlag("SendToCss" , "All" );
			pd_border_bottom_color.AddFlag("Export" , "true" );
				
			pd_border_bottom_color.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_bottom_color", m_parentResolver, m_factory, false);
			pd_border_bottom_color.Attributes = att_border_bottom_color.ToArray();

			properties.Add(pd_border_bottom_color);

			PropDefinition pd_border_left_color = null; 
			pd_border_left_color = new PropDefinition("border_left_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_border_left_color.DisplayName = "Border Left Color"; 
			pd_border_left_color.Description = "Border Left Color"; 
			pd_border_left_color.ConverterTypeName = ""; 
			pd_border_left_color.ShouldSerializeType = "true"; 
			pd_border_left_color.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_left_color = new List<Attribute>();
			pd_border_left_color.AddFlag("SendToCss" , "All" );
			pd_border_left_color.AddFlag("Export" , "true" );
				
			pd_border_left_color.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_left_color", m_parentResolver, m_factory, false);
			pd_border_left_color.Attributes = att_border_left_color.ToArray();

			properties.Add(pd_border_left_color);

			PropDefinition pd_border_right_color = null; 
			pd_border_right_color = new PropDefinition("border_right_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_border_right_color.DisplayName = "Border Right Color"; 
			pd_border_right_color.Description = "Border Right Color"; 
			pd_border_right_color.ConverterTypeName = ""; 
			pd_border_right_color.ShouldSerializeType = "true"; 
			pd_border_right_color.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_right_color = new List<Attribute>();
			pd_border_right_color.AddFlag("SendToCss" , "All" );
			pd_border_right_color.AddFlag("Export" , "true" );
				
			pd_border_right_color.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_right_color", m_parentResolver, m_factory, false);
			pd_border_right_color.Attributes = att_border_right_color.ToArray();

			properties.Add(pd_border_right_color);

			PropDefinition pd_border_top_color = null; 
			pd_border_top_color = new PropDefinition("border_top_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_border_top_color.DisplayName = "Border Top Color"; 
			pd_border_top_color.Description = "Border Top Color"; 
			pd_border_top_color.ConverterTypeName = ""; 
			pd_border_top_color.ShouldSerializeType = "true"; 
			pd_border_top_color.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_top_color = new List<Attribute>();
			pd_border_top_color.AddFlag("SendToCss" , "All" );
			pd_border_top_color.AddFlag("Export" , "true" );
				
			pd_border_top_color.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_top_color", m_parentResolver, m_factory, false);
			pd_border_top_color.Attributes = att_border_top_color.ToArray();

			properties.Add(pd_border_top_color);

			PropDefinition pd_border_left = null; 
			pd_border_left = new PropDefinition("border_left", "System.String"); 
			pd_border_left.DisplayName = "Border Left"; 
			pd_border_left.Description = "Border Left"; 
			pd_border_left.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_border_left.ShouldSerializeType = "true"; 
			pd_border_left.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_left = new List<Attribute>();
			pd_border_left.AddFlag("SendToCss" , "All" );
			pd_border_left.AddFlag("Export" , "true" );
				
			pd_border_left.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_left", m_parentResolver, m_factory, false);
			pd_border_left.Attributes = att_border_left.ToArray();

			properties.Add(pd_border_left);

			PropDefinition pd_border_right = null; 
			pd_border_right = new PropDefinition("border_right", "System.String"); 
			pd_border_right.DisplayName = "Border Right"; 
			pd_border_right.Description = "Border Right"; 
			pd_border_right.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_border_right.ShouldSerializeType = "true"; 
			pd_border_right.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_right = new List<Attribute>();
			pd_border_right.AddFlag("SendToCss" , "All" );
			pd_border_right.AddFlag("Export" , "true" );
				
			pd_border_right.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_right", m_parentResolver, m_factory, false);
			pd_border_right.Attributes = att_border_right.ToArray();

			properties.Add(pd_border_right);

			PropDefinition pd_border_style = null; 
			// border_style pairs StandardValuesConverter with a non-empty SendToCss value. It is
			// also one of the four definitions passing true to SetResolvers.
			pd_border_style = new PropDefinition("border_style", "System.String"); 
			pd_border_style.DisplayName = "Border Style"; 
			pd_border_style.Description = "Sets the style of the four borders."; 
			pd_border_style.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_border_style.ShouldSerializeType = "true"; 
			pd_border_style.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_style = new List<Attribute>();
			pd_border_style.AddFlag("SendToCss" , "ALL" );
			pd_border_style.AddFlag("Export" , "true" );
				
			pd_border_style.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_style", m_parentResolver, m_factory, true);
			pd_border_style.Attributes = att_border_style.ToArray();

			properties.Add(pd_border_style);

			PropDefinition pd_border_top = null; 
			pd_border_top = new PropDefinition("border_top", "System.String"); 
			pd_border_top.DisplayName = "Border Top"; 
			pd_border_top.Description = "Border Top"; 
			pd_border_top.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_border_top.ShouldSerializeType = "true"; 
			pd_border_top.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_top = new List<Attribute>();
			pd_border_top.AddFlag("SendToCss" , "All" );
			pd_border_top.AddFlag("Export" , "true" );
				
			pd_border_top.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_top", m_parentResolver, m_factory, false);
			pd_border_top.Attributes = att_border_top.ToArray();

			properties.Add(pd_border_top);

			PropDefinition pd_border_width = null; 
			// border_width passes true to SetResolvers as well. Among the border settings, only
			// style and width do so, while border_color and the sides pass false.
			pd_border_width = new PropDefinition("border_width", "System.String"); 
			pd_border_width.DisplayName = "Border Width"; 
			pd_border_width.Description = "Sets the width of the four borders."; 
			pd_border_width.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_border_width.ShouldSerializeType = "true"; 
			pd_border_width.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_width = new List<Attribute>();
			pd_border_width.AddFlag("SendToCss" , "All" );
			pd_border_width.AddFlag("Export" , "true" );
				
			pd_border_width.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_width", m_parentResolver, m_factory, true);
			pd_border_width.Attributes = att_border_width.ToArray();

			properties.Add(pd_border_width);

			PropDefinition pd_border_radius = null; 
			// border_radius is a MultipleBRadiusType composite and, unlike border_color, receives
			// no flags at all. The four corner radii that follow are plain strings with SendToCss
			// All and Export true, and they reuse its description word for word.
			pd_border_radius = new PropDefinition("border_radius", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBRadiusType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_border_radius.DisplayName = "Border Radius"; 
			pd_border_radius.Description = "Sets the radius of the borders's corners."; 
			pd_border_radius.ConverterTypeName = ""; 
			pd_border_radius.ShouldSerializeType = "true"; 
			pd_border_radius.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_radius = new List<Attribute>();
				
			pd_border_radius.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_radius", m_parentResolver, m_factory, false);
			pd_border_radius.Attributes = att_border_radius.ToArray();

			properties.Add(pd_border_radius);

			PropDefinition pd_border_top_left_radius = null; 
			// Corner radius as free text. The four corner blocks differ only in key and display
			// name.
			pd_border_top_left_radius = new PropDefinition("border_top_left_radius", "System.String"); 
			pd_border_top_left_radius.DisplayName = "Top Left Radius"; 
			pd_border_top_left_radius.Description = "Sets the radius of the borders's corners."; 
			pd_border_top_left_radius.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_border_top_left_radius.ShouldSerializeType = "true"; 
			pd_border_top_left_radius.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_top_left_radius = new List<Attribute>();
			pd_border_top_left_radius.AddFlag("SendToCss" , "All" );
			pd_border_top_left_radius.AddFlag("Export" , "true" );
				
			pd_border_top_left_radius.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_top_left_radius", m_parentResolver, m_factory, false);
			pd_border_top_left_radius.Attributes = att_border_top_left_radius.ToArray();

			properties.Add(pd_border_top_left_radius);

			PropDefinition pd_border_top_right_radius = null; 
			pd_border_top_right_radius = new PropDefinition("border_top_right_radius", "System.String"); 
			pd_border_top_right_radius.DisplayName = "Top Right Radius"; 
			pd_border_top_right_radius.Description = "Sets the radius of the borders's corners."; 
			pd_border_top_right_radius.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_border_top_right_radius.ShouldSerializeType = "true"; 
			pd_border_top_right_radius.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_top_right_radius = new List<Attribute>();
			pd_border_top_right_radius.AddFlag("SendToCss" , "All" );
			pd_border_top_right_radius.AddFlag("Export" , "true" );
				
			pd_border_top_right_radius.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_top_right_radius", m_parentResolver, m_factory, false);
			pd_border_top_right_radius.Attributes = att_border_top_right_radius.ToArray();

			properties.Add(pd_border_top_right_radius);

			PropDefinition pd_border_bottom_right_radius = null; 
			pd_border_bottom_right_radius = new PropDefinition("border_bottom_right_radius", "System.String"); 
			pd_border_bottom_right_radius.DisplayName = "Bottom Right Radius"; 
			pd_border_bottom_right_radius.Description = "Sets the radius of the borders's corners."; 
			pd_border_bottom_right_radius.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_border_bottom_right_radius.ShouldSerializeType = "true"; 
			pd_border_bottom_right_radius.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_bottom_right_radius = new List<Attribute>();
			pd_border_bottom_right_radius.AddFlag("SendToCss" , "All" );
			pd_border_bottom_right_radius.AddFlag("Export" , "true" );
				
			pd_border_bottom_right_radius.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_bottom_right_radius", m_parentResolver, m_factory, false);
			pd_border_bottom_right_radius.Attributes = att_border_bottom_right_radius.ToArray();

			properties.Add(pd_border_bottom_right_radius);

			PropDefinition pd_border_bottom_left_radius = null; 
			pd_border_bottom_left_radius = new PropDefinition("border_bottom_left_radius", "System.String"); 
			pd_border_bottom_left_radius.DisplayName = "Bottom Left Radius"; 
			pd_border_bottom_left_radius.Description = "Sets the radius of the borders's corners."; 
			pd_border_bottom_left_radius.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_border_bottom_left_radius.ShouldSerializeType = "true"; 
			pd_border_bottom_left_radius.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_border_bottom_left_radius = new List<Attribute>();
			pd_border_bottom_left_radius.AddFlag("SendToCss" , "All" );
			pd_border_bottom_left_radius.AddFlag("Export" , "true" );
				
			pd_border_bottom_left_radius.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"border_bottom_left_radius", m_parentResolver, m_factory, false);
			pd_border_bottom_left_radius.Attributes = att_border_bottom_left_radius.ToArray();

			properties.Add(pd_border_bottom_left_radius);

			PropDefinition pd_bottom = null; 
			// bottom, left, right and top are offset strings in the Box category, each with
			// StringConverter, SendToCss All and Export true. They are spread through the method:
			// bottom here, left after ime_mode, and right and top after position.
			pd_bottom = new PropDefinition("bottom", "System.String"); 
			pd_bottom.DisplayName = "Bottom"; 
			pd_bottom.Description = "Bottom"; 
			pd_bottom.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_bottom.ShouldSerializeType = "true"; 
			pd_bottom.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_bottom = new List<Attribute>();
			pd_bottom.AddFlag("SendToCss" , "All" );
			pd_bottom.AddFlag("Export" , "true" );
				
			pd_bottom.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"bottom", m_parentResolver, m_factory, false);
			pd_bottom.Attributes = att_bottom.ToArray();

			properties.Add(pd_bottom);

			PropDefinition pd_box_sizing = null; 
			// box_sizing uses StandardValuesConverter and an empty SendToCss value.
			// _moz_box_sizing in the Extensions category later has the same converter and flags.
			pd_box_sizing = new PropDefinition("box_sizing", "System.String"); 
			pd_box_sizing.DisplayName = "BoxSizing"; 
			pd_box_sizing.Description = "BoxSizing"; 
			pd_box_sizing.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_box_sizing.ShouldSerializeType = "true"; 
			pd_box_sizing.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_box_sizing = new List<Attribute>();
			pd_box_sizing.AddFlag("SendToCss" , "" );
			pd_box_sizing.AddFlag("Export" , "true" );
				
			pd_box_sizing.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"box_sizing", m_parentResolver, m_factory, false);
			pd_box_sizing.Attributes = att_box_sizing.ToArray();

			properties.Add(pd_box_sizing);

			PropDefinition pd_box_shadow = null; 
			// box_shadow is a MultipleBoxShadowType composite with five flags: SilentReset and
			// NoParent like the other composites, plus SendToCss All, SendDefaultToCss true and
			// Export false. Its parts follow directly: h_boxshadow, v_boxshadow, boxblur,
			// boxspread, boxshadow_color and boxshadow_inset. Each part has ForceParent and Export
			// true and no SendToCss.
			pd_box_shadow = new PropDefinition("box_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleBoxShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_box_shadow.DisplayName = "Box Shadow"; 
			pd_box_shadow.Description = "Attaches one or more drop-shadows to the box"; 
			pd_box_shadow.ConverterTypeName = ""; 
			pd_box_shadow.ShouldSerializeType = "true"; 
			pd_box_shadow.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_box_shadow = new List<Attribute>();
			pd_box_shadow.AddFlag("SilentReset" , "" );
			pd_box_shadow.AddFlag("NoParent" , "" );
			pd_box_shadow.AddFlag("SendToCss" , "All" );
			pd_box_shadow.AddFlag("SendDefaultToCss" , "true" );
			// Export is false on this composite while all six of its parts export true;
			// text_shadow has the same split.
			pd_box_shadow.AddFlag("Export" , "false" );
				
			pd_box_shadow.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"box_shadow", m_parentResolver, m_factory, false);
			pd_box_shadow.Attributes = att_box_shadow.ToArray();

			properties.Add(pd_box_shadow);

			PropDefinition pd_h_boxshadow = null; 
			pd_h_boxshadow = new PropDefinition("h_boxshadow", "System.String"); 
			pd_h_boxshadow.DisplayName = "Horizontal"; 
			pd_h_boxshadow.Description = "Required. The position of the horizontal shadow. Negative values are allowed"; 
			pd_h_boxshadow.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_h_boxshadow.ShouldSerializeType = "true"; 
			pd_h_boxshadow.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_h_boxshadow = new List<Attribute>();
			// First box-shadow part. ForceParent is added with an empty value and before Export
			// here, while boxblur, boxspread, boxshadow_color and boxshadow_inset add Export
			// first. Nothing in this method reads flags back, so the order of the AddFlag calls
			// does not matter within Accept.
			pd_h_boxshadow.AddFlag("ForceParent" , "" );
			pd_h_boxshadow.AddFlag("Export" , "true" );
				
			pd_h_boxshadow.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"h_boxshadow", m_parentResolver, m_factory, false);
			pd_h_boxshadow.Attributes = att_h_boxshadow.ToArray();

			properties.Add(pd_h_boxshadow);

			PropDefinition pd_v_boxshadow = null; 
			// v_boxshadow is identical to h_boxshadow apart from key, display name and
			// description.
			pd_v_boxshadow = new PropDefinition("v_boxshadow", "System.String"); 
			pd_v_boxshadow.DisplayName = "Vertical"; 
			pd_v_boxshadow.Description = "Required. The position of the vertical shadow. Negative values are allowed"; 
			pd_v_boxshadow.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_v_boxshadow.ShouldSerializeType = "true"; 
			pd_v_boxshadow.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_v_boxshadow = new List<Attribute>();
			pd_v_boxshadow.AddFlag("ForceParent" , "" );
			pd_v_boxshadow.AddFlag("Export" , "true" );
				
			pd_v_boxshadow.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"v_boxshadow", m_parentResolver, m_factory, false);
			pd_v_boxshadow.Attributes = att_v_boxshadow.ToArray();

			properties.Add(pd_v_boxshadow);

			PropDefinition pd_boxblur = null; 
			// Its display name and description are the same as those of the text-shadow part keyed
			// blur. Only the keys, boxblur and blur, and the categories, Box and Text, tell the
			// two apart.
			pd_boxblur = new PropDefinition("boxblur", "System.String"); 
			pd_boxblur.DisplayName = "Blur"; 
			pd_boxblur.Description = "The blur distance"; 
			pd_boxblur.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_boxblur.ShouldSerializeType = "true"; 
			pd_boxblur.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_boxblur = new List<Attribute>();
			pd_boxblur.AddFlag("Export" , "true" );
			pd_boxblur.AddFlag("ForceParent" , "" );
				
			pd_boxblur.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"boxblur", m_parentResolver, m_factory, false);
			pd_boxblur.Attributes = att_boxblur.ToArray();

			properties.Add(pd_boxblur);

			PropDefinition pd_boxspread = null; 
			// boxspread has no counterpart among the text-shadow parts below.
			pd_boxspread = new PropDefinition("boxspread", "System.String"); 
			pd_boxspread.DisplayName = "Spread"; 
			pd_boxspread.Description = "The size of the shadow"; 
			pd_boxspread.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_boxspread.ShouldSerializeType = "true"; 
			pd_boxspread.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_boxspread = new List<Attribute>();
			pd_boxspread.AddFlag("Export" , "true" );
			pd_boxspread.AddFlag("ForceParent" , "" );
				
			pd_boxspread.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"boxspread", m_parentResolver, m_factory, false);
			pd_boxspread.Attributes = att_boxspread.ToArray();

			properties.Add(pd_boxspread);

			PropDefinition pd_boxshadow_color = null; 
			// Shadow colour as ColorType2 with an empty converter name, like the other colour
			// definitions. Here it carries ForceParent and Export rather than SendToCss.
			pd_boxshadow_color = new PropDefinition("boxshadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_boxshadow_color.DisplayName = "Color"; 
			pd_boxshadow_color.Description = "The color of the shadow."; 
			pd_boxshadow_color.ConverterTypeName = ""; 
			pd_boxshadow_color.ShouldSerializeType = "true"; 
			pd_boxshadow_color.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_boxshadow_color = new List<Attribute>();
			pd_boxshadow_color.AddFlag("Export" , "true" );
			pd_boxshadow_color.AddFlag("ForceParent" , "" );
				
			pd_boxshadow_color.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"boxshadow_color", m_parentResolver, m_factory, false);
			pd_boxshadow_color.Attributes = att_boxshadow_color.ToArray();

			properties.Add(pd_boxshadow_color);

			PropDefinition pd_boxshadow_inset = null; 
			// boxshadow_inset is the only box-shadow part using StandardValuesConverter; the other
			// string parts use StringConverter.
			pd_boxshadow_inset = new PropDefinition("boxshadow_inset", "System.String"); 
			pd_boxshadow_inset.DisplayName = "Inset"; 
			pd_boxshadow_inset.Description = "Changes the shadow from an outer shadow (outset) to an inner shadow"; 
			pd_boxshadow_inset.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_boxshadow_inset.ShouldSerializeType = "true"; 
			pd_boxshadow_inset.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_boxshadow_inset = new List<Attribute>();
			pd_boxshadow_inset.AddFlag("Export" , "true" );
			pd_boxshadow_inset.AddFlag("ForceParent" , "" );
				
			pd_boxshadow_inset.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"boxshadow_inset", m_parentResolver, m_factory, false);
			pd_boxshadow_inset.Attributes = att_boxshadow_inset.ToArray();

			properties.Add(pd_boxshadow_inset);

			PropDefinition pd_clear = null; 
			// clear and float both use StandardValuesConverter with an empty SendToCss value and
			// Export true.
			pd_clear = new PropDefinition("clear", "System.String"); 
			pd_clear.DisplayName = "Clear"; 
			pd_clear.Description = "Specifies if an element allows floating elements on its sides."; 
			pd_clear.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_clear.ShouldSerializeType = "true"; 
			pd_clear.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_clear = new List<Attribute>();
			pd_clear.AddFlag("SendToCss" , "" );
			pd_clear.AddFlag("Export" , "true" );
				
			pd_clear.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"clear", m_parentResolver, m_factory, false);
			pd_clear.Attributes = att_clear.ToArray();

			properties.Add(pd_clear);

			PropDefinition pd_float = null; 
			// float is a C# keyword, but here it appears only inside string literals and as part
			// of the identifier pd_float, which the compiler accepts.
			pd_float = new PropDefinition("float", "System.String"); 
			pd_float.DisplayName = "Float"; 
			pd_float.Description = "With 'none' value, the element will be displayed where it appears in the text. With a value of 'left' ('right') the element will be moved to the left (right) and the text will wrap on the right (left) side of the element. With a value of 'left' or 'right', the element is treated as block-level."; 
			pd_float.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_float.ShouldSerializeType = "true"; 
			pd_float.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_float = new List<Attribute>();
			pd_float.AddFlag("SendToCss" , "" );
			pd_float.AddFlag("Export" , "true" );
				
			pd_float.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"float", m_parentResolver, m_factory, false);
			pd_float.Attributes = att_float.ToArray();

			properties.Add(pd_float);

			PropDefinition pd_ime_mode = null; 
			// ime_mode, overflow and visibility follow the same pattern: StandardValuesConverter,
			// empty SendToCss value, Export true.
			pd_ime_mode = new PropDefinition("ime_mode", "System.String"); 
			pd_ime_mode.DisplayName = "ImeMode"; 
			pd_ime_mode.Description = "ImeMode"; 
			pd_ime_mode.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_ime_mode.ShouldSerializeType = "true"; 
			pd_ime_mode.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_ime_mode = new List<Attribute>();
			pd_ime_mode.AddFlag("SendToCss" , "" );
			pd_ime_mode.AddFlag("Export" , "true" );
				
			pd_ime_mode.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"ime_mode", m_parentResolver, m_factory, false);
			pd_ime_mode.Attributes = att_ime_mode.ToArray();

			properties.Add(pd_ime_mode);

			PropDefinition pd_left = null; 
			// left belongs with bottom, right and top: StringConverter, SendToCss All, Export
			// true.
			pd_left = new PropDefinition("left", "System.String"); 
			pd_left.DisplayName = "Left"; 
			pd_left.Description = "Left"; 
			pd_left.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_left.ShouldSerializeType = "true"; 
			pd_left.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_left = new List<Attribute>();
			pd_left.AddFlag("SendToCss" , "All" );
			pd_left.AddFlag("Export" , "true" );
				
			pd_left.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"left", m_parentResolver, m_factory, false);
			pd_left.Attributes = att_left.ToArray();

			properties.Add(pd_left);

			PropDefinition pd_margin = null; 
			// margin is a MultipleMarginType composite flagged NoParent and SilentReset, with
			// neither SendToCss nor Export. The two flags are added in the reverse order of
			// border_color and padding. Its Description contains one \r\n and so spans two lines.
			// The four margin sides follow as strings with SendToCss All and Export true.
			pd_margin = new PropDefinition("margin", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_margin.DisplayName = "Margin"; 
			pd_margin.Description = "Sets the margin of an element. It is a shorthand property for setting 'margin-top', 'margin-right', 'margin-left' and 'margin-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side."; 
			pd_margin.ConverterTypeName = ""; 
			pd_margin.ShouldSerializeType = "true"; 
			pd_margin.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_margin = new List<Attribute>();
			pd_margin.AddFlag("NoParent" , "" );
			pd_margin.AddFlag("SilentReset" , "" );
				
			pd_margin.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"margin", m_parentResolver, m_factory, false);
			pd_margin.Attributes = att_margin.ToArray();

			properties.Add(pd_margin);

			PropDefinition pd_margin_bottom = null; 
			// Side values are free text with StringConverter. Nothing in this method checks units
			// or format, so a value such as 10px or 5% is just a string at this layer.
			pd_margin_bottom = new PropDefinition("margin_bottom", "System.String"); 
			pd_margin_bottom.DisplayName = "Margin Bottom"; 
			pd_margin_bottom.Description = "Margin Bottom"; 
			pd_margin_bottom.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_margin_bottom.ShouldSerializeType = "true"; 
			pd_margin_bottom.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_margin_bottom = new List<Attribute>();
			pd_margin_bottom.AddFlag("SendToCss" , "All" );
			pd_margin_bottom.AddFlag("Export" , "true" );
				
			pd_margin_bottom.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"margin_bottom", m_parentResolver, m_factory, false);
			pd_margin_bottom.Attributes = att_margin_bottom.ToArray();

			properties.Add(pd_margin_bottom);

			PropDefinition pd_margin_left = null; 
			pd_margin_left = new PropDefinition("margin_left", "System.String"); 
			pd_margin_left.DisplayName = "Margin Left"; 
			pd_margin_left.Description = "Margin Left"; 
			pd_margin_left.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_margin_left.ShouldSerializeType = "true"; 
			pd_margin_left.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_margin_left = new List<Attribute>();
			pd_margin_left.AddFlag("SendToCss" , "All" );
			pd_margin_left.AddFlag("Export" , "true" );
				
			pd_margin_left.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"margin_left", m_parentResolver, m_factory, false);
			pd_margin_left.Attributes = att_margin_left.ToArray();

			properties.Add(pd_margin_left);

			PropDefinition pd_margin_right = null; 
			pd_margin_right = new PropDefinition("margin_right", "System.String"); 
			pd_margin_right.DisplayName = "Margin Right"; 
			pd_margin_right.Description = "Margin Right"; 
			pd_margin_right.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_margin_right.ShouldSerializeType = "true"; 
			pd_margin_right.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_margin_right = new List<Attribute>();
			pd_margin_right.AddFlag("SendToCss" , "All" );
			pd_margin_right.AddFlag("Export" , "true" );
				
			pd_margin_right.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"margin_right", m_parentResolver, m_factory, false);
			pd_margin_right.Attributes = att_margin_right.ToArray();

			properties.Add(pd_margin_right);

			PropDefinition pd_margin_top = null; 
			pd_margin_top = new PropDefinition("margin_top", "System.String"); 
			pd_margin_top.DisplayName = "Margin Top"; 
			pd_margin_top.Description = "Margin Top"; 
			pd_margin_top.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_margin_top.ShouldSerializeType = "true"; 
			pd_margin_top.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_margin_top = new List<Attribute>();
			pd_margin_top.AddFlag("SendToCss" , "All" );
			pd_margin_top.AddFlag("Export" , "true" );
				
			pd_margin_top.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"margin_top", m_parentResolver, m_factory, false);
			pd_margin_top.Attributes = att_margin_top.ToArray();

			properties.Add(pd_margin_top);

			PropDefinition pd_overflow = null; 
			pd_overflow = new PropDefinition("overflow", "System.String"); 
			pd_overflow.DisplayName = "Overflow"; 
			pd_overflow.Description = "Overflow"; 
			pd_overflow.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_overflow.ShouldSerializeType = "true"; 
			pd_overflow.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_overflow = new List<Attribute>();
			pd_overflow.AddFlag("SendToCss" , "" );
			pd_overflow.AddFlag("Export" , "true" );
				
			pd_overflow.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"overflow", m_parentResolver, m_factory, false);
			pd_overflow.Attributes = att_overflow.ToArray();

			properties.Add(pd_overflow);

			PropDefinition pd_padding = null; 
			// padding mirrors margin: a MultiplePaddingType composite with SilentReset and
			// NoParent and no SendToCss or Export, followed by four side strings. Its Description
			// holds two \r\n escapes, giving three lines of text.
			pd_padding = new PropDefinition("padding", "CaldaTro.Common.Objects.Themes.CustomTypes.MultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_padding.DisplayName = "Padding"; 
			pd_padding.Description = "Padding: space between the content and the border.\r\nSets the padding of an element. It is a shorthand property for setting 'padding-top', 'padding-right', 'padding-left' and 'padding-bottom' (you can expand the property to set them individually).\r\nIf four length values are specified they apply to top, right, bottom and left respectively. If there is only one value, it applies to all sides, if there are two or three, the missing values are taken from the opposite side."; 
			pd_padding.ConverterTypeName = ""; 
			pd_padding.ShouldSerializeType = "true"; 
			pd_padding.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_padding = new List<Attribute>();
			pd_padding.AddFlag("SilentReset" , "" );
			pd_padding.AddFlag("NoParent" , "" );
				
			pd_padding.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"padding", m_parentResolver, m_factory, false);
			pd_padding.Attributes = att_padding.ToArray();

			properties.Add(pd_padding);

			PropDefinition pd_padding_bottom = null; 
			pd_padding_bottom = new PropDefinition("padding_bottom", "System.String"); 
			// The padding blocks use run-together display names such as PaddingBottom, where the
			// margin blocks use spaced ones such as Margin Bottom. Only the shown text differs;
			// the keys keep the underscore form in both.
			pd_padding_bottom.DisplayName = "PaddingBottom"; 
			pd_padding_bottom.Description = "PaddingBottom"; 
			pd_padding_bottom.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_padding_bottom.ShouldSerializeType = "true"; 
			pd_padding_bottom.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_padding_bottom = new List<Attribute>();
			pd_padding_bottom.AddFlag("SendToCss" , "All" );
			pd_padding_bottom.AddFlag("Export" , "true" );
				
			pd_padding_bottom.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"padding_bottom", m_parentResolver, m_factory, false);
			pd_padding_bottom.Attributes = att_padding_bottom.ToArray();

			properties.Add(pd_padding_bottom);

			PropDefinition pd_padding_left = null; 
			pd_padding_left = new PropDefinition("padding_left", "System.String"); 
			pd_padding_left.DisplayName = "PaddingLeft"; 
			pd_padding_left.Description = "PaddingLeft"; 
			pd_padding_left.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_padding_left.ShouldSerializeType = "true"; 
			pd_padding_left.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_padding_left = new List<Attribute>();
			pd_padding_left.AddFlag("SendToCss" , "All" );
			pd_padding_left.AddFlag("Export" , "true" );
				
			pd_padding_left.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"padding_left", m_parentResolver, m_factory, false);
			pd_padding_left.Attributes = att_padding_left.ToArray();

			properties.Add(pd_padding_left);

			PropDefinition pd_padding_right = null; 
			pd_padding_right = new PropDefinition("padding_right", "System.String"); 
			pd_padding_right.DisplayName = "PaddingRight"; 
			pd_padding_right.Description = "PaddingRight"; 
			pd_padding_right.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_padding_right.ShouldSerializeType = "true"; 
			pd_padding_right.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_padding_right = new List<Attribute>();
			pd_padding_right.AddFlag("SendToCss" , "All" );
			pd_padding_right.AddFlag("Export" , "true" );
				
			pd_padding_right.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"padding_right", m_parentResolver, m_factory, false);
			pd_padding_right.Attributes = att_padding_right.ToArray();

			properties.Add(pd_padding_right);

			PropDefinition pd_padding_top = null; 
			pd_padding_top = new PropDefinition("padding_top", "System.String"); 
			pd_padding_top.DisplayName = "PaddingTop"; 
			pd_padding_top.Description = "PaddingTop"; 
			pd_padding_top.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_padding_top.ShouldSerializeType = "true"; 
			pd_padding_top.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_padding_top = new List<Attribute>();
			pd_padding_top.AddFlag("SendToCss" , "All" );
			pd_padding_top.AddFlag("Export" , "true" );
				
			pd_padding_top.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"padding_top", m_parentResolver, m_factory, false);
			pd_padding_top.Attributes = att_padding_top.ToArray();

			properties.Add(pd_padding_top);

			PropDefinition pd_position = null; 
			// position pairs StandardValuesConverter with SendToCss All. Most
			// StandardValuesConverter properties here use an empty SendToCss value; border_style
			// is the other one with a non-empty value.
			pd_position = new PropDefinition("position", "System.String"); 
			pd_position.DisplayName = "Position"; 
			pd_position.Description = "Position"; 
			pd_position.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_position.ShouldSerializeType = "true"; 
			pd_position.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_position = new List<Attribute>();
			pd_position.AddFlag("SendToCss" , "All" );
			pd_position.AddFlag("Export" , "true" );
				
			pd_position.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"position", m_parentResolver, m_factory, false);
			pd_position.Attributes = att_position.ToArray();

			properties.Add(pd_position);

			PropDefinition pd_right = null; 
			pd_right = new PropDefinition("right", "System.String"); 
			pd_right.DisplayName = "Right"; 
			pd_right.Description = "Right"; 
			pd_right.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_right.ShouldSerializeType = "true"; 
			pd_right.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_right = new List<Attribute>();
			pd_right.AddFlag("SendToCss" , "All" );
			pd_right.AddFlag("Export" , "true" );
				
			pd_right.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"right", m_parentResolver, m_factory, false);
			pd_right.Attributes = att_right.ToArray();

			properties.Add(pd_right);

			PropDefinition pd_top = null; 
			pd_top = new PropDefinition("top", "System.String"); 
			pd_top.DisplayName = "Top"; 
			pd_top.Description = "Top"; 
			pd_top.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_top.ShouldSerializeType = "true"; 
			pd_top.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_top = new List<Attribute>();
			pd_top.AddFlag("SendToCss" , "All" );
			pd_top.AddFlag("Export" , "true" );
				
			pd_top.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"top", m_parentResolver, m_factory, false);
			pd_top.Attributes = att_top.ToArray();

			properties.Add(pd_top);

			PropDefinition pd_visibility = null; 
			pd_visibility = new PropDefinition("visibility", "System.String"); 
			pd_visibility.DisplayName = "Visibility"; 
			pd_visibility.Description = "Visibility"; 
			pd_visibility.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_visibility.ShouldSerializeType = "true"; 
			pd_visibility.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_visibility = new List<Attribute>();
			pd_visibility.AddFlag("SendToCss" , "" );
			pd_visibility.AddFlag("Export" , "true" );
				
			pd_visibility.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"visibility", m_parentResolver, m_factory, false);
			pd_visibility.Attributes = att_visibility.ToArray();

			properties.Add(pd_visibility);

			PropDefinition pd_height = null; 
			// Size group: height, max_height, min_height, width, max_width and min_width are all
			// free-text StringConverter strings with SendToCss All and Export true.
			pd_height = new PropDefinition("height", "System.String"); 
			pd_height.DisplayName = "Height"; 
			pd_height.Description = "Height"; 
			pd_height.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_height.ShouldSerializeType = "true"; 
			pd_height.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_height = new List<Attribute>();
			pd_height.AddFlag("SendToCss" , "All" );
			pd_height.AddFlag("Export" , "true" );
				
			pd_height.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"height", m_parentResolver, m_factory, false);
			pd_height.Attributes = att_height.ToArray();

			properties.Add(pd_height);

			PropDefinition pd_max_height = null; 
			pd_max_height = new PropDefinition("max_height", "System.String"); 
			pd_max_height.DisplayName = "Max-Height"; 
			// The description lists accepted forms, but StringConverter does not check the value
			// against them, so any string is kept as entered.
			pd_max_height.Description = "Sets the maximum height of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'."; 
			pd_max_height.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_max_height.ShouldSerializeType = "true"; 
			pd_max_height.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_max_height = new List<Attribute>();
			pd_max_height.AddFlag("SendToCss" , "All" );
			pd_max_height.AddFlag("Export" , "true" );
				
			pd_max_height.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"max_height", m_parentResolver, m_factory, false);
			pd_max_height.Attributes = att_max_height.ToArray();

			properties.Add(pd_max_height);

			PropDefinition pd_min_height = null; 
			pd_min_height = new PropDefinition("min_height", "System.String"); 
			pd_min_height.DisplayName = "Min-Height"; 
			pd_min_height.Description = "Sets the minimum height of an element. Valid values: <length>, <percentage> or 'inherit'."; 
			pd_min_height.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_min_height.ShouldSerializeType = "true"; 
			pd_min_height.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_min_height = new List<Attribute>();
			pd_min_height.AddFlag("SendToCss" , "All" );
			pd_min_height.AddFlag("Export" , "true" );
				
			pd_min_height.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"min_height", m_parentResolver, m_factory, false);
			pd_min_height.Attributes = att_min_height.ToArray();

			properties.Add(pd_min_height);

			PropDefinition pd_width = null; 
			// width sits between min_height and max_width; the three width definitions mirror the
			// three height ones flag for flag.
			pd_width = new PropDefinition("width", "System.String"); 
			pd_width.DisplayName = "Width"; 
			pd_width.Description = "Width"; 
			pd_width.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_width.ShouldSerializeType = "true"; 
			pd_width.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_width = new List<Attribute>();
			pd_width.AddFlag("SendToCss" , "All" );
			pd_width.AddFlag("Export" , "true" );
				
			pd_width.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"width", m_parentResolver, m_factory, false);
			pd_width.Attributes = att_width.ToArray();

			properties.Add(pd_width);

			PropDefinition pd_max_width = null; 
			pd_max_width = new PropDefinition("max_width", "System.String"); 
			pd_max_width.DisplayName = "Max-Width"; 
			pd_max_width.Description = "Sets the maximum width of an element. Valid values: <length>, <percentage>, 'none' or 'inherit'."; 
			pd_max_width.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_max_width.ShouldSerializeType = "true"; 
			pd_max_width.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_max_width = new List<Attribute>();
			pd_max_width.AddFlag("SendToCss" , "All" );
			pd_max_width.AddFlag("Export" , "true" );
				
			pd_max_width.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"max_width", m_parentResolver, m_factory, false);
			pd_max_width.Attributes = att_max_width.ToArray();

			properties.Add(pd_max_width);

			PropDefinition pd_min_width = null; 
			pd_min_width = new PropDefinition("min_width", "System.String"); 
			pd_min_width.DisplayName = "Min-Width"; 
			pd_min_width.Description = "Sets the minimum width of an element. Valid values: <length>, <percentage> or 'inherit'."; 
			pd_min_width.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_min_width.ShouldSerializeType = "true"; 
			pd_min_width.Category = "\\Messages Class Properties\\Box"; 
			List<Attribute> att_min_width = new List<Attribute>();
			pd_min_width.AddFlag("SendToCss" , "All" );
			pd_min_width.AddFlag("Export" , "true" );
				
			pd_min_width.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"min_width", m_parentResolver, m_factory, false);
			pd_min_width.Attributes = att_min_width.ToArray();

			properties.Add(pd_min_width);

			PropDefinition pd_display = null; 
			// Start of the Classification category: display, list_style_image,
			// list_style_position, list_style_type and white_space. Each has an empty SendToCss
			// value and Export true.
			pd_display = new PropDefinition("display", "System.String"); 
			pd_display.DisplayName = "Display"; 
			pd_display.Description = "This property describes how/if an element is displayed on the canvas."; 
			pd_display.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_display.ShouldSerializeType = "true"; 
			pd_display.Category = "\\Messages Class Properties\\Classification"; 
			List<Attribute> att_display = new List<Attribute>();
			pd_display.AddFlag("SendToCss" , "" );
			pd_display.AddFlag("Export" , "true" );
				
			pd_display.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"display", m_parentResolver, m_factory, false);
			pd_display.Attributes = att_display.ToArray();

			properties.Add(pd_display);

			PropDefinition pd_list_style_image = null; 
			// list_style_image reuses LocalizableImageReference like background_image, but with an
			// empty SendToCss value where background_image uses All.
			pd_list_style_image = new PropDefinition("list_style_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_list_style_image.DisplayName = "ListStyleImage"; 
			pd_list_style_image.Description = "Sets the image that will be used as the list-item marker. When the image is available it will replace the marker set with the 'ListStyleType'."; 
			pd_list_style_image.ConverterTypeName = ""; 
			pd_list_style_image.ShouldSerializeType = "true"; 
			pd_list_style_image.Category = "\\Messages Class Properties\\Classification"; 
			List<Attribute> att_list_style_image = new List<Attribute>();
			pd_list_style_image.AddFlag("SendToCss" , "" );
			pd_list_style_image.AddFlag("Export" , "true" );
				
			pd_list_style_image.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"list_style_image", m_parentResolver, m_factory, false);
			pd_list_style_image.Attributes = att_list_style_image.ToArray();

			properties.Add(pd_list_style_image);

			PropDefinition pd_list_style_position = null; 
			// list_style_position uses StandardValuesConverter and an empty SendToCss value like
			// list_style_type. Its Description contains a \r\n and so spans two lines.
			pd_list_style_position = new PropDefinition("list_style_position", "System.String"); 
			pd_list_style_position.DisplayName = "ListStylePosition"; 
			pd_list_style_position.Description = "Determines how the list-item marker is drawn with regard to the content.\r\nFormat: url(url) (f.e.: url(file://filename)"; 
			pd_list_style_position.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_list_style_position.ShouldSerializeType = "true"; 
			pd_list_style_position.Category = "\\Messages Class Properties\\Classification"; 
			List<Attribute> att_list_style_position = new List<Attribute>();
			pd_list_style_position.AddFlag("SendToCss" , "" );
			pd_list_style_position.AddFlag("Export" , "true" );
				
			pd_list_style_position.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"list_style_position", m_parentResolver, m_factory, false);
			pd_list_style_position.Attributes = att_list_style_position.ToArray();

			properties.Add(pd_list_style_position);

			PropDefinition pd_list_style_type = null; 
			pd_list_style_type = new PropDefinition("list_style_type", "System.String"); 
			pd_list_style_type.DisplayName = "ListStyleType"; 
			pd_list_style_type.Description = "Used to determine the appearance of the list-item marker if 'ListStyleImage' is none or if the image pointed to by the URL cannot be displayed."; 
			pd_list_style_type.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_list_style_type.ShouldSerializeType = "true"; 
			pd_list_style_type.Category = "\\Messages Class Properties\\Classification"; 
			List<Attribute> att_list_style_type = new List<Attribute>();
			pd_list_style_type.AddFlag("SendToCss" , "" );
			pd_list_style_type.AddFlag("Export" , "true" );
				
			pd_list_style_type.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"list_style_type", m_parentResolver, m_factory, false);
			pd_list_style_type.Attributes = att_list_style_type.ToArray();

			properties.Add(pd_list_style_type);

			PropDefinition pd_white_space = null; 
			// white_space closes the Classification group with the same StandardValuesConverter
			// and empty SendToCss pattern.
			pd_white_space = new PropDefinition("white_space", "System.String"); 
			pd_white_space.DisplayName = "WhiteSpace"; 
			pd_white_space.Description = "Declares how whitespace inside the element is handled: the 'normal' way (where whitespace is collapsed), as 'pre' (which behaves like the 'PRE' element in HTML) or as 'nowrap' (where wrapping is done only through BR elements)."; 
			pd_white_space.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_white_space.ShouldSerializeType = "true"; 
			pd_white_space.Category = "\\Messages Class Properties\\Classification"; 
			List<Attribute> att_white_space = new List<Attribute>();
			pd_white_space.AddFlag("SendToCss" , "" );
			pd_white_space.AddFlag("Export" , "true" );
				
			pd_white_space.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"white_space", m_parentResolver, m_factory, false);
			pd_white_space.Attributes = att_white_space.ToArray();

			properties.Add(pd_white_space);

			PropDefinition pd__moz_box_sizing = null; 
			// The only definition in the Extensions category. It copies box_sizing's converter and
			// flags exactly.
			pd__moz_box_sizing = new PropDefinition("_moz_box_sizing", "System.String"); 
			pd__moz_box_sizing.DisplayName = "MozBoxSizing"; 
			pd__moz_box_sizing.Description = "MozBoxSizing"; 
			pd__moz_box_sizing.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd__moz_box_sizing.ShouldSerializeType = "true"; 
			pd__moz_box_sizing.Category = "\\Messages Class Properties\\Extensions"; 
			List<Attribute> att__moz_box_sizing = new List<Attribute>();
			pd__moz_box_sizing.AddFlag("SendToCss" , "" );
			pd__moz_box_sizing.AddFlag("Export" , "true" );
				
			pd__moz_box_sizing.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"_moz_box_sizing", m_parentResolver, m_factory, false);
			pd__moz_box_sizing.Attributes = att__moz_box_sizing.ToArray();

			properties.Add(pd__moz_box_sizing);

			PropDefinition pd_cursor = null; 
			// The only definition in the Mouse and Keyboard category, using
			// StandardValuesConverter with an empty SendToCss value.
			pd_cursor = new PropDefinition("cursor", "System.String"); 
			pd_cursor.DisplayName = "Cursor"; 
			pd_cursor.Description = "Cursor"; 
			pd_cursor.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_cursor.ShouldSerializeType = "true"; 
			pd_cursor.Category = "\\Messages Class Properties\\Mouse and Keyboard"; 
			List<Attribute> att_cursor = new List<Attribute>();
			pd_cursor.AddFlag("SendToCss" , "" );
			pd_cursor.AddFlag("Export" , "true" );
				
			pd_cursor.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"cursor", m_parentResolver, m_factory, false);
			pd_cursor.Attributes = att_cursor.ToArray();

			properties.Add(pd_cursor);

			PropDefinition pd_font = null; 
			// font is a ThemeFontType composite placed first in the Text category and, like
			// border_radius, gets no flags. font_family, font_size, font_style, font_variant and
			// font_weight follow as separate string definitions with an empty SendToCss value.
			pd_font = new PropDefinition("font", "CaldaTro.Common.Objects.Themes.CustomTypes.ThemeFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_font.DisplayName = "Font"; 
			pd_font.Description = "Font"; 
			pd_font.ConverterTypeName = ""; 
			pd_font.ShouldSerializeType = "true"; 
			pd_font.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_font = new List<Attribute>();
				
			pd_font.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"font", m_parentResolver, m_factory, false);
			pd_font.Attributes = att_font.ToArray();

			properties.Add(pd_font);

			PropDefinition pd_font_family = null; 
			pd_font_family = new PropDefinition("font_family", "System.String"); 
			pd_font_family.DisplayName = "FontFamily"; 
			pd_font_family.Description = "FontFamily"; 
			// The only EditorTypeName set in this method: an assembly-qualified name for
			// FontFamilyEditor in the Jalnora.Packages.ThemesEditor assembly. Because it is held
			// as a string, this class compiles without that type.
			pd_font_family.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_font_family.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_font_family.ShouldSerializeType = "true"; 
			pd_font_family.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_font_family = new List<Attribute>();
			pd_font_family.AddFlag("SendToCss" , "" );
			pd_font_family.AddFlag("Export" , "true" );
				
			pd_font_family.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"font_family", m_parentResolver, m_factory, false);
			pd_font_family.Attributes = att_font_family.ToArray();

			properties.Add(pd_font_family);

			PropDefinition pd_font_size = null; 
			pd_font_size = new PropDefinition("font_size", "System.String"); 
			pd_font_size.DisplayName = "FontSize"; 
			pd_font_size.Description = "FontSize"; 
			pd_font_size.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_font_size.ShouldSerializeType = "true"; 
			pd_font_size.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_font_size = new List<Attribute>();
			// font_size is the only definition with a DefaultLengthUnit flag, valued pt. That flag
			// is added before SendToCss and Export, and like every flag value here it is plain
			// text.
			pd_font_size.AddFlag("DefaultLengthUnit" , "pt" );
			pd_font_size.AddFlag("SendToCss" , "" );
			pd_font_size.AddFlag("Export" , "true" );
				
			pd_font_size.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"font_size", m_parentResolver, m_factory, false);
			pd_font_size.Attributes = att_font_size.ToArray();

			properties.Add(pd_font_size);

			PropDefinition pd_font_style = null; 
			// font_style, font_variant and font_weight share one block shape:
			// StandardValuesConverter, empty SendToCss value, Export true and the Text category.
			pd_font_style = new PropDefinition("font_style", "System.String"); 
			pd_font_style.DisplayName = "FontStyle"; 
			pd_font_style.Description = "FontStyle"; 
			pd_font_style.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_font_style.ShouldSerializeType = "true"; 
			pd_font_style.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_font_style = new List<Attribute>();
			pd_font_style.AddFlag("SendToCss" , "" );
			pd_font_style.AddFlag("Export" , "true" );
				
			pd_font_style.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"font_style", m_parentResolver, m_factory, false);
			pd_font_style.Attributes = att_font_style.ToArray();

			properties.Add(pd_font_style);

			PropDefinition pd_font_variant = null; 
			pd_font_variant = new PropDefinition("font_variant", "System.String"); 
			pd_font_variant.DisplayName = "FontVariant"; 
			pd_font_variant.Description = "FontVariant"; 
			pd_font_variant.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_font_variant.ShouldSerializeType = "true"; 
			pd_font_variant.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_font_variant = new List<Attribute>();
			pd_font_variant.AddFlag("SendToCss" , "" );
			pd_font_variant.AddFlag("Export" , "true" );
				
			pd_font_variant.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"font_variant", m_parentResolver, m_factory, false);
			pd_font_variant.Attributes = att_font_variant.ToArray();

			properties.Add(pd_font_variant);

			PropDefinition pd_font_weight = null; 
			pd_font_weight = new PropDefinition("font_weight", "System.String"); 
			pd_font_weight.DisplayName = "FontWeight"; 
			pd_font_weight.Description = "FontWeight"; 
			pd_font_weight.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_font_weight.ShouldSerializeType = "true"; 
			pd_font_weight.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_font_weight = new List<Attribute>();
			pd_font_weight.AddFlag("SendToCss" , "" );
			pd_font_weight.AddFlag("Export" , "true" );
				
			pd_font_weight.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"font_weight", m_parentResolver, m_factory, false);
			pd_font_weight.Attributes = att_font_weight.ToArray();

			properties.Add(pd_font_weight);

			PropDefinition pd_text_decoration = null; 
			// text_decoration sits between font_weight and color and uses the same
			// StandardValuesConverter pattern as the font style group.
			pd_text_decoration = new PropDefinition("text_decoration", "System.String"); 
			pd_text_decoration.DisplayName = "TextDecoration"; 
			pd_text_decoration.Description = "TextDecoration"; 
			pd_text_decoration.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_text_decoration.ShouldSerializeType = "true"; 
			pd_text_decoration.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_text_decoration = new List<Attribute>();
			pd_text_decoration.AddFlag("SendToCss" , "" );
			pd_text_decoration.AddFlag("Export" , "true" );
				
			pd_text_decoration.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"text_decoration", m_parentResolver, m_factory, false);
			pd_text_decoration.Attributes = att_text_decoration.ToArray();

			properties.Add(pd_text_decoration);

			PropDefinition pd_color = null; 
			// color uses ColorType2 like the background and border colours. Unlike
			// background_color, it has an empty SendToCss value. It is the last of the four
			// definitions passing true to SetResolvers.
			pd_color = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_color.DisplayName = "Forecolor"; 
			pd_color.Description = "Forecolor"; 
			pd_color.ConverterTypeName = ""; 
			pd_color.ShouldSerializeType = "true"; 
			pd_color.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_color = new List<Attribute>();
			pd_color.AddFlag("SendToCss" , "" );
			pd_color.AddFlag("Export" , "true" );
				
			pd_color.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"color", m_parentResolver, m_factory, true);
			pd_color.Attributes = att_color.ToArray();

			properties.Add(pd_color);

			PropDefinition pd_letter_spacing = null; 
			// letter_spacing, text_indent and word_spacing are free text with StringConverter.
			// text_align, text_transform, vertical_align and text_overflow use
			// StandardValuesConverter. All of them have an empty SendToCss value and Export true.
			pd_letter_spacing = new PropDefinition("letter_spacing", "System.String"); 
			pd_letter_spacing.DisplayName = "LetterSpacing"; 
			pd_letter_spacing.Description = "Indicates an addition to the default space between characters. It may also be influenced by justification."; 
			pd_letter_spacing.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_letter_spacing.ShouldSerializeType = "true"; 
			pd_letter_spacing.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_letter_spacing = new List<Attribute>();
			pd_letter_spacing.AddFlag("SendToCss" , "" );
			pd_letter_spacing.AddFlag("Export" , "true" );
				
			pd_letter_spacing.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"letter_spacing", m_parentResolver, m_factory, false);
			pd_letter_spacing.Attributes = att_letter_spacing.ToArray();

			properties.Add(pd_letter_spacing);

			PropDefinition pd_text_align = null; 
			pd_text_align = new PropDefinition("text_align", "System.String"); 
			pd_text_align.DisplayName = "TextAlign"; 
			pd_text_align.Description = "Describes how text is aligned within the element."; 
			pd_text_align.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_text_align.ShouldSerializeType = "true"; 
			pd_text_align.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_text_align = new List<Attribute>();
			pd_text_align.AddFlag("SendToCss" , "" );
			pd_text_align.AddFlag("Export" , "true" );
				
			pd_text_align.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"text_align", m_parentResolver, m_factory, false);
			pd_text_align.Attributes = att_text_align.ToArray();

			properties.Add(pd_text_align);

			PropDefinition pd_text_indent = null; 
			pd_text_indent = new PropDefinition("text_indent", "System.String"); 
			pd_text_indent.DisplayName = "TextIndent"; 
			pd_text_indent.Description = "Specifies the indentation that appears before the first formatted line."; 
			pd_text_indent.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_text_indent.ShouldSerializeType = "true"; 
			pd_text_indent.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_text_indent = new List<Attribute>();
			pd_text_indent.AddFlag("SendToCss" , "" );
			pd_text_indent.AddFlag("Export" , "true" );
				
			pd_text_indent.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"text_indent", m_parentResolver, m_factory, false);
			pd_text_indent.Attributes = att_text_indent.ToArray();

			properties.Add(pd_text_indent);

			PropDefinition pd_text_transform = null; 
			pd_text_transform = new PropDefinition("text_transform", "System.String"); 
			pd_text_transform.DisplayName = "TextTransform"; 
			pd_text_transform.Description = "TextTransform"; 
			pd_text_transform.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_text_transform.ShouldSerializeType = "true"; 
			pd_text_transform.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_text_transform = new List<Attribute>();
			pd_text_transform.AddFlag("SendToCss" , "" );
			pd_text_transform.AddFlag("Export" , "true" );
				
			pd_text_transform.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"text_transform", m_parentResolver, m_factory, false);
			pd_text_transform.Attributes = att_text_transform.ToArray();

			properties.Add(pd_text_transform);

			PropDefinition pd_vertical_align = null; 
			pd_vertical_align = new PropDefinition("vertical_align", "System.String"); 
			pd_vertical_align.DisplayName = "VerticalAlign"; 
			pd_vertical_align.Description = "Affects the vertical positioning of the element.'Top' and 'Bottom' values are relative to the formatted line that the element is a part of, the other values are relative to the parent element."; 
			pd_vertical_align.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_vertical_align.ShouldSerializeType = "true"; 
			pd_vertical_align.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_vertical_align = new List<Attribute>();
			pd_vertical_align.AddFlag("SendToCss" , "" );
			pd_vertical_align.AddFlag("Export" , "true" );
				
			pd_vertical_align.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"vertical_align", m_parentResolver, m_factory, false);
			pd_vertical_align.Attributes = att_vertical_align.ToArray();

			properties.Add(pd_vertical_align);

			PropDefinition pd_word_spacing = null; 
			pd_word_spacing = new PropDefinition("word_spacing", "System.String"); 
			pd_word_spacing.DisplayName = "WordSpacing"; 
			pd_word_spacing.Description = "Indicates an addition to the default space between words. It may also be influenced by justification."; 
			pd_word_spacing.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_word_spacing.ShouldSerializeType = "true"; 
			pd_word_spacing.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_word_spacing = new List<Attribute>();
			pd_word_spacing.AddFlag("SendToCss" , "" );
			pd_word_spacing.AddFlag("Export" , "true" );
				
			pd_word_spacing.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"word_spacing", m_parentResolver, m_factory, false);
			pd_word_spacing.Attributes = att_word_spacing.ToArray();

			properties.Add(pd_word_spacing);

			PropDefinition pd_text_overflow = null; 
			// text_overflow is the last StandardValuesConverter property in the method and ends
			// the plain Text settings before the shadow composite.
			pd_text_overflow = new PropDefinition("text_overflow", "System.String"); 
			pd_text_overflow.DisplayName = "Text Overflow"; 
			pd_text_overflow.Description = "Specifies what should happen when text overflows the containing element"; 
			pd_text_overflow.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa"; 
			pd_text_overflow.ShouldSerializeType = "true"; 
			pd_text_overflow.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_text_overflow = new List<Attribute>();
			pd_text_overflow.AddFlag("SendToCss" , "" );
			pd_text_overflow.AddFlag("Export" , "true" );
				
			pd_text_overflow.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"text_overflow", m_parentResolver, m_factory, false);
			pd_text_overflow.Attributes = att_text_overflow.ToArray();

			properties.Add(pd_text_overflow);

			PropDefinition pd_text_shadow = null; 
			// text_shadow is a MultipleShadowType composite with the same five flags as
			// box_shadow: SilentReset, NoParent, SendToCss All, Export false and SendDefaultToCss
			// true. Here Export and SendDefaultToCss are added in the opposite order. Its parts
			// h_shadow, v_shadow, blur and shadow_color follow with ForceParent and Export true.
			// Unlike box_shadow it has no spread or inset part.
			pd_text_shadow = new PropDefinition("text_shadow", "CaldaTro.Common.Objects.Themes.CustomTypes.MultipleShadowType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_text_shadow.DisplayName = "Text Shadow"; 
			pd_text_shadow.Description = "Applies shadow to text. Omitted lengths are 0.(WARNING: This property cannot be previewed since it is not yet supported by IE)"; 
			pd_text_shadow.ConverterTypeName = ""; 
			pd_text_shadow.ShouldSerializeType = "true"; 
			pd_text_shadow.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_text_shadow = new List<Attribute>();
			pd_text_shadow.AddFlag("SilentReset" , "" );
			pd_text_shadow.AddFlag("NoParent" , "" );
			pd_text_shadow.AddFlag("SendToCss" , "All" );
			pd_text_shadow.AddFlag("Export" , "false" );
			pd_text_shadow.AddFlag("SendDefaultToCss" , "true" );
				
			pd_text_shadow.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"text_shadow", m_parentResolver, m_factory, false);
			pd_text_shadow.Attributes = att_text_shadow.ToArray();

			properties.Add(pd_text_shadow);

			PropDefinition pd_h_shadow = null; 
			// All four text-shadow parts add ForceParent before Export. The keys h_shadow and
			// v_shadow differ from h_boxshadow and v_boxshadow above, so both shadow composites'
			// parts have separate entries in the collection.
			pd_h_shadow = new PropDefinition("h_shadow", "System.String"); 
			pd_h_shadow.DisplayName = "Horizontal Shadow"; 
			pd_h_shadow.Description = "The position of the horizontal shadow. Negative values are allowed"; 
			pd_h_shadow.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_h_shadow.ShouldSerializeType = "true"; 
			pd_h_shadow.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_h_shadow = new List<Attribute>();
			pd_h_shadow.AddFlag("ForceParent" , "" );
			pd_h_shadow.AddFlag("Export" , "true" );
				
			pd_h_shadow.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"h_shadow", m_parentResolver, m_factory, false);
			pd_h_shadow.Attributes = att_h_shadow.ToArray();

			properties.Add(pd_h_shadow);

			PropDefinition pd_v_shadow = null; 
			pd_v_shadow = new PropDefinition("v_shadow", "System.String"); 
			pd_v_shadow.DisplayName = "Vertical Shadow"; 
			pd_v_shadow.Description = "The position of the vertical shadow. Negative values are allowed"; 
			pd_v_shadow.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_v_shadow.ShouldSerializeType = "true"; 
			pd_v_shadow.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_v_shadow = new List<Attribute>();
			pd_v_shadow.AddFlag("ForceParent" , "" );
			pd_v_shadow.AddFlag("Export" , "true" );
				
			pd_v_shadow.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"v_shadow", m_parentResolver, m_factory, false);
			pd_v_shadow.Attributes = att_v_shadow.ToArray();

			properties.Add(pd_v_shadow);

			PropDefinition pd_blur = null; 
			// Text-shadow blur keyed without a prefix. It has the same display name and
			// description as boxblur but lives in the Text category.
			pd_blur = new PropDefinition("blur", "System.String"); 
			pd_blur.DisplayName = "Blur"; 
			pd_blur.Description = "The blur distance"; 
			pd_blur.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_blur.ShouldSerializeType = "true"; 
			pd_blur.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_blur = new List<Attribute>();
			pd_blur.AddFlag("ForceParent" , "" );
			pd_blur.AddFlag("Export" , "true" );
				
			pd_blur.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"blur", m_parentResolver, m_factory, false);
			pd_blur.Attributes = att_blur.ToArray();

			properties.Add(pd_blur);

			PropDefinition pd_shadow_color = null; 
			// shadow_color keeps ColorType2 with an empty converter name, matching
			// boxshadow_color. Each shadow colour sits in its composite's category: Text here, Box
			// for the box shadow.
			pd_shadow_color = new PropDefinition("shadow_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			pd_shadow_color.DisplayName = "Shadow Color"; 
			pd_shadow_color.Description = "The color of the shadow."; 
			pd_shadow_color.ConverterTypeName = ""; 
			pd_shadow_color.ShouldSerializeType = "true"; 
			pd_shadow_color.Category = "\\Messages Class Properties\\Text"; 
			List<Attribute> att_shadow_color = new List<Attribute>();
			pd_shadow_color.AddFlag("ForceParent" , "" );
			pd_shadow_color.AddFlag("Export" , "true" );
				
			pd_shadow_color.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"shadow_color", m_parentResolver, m_factory, false);
			pd_shadow_color.Attributes = att_shadow_color.ToArray();

			properties.Add(pd_shadow_color);

			PropDefinition pd_customCssProperties = null; 
			// Last definition and the only member of the Advanced category: a free-text string
			// with an empty SendToCss value and Export true. Because it is added after every named
			// CSS property, it ends the sequence of definitions this method produces.
			pd_customCssProperties = new PropDefinition("customCssProperties", "System.String"); 
			pd_customCssProperties.DisplayName = "Custom Properties"; 
			pd_customCssProperties.Description = "Custom Properties"; 
			pd_customCssProperties.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"; 
			pd_customCssProperties.ShouldSerializeType = "true"; 
			pd_customCssProperties.Category = "\\Messages Class Properties\\Advanced"; 
			List<Attribute> att_customCssProperties = new List<Attribute>();
			pd_customCssProperties.AddFlag("SendToCss" , "" );
			pd_customCssProperties.AddFlag("Export" , "true" );
				
			pd_customCssProperties.Resolvers.SetResolvers(@"MessagesClassThemeStyle", @"customCssProperties", m_parentResolver, m_factory, false);
			pd_customCssProperties.Attributes = att_customCssProperties.ToArray();

			properties.Add(pd_customCssProperties);
		}
		/// <summary>
		/// Static, so one MessagesClassThemeStylePropertyResolverFactory serves all instances of
		/// the loader. The same object is used for the collection's context resolver and for every
		/// SetResolvers call. Nothing in this class reassigns it, although it is not readonly.
		/// </summary>
		private static IResolverFactory m_factory = new MessagesClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// Parent resolver built from CaldaTro.Common.Resolvers.ThemeStyleParentResolver and shared
		/// across instances the same way. It goes to every SetResolvers call but not to the
		/// collection itself, which only receives the factory's context resolver. Both static
		/// fields are set during type initialization, so an exception in either constructor
		/// surfaces as a TypeInitializationException when the class is first used.
		/// </summary>
		private static IParentResolver m_parentResolver = new CaldaTro.Common.Resolvers.ThemeStyleParentResolver();
	}
	#endregion
}
