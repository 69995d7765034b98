/*
 * Fills a property definition collection with the four Theme properties: Name, Description,
 * ThemeTemplateName and ThemeType. Each property is built in the same sequence: create it with a
 * name and a CLR type name, set its display text, converter and category, bind its resolvers under
 * the owner "Theme" through the shared factory, then add it. The property names passed to
 * SetResolvers match the keys that ThemePropertyResolverFactory registers, which ties each
 * definition to its resolvers.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Classes;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class ThemeDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// A single static factory instance serves every call of Accept.
		/// </summary>
		private static IResolverFactory m_factory = new ThemePropertyResolverFactory();

		/// <summary>
		/// Stays null, so SetResolvers always receives a null parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver is set on the collection before any property is added.
			properties.ContextResolver = m_factory.GetContextResolver();

			List<Attribute> flagsAttributes;

			PropDefinition propDefinition = null;

			propDefinition = new PropDefinition("Name", "System.String");
			propDefinition.DisplayName = "Name";
			propDefinition.Description = "Name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.ShouldSerializeType = "true";
			propDefinition.Category = @"\Theme Properties";
			// The attribute list is rebuilt for each property but receives no items, so Attributes
			// is always an empty array.
			flagsAttributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("Theme", "Name", m_parentResolver, m_factory, false);
			propDefinition.Attributes = flagsAttributes.ToArray();
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("Description", "System.String");
			propDefinition.DisplayName = "Description";
			propDefinition.Description = "Description";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.ShouldSerializeType = "true";
			propDefinition.Category = @"\Theme Properties";
			flagsAttributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("Theme", "Description", m_parentResolver, m_factory, false);
			propDefinition.Attributes = flagsAttributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("ThemeTemplateName", "System.String");
			propDefinition.DisplayName = "TemplateName";
			propDefinition.Description = "TemplateName";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.ShouldSerializeType = "true";
			propDefinition.Category = @"\Theme Properties";
			flagsAttributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("Theme", "ThemeTemplateName", m_parentResolver, m_factory, false);
			propDefinition.Attributes = flagsAttributes.ToArray();
			properties.Add(propDefinition);

			// Unlike the first three properties, ThemeType uses the standard-values converter, so
			// its choices come from ThemeThemeTypeResolver's list, and ShouldSerializeType is not
			// set.
			propDefinition = new PropDefinition("ThemeType", "System.String");
			propDefinition.DisplayName = "Type";
			propDefinition.Description = "Theme Type";
			propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDefinition.Category = @"\Theme Properties";
			// "idWeb" matches both the resolver's default and the first entry of its value list.
			propDefinition.DefaultValue = "idWeb";
			flagsAttributes = new List<Attribute>();
			propDefinition.Resolvers.SetResolvers("Theme", "ThemeType", m_parentResolver, m_factory, false);
			propDefinition.Attributes = flagsAttributes.ToArray();
			properties.Add(propDefinition);
		}
	}
}
