/*
 * Defines four Operator properties, a Boolean trigger and three flow-node fields, each bound to
 * resolvers from a static OperatorPropertyResolverFactory. Accept installs the factory's context
 * resolver, then builds, configures and adds each PropDefinition in turn.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class OperatorDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
	{
		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();

			Jalnora.Common.Properties.PropDefinition prop1 = new Jalnora.Common.Properties.PropDefinition("ResolversTrigger", "System.Boolean");
			prop1.DisplayName = "ResolversTrigger";
			prop1.Description = "ResolversTrigger";
			prop1.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ResolversTrigger is the only property here that sets ShouldSerializeType, and it
			// sets the string false rather than a bool.
			prop1.ShouldSerializeType = "false";
			// Categories differ: \FlowElement for the trigger and \FlowNode for the other three.
			prop1.Category = "\\FlowElement";
			List<Attribute> attributes1 = new List<Attribute>();
			// The owner name Operator is used for all four properties, and each property name must
			// match its key in OperatorPropertyResolverFactory.
			prop1.Resolvers.SetResolvers("Operator", "ResolversTrigger", m_parentResolver, m_factory, false);
			prop1.Attributes = attributes1.ToArray();
			
			properties.Add(prop1);			

			Jalnora.Common.Properties.PropDefinition prop2 = new Jalnora.Common.Properties.PropDefinition("PWFPrcId", "System.Int32");
			prop2.DisplayName = "Diagram Code";
			prop2.Description = "Diagram Code";
			prop2.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop2.Category = "\\FlowNode";
			// This boxed Int32 0 matches what OperatorPWFPrcIdResolver.GetDefaultValue returns, so
			// the declared default and the resolver default agree; change both together.
			prop2.DefaultValue = (Int32)(0);
			List<Attribute> attributes2 = new List<Attribute>();
			prop2.Resolvers.SetResolvers("Operator", "PWFPrcId", m_parentResolver, m_factory, false);
			prop2.Attributes = attributes2.ToArray();
			
			properties.Add(prop2);			

			Jalnora.Common.Properties.PropDefinition prop3 = new Jalnora.Common.Properties.PropDefinition("PWFTaskName", "System.String");
			prop3.DisplayName = "Name";
			prop3.Description = "Name";
			prop3.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop3.Category = "\\FlowNode";
			// The same pairing holds for strings: DefaultValue and OperatorPWFTaskNameResolver
			// both give the empty string.
			prop3.DefaultValue = (string)("");
			List<Attribute> attributes3 = new List<Attribute>();
			prop3.Resolvers.SetResolvers("Operator", "PWFTaskName", m_parentResolver, m_factory, false);
			prop3.Attributes = attributes3.ToArray();
			
			properties.Add(prop3);			

			Jalnora.Common.Properties.PropDefinition prop4 = new Jalnora.Common.Properties.PropDefinition("PWFTaskDsc", "System.String");
			prop4.DisplayName = "Description";
			prop4.Description = "Description";
			prop4.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop4.Category = "\\FlowNode";
			prop4.DefaultValue = (string)("");
			List<Attribute> attributes4 = new List<Attribute>();
			prop4.Resolvers.SetResolvers("Operator", "PWFTaskDsc", m_parentResolver, m_factory, false);
			prop4.Attributes = attributes4.ToArray();
			
			properties.Add(prop4);			
		}

		/// <summary>
		/// Created once and shared by all loader instances and calls; m_parentResolver stays null
		/// and goes to every SetResolvers call.
		/// </summary>
		private static Jalnora.Common.Properties.IResolverFactory m_factory = new OperatorPropertyResolverFactory();
		private static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;
	}
}
