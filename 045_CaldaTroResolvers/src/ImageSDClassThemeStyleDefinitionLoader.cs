/*
 * Builds the property definitions for the ImageSDClassThemeStyle theme style. Accept receives a
 * PropDefinitionCollection and installs a context resolver taken from a shared factory. It then
 * creates one PropDefinition after another and appends each to the collection in the order
 * written. Each definition carries a name, a type given as a string, display text, a converter
 * name, a category path, an optional default and named flags such as SendToCss, Export and
 * JsonName. Every definition is wired to the same static factory and parent resolver through
 * SetResolvers, keyed by "ImageSDClassThemeStyle" and its own property name. The class holds only
 * static state, so every instance produces the same definitions wired to the same resolver
 * objects.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	#region class ImageSDClassThemeStyleDefinitionLoader
/// <summary>
/// Sealed and without instance fields. The only state is the two static resolvers below, so it
/// makes no difference which loader instance Accept is called on.
/// </summary>
public sealed class ImageSDClassThemeStyleDefinitionLoader : IDefinitionLoader
{
  #region IDefinitionLoader Members

  /// <summary>
  /// Created once when the type is initialised. Accept's context resolver and every property's
  /// SetResolvers call share this one object, so replacing it changes resolution for all 38
  /// definitions at once.
  /// </summary>
  private static IResolverFactory m_factory = new ImageSDClassThemeStylePropertyResolverFactory();
  /// <summary>
  /// This single parent resolver goes to every SetResolvers call in Accept; no definition in this
  /// loader gets a different one.
  /// </summary>
  private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();

  /// <summary>
  /// Fills the given collection in place and returns nothing. A null collection fails at the first
  /// assignment with a NullReferenceException, before any definition is built. Each call appends a
  /// fresh set of 38 definitions, one per region below, to whatever the collection already holds.
  /// </summary>
  public void Accept(PropDefinitionCollection properties)
  {
    // Assigned before any definition is added. It comes from the same factory that every
    // SetResolvers call below receives, so context and property resolvers share one source.
    properties.ContextResolver = m_factory.GetContextResolver();
		// One variable is reused for every definition. Each block starts by assigning a new
		// PropDefinition, so a new block must begin with its own constructor call; otherwise it
		// would reconfigure the previous object and add it a second time.
		PropDefinition property = null;
			
		#region Property:ThemeStyleName

			// The first argument is the definition name and the second its type name. Every block
			// passes the same name string again to SetResolvers, so keep the two identical when
			// renaming.
			property = new PropDefinition("ThemeStyleName", "System.String");
			property.DisplayName = "Name";
			property.Description = "Name";
			// The converter is named by an assembly-qualified string rather than a Type, so the
			// compiler does not check the spelling.
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			// ShouldSerializeType takes the string "true", not a bool. It is set only on
			// ThemeStyleName, ThemeStyleDescription, ThemeStyleCanRename, ResponsiveRuleId, both
			// background colours, both label alignments and customCssProperties.
			property.ShouldSerializeType = "true";
			// The escaped "\\" is a single backslash, so the stored category is \Base SD Theme
			// Style Properties. This file uses this path, a variant ending in " 2", and the Image
			// SD path, which later gains further backslash-separated segments.
			property.Category = "\\Base SD Theme Style Properties";
			// ToArray further down copies the list at that moment, so an attribute only reaches
			// the definition if it is added to the list before that call.
			List<Attribute> attrs__35 = new List<Attribute>();
			// Keys the resolvers by style name and property name and passes the shared parent
			// resolver and factory. The last argument is false here. It is true only for
			// ThemeTransformationReference, ThemeAnimated, sd_border_color, both background
			// colours, sd_image_loading_indicator and the two motion offsets.
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			property.Attributes = attrs__35.ToArray();
			// Definitions are appended in the order of the blocks, so moving a block changes its
			// position in the collection.
			properties.Add(property);
		#endregion // End Property:ThemeStyleName

		#region Property:ThemeStyleDescription

			// Same shape as ThemeStyleName: a string with a string converter, no default value and
			// no flags.
			property = new PropDefinition("ThemeStyleDescription", "System.String");
			property.DisplayName = "Description";
			property.Description = "Description";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.ShouldSerializeType = "true";
			property.Category = "\\Base SD Theme Style Properties";
			List<Attribute> attrs__48 = new List<Attribute>();
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			property.Attributes = attrs__48.ToArray();
			properties.Add(property);
		#endregion // End Property:ThemeStyleDescription

		#region Property:ThemeStyleCanRename

			// Declared as System.Boolean with a BooleanConverter, and its default below is the
			// bool literal true, so the default matches the declared type.
			property = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			// The display text drops the ThemeStyle prefix, so ThemeStyleCanRename is shown as
			// CanRename.
			property.DisplayName = "CanRename";
			property.Description = "CanRename";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.ShouldSerializeType = "true";
			property.Category = "\\Base SD Theme Style Properties";
			property.DefaultValue = true;
			List<Attribute> attrs__61 = new List<Attribute>();
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			property.Attributes = attrs__61.ToArray();
			properties.Add(property);
		#endregion // End Property:ThemeStyleCanRename

		#region Property:ResponsiveRuleId

			// The first definition in the file to carry a flag. The first three have no AddFlag
			// calls at all.
			property = new PropDefinition("ResponsiveRuleId", "System.String");
			property.DisplayName = "ResponsiveRuleId";
			property.Description = "ResponsiveRuleId";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.ShouldSerializeType = "true";
			property.Category = "\\Base SD Theme Style Properties";
			// The default is an empty string rather than null.
			property.DefaultValue = "";
			List<Attribute> attrs___adaptiveName = new List<Attribute>();
			// Export "true" is set on 33 of the 38 definitions. Only the first three and the
			// composite sd_margin and sd_padding lack it.
			property.AddFlag("Export", "true");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			property.Attributes = attrs___adaptiveName.ToArray();
			properties.Add(property);
		#endregion // End Property:ResponsiveRuleId

		#region Property:ThemeTransformationReference

			// A custom type is given as an assembly-qualified name with a PublicKeyToken but no
			// Version. Every custom-typed definition in this file leaves ConverterTypeName empty,
			// as the next lines do.
			property = new PropDefinition("ThemeTransformationReference", "CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Transformation";
			property.Description = "Transformation";
			property.ConverterTypeName = "";
			// From here through sd_margin_top the definitions use the category variant ending in "
			// 2".
			property.Category = "\\Base SD Theme Style Properties 2";
			// The default here is the literal string (none), and the declared type is
			// ThemeTransformationReference.
			property.DefaultValue = "(none)";
			List<Attribute> attrs__76 = new List<Attribute>();
			// SendToCss appears with three values in this file: empty, "All", and "ALL" (on
			// sd_border_style and sd_border_width). AddFlag receives the value exactly as written.
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "ThemeTransformationReference", m_parentResolver, m_factory, true);
			property.Attributes = attrs__76.ToArray();
			properties.Add(property);
		#endregion // End Property:ThemeTransformationReference

		#region Property:ThemeAnimated

			// Same group and flags as ThemeTransformationReference, but this is a Boolean with a
			// BooleanConverter and a bool default of false.
			property = new PropDefinition("ThemeAnimated", "System.Boolean");
			property.DisplayName = "Animated";
			property.Description = "Animated";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Base SD Theme Style Properties 2";
			property.DefaultValue = false;
			List<Attribute> attrs__88 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "ThemeAnimated", m_parentResolver, m_factory, true);
			property.Attributes = attrs__88.ToArray();
			properties.Add(property);
		#endregion // End Property:ThemeAnimated

    #region Property:SDBorderStyle

			// The region is named SDBorderStyle but the definition name is sd_border_style.
			// Regions exist only in the source, so the string is what the collection and
			// SetResolvers see.
			property = new PropDefinition("sd_border_style", "System.String");
			property.DisplayName = "Border Style";
			property.Description = "Border Style";
			// StandardValuesConverter comes from Jalnora.Common.Properties, and the version is
			// pinned at 10.1.0.0.
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

			property.Category = "\\Base SD Theme Style Properties 2";
			List<Attribute> attrs__102 = new List<Attribute>();
			// Upper-case ALL, whereas most other definitions that send a value use All.
			property.AddFlag("SendToCss", "ALL");
			property.AddFlag("Export", "true");
			// JsonName sets the export key. Every sd_-named definition that has one drops the
			// prefix, so sd_border_style becomes border_style. The motion offsets use
			// sdmotion_max_horizontal and sdmotion_max_vertical instead.
			property.AddFlag("JsonName", "border_style");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_border_style", m_parentResolver, m_factory, false);
			property.Attributes = attrs__102.ToArray();
			properties.Add(property);
		#endregion // End Property:SDBorderStyle
    
    #region Property:SDBorderColor

			// Uses the ColorType2 custom type, like both background colours. Its SetResolvers flag
			// below is true, unlike the other three border definitions.
			property = new PropDefinition("sd_border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Border Color";
			property.Description = "Border Color";
			property.ConverterTypeName = "";
			property.Category = "\\Base SD Theme Style Properties 2";
			List<Attribute> attrs__115 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "border_color");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_border_color", m_parentResolver, m_factory, true);
			property.Attributes = attrs__115.ToArray();
			properties.Add(property);
		#endregion // End Property:SDBorderColor
    
    #region Property:SDBorderWidth

			// Width is a free-form string with a StringConverter, so no unit or numeric check is
			// declared for it here.
			property = new PropDefinition("sd_border_width", "System.String");
			property.DisplayName = "Border Width";
			property.Description = "Border Width";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Base SD Theme Style Properties 2";
			List<Attribute> attrs__129 = new List<Attribute>();
			property.AddFlag("SendToCss", "ALL");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "border_width");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_border_width", m_parentResolver, m_factory, false);
			property.Attributes = attrs__129.ToArray();
			properties.Add(property);
		#endregion // End Property:SDBorderWidth
    
    #region Property:SDBorderRadius

			property = new PropDefinition("sd_border_radius", "System.String");
			property.DisplayName = "Border Radius";
			property.Description = "Border Radius";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Base SD Theme Style Properties 2";
			List<Attribute> attrs__143 = new List<Attribute>();
			// Radius gets an empty SendToCss value, while width and style above use ALL.
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "border_radius");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_border_radius", m_parentResolver, m_factory, false);
			property.Attributes = attrs__143.ToArray();
			properties.Add(property);
    #endregion // End Property:SDBorderRadius

    #region Property:SDMargin
    			// The composite margin type carries only SilentReset and NoParent, with no Export,
    			// SendToCss or JsonName. The four side definitions that follow carry those flags
    			// instead, and sd_padding repeats this pattern.
    			property = new PropDefinition("sd_margin", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Margin";
			property.Description = "Margin";
			property.ConverterTypeName = "";

			property.Category = "\\Base SD Theme Style Properties 2";
			List<Attribute> attrs__156 = new List<Attribute>();
			property.AddFlag("SilentReset", "");
			// NoParent appears only on this definition and on sd_padding.
			property.AddFlag("NoParent", "");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_margin", m_parentResolver, m_factory, false);
			property.Attributes = attrs__156.ToArray();
			properties.Add(property);
    #endregion // End Property:SDMargin

  #region Property:SDMarginBottom

			// The four side blocks (bottom, left, right, top) differ only in the side word, which
			// appears in the name, display text and JsonName, for example sd_margin_bottom
			// exported as margin_bottom.
			property = new PropDefinition("sd_margin_bottom", "System.String");
			property.DisplayName = "Margin Bottom";
			property.Description = "Margin Bottom";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Base SD Theme Style Properties 2";
			List<Attribute> attrs__170 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "margin_bottom");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_margin_bottom", m_parentResolver, m_factory, false);
			property.Attributes = attrs__170.ToArray();
			properties.Add(property);
    #endregion // End Property:SDMarginBottom

  #region Property:SDMarginLeft

			property = new PropDefinition("sd_margin_left", "System.String");
			property.DisplayName = "Margin Left";
			property.Description = "Margin Left";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Base SD Theme Style Properties 2";
			List<Attribute> attrs__184 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "margin_left");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_margin_left", m_parentResolver, m_factory, false);
			property.Attributes = attrs__184.ToArray();
			properties.Add(property);
    #endregion // End Property:SDMarginLeft

  #region Property:SDMarginRight

			property = new PropDefinition("sd_margin_right", "System.String");
			property.DisplayName = "Margin Right";
			property.Description = "Margin Right";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Base SD Theme Style Properties 2";
			List<Attribute> attrs__198 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "margin_right");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_margin_right", m_parentResolver, m_factory, false);
			property.Attributes = attrs__198.ToArray();
			properties.Add(property);
    #endregion // End Property:SDMarginRight

  #region Property:SDMarginTop

			property = new PropDefinition("sd_margin_top", "System.String");
			property.DisplayName = "Margin Top";
			property.Description = "Margin Top";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Base SD Theme Style Properties 2";
			List<Attribute> attrs__212 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "margin_top");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_margin_top", m_parentResolver, m_factory, false);
			property.Attributes = attrs__212.ToArray();
			properties.Add(property);
    #endregion // End Property:SDMarginTop

  #region Property:BackgroundColor

			// The category changes here to \Image SD Theme Style Properties. Unlike almost every
			// other definition, the Description is a sentence rather than a copy of the display
			// name.
			property = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Background Color";
			property.Description = "Sets the background color of an element.";
			property.ConverterTypeName = "";

			property.ShouldSerializeType = "true";
			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__224 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			property.Attributes = attrs__224.ToArray();
			properties.Add(property);
		#endregion // End Property:BackgroundColor

		#region Property:HighlightedBackgroundColor

			// Same type and category as background_color, but its SendToCss value is empty where
			// background_color's is All, and it has no JsonName.
			property = new PropDefinition("highlighted_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Highlighted Background Color";
			property.Description = "Sets the highlighted background color of an element.";
			property.ConverterTypeName = "";

			property.ShouldSerializeType = "true";
			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__237 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "highlighted_background_color", m_parentResolver, m_factory, true);
			property.Attributes = attrs__237.ToArray();
			properties.Add(property);
		#endregion // End Property:HighlightedBackgroundColor

  #region Property:SDHeight

			// Height and width, the next two definitions, are plain strings with All, Export and
			// JsonName keys height and width.
			property = new PropDefinition("sd_height", "System.String");
			property.DisplayName = "Height";
			property.Description = "Height";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__256 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "height");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_height", m_parentResolver, m_factory, false);
			property.Attributes = attrs__256.ToArray();
			properties.Add(property);
    #endregion // End Property:SDHeight
    #region Property:SDWidth

			property = new PropDefinition("sd_width", "System.String");
			property.DisplayName = "Width";
			property.Description = "Width";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__270 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "width");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_width", m_parentResolver, m_factory, false);
			property.Attributes = attrs__270.ToArray();
			properties.Add(property);
    #endregion // End Property:SDWidth

  #region Property:SDContentMode

			// The name is sd_content_mode but it is shown as Scale Type. The JsonName content_mode
			// follows the name, not the display text.
			property = new PropDefinition("sd_content_mode", "System.String");
			property.DisplayName = "Scale Type";
			property.Description = "Scale Type";
			// Uses StandardValuesConverter, like sd_border_style and the two label alignments;
			// these four are the only such definitions in the file.
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__283 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "content_mode");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_content_mode", m_parentResolver, m_factory, false);
			property.Attributes = attrs__283.ToArray();
			properties.Add(property);
		#endregion // End Property:SDContentMode

    #region Property:SDImageLabelStyle
			// The region says SDImageLabelStyle but the definition name is
			// ThemeLabelClassReference, and that string is the one passed to SetResolvers.
			property = new PropDefinition("ThemeLabelClassReference", "CaldaTro.Common.CustomTypes.TextBlockThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Label Class";
			property.Description = "Label Class";
			property.ConverterTypeName = "";
			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__296 = new List<Attribute>();
			// SerializeDefaultToMetadata appears on this definition only.
			property.AddFlag("SerializeDefaultToMetadata", "");
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "ThemeLabelClassReference", m_parentResolver, m_factory, false);
			property.Attributes = attrs__296.ToArray();
			properties.Add(property);
    #endregion // End Property:SDImageLabelStyle

    #region Property:ThemeTextLabelWidth

			// The name SDThemeLabelWidth differs from its region name ThemeTextLabelWidth; only
			// the string matters at run time, and it exports as label_width.
			property = new PropDefinition("SDThemeLabelWidth", "System.String");
			property.DisplayName = "Label Width";
			property.Description = "Label Width";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__307 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "label_width");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "SDThemeLabelWidth", m_parentResolver, m_factory, false);
			property.Attributes = attrs__307.ToArray();
			properties.Add(property);
		#endregion // End Property:ThemeTextLabelWidth

    #region Property:ThemeTextLabelHorizontalAlignment

			// Both label alignments combine StandardValuesConverter with ShouldSerializeType
			// "true" and an empty SendToCss value.
			property = new PropDefinition("SDThemeLabelHorizontalAlignment", "System.String");
			property.DisplayName = "Label Horizontal Alignment";
			property.Description = "Label Horizontal Alignment";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

			property.ShouldSerializeType = "true";
			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__310 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "label_horizontal_alignment");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "SDThemeLabelHorizontalAlignment", m_parentResolver, m_factory, false);
			property.Attributes = attrs__310.ToArray();
			properties.Add(property);
		#endregion // End Property:ThemeTextLabelHorizontalAlignment

    #region Property:ThemeTextLabelVerticalAlignment

			property = new PropDefinition("SDThemeLabelVerticalAlignment", "System.String");
			property.DisplayName = "Label Vertical Alignment";
			property.Description = "Label Vertical Alignment";
			property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

			property.ShouldSerializeType = "true";
			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs___29 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "label_vertical_alignment");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "SDThemeLabelVerticalAlignment", m_parentResolver, m_factory, false);
			property.Attributes = attrs___29.ToArray();
			properties.Add(property);
		#endregion // End Property:ThemeTextLabelVerticalAlignment

    #region Property:SDPlaceholderImage

			// Typed as LocalizableImageReference with an empty converter name, and exported under
			// placeholder_image.
			property = new PropDefinition("sd_placeholder_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Placeholder Image";
			property.Description = "Placeholder Image";
      property.ConverterTypeName = "";
			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__322 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "placeholder_image");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_placeholder_image", m_parentResolver, m_factory, false);
			property.Attributes = attrs__322.ToArray();
			properties.Add(property);
		#endregion // End Property:SDPlaceholderImage

    #region Property:SDEnableImageLoadingIndicator

			// A Boolean with a BooleanConverter, but unlike ThemeAnimated and ThemeStyleCanRename
			// it sets no DefaultValue. Its SetResolvers flag is true.
			property = new PropDefinition("sd_image_loading_indicator", "System.Boolean");
			property.DisplayName = "Image Loading Indicator";
			property.Description = "Image Loading Indicator";
			property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__325 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "image_loading_indicator");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_image_loading_indicator", m_parentResolver, m_factory, true);
			property.Attributes = attrs__325.ToArray();
			properties.Add(property);
		#endregion // End Property:SDEnableImageLoadingIndicator

		#region Property:SDPadding
			// The composite padding type mirrors sd_margin: NoParent and SilentReset only, with no
			// Export or SendToCss. Here the two AddFlag calls come in the opposite order.
			property = new PropDefinition("sd_padding", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Padding";
			property.Description = "Padding";
			property.ConverterTypeName = "";
			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__338 = new List<Attribute>();
			property.AddFlag("NoParent", "");
			property.AddFlag("SilentReset", "");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_padding", m_parentResolver, m_factory, false);
			property.Attributes = attrs__338.ToArray();
			properties.Add(property);
		#endregion // End Property:SDPadding

    #region Property:SDPaddingBottom

			// The four padding side blocks follow the same pattern as the margin sides, each
			// exported as padding_ plus the side word.
			property = new PropDefinition("sd_padding_bottom", "System.String");
			property.DisplayName = "Padding Bottom";
			property.Description = "Padding Bottom";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__353 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "padding_bottom");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_padding_bottom", m_parentResolver, m_factory, false);
			property.Attributes = attrs__353.ToArray();
			properties.Add(property);
    #endregion // End Property:SDPaddingBottom

    #region Property:SDPaddingLeft

			property = new PropDefinition("sd_padding_left", "System.String");
			property.DisplayName = "Padding Left";
			property.Description = "Padding Left";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__368 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "padding_left");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_padding_left", m_parentResolver, m_factory, false);
			property.Attributes = attrs__368.ToArray();
			properties.Add(property);
    #endregion // End Property:SDPaddingLeft

    #region Property:SDPaddingRight

			property = new PropDefinition("sd_padding_right", "System.String");
			property.DisplayName = "Padding Right";
			property.Description = "Padding Right";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__383 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "padding_right");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_padding_right", m_parentResolver, m_factory, false);
			property.Attributes = attrs__383.ToArray();
			properties.Add(property);
    #endregion // End Property:SDPaddingRight

    #region Property:SDPaddingTop

			property = new PropDefinition("sd_padding_top", "System.String");
			property.DisplayName = "Padding Top";
			property.Description = "Padding Top";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Image SD Theme Style Properties";
			List<Attribute> attrs__398 = new List<Attribute>();
			property.AddFlag("SendToCss", "All");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "padding_top");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "sd_padding_top", m_parentResolver, m_factory, false);
			property.Attributes = attrs__398.ToArray();
			properties.Add(property);
		#endregion // End Property:SDPaddingTop
    
    #region Property:SDCustomCssProperties

			// The name is lower camel case, unlike the other definitions. The category adds an
			// Advanced segment after the Image SD group.
			property = new PropDefinition("customCssProperties", "System.String");
			property.DisplayName = "Custom Properties";
			property.Description = "Custom Properties";
			property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.ShouldSerializeType = "true";
			property.Category = "\\Image SD Theme Style Properties\\Advanced";
			List<Attribute> attrs__412 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "customCssProperties", m_parentResolver, m_factory, false);
			property.Attributes = attrs__412.ToArray();
			properties.Add(property);
		#endregion // End Property:SDCustomCssProperties
      
    #region Property:SDStartDraggingImageClassReference

			// The four drag definitions share the ThemeClassReferenceList type, the Drag & Drop
			// sub-category and an empty SendToCss value; they differ only in name, display text
			// and JsonName.
			property = new PropDefinition("SDStartDraggingClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Start Dragging Class";
			property.Description = "Start Dragging Class";
      property.ConverterTypeName = "";
			property.Category = "\\Image SD Theme Style Properties\\Drag & Drop";
			List<Attribute> attrs__425 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "start_dragging_class");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "SDStartDraggingClassReference", m_parentResolver, m_factory, false);
			property.Attributes = attrs__425.ToArray();
			properties.Add(property);
    #endregion // End Property:SDStartDraggingImageClassReference
    #region Property:SDAccetpDragImageClassReference

			// The string SDAccetpDragClassReference is both the definition name and the
			// SetResolvers key, so both uses must stay spelled the same. It exports as
			// accept_drag_class.
			property = new PropDefinition("SDAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "Accept Drag";
			property.Description = "Accept Drag";
      property.ConverterTypeName = "";
			property.Category = "\\Image SD Theme Style Properties\\Drag & Drop";
			List<Attribute> attrs__438 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "accept_drag_class");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "SDAccetpDragClassReference", m_parentResolver, m_factory, false);
			property.Attributes = attrs__438.ToArray();
			properties.Add(property);
    #endregion // End Property:SDAccetpDragImageClassReference
    #region Property:SDNoAccetpDragImageClassReference

			property = new PropDefinition("SDNoAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "No Accept Drag";
			property.Description = "No Accept Drag";
      property.ConverterTypeName = "";
			property.Category = "\\Image SD Theme Style Properties\\Drag & Drop";
			List<Attribute> attrs__451 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "no_accept_drag_class");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "SDNoAccetpDragClassReference", m_parentResolver, m_factory, false);
			property.Attributes = attrs__451.ToArray();
			properties.Add(property);
    #endregion // End Property:SDNoAccetpDragImageClassReference
    #region Property:SDDragOverClassReference

			property = new PropDefinition("SDDragOverClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			property.DisplayName = "DragOver";
			property.Description = "DragOver";
      property.ConverterTypeName = "";
			property.Category = "\\Image SD Theme Style Properties\\Drag & Drop";
			List<Attribute> attrs__464 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "drag_over_class");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "SDDragOverClassReference", m_parentResolver, m_factory, false);
			property.Attributes = attrs__464.ToArray();
			properties.Add(property);
    #endregion // End Property:SDDragOverClassReference

    #region Property:SDMotionEffectMaxHorizontalOffset
			// An Int32 with an Int32Converter and an int default of 0. The category adds a Motion
			// Effect (iOS 7 Only) segment.
			property = new PropDefinition("SDMotionEffectMaxHorizontalOffset", "System.Int32");
			property.DisplayName = "Max Horizontal Offset";
			property.Description = "Max Horizontal Offset";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Image SD Theme Style Properties\\Motion Effect (iOS 7 Only)";
			property.DefaultValue = 0;
			List<Attribute> attrs__477 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "sdmotion_max_horizontal");
			// One of the eight calls that pass true as the last SetResolvers argument.
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "SDMotionEffectMaxHorizontalOffset", m_parentResolver, m_factory, true);
			property.Attributes = attrs__477.ToArray();
			properties.Add(property);
    #endregion // End Property:SDMotionEffectMaxHorizontalOffset

    #region Property:SDMotionEffectMaxVerticalOffset
			// Mirrors the horizontal offset, differing only in name, display text and JsonName.
			property = new PropDefinition("SDMotionEffectMaxVerticalOffset", "System.Int32");
			property.DisplayName = "Max Vertical Offset";
			property.Description = "Max Vertical Offset";
			property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

			property.Category = "\\Image SD Theme Style Properties\\Motion Effect (iOS 7 Only)";
			property.DefaultValue = 0;
			List<Attribute> attrs__490 = new List<Attribute>();
			property.AddFlag("SendToCss", "");
			property.AddFlag("Export", "true");
			property.AddFlag("JsonName", "sdmotion_max_vertical");
			property.Resolvers.SetResolvers("ImageSDClassThemeStyle", "SDMotionEffectMaxVerticalOffset", m_parentResolver, m_factory, true);
			property.Attributes = attrs__490.ToArray();
			properties.Add(property);
    #endregion // End Property:SDMotionEffectMaxVerticalOffset
	}
  #endregion
}
	#endregion 
}
