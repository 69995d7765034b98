/*
 * Supplies the resolvers for the flow-element property set. The factory's constructor registers
 * one resolver for ResolversTrigger, which reports the property as not visible and lists no
 * dependencies, and sets a plain context resolver.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class FlowElementResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static on the base class, so every derived resolver shares one instance. The first
		/// GetResourceManager call creates it from the assembly of the calling resolver's type.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;

		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	internal sealed class FlowElementResolversTriggerResolver : FlowElementResourceResolverBase, IVisibleResolver, IResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	public sealed class FlowElementPropertyResolverFactory : ResolverFactoryBase
	{
		public FlowElementPropertyResolverFactory()
		{
			m_BasicResolvers.Add("ResolversTrigger", new FlowElementResolversTriggerResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
