/*
 * Builds the editable property schema for the box-class theme style. Accept fills a
 * PropDefinitionCollection with fifteen PropDefinition entries. Each entry gets a type name,
 * display text, converter, category, optional default and string flags, and is bound through
 * SetResolvers to one static resolver factory under the owner key "BaseSDBoxClassThemeStyle" and
 * its own property name. The same factory also supplies the collection's context resolver. Entries
 * are added in a fixed order: four identity fields under the first category, then transformation,
 * animation, the four border fields, the composite margin and the four margin sides under the
 * second.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaldaTro.Resolvers
{
	using SDClasses = CaldaTro.Common.ThemeStyles.SelectorDefinitions.Classes;
	using RestrictionType = CaldaTro.Common.Parts.BusinessComponents.StyleRestrictionType;
	using ResolversInternal = Resolvers.Internal;
	using Jalnora.Common.Properties;
	/// <summary>
	/// Holds no instance state. Both fields are static, so every loader instance binds its
	/// definitions to the same factory object and the same null parent resolver.
	/// </summary>
	public sealed class BaseSDBoxClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Each call creates new PropDefinition objects and adds them in order. It reuses the local
		/// prop and attributes variables for every entry, so each block must finish with its Add
		/// before the next block assigns prop again.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs before any definition is added. It uses the same factory that every
			// SetResolvers call receives later, so the context and the per-property resolvers come
			// from one factory instance.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition prop;
			prop = new PropDefinition("ThemeStyleName", "System.String");
			#region Basic properties
			prop.DisplayName = "Name";
			prop.Description = "Name";
			// The converter is named by an assembly-qualified type name held in a string. The
			// compiler cannot check it, so the text must stay exact.
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType takes the string "true", not a boolean. Only the four entries in
			// the first category set it.
			prop.ShouldSerializeType = "true";
			#endregion
			// The doubled backslash is a C# escape, so the stored category starts with one
			// backslash. The first four entries share this category and all later ones use the
			// "... 2" category.
			prop.Category = "\\Base SD Theme Style Properties";
			List<Attribute> attributes;
			// A new list is built for each entry and turned into an array at the end of that
			// entry, so no two definitions share an attribute array. Nothing is added to the list
			// within this method.
			attributes = new List<Attribute>();
			#region Attributes
			// The second argument must equal the PropDefinition name so the factory can match its
			// resolvers to this property. The parent resolver is the null static field for every
			// entry. The final flag is false here and true only for ThemeTransformationReference,
			// ThemeAnimated and sd_border_color.
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"ThemeStyleName", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			// Definitions are added in declaration order, which is the order in which they enter
			// the collection.
			properties.Add(prop);
			prop = new PropDefinition("ThemeStyleDescription", "System.String");
			#region Basic properties
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties";
			attributes = new List<Attribute>();
			#region Attributes
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"ThemeStyleDescription", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			#region Basic properties
			prop.DisplayName = "CanRename";
			prop.Description = "CanRename";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties";
			// A boxed bool, matching the System.Boolean type declared for this entry.
			prop.DefaultValue = true;
			attributes = new List<Attribute>();
			#region Attributes
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"ThemeStyleCanRename", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ResponsiveRuleId", "System.String");
			#region Basic properties
			prop.DisplayName = "ResponsiveRuleId";
			prop.Description = "ResponsiveRuleId";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties";
			prop.DefaultValue = @"";
			attributes = new List<Attribute>();
			#region Attributes
			// Flags are name/value string pairs. Export first appears here, and every later entry
			// carries it too, except sd_margin.
			prop.AddFlag("Export","true");
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"ResponsiveRuleId", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The declared type is a custom type named by its assembly-qualified name rather than
			// a System type.
			prop = new PropDefinition("ThemeTransformationReference", "CaldaTro.Common.CustomTypes.ThemeTransformationReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			#region Basic properties
			prop.DisplayName = "Transformation";
			prop.Description = "Transformation";
			// Set to an empty string, as for the other two custom-typed entries, sd_border_color
			// and sd_margin, in place of a System.ComponentModel converter name.
			prop.ConverterTypeName = "";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties 2";
			// The default is given as the text "(none)", not as an instance of the declared
			// ThemeTransformationReference type.
			prop.DefaultValue = @"(none)";
			attributes = new List<Attribute>();
			#region Attributes
			// SendToCss values are stored as written. They are empty here and for ThemeAnimated
			// and sd_border_radius, "ALL" for border style and width, and "All" for border color
			// and the four margin sides.
			prop.AddFlag("SendToCss","");
			prop.AddFlag("Export","true");
			// One of the three entries whose final SetResolvers argument is true.
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"ThemeTransformationReference", m_parentResolver, m_factory, true);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ThemeAnimated", "System.Boolean");
			#region Basic properties
			prop.DisplayName = "Animated";
			prop.Description = "Animated";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties 2";
			// ThemeAnimated sets no ShouldSerializeType, unlike the four identity entries above.
			prop.DefaultValue = false;
			attributes = new List<Attribute>();
			#region Attributes
			prop.AddFlag("SendToCss","");
			prop.AddFlag("Export","true");
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"ThemeAnimated", m_parentResolver, m_factory, true);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_border_style", "System.String");
			#region Basic properties
			prop.DisplayName = "Border Style";
			prop.Description = "Border Style";
			// The only entry here whose converter is the StandardValuesConverter from the
			// properties library instead of a System.ComponentModel converter.
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties 2";
			// The border and margin entries set no DefaultValue, unlike the entries before them.
			attributes = new List<Attribute>();
			#region Attributes
			prop.AddFlag("SendToCss","ALL");
			prop.AddFlag("Export","true");
			// JsonName gives the exported name without the "sd_" prefix: sd_border_style is
			// exported as border_style, and the same pattern holds for the other border and
			// margin-side entries.
			prop.AddFlag("JsonName","border_style");
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"sd_border_style", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// Border color uses the custom ColorType2 type and, like the transformation entry,
			// passes true as the last SetResolvers argument.
			prop = new PropDefinition("sd_border_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			#region Basic properties
			prop.DisplayName = "Border Color";
			prop.Description = "Border Color";
			prop.ConverterTypeName = "";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			#region Attributes
			prop.AddFlag("SendToCss","All");
			prop.AddFlag("Export","true");
			prop.AddFlag("JsonName","border_color");
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"sd_border_color", m_parentResolver, m_factory, true);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_border_width", "System.String");
			#region Basic properties
			prop.DisplayName = "Border Width";
			prop.Description = "Border Width";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			#region Attributes
			prop.AddFlag("SendToCss","ALL");
			prop.AddFlag("Export","true");
			prop.AddFlag("JsonName","border_width");
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"sd_border_width", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_border_radius", "System.String");
			#region Basic properties
			prop.DisplayName = "Border Radius";
			prop.Description = "Border Radius";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			#region Attributes
			prop.AddFlag("SendToCss","");
			prop.AddFlag("Export","true");
			prop.AddFlag("JsonName","border_radius");
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"sd_border_radius", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The composite margin is declared before its four sides. It carries only SilentReset
			// and NoParent, with no Export, JsonName or SendToCss flags, so those flags appear
			// only on the individual sides.
			prop = new PropDefinition("sd_margin", "CaldaTro.Common.Objects.Themes.CustomTypes.SDMultipleMarginType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			#region Basic properties
			prop.DisplayName = "Margin";
			prop.Description = "Margin";
			prop.ConverterTypeName = "";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			#region Attributes
			// Both flags are added with empty values; only their presence is recorded.
			prop.AddFlag("SilentReset","");
			prop.AddFlag("NoParent","");
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"sd_margin", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			// The four sides are added in the order bottom, left, right, top. Each has String
			// type, SendToCss "All", Export and a JsonName without the "sd_" prefix.
			prop = new PropDefinition("sd_margin_bottom", "System.String");
			#region Basic properties
			prop.DisplayName = "Margin Bottom";
			prop.Description = "Margin Bottom";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			#region Attributes
			prop.AddFlag("SendToCss","All");
			prop.AddFlag("Export","true");
			prop.AddFlag("JsonName","margin_bottom");
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"sd_margin_bottom", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_margin_left", "System.String");
			#region Basic properties
			prop.DisplayName = "Margin Left";
			prop.Description = "Margin Left";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			#region Attributes
			prop.AddFlag("SendToCss","All");
			prop.AddFlag("Export","true");
			prop.AddFlag("JsonName","margin_left");
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"sd_margin_left", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_margin_right", "System.String");
			#region Basic properties
			prop.DisplayName = "Margin Right";
			prop.Description = "Margin Right";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			#region Attributes
			prop.AddFlag("SendToCss","All");
			prop.AddFlag("Export","true");
			prop.AddFlag("JsonName","margin_right");
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"sd_margin_right", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("sd_margin_top", "System.String");
			#region Basic properties
			prop.DisplayName = "Margin Top";
			prop.Description = "Margin Top";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties 2";
			attributes = new List<Attribute>();
			#region Attributes
			prop.AddFlag("SendToCss","All");
			prop.AddFlag("Export","true");
			prop.AddFlag("JsonName","margin_top");
			prop.Resolvers.SetResolvers("BaseSDBoxClassThemeStyle", @"sd_margin_top", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
		}
		/// <summary>
		/// Created once when the type initializes and shared by all loader instances. It provides
		/// both the context resolver and the target of every SetResolvers call.
		/// </summary>
		private static IResolverFactory m_factory = new BaseSDBoxClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// Stays null and is passed as the parent resolver for every definition this loader
		/// creates.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
	}
}
