/*
 * Maps property names to resolvers that subclasses register through AddResolver, and answers each
 * typed lookup by casting the registered resolver to the requested interface. One resolver object
 * can therefore serve several roles for a property, such as read-only, default and validation. The
 * custom lookups return null here and are not virtual; the context resolver also returns null but
 * can be overridden.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
namespace CaldaTro.Common.Resolvers
{
	public class GenericResolverFactory : IResolverFactory
	{
		private IDictionary<string, IResolver> m_Resolver = new Dictionary<string, IResolver>();
		protected void AddResolver(string propName, IResolver resolver)
		{
			// Indexer assignment, so registering the same name twice replaces the earlier resolver
			// instead of throwing.
			this.m_Resolver[propName] = resolver;
		}
		private T GetResolver<T>(string propName) where T : class
		{
			IResolver resolver;
			if (this.m_Resolver.TryGetValue(propName, out resolver))
			{
				// The 'as' cast yields null when the registered resolver lacks T, so callers
				// cannot tell an unregistered name from a resolver without that role.
				return resolver as T;
			}
			return default(T);
		}
		public IApplyResolver GetApplyResolver(string propName)
		{
			return this.GetResolver<IApplyResolver>(propName);
		}
		public virtual IContextResolver GetContextResolver()
		{
			return null;
		}
		public IApplyResolver GetCustomApplyResolver(string propName)
		{
			return null;
		}
		public IDefaultResolver GetCustomDefaultResolver(string propName)
		{
			return null;
		}
		public IReadOnlyResolver GetCustomReadOnlyResolver(string propName)
		{
			return null;
		}
		public IValidResolver GetCustomValidResolver(string propName)
		{
			return null;
		}
		public IValuesResolver GetCustomValuesResolver(string propName)
		{
			return null;
		}
		public IVisibleResolver GetCustomVisibleResolver(string propName)
		{
			return null;
		}
		public IDefaultResolver GetDefaultResolver(string propName)
		{
			return this.GetResolver<IDefaultResolver>(propName);
		}
		public IAfterSetValueHandler GetOnAfterSetValueHandler(string propName)
		{
			return this.GetResolver<IAfterSetValueHandler>(propName);
		}
		public IReadOnlyResolver GetReadOnlyResolver(string propName)
		{
			return this.GetResolver<IReadOnlyResolver>(propName);
		}
		public IResourceManagerResolver GetResourceManagerResolver(string propName)
		{
			return this.GetResolver<IResourceManagerResolver>(propName);
		}
		public IValidResolver GetValidResolver(string propName)
		{
			return this.GetResolver<IValidResolver>(propName);
		}
		public IValuesResolver GetValuesResolver(string propName)
		{
			return this.GetResolver<IValuesResolver>(propName);
		}
		public IVisibleResolver GetVisibleResolver(string propName)
		{
			return this.GetResolver<IVisibleResolver>(propName);
		}
	}
}
