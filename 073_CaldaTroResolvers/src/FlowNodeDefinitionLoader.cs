/*
 * Registers the four common flow-node properties into a PropDefinitionCollection: the
 * ResolversTrigger flag, the diagram code, the name and the description. Accept sets the context
 * resolver from a static FlowNodePropertyResolverFactory. For each property it then builds a
 * PropDefinition, attaches resolvers under the "FlowNode" key, and adds it. The defaults set here,
 * 0 and empty strings, equal the values the factory's default resolvers return.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class FlowNodeDefinitionLoader : IDefinitionLoader
	{
		#region Private

		/// <summary>
		/// One factory instance shared by every call. Its constructor registers resolvers under
		/// exactly the four names added below.
		/// </summary>
		private static IResolverFactory m_factory = new FlowNodePropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

		#endregion

		#region IDefinitionLoader Members

		public void Accept(PropDefinitionCollection properties)
		{
			// Resolver factory

			properties.ContextResolver = m_factory.GetContextResolver();

			// Property definitions

			PropDefinition propDefinition = null;
			// A new list per property keeps attributes apart; none of these four properties adds
			// any, so each Attributes array ends up empty.
			List<System.Attribute> propAttributes = null;

			propDefinition = new PropDefinition("ResolversTrigger", "System.Boolean");
			propDefinition.DisplayName = "ResolversTrigger";
			propDefinition.Description = "ResolversTrigger";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.ShouldSerializeType = "false";
			// The trigger keeps the \FlowElement category while the other three properties use
			// \FlowNode.
			propDefinition.Category = "\\FlowElement";

			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("FlowNode", "ResolversTrigger", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("PWFPrcId", "System.Int32");
			propDefinition.DisplayName = "Diagram Code";
			propDefinition.Description = "Diagram Code";
			propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\FlowNode";
			// FlowNodePWFPrcIdResolver also returns 0 as its default, so changing one value
			// without the other leaves two different defaults for the same property.
			propDefinition.DefaultValue = 0;

			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("FlowNode", "PWFPrcId", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("PWFTaskName", "System.String");
			propDefinition.DisplayName = "Name";
			propDefinition.Description = "Name";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\FlowNode";
			propDefinition.DefaultValue = "";

			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("FlowNode", "PWFTaskName", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);

			propDefinition = new PropDefinition("PWFTaskDsc", "System.String");
			propDefinition.DisplayName = "Description";
			propDefinition.Description = "Description";
			propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.Category = "\\FlowNode";
			propDefinition.DefaultValue = "";

			propAttributes = new List<System.Attribute>();
			propDefinition.Resolvers.SetResolvers("FlowNode", "PWFTaskDsc", m_parentResolver, m_factory, false);
			propDefinition.Attributes = propAttributes.ToArray();
			properties.Add(propDefinition);
		}

		#endregion
	}
}
