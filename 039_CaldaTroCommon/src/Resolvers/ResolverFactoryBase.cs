/*
 * Maps property names to resolvers, filled by a derived class, and answers the IResolverFactory
 * queries from those tables. m_BasicResolvers stores one object per name, and each basic getter
 * casts it to the requested interface, so one resolver serves every role it implements. The custom
 * getters read only their own typed table. Only the after-set lookup combines the two, preferring
 * a custom handler. Every getter is virtual, so a derived factory can change any lookup.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Resolver factory of a definition, filled by its derived class's constructor. A basic
	/// resolver serves every role its interfaces give it; the custom tables add one more resolver
	/// of a single role for the same property name.
	/// </summary>
	public class ResolverFactoryBase : IResolverFactory
	{
		/// <summary>
		/// A stored object that lacks the requested interface makes GetBasic return null rather
		/// than fail; an object implementing only IDefaultResolver gives null from
		/// GetVisibleResolver.
		/// </summary>
		protected Dictionary<string, object> m_BasicResolvers = new Dictionary<string, object>();
		protected Dictionary<string, IDefaultResolver> m_CustomDefaultResolver = new Dictionary<string, IDefaultResolver>();
		protected Dictionary<string, IVisibleResolver> m_CustomVisibleResolver = new Dictionary<string, IVisibleResolver>();
		protected Dictionary<string, IReadOnlyResolver> m_CustomReadOnlyResolver = new Dictionary<string, IReadOnlyResolver>();
		protected Dictionary<string, IValidResolver> m_CustomValidResolver = new Dictionary<string, IValidResolver>();
		protected Dictionary<string, IApplyResolver> m_CustomApplicableResolver = new Dictionary<string, IApplyResolver>();
		protected Dictionary<string, IValuesResolver> m_CustomValuesResolver = new Dictionary<string, IValuesResolver>();
		protected Dictionary<string, IAfterSetValueHandler> m_AfterSetHandlersResolver = new Dictionary<string, IAfterSetValueHandler>();
		/// <summary>
		/// Stays null unless a derived class assigns it, in which case GetContextResolver returns
		/// null.
		/// </summary>
		protected IContextResolver m_ContextResolver;

		public ResolverFactoryBase()
		{
		}

		private T GetBasic<T>(string propName) where T : class
		{
			object resolver;
			// The null check comes first because Dictionary.TryGetValue throws
			// ArgumentNullException on a null key; a null name gets null instead.
			if (propName != null && m_BasicResolvers.TryGetValue(propName, out resolver))
				return resolver as T;
			return null;
		}

		private static T GetCustom<T>(Dictionary<string, T> table, string propName) where T : class
		{
			T resolver;
			// Same null guard as GetBasic; the default comparer makes names match
			// case-sensitively.
			if (propName != null && table.TryGetValue(propName, out resolver))
				return resolver;
			return null;
		}

		#region IResolverFactory Members

		public virtual IContextResolver GetContextResolver()
		{
			return m_ContextResolver;
		}

		/// <summary>
		/// Custom lookups never fall back to the basic table, so a name registered only as basic
		/// gives null here.
		/// </summary>
		public virtual IDefaultResolver GetCustomDefaultResolver(string propName)
		{
			return GetCustom(m_CustomDefaultResolver, propName);
		}

		public virtual IVisibleResolver GetCustomVisibleResolver(string propName)
		{
			return GetCustom(m_CustomVisibleResolver, propName);
		}

		public virtual IReadOnlyResolver GetCustomReadOnlyResolver(string propName)
		{
			return GetCustom(m_CustomReadOnlyResolver, propName);
		}

		public virtual IValidResolver GetCustomValidResolver(string propName)
		{
			return GetCustom(m_CustomValidResolver, propName);
		}

		public virtual IApplyResolver GetCustomApplyResolver(string propName)
		{
			return GetCustom(m_CustomApplicableResolver, propName);
		}

		public virtual IValuesResolver GetCustomValuesResolver(string propName)
		{
			return GetCustom(m_CustomValuesResolver, propName);
		}

		/// <summary>
		/// The registered after-set handler, else the basic resolver when it is one.
		/// </summary>
		public virtual IAfterSetValueHandler GetOnAfterSetValueHandler(string propName)
		{
			// Example: with no "Width" entry in m_AfterSetHandlersResolver and a basic "Width"
			// resolver that implements IAfterSetValueHandler, that basic resolver is returned.
			return GetCustom(m_AfterSetHandlersResolver, propName) ?? GetBasic<IAfterSetValueHandler>(propName);
		}

		/// <summary>
		/// Basic lookups never consult the custom tables.
		/// </summary>
		public virtual IDefaultResolver GetDefaultResolver(string propName)
		{
			return GetBasic<IDefaultResolver>(propName);
		}

		public virtual IVisibleResolver GetVisibleResolver(string propName)
		{
			return GetBasic<IVisibleResolver>(propName);
		}

		public virtual IReadOnlyResolver GetReadOnlyResolver(string propName)
		{
			return GetBasic<IReadOnlyResolver>(propName);
		}

		public virtual IValidResolver GetValidResolver(string propName)
		{
			return GetBasic<IValidResolver>(propName);
		}

		public virtual IApplyResolver GetApplyResolver(string propName)
		{
			return GetBasic<IApplyResolver>(propName);
		}

		public virtual IValuesResolver GetValuesResolver(string propName)
		{
			return GetBasic<IValuesResolver>(propName);
		}

		public virtual IResourceManagerResolver GetResourceManagerResolver(string propName)
		{
			return GetBasic<IResourceManagerResolver>(propName);
		}

		#endregion
	}
}
