/*
 * Registers the property definitions for the ApplicationSDClassThemeStyle class. Accept first sets
 * the collection's context resolver from a shared factory. It then builds ten PropDefinition
 * objects one after another and passes each to the collection's Add in a fixed order. Every
 * definition is bound through SetResolvers to the same static parent resolver and factory, keyed
 * by the class name and the definition's own property name. The first four definitions go into the
 * Base SD category and the other six into the Application SD category, where each also carries
 * SendToCss and Export flags.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class ApplicationSDClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Static, so one factory instance is shared by every loader instance and every definition.
		/// Accept uses it both for the collection's context resolver and for each property's
		/// resolver set.
		/// </summary>
		private static IResolverFactory m_factory = new ApplicationSDClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// A single shared parent resolver, handed to every SetResolvers call below.
		/// </summary>
		private static IParentResolver m_parentResolver = new ThemeStyleParentResolver();

		/// <summary>
		/// Nothing in the collection is removed or checked first. Each call passes the same ten
		/// definitions to Add, in this order.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver is assigned before any property is added, and it comes from the
			// same factory that every property's resolvers use.
			properties.ContextResolver = m_factory.GetContextResolver();
			// Every region reuses prop and atts, and each region assigns fresh instances before
			// touching them, so no settings carry over from one definition to the next.
			PropDefinition prop = null;
			List<Attribute> atts = null;

			#region PropDefinition_ApplicationSDClassThemeStyleThemeStyleName1
			prop = new PropDefinition("ThemeStyleName","System.String");
			prop.DisplayName = "Name";
			prop.Description = "Name";
			// Converter and value types are given as assembly-qualified type-name strings, not as
			// Type objects.
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			// Category strings begin with a backslash. The first four definitions share this Base
			// SD category.
			prop.Category = "\\Base SD Theme Style Properties";
			atts = new List<Attribute>();
			// Most definitions pass false as the last argument. Only background_color,
			// background_image_mode and sd_image_loading_indicator pass true.
			prop.Resolvers.SetResolvers("ApplicationSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			// No attribute is ever added to atts, so each definition's Attributes is an empty
			// array.
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			#endregion

			#region PropDefinition_ApplicationSDClassThemeStyleThemeStyleDescription2
			prop = new PropDefinition("ThemeStyleDescription","System.String");
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties";
			atts = new List<Attribute>();
			prop.Resolvers.SetResolvers("ApplicationSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			#endregion

			#region PropDefinition_ApplicationSDClassThemeStyleThemeStyleCanRename3
			prop = new PropDefinition("ThemeStyleCanRename","System.Boolean");
			prop.DisplayName = "CanRename";
			prop.Description = "CanRename";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties";
			// Only three definitions set DefaultValue: the boolean true here, the empty string for
			// ResponsiveRuleId, and stretch for background_image_mode.
			prop.DefaultValue = true;
			atts = new List<Attribute>();
			prop.Resolvers.SetResolvers("ApplicationSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			#endregion

			#region PropDefinition_ApplicationSDClassThemeStyleResponsiveRuleId4
			prop = new PropDefinition("ResponsiveRuleId","System.String");
			prop.DisplayName = "ResponsiveRuleId";
			prop.Description = "ResponsiveRuleId";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Base SD Theme Style Properties";
			prop.DefaultValue = "";
			atts = new List<Attribute>();
			// ResponsiveRuleId is the only Base-category definition that carries an Export flag.
			prop.AddFlag("Export","true");
			prop.Resolvers.SetResolvers("ApplicationSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			#endregion

			#region PropDefinition_ApplicationSDClassThemeStyleBackgroundColor5
			// The value type is a custom colour type from CaldaTro.Common, and ConverterTypeName
			// is left empty, unlike the string and boolean properties.
			prop = new PropDefinition("background_color","CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Background Color";
			prop.Description = "Sets the background color of an element.";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			// From here on, every definition uses the Application SD category.
			prop.Category = "\\Application SD Theme Style Properties";
			atts = new List<Attribute>();
			prop.AddFlag("SendToCss","All");
			prop.AddFlag("Export","true");
			prop.Resolvers.SetResolvers("ApplicationSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			#endregion

			#region PropDefinition_ApplicationSDClassThemeStyleBackgroundImage6
			prop = new PropDefinition("background_image","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Background Image";
			// The description contains a CR-LF pair, so its text spans two lines.
			prop.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Application SD Theme Style Properties";
			atts = new List<Attribute>();
			prop.AddFlag("SendToCss","All");
			prop.AddFlag("Export","true");
			prop.Resolvers.SetResolvers("ApplicationSDClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			#endregion

			#region PropDefinition_ApplicationSDClassThemeStyleBackgroundImageMode7
			prop = new PropDefinition("background_image_mode","System.String");
			prop.DisplayName = "BackgroundImageFillMode";
			prop.Description = "BackgroundImageFillMode";
			// This is the only string property here that names StandardValuesConverter instead of
			// StringConverter.
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Application SD Theme Style Properties";
			prop.DefaultValue = "stretch";
			atts = new List<Attribute>();
			prop.AddFlag("SendToCss","All");
			prop.AddFlag("Export","true");
			prop.Resolvers.SetResolvers("ApplicationSDClassThemeStyle", "background_image_mode", m_parentResolver, m_factory, true);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			#endregion

			#region PropDefinition_ApplicationSDClassThemeStylePlaceholderImage8
			// Neither this definition nor sd_image_loading_indicator sets ShouldSerializeType; the
			// other eight all set it to true.
			prop = new PropDefinition("sd_placeholder_image","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Placeholder Image";
			prop.Description = "Placeholder Image";
			prop.ConverterTypeName = "";
			prop.Category = "\\Application SD Theme Style Properties";
			atts = new List<Attribute>();
			prop.AddFlag("SendToCss","All");
			prop.AddFlag("Export","true");
			// The JsonName flag gives this property a name without the sd_ prefix, and
			// sd_image_loading_indicator does the same.
			prop.AddFlag("JsonName","placeholder_image");
			prop.Resolvers.SetResolvers("ApplicationSDClassThemeStyle", "sd_placeholder_image", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			#endregion

			#region PropDefinition_ApplicationSDClassThemeStyleImageLoadingIndicator9
			prop = new PropDefinition("sd_image_loading_indicator","System.Boolean");
			prop.DisplayName = "Image Loading Indicator";
			prop.Description = "Image Loading Indicator";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\Application SD Theme Style Properties";
			atts = new List<Attribute>();
			// SendToCss gets an empty value here instead of All, the only definition that does so.
			prop.AddFlag("SendToCss","");
			prop.AddFlag("Export","true");
			prop.AddFlag("JsonName","image_loading_indicator");
			prop.Resolvers.SetResolvers("ApplicationSDClassThemeStyle", "sd_image_loading_indicator", m_parentResolver, m_factory, true);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			#endregion

			#region PropDefinition_ApplicationSDClassThemeStyleDatepickerImage10
			prop = new PropDefinition("datepicker_image","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Date Picker Image";
			prop.Description = "Date Picker Image";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Application SD Theme Style Properties";
			atts = new List<Attribute>();
			prop.AddFlag("SendToCss","All");
			// datepicker_image and prompt_image add JsonName before Export, with a value equal to
			// the property name itself.
			prop.AddFlag("JsonName","datepicker_image");
			prop.AddFlag("Export","true");
			prop.Resolvers.SetResolvers("ApplicationSDClassThemeStyle", "datepicker_image", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			#endregion

			#region PropDefinition_ApplicationSDClassThemeStylePromptImage11
			prop = new PropDefinition("prompt_image","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Prompt Image";
			prop.Description = "Prompt Image";
			prop.ConverterTypeName = "";
			prop.ShouldSerializeType = "true";
			prop.Category = "\\Application SD Theme Style Properties";
			atts = new List<Attribute>();
			prop.AddFlag("SendToCss","All");
			prop.AddFlag("JsonName","prompt_image");
			prop.AddFlag("Export","true");
			prop.Resolvers.SetResolvers("ApplicationSDClassThemeStyle", "prompt_image", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			#endregion
		}
	}
}
