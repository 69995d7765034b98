/*
 * Describes the editable properties of a tab-page theme style and the behaviour behind each of
 * them. Accept appends one PropDefinition per property to the caller's collection, setting its
 * type, display text, converter, category and flags. Each definition is then wired through
 * SetResolvers to a shared factory and a shared parent resolver. The factory maps each property
 * name to a basic resolver that supplies defaults, value lists, validation or dependencies. It can
 * also add visible, default, valid, read-only or after-set handlers for that name. Factory and
 * parent resolver are static, so every Accept call reuses the same instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Parts.SDPanel;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Common base of every tab-page theme-style resolver below, giving them resource lookup on top
	/// of ResolverBase.
	/// </summary>
	internal class TabPageSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one ResourceManager serves every instance of every subclass of this base.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		/// <summary>
		/// Creates the manager on the first call and returns that same instance afterwards. It
		/// reads the "CaldaTro.Resolvers.Resources" resources from the assembly of the runtime
		/// type, and every subclass here lives in this file's assembly.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			return m_ResourceManager;
		}
	}

	#region ThemeStyleName Resolvers

	/// <summary>
	/// Resolver for the style name: it rejects missing or empty names and lists ThemeStyleCanRename
	/// as its one dependency.
	/// </summary>
	internal sealed class TabPageSDClassThemeStyleThemeStyleNameResolver : TabPageSDClassThemeStyleResourceResolverBase, IValidResolver
	{
		static string[] m_dependencies = new string[] { "ThemeStyleCanRename" };

		/// <summary>
		/// Returns false when the value compares equal (0) to null, or typed-compares equal to the
		/// empty string; any other value passes. For example, "" fails the second check, while
		/// "Main" passes both checks.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (this.Compare(propertyBag, value, null) == 0)
				return false;
			if (this.TypedCompare(propertyBag, value, "") == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Holds no default or validation of its own. The factory supplies the description's default
	/// through ObjectDescriptionResolver, and this class only reports the dependency on
	/// ThemeStyleName.
	/// </summary>
	internal sealed class TabPageSDClassThemeStyleThemeStyleDescriptionResolver : TabPageSDClassThemeStyleResourceResolverBase
	{
		static string[] m_dependencies = new string[] { "ThemeStyleName" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Defaults the rename flag to true, the same value Accept sets as the definition's
	/// DefaultValue.
	/// </summary>
	internal sealed class TabPageSDClassThemeStyleThemeStyleCanRenameResolver : TabPageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The out value carries the default, and the true return goes with it.
			value = true;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region ThemeStyleResponsiveRuleId Resolvers

	/// <summary>
	/// Defaults the responsive rule id to the empty string, matching the DefaultValue that Accept
	/// gives that property.
	/// </summary>
	internal sealed class TabPageSDClassThemeStyleResponsiveRuleIdResolver : TabPageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region ThemeStylebackground_color Resolvers

	/// <summary>
	/// Defaults background_color to the name "Dominant", held as a string even though the
	/// property's declared type is ColorType2.
	/// </summary>
	internal sealed class TabPageSDClassThemeStylebackground_colorResolver : TabPageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Dominant";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region ThemeStylehighlighted_background_color Resolvers

	/// <summary>
	/// Defaults the highlighted background to the name "Accent".
	/// </summary>
	internal sealed class TabPageSDClassThemeStylehighlighted_background_colorResolver : TabPageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Accent";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region ThemeStylebackground_image Resolvers

	/// <summary>
	/// Reports no dependencies and adds no default; everything else comes from ResolverBase.
	/// </summary>
	internal sealed class TabPageSDClassThemeStylebackground_imageResolver : TabPageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region ThemeStylesd_highlighted_image Resolvers

	/// <summary>
	/// Like the background image resolver, this one reports no dependencies and supplies no default
	/// for the highlighted image.
	/// </summary>
	internal sealed class TabPageSDClassThemeStylesd_highlighted_imageResolver : TabPageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region ThemeStylecolor Resolvers

	/// <summary>
	/// Defaults the forecolor to the name "Text".
	/// </summary>
	internal sealed class TabPageSDClassThemeStylecolorResolver : TabPageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Text";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region ThemeStylehighlighted_color Resolvers

	/// <summary>
	/// Defaults the highlighted forecolor to the name "Accent Text".
	/// </summary>
	internal sealed class TabPageSDClassThemeStylehighlighted_colorResolver : TabPageSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Accent Text";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region ThemeStylesd_font Resolvers

	/// <summary>
	/// Lists its own property name, "sd_font", as its only dependency. The factory adds
	/// SDFontDefaultResolver for the default and CompositeTypeAfterSetValueHandler to run after a
	/// set.
	/// </summary>
	internal sealed class TabPageSDClassThemeStylesd_fontResolver : TabPageSDClassThemeStyleResourceResolverBase
	{
		static string[] m_dependencies = new string[] { "sd_font" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region ThemeStylesd_font_family Resolvers

	/// <summary>
	/// The font family resolver reports no dependencies. The factory adds the shared visibility
	/// resolver for this property.
	/// </summary>
	internal sealed class TabPageSDClassThemeStylesd_font_familyResolver : TabPageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region ThemeStylesd_font_size Resolvers

	/// <summary>
	/// Reports no dependencies. Validation and post-set handling of the size come from the
	/// SDLengthProperty resolvers that the factory registers for this name.
	/// </summary>
	internal sealed class TabPageSDClassThemeStylesd_font_sizeResolver : TabPageSDClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}

	#endregion

	#region ThemeStylesd_font_weight Resolvers

	/// <summary>
	/// Offers a fixed list of font weights. Both mapping methods search the same array, so its
	/// contents define the name-to-value and value-to-name conversion in both directions.
	/// </summary>
	internal sealed class TabPageSDClassThemeStylesd_font_weightResolver : TabPageSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// The leading ("", "") item makes the empty value one of the listed choices, next to
		/// "normal" and "bold".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("", ""), new ValuesItem("normal", "normal"), new ValuesItem("bold", "bold") };

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}

		/// <summary>
		/// Reports that non-exclusive values are not supported for this list.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
	        return false;
		}

		public string[] GetDependencies()
		{
	        return null;
		}
	}

	#endregion

	#region ThemeStylesd_font_style Resolvers

	/// <summary>
	/// Same pattern as the weight resolver, with the choices empty, "normal" and "italic".
	/// </summary>
	internal sealed class TabPageSDClassThemeStylesd_font_styleResolver : TabPageSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Each item pairs identical strings, so converting a name to a value, or back, returns the
		/// same text.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("", ""), new ValuesItem("normal", "normal"), new ValuesItem("italic", "italic") };

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
	        return false;
		}

		public string[] GetDependencies()
		{
	        return null;
		}
	}

	#endregion

	#region ThemeStylesd_font_category Resolvers

	internal sealed class TabPageSDClassThemeStylesd_font_categoryResolver : TabPageSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Each item except the empty one pairs a lowercase form with a capitalized form, for
		/// example "headline" and "Headline". GetValue and GetName therefore translate between the
		/// two casings.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("", ""), new ValuesItem("headline", "Headline"), new ValuesItem("subheadline", "Subheadline"), new ValuesItem("body", "Body"), new ValuesItem("footnote", "Footnote"), new ValuesItem("caption1", "Caption1"), new ValuesItem("caption2", "Caption2") };

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return this.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
	        return false;
		}

		public string[] GetDependencies()
		{
	        return null;
		}
	}

	#endregion

	/// <summary>
	/// Builds the name-to-resolver tables used by SetResolvers. Every key must match exactly a
	/// property name that Accept passes.
	/// </summary>
	public sealed class TabPageSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Registration order matters for visibility. The IsDebugVisibleResolver entry stored under
		/// ThemeStyleCanRename must exist before the indexer reads it back for the six other
		/// properties that share that same instance.
		/// </summary>
		public TabPageSDClassThemeStylePropertyResolverFactory()
		{
			m_BasicResolvers.Add("ThemeStyleName", new TabPageSDClassThemeStyleThemeStyleNameResolver());
			// The style name gets a custom read-only check and an after-set handler in addition to
			// its basic resolver.
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new TabPageSDClassThemeStyleThemeStyleDescriptionResolver());
			// This one IsDebugVisibleResolver instance decides visibility for seven properties:
			// ThemeStyleCanRename, ResponsiveRuleId and the five font sub-properties.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new TabPageSDClassThemeStyleThemeStyleCanRenameResolver());
			// Reuses the instance already registered rather than creating a new one, so all seven
			// properties hold the same object.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new TabPageSDClassThemeStyleResponsiveRuleIdResolver());
			m_BasicResolvers.Add("background_color", new TabPageSDClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("highlighted_background_color", new TabPageSDClassThemeStylehighlighted_background_colorResolver());
			m_BasicResolvers.Add("background_image", new TabPageSDClassThemeStylebackground_imageResolver());
			m_BasicResolvers.Add("sd_highlighted_image", new TabPageSDClassThemeStylesd_highlighted_imageResolver());
			m_BasicResolvers.Add("color", new TabPageSDClassThemeStylecolorResolver());
			m_BasicResolvers.Add("highlighted_color", new TabPageSDClassThemeStylehighlighted_colorResolver());
			// sd_font is the only property here given both a custom default resolver and an
			// after-set handler for composite types.
			m_AfterSetHandlersResolver.Add("sd_font", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			m_CustomDefaultResolver.Add("sd_font", new SDFontDefaultResolver());
			m_BasicResolvers.Add("sd_font", new TabPageSDClassThemeStylesd_fontResolver());
			m_CustomVisibleResolver.Add("sd_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_family", new TabPageSDClassThemeStylesd_font_familyResolver());
			// The font size is the only property with a custom validity check. It pairs with the
			// "DefaultLengthUnit" flag that Accept sets to "dip".
			m_CustomValidResolver.Add("sd_font_size", new SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_font_size", new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler());
			m_CustomVisibleResolver.Add("sd_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_size", new TabPageSDClassThemeStylesd_font_sizeResolver());
			m_CustomVisibleResolver.Add("sd_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_weight", new TabPageSDClassThemeStylesd_font_weightResolver());
			m_CustomVisibleResolver.Add("sd_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_style", new TabPageSDClassThemeStylesd_font_styleResolver());
			m_CustomVisibleResolver.Add("sd_font_category", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_category", new TabPageSDClassThemeStylesd_font_categoryResolver());
			// Set after all property resolvers have been registered.
			m_ContextResolver = new ContextResolverBase();
		}
	}

	/// <summary>
	/// Loads the tab-page theme style's property definitions. The "TabPageSDClassThemeStyle" key
	/// passed to SetResolvers ties each definition to this file's factory.
	/// </summary>
	public sealed class TabPageSDClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the type is initialized, and shared by every Accept call and every
		/// definition.
		/// </summary>
		static IResolverFactory m_factory = new TabPageSDClassThemeStylePropertyResolverFactory();
		static IParentResolver m_parentResolver = new ThemeStyleParentResolver();
		/// <summary>
		/// Adds fourteen definitions in a fixed order, each built the same way. The steps are:
		/// create it from a name and a type string, set its texts, converter and category, add
		/// flags, call SetResolvers, assign the always-empty attribute array, then Add it.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver is installed on the collection before any property is added.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition pDef;
			pDef = new PropDefinition("ThemeStyleName", "System.String");
			pDef.DisplayName = "Name";
			pDef.Description = "Name";
			// Converter and type names are assembly-qualified strings, resolved by name rather
			// than by compile-time reference.
			pDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pDef.ShouldSerializeType = "true";
			// The first four properties share the "\Base SD Theme Style Properties" category; all
			// later ones use "\TabPage SD Theme Style Properties".
			pDef.Category = @"\Base SD Theme Style Properties";
			// No attributes are ever added, so every definition ends up with an empty Attributes
			// array.
			List<Attribute> att_ThemeStyleName = new List<Attribute>();
			// The final SetResolvers argument is false here. It is true only for the four color
			// properties whose basic resolvers supply a default.
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			pDef.Attributes = att_ThemeStyleName.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("ThemeStyleDescription", "System.String");
			pDef.DisplayName = "Description";
			pDef.Description = "Description";
			pDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pDef.ShouldSerializeType = "true";
			pDef.Category = @"\Base SD Theme Style Properties";
			List<Attribute> att_ThemeStyleDescription = new List<Attribute>();
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			pDef.Attributes = att_ThemeStyleDescription.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			pDef.DisplayName = "CanRename";
			pDef.Description = "CanRename";
			pDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pDef.ShouldSerializeType = "true";
			pDef.Category = @"\Base SD Theme Style Properties";
			// Kept equal to the default returned by the CanRename resolver.
			pDef.DefaultValue = true;
			List<Attribute> att_ThemeStyleCanRename = new List<Attribute>();
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			pDef.Attributes = att_ThemeStyleCanRename.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("ResponsiveRuleId", "System.String");
			pDef.DisplayName = "ResponsiveRuleId";
			pDef.Description = "ResponsiveRuleId";
			pDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pDef.ShouldSerializeType = "true";
			pDef.Category = @"\Base SD Theme Style Properties";
			pDef.DefaultValue = "";
			List<Attribute> att_ResponsiveRuleId = new List<Attribute>();
			// ResponsiveRuleId is the only base-category property with a flag. It is marked for
			// export.
			pDef.AddFlag("Export", "true");
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			pDef.Attributes = att_ResponsiveRuleId.ToArray();
			properties.Add(pDef);
			// Custom property types are given an empty ConverterTypeName instead of a
			// System.ComponentModel converter.
			pDef = new PropDefinition("background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pDef.DisplayName = "Background Color";
			pDef.Description = "Sets the background color of an element.";
			pDef.ConverterTypeName = "";
			pDef.ShouldSerializeType = "true";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_background_color = new List<Attribute>();
			// "SendToCss" is "All" only for background_color, background_image and
			// sd_highlighted_image. Every other property that carries the flag sets it to "".
			pDef.AddFlag("SendToCss", "All");
			pDef.AddFlag("Export", "true");
			// Passes true, like the other three color properties that have defaults.
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "background_color", m_parentResolver, m_factory, true);
			pDef.Attributes = att_background_color.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("highlighted_background_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pDef.DisplayName = "Highlighted Background Color";
			pDef.Description = "Sets the highlighted background color of an element.";
			pDef.ConverterTypeName = "";
			pDef.ShouldSerializeType = "true";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_highlighted_background_color = new List<Attribute>();
			pDef.AddFlag("SendToCss", "");
			pDef.AddFlag("Export", "true");
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "highlighted_background_color", m_parentResolver, m_factory, true);
			pDef.Attributes = att_highlighted_background_color.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("background_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pDef.DisplayName = "Background Image";
			// This description contains a CRLF line break and a format hint.
			pDef.Description = "Sets the background image of an element.\r\nFormat: url(url) (f.e.: url(file://filename)";
			pDef.ConverterTypeName = "";
			pDef.ShouldSerializeType = "true";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_background_image = new List<Attribute>();
			pDef.AddFlag("SendToCss", "All");
			pDef.AddFlag("Export", "true");
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "background_image", m_parentResolver, m_factory, false);
			pDef.Attributes = att_background_image.ToArray();
			properties.Add(pDef);
			// sd_highlighted_image does not set ShouldSerializeType. The same holds for sd_font
			// and the five font sub-properties.
			pDef = new PropDefinition("sd_highlighted_image", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pDef.DisplayName = "Highlighted Background Image";
			pDef.Description = "Highlighted Background Image";
			pDef.ConverterTypeName = "";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_sd_highlighted_image = new List<Attribute>();
			pDef.AddFlag("SendToCss", "All");
			pDef.AddFlag("Export", "true");
			// The "JsonName" flag gives an alternate name without the "sd_" prefix. The same
			// pattern applies to the five font sub-properties, for example "sd_font_size" becomes
			// "font_size".
			pDef.AddFlag("JsonName", "highlighted_image");
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "sd_highlighted_image", m_parentResolver, m_factory, false);
			pDef.Attributes = att_sd_highlighted_image.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pDef.DisplayName = "Forecolor";
			pDef.Description = "Forecolor";
			pDef.ConverterTypeName = "";
			pDef.ShouldSerializeType = "true";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_color = new List<Attribute>();
			pDef.AddFlag("SendToCss", "");
			pDef.AddFlag("Export", "true");
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "color", m_parentResolver, m_factory, true);
			pDef.Attributes = att_color.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("highlighted_color", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pDef.DisplayName = "Highlighted Forecolor";
			pDef.Description = "Highlighted Forecolor";
			pDef.ConverterTypeName = "";
			pDef.ShouldSerializeType = "true";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_highlighted_color = new List<Attribute>();
			pDef.AddFlag("SendToCss", "");
			pDef.AddFlag("Export", "true");
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "highlighted_color", m_parentResolver, m_factory, true);
			pDef.Attributes = att_highlighted_color.ToArray();
			properties.Add(pDef);
			// The composite font property gets no flags at all. Its sub-properties below carry the
			// export and CSS flags.
			pDef = new PropDefinition("sd_font", "CaldaTro.Common.Objects.Themes.CustomTypes.SDFontType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pDef.DisplayName = "Font";
			pDef.Description = "Font";
			pDef.ConverterTypeName = "";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_sd_font = new List<Attribute>();
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "sd_font", m_parentResolver, m_factory, false);
			pDef.Attributes = att_sd_font.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("sd_font_family", "System.String");
			pDef.DisplayName = "Font Family";
			pDef.Description = "Font Family";
			// The font family is the only property with a custom editor type, and it pairs that
			// editor with SDThemeFamilyConverter.
			pDef.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.FontFamilyList, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			pDef.ConverterTypeName = "CaldaTro.Common.Objects.Themes.CustomTypes.SDThemeFamilyConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_sd_font_family = new List<Attribute>();
			pDef.AddFlag("SendToCss", "");
			pDef.AddFlag("Export", "true");
			pDef.AddFlag("JsonName", "font_family");
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "sd_font_family", m_parentResolver, m_factory, false);
			pDef.Attributes = att_sd_font_family.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("sd_font_size", "System.String");
			pDef.DisplayName = "Font Size";
			pDef.Description = "Font Size";
			pDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_sd_font_size = new List<Attribute>();
			// "dip" is given as the default length unit for the font size.
			pDef.AddFlag("DefaultLengthUnit", "dip");
			pDef.AddFlag("SendToCss", "");
			pDef.AddFlag("Export", "true");
			pDef.AddFlag("JsonName", "font_size");
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "sd_font_size", m_parentResolver, m_factory, false);
			pDef.Attributes = att_sd_font_size.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("sd_font_weight", "System.String");
			pDef.DisplayName = "Font Weight";
			pDef.Description = "Font Weight";
			// StandardValuesConverter is used for the three properties whose resolvers implement
			// IValuesResolver: weight, style and category.
			pDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_sd_font_weight = new List<Attribute>();
			pDef.AddFlag("SendToCss", "");
			pDef.AddFlag("Export", "true");
			pDef.AddFlag("JsonName", "font_weight");
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "sd_font_weight", m_parentResolver, m_factory, false);
			pDef.Attributes = att_sd_font_weight.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("sd_font_style", "System.String");
			pDef.DisplayName = "Font Style";
			pDef.Description = "Font Style";
			pDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_sd_font_style = new List<Attribute>();
			pDef.AddFlag("SendToCss", "");
			pDef.AddFlag("Export", "true");
			pDef.AddFlag("JsonName", "font_style");
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "sd_font_style", m_parentResolver, m_factory, false);
			pDef.Attributes = att_sd_font_style.ToArray();
			properties.Add(pDef);
			pDef = new PropDefinition("sd_font_category", "System.String");
			pDef.DisplayName = "Font Category";
			pDef.Description = "Font semantic meaning";
			pDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pDef.Category = @"\TabPage SD Theme Style Properties";
			List<Attribute> att_sd_font_category = new List<Attribute>();
			pDef.AddFlag("SendToCss", "");
			pDef.AddFlag("Export", "true");
			pDef.AddFlag("JsonName", "font_category");
			pDef.Resolvers.SetResolvers("TabPageSDClassThemeStyle", "sd_font_category", m_parentResolver, m_factory, false);
			pDef.Attributes = att_sd_font_category.ToArray();
			// The last definition added, so it comes last in the collection's order.
			properties.Add(pDef);
		}
	}
}
