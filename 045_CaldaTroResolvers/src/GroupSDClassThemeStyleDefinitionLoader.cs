/*
 * Builds the property schema for a group theme style. Accept fills the caller's collection with 33
 * PropDefinition entries covering name, description, rename permission, responsive rule,
 * transformation, animation, border, margin, caption and separator classes, background, padding,
 * drag-and-drop classes and motion offsets. Every entry follows one recipe: construct it from a
 * property name and an assembly-qualified type name, set display text, converter, category, an
 * optional default and flags, wire its resolvers with SetResolvers, then add it. The collection's
 * context resolver and every entry's resolvers come from the same two static objects, a resolver
 * factory and a theme-style parent resolver. These are shared by all instances and all calls.
 */
using Jalnora.Common.Properties;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects.Themes.CustomTypes;

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Collections.Generic;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The two static fields are its only state, so any instance produces identical definitions;
	/// callers use it through IDefinitionLoader.
	/// </summary>
	public sealed class GroupSDClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Appends definitions in the order written and does not clear the collection first, so a
		/// second call on the same collection adds every property again unless Add itself refuses
		/// repeats; a null collection fails at the first statement.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver comes from the same factory later passed to every SetResolvers
			// call, so the collection and its entries resolve through one source; it is set before
			// any definition is added.
			properties.ContextResolver = m_factory.GetContextResolver();
			// pd and attributes are reused across all blocks; each block reassigns both before
			// use, so no setting leaks from one definition into the next.
			PropDefinition pd;
			List<Attribute> attributes;

			// Name is a plain string with StringConverter in the base category; it has no default
			// and no flags, unlike ResponsiveRuleId further down.
			pd = new PropDefinition("ThemeStyleName", "System.String");
			// A fresh list per block means the array made from it at the end belongs to that
			// definition alone; nothing is added to it, so the array is empty.
			attributes = new List<Attribute>();
			pd.DisplayName = "Name";
			pd.Description = "Name";
			// The converter is named by an assembly-qualified string rather than a type reference,
			// so a misspelling here compiles and only surfaces when the name is resolved.
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType takes the text "true", not a bool; it appears on the first four
			// entries and on background_color, highlighted_background_color, background_image and
			// background_image_mode.
			pd.ShouldSerializeType = "true";
			pd.Category = @"\Base SD Theme Style Properties";
			// The first argument is the fixed key "GroupSDClassThemeStyle" and the second repeats
			// the name given to the PropDefinition constructor, in every block; keep the two in
			// step when renaming a property.
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory);
			// ToArray copies the list into a new array, so later changes to the list would not
			// reach the definition.
			pd.Attributes = attributes.ToArray();
			// Adding last means the collection only ever receives a fully configured definition.
			properties.Add(pd);
			pd = new PropDefinition("ThemeStyleDescription", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Description";
			pd.Description = "Description";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.ShouldSerializeType = "true";
			pd.Category = @"\Base SD Theme Style Properties";
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// CanRename's default is a boxed bool true, which matches its System.Boolean type name
			// and BooleanConverter.
			pd = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			attributes = new List<Attribute>();
			pd.DisplayName = "CanRename";
			pd.Description = "CanRename";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.ShouldSerializeType = "true";
			pd.Category = @"\Base SD Theme Style Properties";
			pd.DefaultValue = true;
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// ResponsiveRuleId is the first entry with flags; AddFlag takes name/value string
			// pairs, and Export carries "true" on every entry that has it.
			pd = new PropDefinition("ResponsiveRuleId", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "ResponsiveRuleId";
			pd.Description = "ResponsiveRuleId";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.ShouldSerializeType = "true";
			pd.Category = @"\Base SD Theme Style Properties";
			pd.DefaultValue = "";
			pd.AddFlag("Export", "true");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// Custom types are named with assembly and public key token but no version, and each
			// custom-typed entry in this method gets an empty ConverterTypeName, while System
			// types name an explicit converter.
			pd = new PropDefinition("ThemeTransformationReference", "CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Transformation";
			pd.Description = "Transformation";
			pd.ConverterTypeName = "";
			// The category changes to the base group suffixed " 2"; this entry and the next ten,
			// through sd_margin_top, share it.
			pd.Category = @"\Base SD Theme Style Properties 2";
			pd.DefaultValue = "(none)";
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			// The trailing true is passed on eight entries: this one, ThemeAnimated,
			// sd_border_color, background_color, highlighted_background_color,
			// background_image_mode and both motion offsets; all other calls use the four-argument
			// form.
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "ThemeTransformationReference", m_parentResolver, m_factory, true);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("ThemeAnimated", "System.Boolean");
			attributes = new List<Attribute>();
			pd.DisplayName = "Animated";
			pd.Description = "Animated";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Base SD Theme Style Properties 2";
			// The default false is a bool literal, matching the declared System.Boolean.
			pd.DefaultValue = false;
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "ThemeAnimated", m_parentResolver, m_factory, true);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// sd_border_style is a string but uses the Jalnora StandardValuesConverter instead of
			// StringConverter; background_image_mode is the only other entry that does.
			pd = new PropDefinition("sd_border_style", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Border Style";
			pd.Description = "Border Style";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = @"\Base SD Theme Style Properties 2";
			pd.AddFlag("SendToCss", "ALL");
			pd.AddFlag("Export", "true");
			// JsonName gives the exported key; for sd_ entries it drops the prefix, e.g.
			// sd_border_style becomes border_style and sd_margin_top becomes margin_top.
			pd.AddFlag("JsonName", "border_style");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_border_style", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// Border color uses the ColorType2 custom type, so its converter name is empty, and it
			// takes the five-argument SetResolvers form.
			pd = new PropDefinition("sd_border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Border Color";
			pd.Description = "Border Color";
			pd.ConverterTypeName = "";
			pd.Category = @"\Base SD Theme Style Properties 2";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "border_color");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_border_color", m_parentResolver, m_factory, true);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("sd_border_width", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Border Width";
			pd.Description = "Border Width";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Base SD Theme Style Properties 2";
			pd.AddFlag("SendToCss", "ALL");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "border_width");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_border_width", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("sd_border_radius", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Border Radius";
			pd.Description = "Border Radius";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Base SD Theme Style Properties 2";
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "border_radius");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_border_radius", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// sd_margin is a composite margin type with SilentReset and NoParent flags but no
			// Export, SendToCss or JsonName; the four side entries that follow each carry their
			// own export key.
			pd = new PropDefinition("sd_margin", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Margin";
			pd.Description = "Margin";
			pd.ConverterTypeName = "";
			pd.Category = @"\Base SD Theme Style Properties 2";
			pd.AddFlag("SilentReset", "");
			pd.AddFlag("NoParent", "");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_margin", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// Margin sides are added bottom, left, right, top, the same order the padding sides
			// use later.
			pd = new PropDefinition("sd_margin_bottom", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Margin Bottom";
			pd.Description = "Margin Bottom";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Base SD Theme Style Properties 2";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "margin_bottom");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_margin_bottom", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("sd_margin_left", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Margin Left";
			pd.Description = "Margin Left";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Base SD Theme Style Properties 2";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "margin_left");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_margin_left", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("sd_margin_right", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Margin Right";
			pd.Description = "Margin Right";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Base SD Theme Style Properties 2";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "margin_right");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_margin_right", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("sd_margin_top", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Margin Top";
			pd.Description = "Margin Top";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Base SD Theme Style Properties 2";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "margin_top");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_margin_top", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// Caption and separator classes are typed as distinct class-reference types; from here
			// the category is the group style category, used by twelve entries through
			// sd_padding_top.
			pd = new PropDefinition("ThemeCaptionClassReference", "CaldaTro.Common.CustomTypes.TextBlockThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Caption Class";
			pd.Description = "Caption Class";
			pd.ConverterTypeName = "";
			pd.Category = @"\Group SD Theme Style Properties";
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "ThemeCaptionClassReference", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("ThemeGroupSeparatorClassReference", "CaldaTro.Common.CustomTypes.GroupSeparatorThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Group Separator";
			pd.Description = "Group Separator";
			pd.ConverterTypeName = "";
			pd.Category = @"\Group SD Theme Style Properties";
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "ThemeGroupSeparatorClassReference", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// background_color and highlighted_background_color share ColorType2 and the trailing
			// true, but background_color sends to CSS with "All" while the highlighted one passes
			// an empty SendToCss value.
			pd = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Background Color";
			// Unlike most entries, the two background colors and background_image carry a
			// full-sentence Description instead of repeating DisplayName.
			pd.Description = "Sets the background color of an element.";
			pd.ConverterTypeName = "";
			pd.ShouldSerializeType = "true";
			pd.Category = @"\Group SD Theme Style Properties";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("highlighted_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Highlighted Background Color";
			pd.Description = "Sets the highlighted background color of an element.";
			pd.ConverterTypeName = "";
			pd.ShouldSerializeType = "true";
			pd.Category = @"\Group SD Theme Style Properties";
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "highlighted_background_color", m_parentResolver, m_factory, true);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Background Image";
			// The description embeds a carriage return and line feed, so it shows the url(...)
			// format example on a second line.
			pd.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			pd.ConverterTypeName = "";
			pd.ShouldSerializeType = "true";
			pd.Category = @"\Group SD Theme Style Properties";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "background_image", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// sd_highlighted_image exports as highlighted_image and, unlike background_image, does
			// not set ShouldSerializeType.
			pd = new PropDefinition("sd_highlighted_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Highlighted Background Image";
			pd.Description = "Highlighted Background Image";
			pd.ConverterTypeName = "";
			pd.Category = @"\Group SD Theme Style Properties";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "highlighted_image");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_highlighted_image", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("background_image_mode", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "BackgroundImageFillMode";
			pd.Description = "BackgroundImageFillMode";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.ShouldSerializeType = "true";
			pd.Category = @"\Group SD Theme Style Properties";
			// The default "stretch" is a string, matching the declared System.String; this entry
			// also takes the five-argument SetResolvers form.
			pd.DefaultValue = "stretch";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "background_image_mode", m_parentResolver, m_factory, true);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// sd_padding mirrors sd_margin: composite type, NoParent and SilentReset flags, no
			// export flags, with its four sides defined separately below.
			pd = new PropDefinition("sd_padding", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultiplePaddingType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Padding";
			pd.Description = "Padding";
			pd.ConverterTypeName = "";
			pd.Category = @"\Group SD Theme Style Properties";
			pd.AddFlag("NoParent", "");
			pd.AddFlag("SilentReset", "");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_padding", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("sd_padding_bottom", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Padding Bottom";
			pd.Description = "Padding Bottom";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Group SD Theme Style Properties";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "padding_bottom");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_padding_bottom", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("sd_padding_left", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Padding Left";
			pd.Description = "Padding Left";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Group SD Theme Style Properties";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "padding_left");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_padding_left", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("sd_padding_right", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Padding Right";
			pd.Description = "Padding Right";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Group SD Theme Style Properties";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "padding_right");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_padding_right", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("sd_padding_top", "System.String");
			attributes = new List<Attribute>();
			pd.DisplayName = "Padding Top";
			pd.Description = "Padding Top";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Group SD Theme Style Properties";
			pd.AddFlag("SendToCss", "All");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "padding_top");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "sd_padding_top", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// The four drag-and-drop entries share ThemeClassReferenceList and a category one
			// level below the group category; property names such as SDAccetpDragClassReference
			// must be used exactly as spelled, since SetResolvers receives the same string.
			pd = new PropDefinition("SDStartDraggingClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Start Dragging Class";
			pd.Description = "Start Dragging Class";
			pd.ConverterTypeName = "";
			pd.Category = @"\Group SD Theme Style Properties\Drag & Drop";
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "start_dragging_class");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "SDStartDraggingClassReference", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("SDAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "Accept Drag";
			pd.Description = "Accept Drag";
			pd.ConverterTypeName = "";
			pd.Category = @"\Group SD Theme Style Properties\Drag & Drop";
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "accept_drag_class");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "SDAccetpDragClassReference", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("SDNoAccetpDragClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "No Accept Drag";
			pd.Description = "No Accept Drag";
			pd.ConverterTypeName = "";
			pd.Category = @"\Group SD Theme Style Properties\Drag & Drop";
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "no_accept_drag_class");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "SDNoAccetpDragClassReference", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("SDDragOverClassReference", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			attributes = new List<Attribute>();
			pd.DisplayName = "DragOver";
			pd.Description = "DragOver";
			pd.ConverterTypeName = "";
			pd.Category = @"\Group SD Theme Style Properties\Drag & Drop";
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "drag_over_class");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "SDDragOverClassReference", m_parentResolver, m_factory);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			// Motion offsets are Int32 values under their own sub-category; their export keys keep
			// an sdmotion prefix, e.g. sdmotion_max_horizontal, unlike the sd_ entries that drop
			// theirs.
			pd = new PropDefinition("SDMotionEffectMaxHorizontalOffset", "System.Int32");
			attributes = new List<Attribute>();
			pd.DisplayName = "Max Horizontal Offset";
			pd.Description = "Max Horizontal Offset";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Group SD Theme Style Properties\Motion Effect (iOS 7 Only)";
			// The literal 0 boxes as Int32, matching the declared type and Int32Converter; a 0L or
			// 0.0 literal would box a different type.
			pd.DefaultValue = 0;
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "sdmotion_max_horizontal");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "SDMotionEffectMaxHorizontalOffset", m_parentResolver, m_factory, true);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
			pd = new PropDefinition("SDMotionEffectMaxVerticalOffset", "System.Int32");
			attributes = new List<Attribute>();
			pd.DisplayName = "Max Vertical Offset";
			pd.Description = "Max Vertical Offset";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = @"\Group SD Theme Style Properties\Motion Effect (iOS 7 Only)";
			pd.DefaultValue = 0;
			pd.AddFlag("SendToCss", "");
			pd.AddFlag("Export", "true");
			pd.AddFlag("JsonName", "sdmotion_max_vertical");
			pd.Resolvers.SetResolvers("GroupSDClassThemeStyle", "SDMotionEffectMaxVerticalOffset", m_parentResolver, m_factory, true);
			pd.Attributes = attributes.ToArray();
			properties.Add(pd);
		}
        /// <summary>
        /// The static initializer runs before the field is first read, so the factory exists when
        /// Accept runs even though it is declared after it; one instance serves every loader and
        /// every call.
        /// </summary>
        private static IResolverFactory m_factory  = new GroupSDClassThemeStylePropertyResolverFactory();
        /// <summary>
        /// This parent resolver is passed unchanged to every SetResolvers call.
        /// </summary>
        private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();
	}
}
