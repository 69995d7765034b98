/*
 * Declares property definitions and their resolvers for three scopes: use cases, use case diagram
 * edges and use case diagram nodes. Each scope follows the same path: a loader's Accept copies the
 * context resolver from its static factory into the collection and builds PropDefinitions. It then
 * calls SetResolvers with a scope string and the property name, which is the key under which the
 * factory registered that property's resolvers. The use case scope adds a default text for related
 * processes and a list property whose resolver reports it not visible, which the text property
 * refers to through a flag. The edge scope also loads default and validation resolvers by type
 * name, and each resolver base class lazily creates its own shared ResourceManager.
 */
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
	#region UseCaseResourceResolverBase

	/// <summary>
	/// Resolver base for the "UseCase" scope. Like the other resource bases in this file, it keeps
	/// its own static ResourceManager, created on the first GetResourceManager call and then shared
	/// by all its subclasses.
	/// </summary>
	internal class UseCaseResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		static ResourceManager m_ResourceManager;
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
	#endregion
	
	#region UseCasePWFUseCaseNodeNameResolver

	internal sealed class UseCasePWFUseCaseNodeNameResolver : UseCaseResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	
	#region UseCasePWFUseCaseNodeDescResolver

	internal sealed class UseCasePWFUseCaseNodeDescResolver : UseCaseResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	
	#region UseCasePWFUseCaseNodeKBObjsTxtResolver

	/// <summary>
	/// Supplies the default for the related-processes text. The same string is set as DefaultValue
	/// in UseCaseDefinitionLoader, so changing one without the other leaves the two defaults out of
	/// step.
	/// </summary>
	internal sealed class UseCasePWFUseCaseNodeKBObjsTxtResolver : UseCaseResourceResolverBase, IDefaultResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Ignores propertyBag: every bag gets this fixed text, and the method always returns
			// true.
			value = "(0 Processes)";
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	
	#region UseCasePWFUseCaseNodeKBObjsResolver

	internal sealed class UseCasePWFUseCaseNodeKBObjsResolver : UseCaseResourceResolverBase, IVisibleResolver, IResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The answer never depends on propertyBag; PWFUseCaseNodeKBObjs is reported not
			// visible in every case.
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	
	#region UseCasePropertyResolverFactory

	public sealed class UseCasePropertyResolverFactory : ResolverFactoryBase
	{
		public UseCasePropertyResolverFactory()
		{
			// Registers one basic resolver for each property name that UseCaseDefinitionLoader
			// declares; the four keys must stay identical to those names.
			m_BasicResolvers.Add("PWFUseCaseNodeName", new UseCasePWFUseCaseNodeNameResolver());
			m_BasicResolvers.Add("PWFUseCaseNodeDesc", new UseCasePWFUseCaseNodeDescResolver());
			m_BasicResolvers.Add("PWFUseCaseNodeKBObjsTxt", new UseCasePWFUseCaseNodeKBObjsTxtResolver());
			m_BasicResolvers.Add("PWFUseCaseNodeKBObjs", new UseCasePWFUseCaseNodeKBObjsResolver());
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}

		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			/// <summary>
			/// This is the same single dependency as the other context resolvers in these
			/// factories; each factory declares its own private copy.
			/// </summary>
			string[] m_Dependencies = new string[] { "PWFTaskType" };

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
	#endregion  // UseCasePropertyResolverFactory

	#region UseCaseDefinitionLoader

	public sealed class UseCaseDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Built once for the loader type; every Accept call and every UseCaseDefinitionLoader
		/// instance uses this factory.
		/// </summary>
		static IResolverFactory m_factory = new UseCasePropertyResolverFactory();
		static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition prop;
			
			prop = new PropDefinition(
				//Name
				"PWFUseCaseNodeName",
				//Type
				@"System.String");
			
			//DisplayName
			prop.DisplayName = "Name";
			//Description
			prop.Description = "Name";
			//Converter
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			
			prop.Category = @"\UseCaseDiagramNode";
			
			List<System.Attribute> at = new List<System.Attribute>();
			// The first argument names the scope, and the second must be a key registered in
			// UseCasePropertyResolverFactory; m_parentResolver is always null here.
			prop.Resolvers.SetResolvers("UseCase","PWFUseCaseNodeName", m_parentResolver, m_factory, false);
			prop.Attributes = at.ToArray();
			
			properties.Add(prop);
			
			prop = new PropDefinition(
				//Name
				"PWFUseCaseNodeDesc",
				//Type
				@"System.String");
			
			//DisplayName
			prop.DisplayName = "Description";
			//Description
			prop.Description = "Description";
			//Converter
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			
			prop.Category = @"\UseCaseDiagramNode";
			
			at = new List<System.Attribute>();
			prop.Resolvers.SetResolvers("UseCase","PWFUseCaseNodeDesc", m_parentResolver, m_factory, false);
			prop.Attributes = at.ToArray();
			
			properties.Add(prop);
			
			prop = new PropDefinition(
				//Name
				"PWFUseCaseNodeKBObjsTxt",
				//Type
				@"System.String");
			
			//DisplayName
			prop.DisplayName = "Related processes";
			//Description
			prop.Description = "Related processes";
			//Editor
			prop.EditorTypeName = "Jalnora.Aldanix.UI.TypeEditors.UseCaseKBObjListUITypeEditor, Jalnora.Aldanix.UI, PublicKeyToken=6f5bf81c27b6b8aa";
			//Converter
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			
			prop.Category = @"\UseCase";
			
			// Must agree with the value that
			// UseCasePWFUseCaseNodeKBObjsTxtResolver.GetDefaultValue produces.
			prop.DefaultValue = @"(0 Processes)";
			
			at = new List<System.Attribute>();
			// Links this text property by name to PWFUseCaseNodeKBObjs, the list property defined
			// next; renaming either property means updating this flag.
			prop.AddFlag(
				@"RefProp",
				@"PWFUseCaseNodeKBObjs"
			);
			prop.Resolvers.SetResolvers("UseCase","PWFUseCaseNodeKBObjsTxt", m_parentResolver, m_factory, false);
			prop.Attributes = at.ToArray();
			
			properties.Add(prop);
			
			// The type is given as an assembly-qualified name string, so it is not checked at
			// compile time.
			prop = new PropDefinition(
				//Name
				"PWFUseCaseNodeKBObjs",
				//Type
				@"Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			
			//DisplayName
			prop.DisplayName = "UseCaseProcesses";
			//Description
			prop.Description = "UseCaseProcesses";
			//Converter
			prop.ConverterTypeName = @"";
			
			prop.Category = @"\UseCase";
			
			at = new List<System.Attribute>();
			prop.Resolvers.SetResolvers("UseCase","PWFUseCaseNodeKBObjs", m_parentResolver, m_factory, false);
			prop.Attributes = at.ToArray();
			
			properties.Add(prop);
			
		}
	}
	#endregion // UseCaseDefinitionLoader
	#region UseCaseDiagramEdgeResourceResolverBase

	/// <summary>
	/// Resolver base for the edge scope. It has its own static ResourceManager, separate from the
	/// other bases, even though the resource name and the lazy setup are the same.
	/// </summary>
	internal class UseCaseDiagramEdgeResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		static ResourceManager m_ResourceManager;
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
	#endregion
	
	#region UseCaseDiagramEdgePWFUseCaseLinkTypeResolver

	internal sealed class UseCaseDiagramEdgePWFUseCaseLinkTypeResolver : UseCaseDiagramEdgeResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	
	#region UseCaseDiagramEdgePropertyResolverFactory
	
	public sealed class UseCaseDiagramEdgePropertyResolverFactory : ResolverFactoryBase
	{
		public	UseCaseDiagramEdgePropertyResolverFactory()
		{
			// The link type gets custom default and valid resolvers that are loaded by type name,
			// created through Activator.CreateInstance and then cast to the interfaces, so a wrong
			// type throws InvalidCastException. This constructor runs from
			// UseCaseDiagramEdgeDefinitionLoader's static field initializer, so any exception here
			// surfaces as a TypeInitializationException when that loader is first used.
			m_CustomDefaultResolver.Add("PWFUseCaseLinkType", (IDefaultResolver) System.Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Objects.UseCaseDiagram.UseCaseDiagramLinkTypeDefaultResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomValidResolver.Add("PWFUseCaseLinkType", (IValidResolver) System.Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Objects.UseCaseDiagram.UseCaseDiagramLinkTypeValidResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// The same key also gets a basic resolver, so three resolvers are registered for
			// PWFUseCaseLinkType.
			m_BasicResolvers.Add("PWFUseCaseLinkType", new UseCaseDiagramEdgePWFUseCaseLinkTypeResolver());
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}

		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			string[] m_Dependencies = new string[] { "PWFTaskType" };

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
	#endregion  // UseCaseDiagramEdgePropertyResolverFactory
	#region UseCaseDiagramEdgeDefinitionLoader

	public sealed class UseCaseDiagramEdgeDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Static like the other loaders' factories, so the type lookups in the factory constructor
		/// happen once per application domain.
		/// </summary>
		static IResolverFactory m_factory = new UseCaseDiagramEdgePropertyResolverFactory();
		static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition prop;
			
			prop = new PropDefinition(
				//Name
				"PWFUseCaseLinkType",
				//Type
				@"Jalnora.Aldanix.Common.Parts.UseCaseDiagram.UseCaseDiagramLinkType, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			
			//DisplayName
			prop.DisplayName = "Type";
			//Description
			prop.Description = "Type";
			//Converter
			prop.ConverterTypeName = @"";
			
			prop.Category = @"\General";
			
			List<System.Attribute> at = new List<System.Attribute>();
			// Uses the "UseCaseDiagramEdge" scope with the key under which all three resolvers are
			// registered in the edge factory.
			prop.Resolvers.SetResolvers("UseCaseDiagramEdge","PWFUseCaseLinkType", m_parentResolver, m_factory, false);
			prop.Attributes = at.ToArray();
			
			properties.Add(prop);
			
		}
	}
	#endregion // UseCaseDiagramEdgeDefinitionLoader
	#region UseCaseDiagramNodeResourceResolverBase

	/// <summary>
	/// Node-scope resolver base; its static ResourceManager is again separate, with one per base
	/// class.
	/// </summary>
	internal class UseCaseDiagramNodeResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		static ResourceManager m_ResourceManager;
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
	#endregion
	
	#region UseCaseDiagramNodePWFUseCaseNodeNameResolver

	internal sealed class UseCaseDiagramNodePWFUseCaseNodeNameResolver : UseCaseDiagramNodeResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	
	#region UseCaseDiagramNodePWFUseCaseNodeDescResolver

	internal sealed class UseCaseDiagramNodePWFUseCaseNodeDescResolver : UseCaseDiagramNodeResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	
	#region UseCaseDiagramNodePropertyResolverFactory
	
	public sealed class UseCaseDiagramNodePropertyResolverFactory : ResolverFactoryBase
	{
		public	UseCaseDiagramNodePropertyResolverFactory()
		{
			// Registers resolvers under the same two names as UseCasePropertyResolverFactory, but
			// with node-scope classes; this is the factory that UseCaseDiagramNodeDefinitionLoader
			// uses.
			m_BasicResolvers.Add("PWFUseCaseNodeName", new UseCaseDiagramNodePWFUseCaseNodeNameResolver());
			m_BasicResolvers.Add("PWFUseCaseNodeDesc", new UseCaseDiagramNodePWFUseCaseNodeDescResolver());
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}

		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			string[] m_Dependencies = new string[] { "PWFTaskType" };

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
	#endregion  // UseCaseDiagramNodePropertyResolverFactory
	#region UseCaseDiagramNodeDefinitionLoader

	/// <summary>
	/// Declares PWFUseCaseNodeName and PWFUseCaseNodeDesc with the same labels as
	/// UseCaseDefinitionLoader, but binds them to the "UseCaseDiagramNode" scope and to its own
	/// factory.
	/// </summary>
	public sealed class UseCaseDiagramNodeDefinitionLoader : IDefinitionLoader
	{
		static IResolverFactory m_factory = new UseCaseDiagramNodePropertyResolverFactory();
		static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition prop;
			
			prop = new PropDefinition(
				//Name
				"PWFUseCaseNodeName",
				//Type
				@"System.String");
			
			//DisplayName
			prop.DisplayName = "Name";
			//Description
			prop.Description = "Name";
			//Converter
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			
			prop.Category = @"\UseCaseDiagramNode";
			
			List<System.Attribute> at = new List<System.Attribute>();
			// The scope string here must differ from the one in UseCaseDefinitionLoader, so that
			// the same property name resolves through the node factory rather than the use case
			// factory.
			prop.Resolvers.SetResolvers("UseCaseDiagramNode","PWFUseCaseNodeName", m_parentResolver, m_factory, false);
			prop.Attributes = at.ToArray();
			
			properties.Add(prop);
			
			prop = new PropDefinition(
				//Name
				"PWFUseCaseNodeDesc",
				//Type
				@"System.String");
			
			//DisplayName
			prop.DisplayName = "Description";
			//Description
			prop.Description = "Description";
			//Converter
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			
			prop.Category = @"\UseCaseDiagramNode";
			
			at = new List<System.Attribute>();
			prop.Resolvers.SetResolvers("UseCaseDiagramNode","PWFUseCaseNodeDesc", m_parentResolver, m_factory, false);
			prop.Attributes = at.ToArray();
			
			properties.Add(prop);
			
		}
	}
	#endregion // UseCaseDiagramNodeDefinitionLoader
}
