/*
 * Describes the six theme font properties and supplies their resolvers.
 * GXThemeFontDefinitionLoader.Accept builds one PropDefinition per property and binds each one by
 * the pair ("GXThemeFont", property name) to a factory that is created once and held in a static
 * field. GXThemeFontPropertyResolverFactory fills its basic resolver table with the same six
 * names. The style, stretch and weight resolvers carry fixed value lists, while the name, file and
 * unicode resolvers only report a null dependency list. Every resolver derives from one base that
 * hands out a lazily created ResourceManager.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.ComponentModel;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Exceptions;

namespace CaldaTro.Resolvers
{
	internal class GXThemeFontResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one ResourceManager is shared by every resolver deriving from this base
		/// rather than one per instance; static fields belong to the declaring class, so other
		/// resolver bases keep their own.
		/// </summary>
		private static ResourceManager m_ResourceManager = null;
		public ResourceManager GetResourceManager()
		{
			// The manager is created on the first call and the cached instance is returned
			// afterwards; the assembly comes from GetType(), which is the runtime subclass.
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	/// <summary>
	/// Adds nothing to the base but a dependency method that returns null, so no other property is
	/// listed as a dependency.
	/// </summary>
	sealed internal class GXThemeFontgxfont_nameResolver : GXThemeFontResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	sealed internal class GXThemeFontgxfont_fileResolver : GXThemeFontResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Offers a fixed list of style strings and nothing else: no default and no validity rule.
	/// </summary>
	sealed internal class GXThemeFontgxfont_styleResolver : GXThemeFontResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Returns the static array itself whatever the property bag holds, so every caller gets
		/// the same instance.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		/// <summary>
		/// Both lookup directions go through ResolverBase over m_values, the same table that
		/// GetValues returns.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}
		/// <summary>
		/// Fixed false for every property bag.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		/// <summary>
		/// Each entry uses one string for both arguments, and the first entry is the empty string,
		/// so a blank entry is listed ahead of italic and oblique.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem ("", ""),
			new ValuesItem ("italic", "italic"),
			new ValuesItem ("oblique", "oblique"),
		};
	}

	/// <summary>
	/// Follows the same pattern as the style resolver, with a longer list.
	/// </summary>
	sealed internal class GXThemeFontgxfont_strechResolver : GXThemeFontResourceResolverBase, IValuesResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		/// <summary>
		/// Nine entries: a blank one, four condensed variants and four expanded variants, each with
		/// identical name and value strings.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem ("", ""),
			new ValuesItem ("condensed", "condensed"),
			new ValuesItem ("ultra-condensed", "ultra-condensed"),
			new ValuesItem ("extra-condensed", "extra-condensed"),
			new ValuesItem ("semi-condensed", "semi-condensed"),
			new ValuesItem ("expanded", "expanded"),
			new ValuesItem ("semi-expanded", "semi-expanded"),
			new ValuesItem ("extra-expanded", "extra-expanded"),
			new ValuesItem ("ultra-expanded", "ultra-expanded"),
		};
	}

	/// <summary>
	/// Follows the same pattern, listing bold next to numeric weights.
	/// </summary>
	sealed internal class GXThemeFontgxfont_weightResolver : GXThemeFontResourceResolverBase, IValuesResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		/// <summary>
		/// Eleven entries, all stored as strings, so a weight such as 400 is the text "400" and not
		/// a number.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem ("", ""),
			new ValuesItem ("bold", "bold"),
			new ValuesItem ("100", "100"),
			new ValuesItem ("200", "200"),
			new ValuesItem ("300", "300"),
			new ValuesItem ("400", "400"),
			new ValuesItem ("500", "500"),
			new ValuesItem ("600", "600"),
			new ValuesItem ("700", "700"),
			new ValuesItem ("800", "800"),
			new ValuesItem ("900", "900"),
		};
	}

	/// <summary>
	/// Like the name and file resolvers, it has no value list, default or validity rule.
	/// </summary>
	sealed internal class GXThemeFontgxfont_unicodeResolver : GXThemeFontResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}

	/// <summary>
	/// Specific resolvers provider for the 'Theme Font' keyword
	/// </summary>
	public sealed class GXThemeFontPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Each key must match the second argument passed to SetResolvers in
		/// GXThemeFontDefinitionLoader.Accept, spelling included, as with gxfont_strech. Each
		/// property gets its own new resolver instance.
		/// </summary>
		public GXThemeFontPropertyResolverFactory()
		{
			this.m_BasicResolvers.Add("gxfont_name", new GXThemeFontgxfont_nameResolver());
			this.m_BasicResolvers.Add("gxfont_file", new GXThemeFontgxfont_fileResolver());
			this.m_BasicResolvers.Add("gxfont_style", new GXThemeFontgxfont_styleResolver());
			this.m_BasicResolvers.Add("gxfont_strech", new GXThemeFontgxfont_strechResolver());
			this.m_BasicResolvers.Add("gxfont_weight", new GXThemeFontgxfont_weightResolver());
			this.m_BasicResolvers.Add("gxfont_unicode", new GXThemeFontgxfont_unicodeResolver());
			// The context resolver is a plain ContextResolverBase, which Accept copies onto the
			// definition collection.
			this.m_ContextResolver = new ContextResolverBase();
		}
	}

	/// <summary>
	/// Definition loader for the 'Theme Font' keyword
	/// </summary>
	public sealed class GXThemeFontDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Built during static initialization and shared by all loader instances and by every
		/// property that Accept defines.
		/// </summary>
		private static IResolverFactory m_factory = new GXThemeFontPropertyResolverFactory();
		/// <summary>
		/// Never assigned, so every SetResolvers call below receives null as the parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
				 		 
		/// <summary>
		/// Sets the collection's context resolver first, then appends the six definitions in the
		/// order name, file, style, strech, weight, unicode. All six share the \ThemeFont category,
		/// a SendToCss flag with an empty value and Export set to true.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			
			PropDefinition property_gxfont_name = new PropDefinition("gxfont_name", "System.String"); 
			property_gxfont_name.DisplayName = "Name";
			property_gxfont_name.Description = "Name";
			// The converter is given as an assembly-qualified type name string, not a Type object.
			property_gxfont_name.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property_gxfont_name.ShouldSerializeType = "true";
			property_gxfont_name.Category = "\\ThemeFont";
			// Stays empty, but is still turned into an array, so Attributes becomes a zero-length
			// array.
			List<Attribute> attributes_gxfont_name = new List<Attribute>();
			property_gxfont_name.AddFlag("SendToCss", "");
			property_gxfont_name.AddFlag("Export", "true");
			// The binding uses the keyword "GXThemeFont", this property's name and the shared
			// factory; the last argument is false for every property here.
			property_gxfont_name.Resolvers.SetResolvers("GXThemeFont", "gxfont_name", m_parentResolver, m_factory, false);
			property_gxfont_name.Attributes = attributes_gxfont_name.ToArray();
			properties.Add(property_gxfont_name);
			 		 
			// Typed as an object reference and not a string; it is edited through the
			// ThemeFontEditor type named below, and its converter type name is left empty.
			PropDefinition property_gxfont_file = new PropDefinition("gxfont_file", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
			property_gxfont_file.DisplayName = "File";
			property_gxfont_file.Description = "Current file in the Knowledge Base";
			property_gxfont_file.EditorTypeName = "Jalnora.Packages.ThemesEditor.UI.Editors.ThemeFontEditor, Jalnora.Packages.ThemesEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			property_gxfont_file.ConverterTypeName = "";
			property_gxfont_file.ShouldSerializeType = "true";
			property_gxfont_file.Category = "\\ThemeFont";
			List<Attribute> attributes_gxfont_file = new List<Attribute>();
			// This is the only attribute added in this loader: a reference-settings attribute
			// built by CustomAttributeFactory from its text form and carrying an AllowedType
			// identifier.
			attributes_gxfont_file.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=1132AC08-290F-4fd1-BD18-64777B7329D1),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			property_gxfont_file.AddFlag("SendToCss", "");
			property_gxfont_file.AddFlag("Export", "true");
			property_gxfont_file.Resolvers.SetResolvers("GXThemeFont", "gxfont_file", m_parentResolver, m_factory, false);
			property_gxfont_file.Attributes = attributes_gxfont_file.ToArray();
			properties.Add(property_gxfont_file);
			 		 
			PropDefinition property_gxfont_style = new PropDefinition("gxfont_style", "System.String"); 
			property_gxfont_style.DisplayName = "Style";
			property_gxfont_style.Description = "Optional. Defines how the font should be styled. Default value is 'normal'";
			// Style, strech and weight, the three properties whose resolvers have value lists, use
			// StandardValuesConverter. Name and unicode use StringConverter.
			property_gxfont_style.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property_gxfont_style.ShouldSerializeType = "true";
			property_gxfont_style.Category = "\\ThemeFont";
			List<Attribute> attributes_gxfont_style = new List<Attribute>();
			property_gxfont_style.AddFlag("SendToCss", "");
			property_gxfont_style.AddFlag("Export", "true");
			property_gxfont_style.Resolvers.SetResolvers("GXThemeFont", "gxfont_style", m_parentResolver, m_factory, false);
			property_gxfont_style.Attributes = attributes_gxfont_style.ToArray();
			properties.Add(property_gxfont_style);
			 		 
			PropDefinition property_gxfont_strech = new PropDefinition("gxfont_strech", "System.String"); 
			property_gxfont_strech.DisplayName = "Stretch";
			property_gxfont_strech.Description = "Optional. Defines how the font should be stretched. Default value is 'normal'";
			property_gxfont_strech.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property_gxfont_strech.ShouldSerializeType = "true";
			property_gxfont_strech.Category = "\\ThemeFont";
			List<Attribute> attributes_gxfont_strech = new List<Attribute>();
			property_gxfont_strech.AddFlag("SendToCss", "");
			property_gxfont_strech.AddFlag("Export", "true");
			property_gxfont_strech.Resolvers.SetResolvers("GXThemeFont", "gxfont_strech", m_parentResolver, m_factory, false);
			property_gxfont_strech.Attributes = attributes_gxfont_strech.ToArray();
			properties.Add(property_gxfont_strech);
			 		 
			PropDefinition property_gxfont_weight = new PropDefinition("gxfont_weight", "System.String"); 
			property_gxfont_weight.DisplayName = "Weight";
			property_gxfont_weight.Description = "Optional. Defines the boldness of the font. Default value is 'normal'";
			property_gxfont_weight.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			property_gxfont_weight.ShouldSerializeType = "true";
			property_gxfont_weight.Category = "\\ThemeFont";
			List<Attribute> attributes_gxfont_weight = new List<Attribute>();
			property_gxfont_weight.AddFlag("SendToCss", "");
			property_gxfont_weight.AddFlag("Export", "true");
			property_gxfont_weight.Resolvers.SetResolvers("GXThemeFont", "gxfont_weight", m_parentResolver, m_factory, false);
			property_gxfont_weight.Attributes = attributes_gxfont_weight.ToArray();
			properties.Add(property_gxfont_weight);
			 		 
			PropDefinition property_gxfont_unicode = new PropDefinition("gxfont_unicode", "System.String"); 
			property_gxfont_unicode.DisplayName = "Unicode";
			property_gxfont_unicode.Description = "Optional. Defines the range of unicode characters the font supports. Default value is 'U+0-10FFFF'";
			property_gxfont_unicode.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			property_gxfont_unicode.ShouldSerializeType = "true";
			property_gxfont_unicode.Category = "\\ThemeFont";
			List<Attribute> attributes_gxfont_unicode = new List<Attribute>();
			property_gxfont_unicode.AddFlag("SendToCss", "");
			property_gxfont_unicode.AddFlag("Export", "true");
			property_gxfont_unicode.Resolvers.SetResolvers("GXThemeFont", "gxfont_unicode", m_parentResolver, m_factory, false);
			property_gxfont_unicode.Attributes = attributes_gxfont_unicode.ToArray();
			properties.Add(property_gxfont_unicode);
			
		}

	}

}
