/*
 * Describes the five properties of a base CSS class theme style as PropDefinition entries: name,
 * description, rename flag, responsive rule id and external-class flag. Accept first gives the
 * collection the context resolver from a shared static factory. It then builds each definition
 * with display text, a type converter, a category and, for three of them, a default. Each
 * definition's resolvers are wired by passing its property name and that factory to SetResolvers.
 * The names passed are the same keys under which BaseCSSClassThemeStylePropertyResolverFactory
 * registers its resolvers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class BaseCSSClassThemeStyleDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Adds all five definitions in a fixed order, each to the caller's collection. It creates
		/// a new PropDefinition for each call and reuses the prop and propAttrs variables between
		/// them.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver comes from the same factory later handed to every SetResolvers
			// call.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition prop;
			prop = new PropDefinition("ThemeStyleName", "System.String");
			prop.DisplayName = "Name";
			prop.Description = "Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Base CSS Theme Style Properties";
			// The list is never filled, so Attributes ends up an empty array for every definition.
			List<System.Attribute> propAttrs = new List<System.Attribute>();
			// Passes the loader's static m_parentResolver, which is null, and false for every
			// property.
			prop.Resolvers.SetResolvers("BaseCSSClassThemeStyle", "ThemeStyleName", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrs.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ThemeStyleDescription", "System.String");
			prop.DisplayName = "Description";
			prop.Description = "Description";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Base CSS Theme Style Properties";
			propAttrs = new List<System.Attribute>();
			prop.Resolvers.SetResolvers("BaseCSSClassThemeStyle", "ThemeStyleDescription", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrs.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ThemeStyleCanRename", "System.Boolean");
			prop.DisplayName = "CanRename";
			prop.Description = "CanRename";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Base CSS Theme Style Properties";
			// The boolean true here matches what the factory's rename resolver returns as its
			// default.
			prop.DefaultValue = true;
			propAttrs = new List<System.Attribute>();
			prop.Resolvers.SetResolvers("BaseCSSClassThemeStyle", "ThemeStyleCanRename", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrs.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("ResponsiveRuleId", "System.String");
			prop.DisplayName = "ResponsiveRuleId";
			prop.Description = "ResponsiveRuleId";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\Base CSS Theme Style Properties";
			prop.DefaultValue = "";
			propAttrs = new List<System.Attribute>();
			// Only ResponsiveRuleId carries the Export flag.
			prop.AddFlag("Export", "true");
			prop.Resolvers.SetResolvers("BaseCSSClassThemeStyle", "ResponsiveRuleId", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrs.ToArray();
			properties.Add(prop);
			// Unlike the other four, this definition sets no ShouldSerializeType.
			prop = new PropDefinition("ThemeStyleExternalClass", "System.Boolean");
			prop.DisplayName = "External class";
			prop.Description = "External class";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\Base CSS Theme Style Properties";
			prop.DefaultValue = false;
			propAttrs = new List<System.Attribute>();
			prop.Resolvers.SetResolvers("BaseCSSClassThemeStyle", "ThemeStyleExternalClass", m_parentResolver, m_factory, false);
			prop.Attributes = propAttrs.ToArray();
			properties.Add(prop);
		}

		/// <summary>
		/// A single factory instance, created once per type, is shared by every Accept call.
		/// </summary>
		private static IResolverFactory m_factory = new CaldaTro.Resolvers.BaseCSSClassThemeStylePropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;
	}
}
