/*
 * Registers the two string properties of a text annotation, its artifact name and its annotation
 * text, into a property definition collection and ties each one to resolvers from a shared
 * factory. TextAnnotationDefinitionLoader.Accept first copies the context resolver from its static
 * factory into the collection. It then builds each PropDefinition and calls SetResolvers with the
 * same name that the factory uses as the key for that property's basic resolver. The resolver
 * classes share one lazily created ResourceManager through their common base class.
 */
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
	#region TextAnnotationResourceResolverBase

	/// <summary>
	/// Base for the text annotation resolvers; it supplies the ResourceManager that they expose
	/// through IResourceManagerResolver.
	/// </summary>
	internal class TextAnnotationResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one instance is shared by every object of this class and of all classes
		/// derived from it; it stays null until the first GetResourceManager call, and later calls
		/// reuse it.
		/// </summary>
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
	
	#region TextAnnotationPWFArtifactNameResolver

	internal sealed class TextAnnotationPWFArtifactNameResolver : TextAnnotationResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	
	#region TextAnnotationPWFAnnotationTextResolver

	internal sealed class TextAnnotationPWFAnnotationTextResolver : TextAnnotationResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	#endregion
	
	#region TextAnnotationPropertyResolverFactory

	public sealed class TextAnnotationPropertyResolverFactory : ResolverFactoryBase
	{
		public TextAnnotationPropertyResolverFactory()
		{
			// These keys must match the property names the loader passes to SetResolvers, so that
			// each property finds its resolver.
			m_BasicResolvers.Add("PWFArtifactName", new TextAnnotationPWFArtifactNameResolver());
			m_BasicResolvers.Add("PWFAnnotationText", new TextAnnotationPWFAnnotationTextResolver());
			m_ContextResolver = new UseCaseDiagramNodeContextResolver();
		}

		private class UseCaseDiagramNodeContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Built once per context resolver instance; GetDependencies hands back this same array
			/// on every call.
			/// </summary>
			string[] m_Dependencies = new string[] { "PWFTaskType" };

			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}
	}
	#endregion  // TextAnnotationPropertyResolverFactory

	#region TextAnnotationDefinitionLoader

	public sealed class TextAnnotationDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once when the loader type is initialized, then shared by every Accept call and
		/// every loader instance.
		/// </summary>
		static IResolverFactory m_factory = new TextAnnotationPropertyResolverFactory();
		static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any property is added, from the same factory that the properties use.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition prop;
			
			prop = new PropDefinition(
				//Name
				"PWFArtifactName",
				//Type
				@"System.String");
			
			//DisplayName
			prop.DisplayName = "Name";
			//Description
			prop.Description = "Name";
			//Converter
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			
			prop.Category = @"\Artifact";
			
			List<System.Attribute> at = new List<System.Attribute>();
			prop.Resolvers.SetResolvers("TextAnnotation","PWFArtifactName", m_parentResolver, m_factory, false);
			// The attribute list stays empty, so each property gets a zero-length attribute array.
			prop.Attributes = at.ToArray();
			
			properties.Add(prop);
			
			prop = new PropDefinition(
				//Name
				"PWFAnnotationText",
				//Type
				@"System.String");
			
			//DisplayName
			prop.DisplayName = "Text";
			//Description
			prop.Description = "Text";
			//Converter
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			
			prop.Category = @"\TextAnnotation";
			
			at = new List<System.Attribute>();
			prop.Resolvers.SetResolvers("TextAnnotation","PWFAnnotationText", m_parentResolver, m_factory, false);
			prop.Attributes = at.ToArray();
			
			properties.Add(prop);
			
		}
	}
	#endregion // TextAnnotationDefinitionLoader
}
