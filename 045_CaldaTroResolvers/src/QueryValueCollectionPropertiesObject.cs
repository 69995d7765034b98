/*
 * Defines a single string property, Values, for QueryValueCollectionPropertiesObject. The factory
 * registers one basic resolver under that key. The loader's Accept installs the factory's context
 * resolver, then binds and adds the matching definition.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class QueryValueCollectionPropertiesObjectResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Shared by the resolvers derived from this base and created on the first
		/// GetResourceManager call.
		/// </summary>
		private static ResourceManager m_ResourceManager;
		
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			return m_ResourceManager;
		}
	}
	
	/// <summary>
	/// Adds only a GetDependencies that returns null to the resource base, so no other property is
	/// named as a dependency.
	/// </summary>
	internal sealed class QueryValueCollectionPropertiesObjectValuesResolver : QueryValueCollectionPropertiesObjectResourceResolverBase
	{
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	public sealed class QueryValueCollectionPropertiesObjectPropertyResolverFactory : ResolverFactoryBase
	{
		public QueryValueCollectionPropertiesObjectPropertyResolverFactory()
		{
			// The key Values must equal the property name passed to SetResolvers in Accept.
			m_BasicResolvers.Add("Values", new QueryValueCollectionPropertiesObjectValuesResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
	
	public sealed class QueryValueCollectionPropertiesObjectDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the loader type is first used, and shared by every Accept call.
		/// </summary>
		private static IResolverFactory m_factory = new QueryValueCollectionPropertiesObjectPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;
		
		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition definition = new PropDefinition("Values", "System.String")
			{
				DisplayName = "Values",
				Description = "Values",
				ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
				Category = @"\QueryValueCollectionPropertiesObject",
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryValueCollectionPropertiesObject", "Values", m_parentResolver, m_factory, false);
			properties.Add(definition);
		}
	}
}
