/*
 * Builds the property definitions for environment workflow settings. Accept sets the collection's
 * context resolver from a static EnvironmentWFPropertiesPropertyResolverFactory, then appends
 * seven definitions. All seven are typed System.String, use StringConverter and sit in the same
 * category. Each definition is bound through SetResolvers with the object name
 * "EnvironmentWFProperties" and its own property name. Every such name matches a key that the
 * factory's constructor registers.
 */
namespace CaldaTro.Resolvers
{

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Jalnora.Architecture.Common;
    using Jalnora.Common.Properties;
    using Jalnora.Common.Framework.References;
    using Jalnora.Common.Framework.Options;
    using CaldaTro.Common.Parts.Attributes;
    using CaldaTro.Common.Helpers;
    using CaldaTro.Common.Parts.References;
    using CaldaTro.Common.Resolvers;
    using CaldaTro.Common.Objects;
    using Attribute = System.Attribute;
    using Jalnora.Aldanix.Common.Entities;

	/// <summary>
	/// Represents the definition loader for EnvironmentWFProperties.
	/// </summary>
	[DefinitionLoaderType(new Type[]	
		{ typeof(EnvironmentWorkflowProperties)})]
	public sealed class EnvironmentWFPropertiesDefinitionLoader : IDefinitionLoader
	{	
		/// <summary>
		/// Accepts the specified EnvironmentWFProperties.
		/// </summary>
		/// <param name="properties">The properties to accept</param>
		public void Accept(PropDefinitionCollection properties)
		{
			// The factory read here is the static one below. Its constructor creates
			// ContextResolverBase and the seven per-property resolvers once, for all calls.
			properties.ContextResolver	=	m_factory.GetContextResolver();			
			
			//PWFRuntimeURL
			PropDefinition pd187 = new PropDefinition("PWFRuntimeURL", "System.String");
			pd187.DisplayName = "Runtime url";
			pd187.Description = "Runtime url";
			pd187.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// None of the seven definitions sets a DefaultValue, ShouldSerializeType, flags or
			// attributes. Every Attributes array is therefore empty.
			pd187.Category	=	"\\Environment Workflow Properties";			
			List<Attribute> attrs188 = new List<Attribute>();
			//Resolver
			pd187.Resolvers.SetResolvers("EnvironmentWFProperties", "PWFRuntimeURL", m_parentResolver, m_factory, false); 
			// The name "PWFRuntimeURL" passed to SetResolvers above is the same key under which
			// the factory registers EnvironmentWFPropertiesPWFRuntimeURLResolver. Renaming a
			// property means changing both places.
			pd187.Attributes	=	attrs188.ToArray();
			properties.Add(pd187);

			//PWFExecutionMode
			PropDefinition pd189 = new PropDefinition("PWFExecutionMode", "System.String");
			pd189.DisplayName = "Execution mode";
			pd189.Description = "Execution mode";
			pd189.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd189.Category	=	"\\Environment Workflow Properties";
			List<Attribute> attrs190 = new List<Attribute>();
			//Resolver
			pd189.Resolvers.SetResolvers("EnvironmentWFProperties", "PWFExecutionMode", m_parentResolver, m_factory, false); 
			pd189.Attributes	=	attrs190.ToArray();
			properties.Add(pd189);

			//PWFBPDeployOnBuild
			PropDefinition pd191 = new PropDefinition("PWFBPDeployOnBuild", "System.String");
			// The deploy-on-build setting is typed System.String with StringConverter, not
			// System.Boolean, so its value is held as text.
			pd191.DisplayName = "Deploy business processes on build";
			pd191.Description = "Deploy business processes on build";
			pd191.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd191.Category	=	"\\Environment Workflow Properties";
			List<Attribute> attrs192 = new List<Attribute>();
			//Resolver
			pd191.Resolvers.SetResolvers("EnvironmentWFProperties", "PWFBPDeployOnBuild", m_parentResolver, m_factory, false); 
			pd191.Attributes	=	attrs192.ToArray();
			properties.Add(pd191);

			//PWFBPDeployCreatesNewVersion
			PropDefinition pd193 = new PropDefinition("PWFBPDeployCreatesNewVersion", "System.String");
			// Like the deploy-on-build setting, this one is typed System.String rather than
			// System.Boolean.
			pd193.DisplayName = "Create new versions of business processes on deploy";
			pd193.Description = "Create new versions of business processes on deploy";
			pd193.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd193.Category	=	"\\Environment Workflow Properties";
			List<Attribute> attrs194 = new List<Attribute>();
			//Resolver
			pd193.Resolvers.SetResolvers("EnvironmentWFProperties", "PWFBPDeployCreatesNewVersion", m_parentResolver, m_factory, false); 
			pd193.Attributes	=	attrs194.ToArray();
			properties.Add(pd193);

			//PWFGenerator
			PropDefinition pd195 = new PropDefinition("PWFGenerator", "System.String");
			pd195.DisplayName = "Generator";
			pd195.Description = "Generator";
			pd195.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd195.Category	=	"\\Environment Workflow Properties";
			List<Attribute> attrs196 = new List<Attribute>();
			//Resolver
			pd195.Resolvers.SetResolvers("EnvironmentWFProperties", "PWFGenerator", m_parentResolver, m_factory, false); 
			pd195.Attributes	=	attrs196.ToArray();
			properties.Add(pd195);

			//PWFDataStore
			PropDefinition pd197 = new PropDefinition("PWFDataStore", "System.String");
			pd197.DisplayName = "DataStore";
			pd197.Description = "DataStore";
			pd197.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd197.Category	=	"\\Environment Workflow Properties";
			List<Attribute> attrs198 = new List<Attribute>();
			//Resolver
			pd197.Resolvers.SetResolvers("EnvironmentWFProperties", "PWFDataStore", m_parentResolver, m_factory, false); 
			pd197.Attributes	=	attrs198.ToArray();
			properties.Add(pd197);

			//PWFProcessesNamespace
			PropDefinition pd199 = new PropDefinition("PWFProcessesNamespace", "System.String");
			pd199.DisplayName = "Processes namespace";
			pd199.Description = "Processes namespace";
			pd199.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd199.Category	=	"\\Environment Workflow Properties";
			List<Attribute> attrs200 = new List<Attribute>();
			//Resolver
			pd199.Resolvers.SetResolvers("EnvironmentWFProperties", "PWFProcessesNamespace", m_parentResolver, m_factory, false); 
			pd199.Attributes	=	attrs200.ToArray();
			// Definitions are added in the same order in which the factory constructor registers
			// their resolvers.
			properties.Add(pd199);

		}

		// Null for the whole type, so SetResolvers never receives a parent resolver from this
		// loader.
		private static IParentResolver m_parentResolver =	null;
		// Built once at type initialization and shared by every instance and every Accept call.
		private static IResolverFactory m_factory =	new EnvironmentWFPropertiesPropertyResolverFactory();	

	}
}
