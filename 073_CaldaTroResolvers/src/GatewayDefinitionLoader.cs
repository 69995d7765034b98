/*
 * Registers the gateway property schema into a PropDefinitionCollection: the four common flow-node
 * properties, followed by the gateway type and its conditional expressions. Accept sets the
 * context resolver from a static GatewayPropertyResolverFactory. It then builds and adds each
 * PropDefinition in that order, with resolvers from the same factory. Every SetResolvers call here
 * passes the "FlowNode" key, including the two gateway-specific properties.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class GatewayDefinitionLoader : IDefinitionLoader
	{
		#region Private

		/// <summary>
		/// Created once and shared by every call. The gateway resolver classes for these property
		/// names, including the value list and the visibility rule, are defined in the gateway
		/// resolver file.
		/// </summary>
		private static IResolverFactory m_factory = new GatewayPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

		#endregion

		#region IDefinitionLoader Members

		public void Accept(PropDefinitionCollection properties)
		{
			// Resolver factory

			properties.ContextResolver = m_factory.GetContextResolver();

			// Property definitions

			PropDefinition propDefinition = null;
			// Recreated before each property, so no attributes pass between definitions; all six
			// arrays here end up empty.
			List<System.Attribute> propAttributes = null;

			// The first four definitions match the flow-node loader field for field, so a change
			// to a common property has to be repeated there to keep them alike.
			propDefinition = new PropDefinition("ResolversTrigger", "System.Boolean");
			propDefinition.DisplayName = "ResolversTrigger";
			propDefinition.Description = "ResolversTrigger";
			propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDefinition.ShouldSerializeType = "false";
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

			#region Gateway node specific +++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++

	        propDefinition = new PropDefinition("PWFGatewayType", "System.String");
	        propDefinition.DisplayName = "Gateway type";
	        propDefinition.Description = "Gateway type";
	        propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
	        propDefinition.Category = "\\Gateway";
	        // Default "I" is the first code in the gateway type value list. PWFNSCndPrg is visible
	        // only while the type is "I" or "X", so a new gateway starts with its conditional
	        // expressions visible.
	        propDefinition.DefaultValue = "I";

	        propAttributes = new List<System.Attribute>();
	        propDefinition.Resolvers.SetResolvers("FlowNode", "PWFGatewayType", m_parentResolver, m_factory, false);
	        propDefinition.Attributes = propAttributes.ToArray();
	        properties.Add(propDefinition);

            // A collection type with an empty converter name. Its visibility follows the gateway
            // type set above, not anything stored in this definition.
            propDefinition = new PropDefinition("PWFNSCndPrg", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalExpressionCollection, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
	        propDefinition.DisplayName = "Conditional expression";
	        propDefinition.Description = "Conditional expressions";
	        propDefinition.ConverterTypeName = "";
	        propDefinition.Category = "\\Gateway";

	        propAttributes = new List<System.Attribute>();
	        propDefinition.Resolvers.SetResolvers("FlowNode", "PWFNSCndPrg", m_parentResolver, m_factory, false);
	        propDefinition.Attributes = propAttributes.ToArray();
	        properties.Add(propDefinition);

			#endregion
		}

		#endregion
	}
}
