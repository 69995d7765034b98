/*
 * Defines the resolvers behind the flow-node properties. The factory constructor maps each of the
 * four property names to a resolver instance and sets a plain context resolver. Each resolver
 * answers only what its interfaces cover: a default value, visibility, and dependencies, which are
 * null for all four. All four inherit one lazily created, static resource manager from
 * FlowNodeResourceResolverBase.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class FlowNodeResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// One instance for every subclass, created on the first GetResourceManager call and reused
		/// afterwards.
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

	internal sealed class FlowNodeResolversTriggerResolver : FlowNodeResourceResolverBase, IVisibleResolver, IResolver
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

	/// <summary>
	/// Default 0, reported as not visible, with no dependencies.
	/// </summary>
	internal sealed class FlowNodePWFPrcIdResolver : FlowNodeResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Implements no IVisibleResolver, so unlike the other three it does not report itself as
	/// hidden. Its default is an empty string.
	/// </summary>
	internal sealed class FlowNodePWFTaskNameResolver : FlowNodeResourceResolverBase, IDefaultResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Same empty-string default as the name, but reported as not visible.
	/// </summary>
	internal sealed class FlowNodePWFTaskDscResolver : FlowNodeResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	public sealed class FlowNodePropertyResolverFactory : ResolverFactoryBase
	{
		public FlowNodePropertyResolverFactory()
		{
			m_BasicResolvers.Add("ResolversTrigger", new FlowNodeResolversTriggerResolver());
			m_BasicResolvers.Add("PWFPrcId", new FlowNodePWFPrcIdResolver());
			m_BasicResolvers.Add("PWFTaskName", new FlowNodePWFTaskNameResolver());
			m_BasicResolvers.Add("PWFTaskDsc", new FlowNodePWFTaskDscResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
