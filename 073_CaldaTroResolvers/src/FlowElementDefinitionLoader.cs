/*
 * Registers the single property of a generic flow element, the ResolversTrigger flag, into a
 * PropDefinitionCollection. The context resolver and the property's resolvers come from one static
 * FlowElementPropertyResolverFactory under the "FlowElement" key.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class FlowElementDefinitionLoader : IDefinitionLoader
	{
		#region Private

		/// <summary>
		/// Shared by all calls. Its constructor registers a resolver under the name
		/// ResolversTrigger, the only property added here.
		/// </summary>
		private static IResolverFactory m_factory = new FlowElementPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

		#endregion

		#region IDefinitionLoader Members

		public void Accept(PropDefinitionCollection properties)
		{
			// Resolver factory

			properties.ContextResolver = m_factory.GetContextResolver();


			// Property definitions

			PropDefinition propDefinition = null;
			List<System.Attribute> propAttributes = null;

			// Same settings as the trigger in the other loaders, including the "false"
			// ShouldSerializeType and the \FlowElement category.
			propDefinition = new PropDefinition("ResolversTrigger", "System.Boolean");
			propDefinition.DisplayName = "ResolversTrigger";
			propDefinition.Description = "ResolversTrigger";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.ShouldSerializeType = "false";
			propDefinition.Category = "\\FlowElement";

			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("FlowElement", "ResolversTrigger", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
		}

		#endregion
	}
}
