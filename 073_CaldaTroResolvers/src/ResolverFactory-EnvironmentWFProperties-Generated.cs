/*
 * Declares one resolver per environment workflow property, plus a factory that registers them. The
 * factory constructor builds all seven resolvers once, keyed by property name, and creates a
 * ContextResolverBase. Every resolver shares the lazily created ResourceManager of
 * EnvironmentWFPropertiesResourceResolverBase.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	internal class EnvironmentWFPropertiesResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// This static field is separate from the one in EventResourceResolverBase. Each base class
		/// therefore creates its own manager, even though both use the same resource base name.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		System.Resources.ResourceManager IResourceManagerResolver.GetResourceManager()
		{
			if(m_ResourceManager == null)
			{
				// Created on the first call only, from the assembly of the runtime subclass. Later
				// calls reuse it.
				m_ResourceManager	=	new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	internal sealed class EnvironmentWFPropertiesPWFRuntimeURLResolver :	EnvironmentWFPropertiesResourceResolverBase
	{		

		/// <summary>
		/// Only GetDependencies is declared, and it returns null. The class adds no default or
		/// visibility rule of its own.
		/// </summary>
		public string[]  GetDependencies()
		{	return null;
		}
	}

	internal sealed class EnvironmentWFPropertiesPWFExecutionModeResolver :	EnvironmentWFPropertiesResourceResolverBase
	{		

		public string[]  GetDependencies()
		{	return null;
		}
	}

	internal sealed class EnvironmentWFPropertiesPWFBPDeployOnBuildResolver :	EnvironmentWFPropertiesResourceResolverBase
	{		

		public string[]  GetDependencies()
		{	return null;
		}
	}

	internal sealed class EnvironmentWFPropertiesPWFBPDeployCreatesNewVersionResolver :	EnvironmentWFPropertiesResourceResolverBase
	{		

		public string[]  GetDependencies()
		{	return null;
		}
	}

	internal sealed class EnvironmentWFPropertiesPWFGeneratorResolver :	EnvironmentWFPropertiesResourceResolverBase
	{		

		public string[]  GetDependencies()
		{	return null;
		}
	}

	internal sealed class EnvironmentWFPropertiesPWFDataStoreResolver :	EnvironmentWFPropertiesResourceResolverBase
	{		

		public string[]  GetDependencies()
		{	return null;
		}
	}

	internal sealed class EnvironmentWFPropertiesPWFProcessesNamespaceResolver :	EnvironmentWFPropertiesResourceResolverBase
	{		

		public string[]  GetDependencies()
		{	return null;
		}
	}

	/// <summary>
	/// Represents a factory of resolvers for EnvironmentWFProperties.
	/// </summary>
	public sealed class EnvironmentWFPropertiesPropertyResolverFactory :	ResolverFactoryBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EnvironmentWFPropertiesPropertyResolverFactory"/> class.
		/// </summary>
		public EnvironmentWFPropertiesPropertyResolverFactory()
		{			
			// Each key must equal the property name that EnvironmentWFPropertiesDefinitionLoader
			// passes to SetResolvers, for example "PWFRuntimeURL".
			m_BasicResolvers.Add("PWFRuntimeURL",  new EnvironmentWFPropertiesPWFRuntimeURLResolver()); 
			m_BasicResolvers.Add("PWFExecutionMode",  new EnvironmentWFPropertiesPWFExecutionModeResolver()); 
			m_BasicResolvers.Add("PWFBPDeployOnBuild",  new EnvironmentWFPropertiesPWFBPDeployOnBuildResolver()); 
			m_BasicResolvers.Add("PWFBPDeployCreatesNewVersion",  new EnvironmentWFPropertiesPWFBPDeployCreatesNewVersionResolver()); 
			m_BasicResolvers.Add("PWFGenerator",  new EnvironmentWFPropertiesPWFGeneratorResolver()); 
			m_BasicResolvers.Add("PWFDataStore",  new EnvironmentWFPropertiesPWFDataStoreResolver()); 
			m_BasicResolvers.Add("PWFProcessesNamespace",  new EnvironmentWFPropertiesPWFProcessesNamespaceResolver()); 
			// The context resolver is set after the seven per-property resolvers, and it is a
			// plain ContextResolverBase with no subclass.
			m_ContextResolver	=	new ContextResolverBase(); 
		}
	}
}
