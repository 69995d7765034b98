/*
 * Declares the four identity properties of the class theme style: name, description, rename flag
 * and responsive rule id. All four share one category and are bound through SetResolvers, under
 * the owner key "BaseSDClassThemeStyle", to a static BaseSDClassThemeStylePropertyResolverFactory,
 * which also supplies the collection's context resolver. That factory registers resolvers under
 * exactly these four names. The defaults set here, true for ThemeStyleCanRename and an empty
 * string for ResponsiveRuleId, match what its default resolvers return.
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
	/// Holds only static fields, so every instance binds to the same factory and null parent
	/// resolver.
	/// </summary>
	public sealed class BaseSDClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Adds four new definitions on each call, always in the same order.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, from the same factory the SetResolvers calls
			// use.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition prop;
			prop = new PropDefinition("ThemeStyleName", "System.String");
			#region Basic properties
			prop.DisplayName = "Name";
			prop.Description = "Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			#endregion
			prop.Category = "\\Base SD Theme Style Properties";
			List<Attribute> attributes;
			attributes = new List<Attribute>();
			#region Attributes
			// The name passed here must match a key in the factory's tables. For ThemeStyleName
			// the factory holds validity, read-only and after-set resolvers.
			prop.Resolvers.SetResolvers("BaseSDClassThemeStyle", @"ThemeStyleName", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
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
			prop.Resolvers.SetResolvers("BaseSDClassThemeStyle", @"ThemeStyleDescription", m_parentResolver, m_factory, false);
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
			// Kept equal to the value returned by
			// BaseSDClassThemeStyleThemeStyleCanRenameResolver.
			prop.DefaultValue = true;
			attributes = new List<Attribute>();
			#region Attributes
			prop.Resolvers.SetResolvers("BaseSDClassThemeStyle", @"ThemeStyleCanRename", m_parentResolver, m_factory, false);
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
			// ResponsiveRuleId is the only entry here with the Export flag.
			prop.AddFlag("Export","true");
			prop.Resolvers.SetResolvers("BaseSDClassThemeStyle", @"ResponsiveRuleId", m_parentResolver, m_factory, false);
			#endregion
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
		}
		/// <summary>
		/// Built once at type initialization and shared by every loader instance.
		/// </summary>
		private static IResolverFactory m_factory = new BaseSDClassThemeStylePropertyResolverFactory();
		/// <summary>
		/// Stays null for every definition.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
	}
}
