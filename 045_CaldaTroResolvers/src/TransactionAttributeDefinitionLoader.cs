/*
 * Adds a single Boolean property, IncludeInForms, to the collection, with the display text "Show
 * in Default Forms" and a category under TransactionAttribute. It is tagged with the Advanced
 * category flag, and its resolvers are bound through the shared
 * TransactionAttributePropertyResolverFactory under the owner "TransactionAttribute". The context
 * resolver is set before the property is added.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Classes;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class TransactionAttributeDefinitionLoader : IDefinitionLoader
	{
		private static IResolverFactory m_factory = new TransactionAttributePropertyResolverFactory();

		/// <summary>
		/// Stays null, so SetResolvers receives no parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();

			List<Attribute> flagsAttributes;

			PropDefinition propDefinition = null;

			propDefinition = new PropDefinition("IncludeInForms", "System.Boolean");
			propDefinition.DisplayName = "Show in Default Forms";
			propDefinition.Description = "Show in Default Forms";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = @"\TransactionAttribute\User Interface";
			flagsAttributes = new List<Attribute>();
			// The flag goes through AddFlag, while the attribute list stays empty.
			propDefinition.AddFlag("Categories", "Advanced");
			propDefinition.Resolvers.SetResolvers("TransactionAttribute", "IncludeInForms", m_parentResolver, m_factory, false);
			propDefinition.Attributes = flagsAttributes.ToArray();
			properties.Add(propDefinition);
		}
	}
}
