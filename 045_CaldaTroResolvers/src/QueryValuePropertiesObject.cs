/*
 * Defines one choice property, QueryValueType, for QueryValuePropertiesObject, whose value is
 * either a constant or a business element. The values resolver supplies the two choices and a
 * default. The factory registers that resolver under QueryValueType. The loader's Accept sets the
 * context resolver, then binds and adds a definition that uses StandardValuesConverter.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class QueryValuePropertiesObjectResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;
		
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			return m_ResourceManager;
		}
	}
	
	internal sealed class QueryValuePropertiesObjectQueryValueTypeResolver : QueryValuePropertiesObjectResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// Each entry pairs the stored value with its display text, and GetValueFromName and
		/// GetNameFromValue translate through this table.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("id_constant", "Constant"),
			new ValuesItem("id_queryelement", "BusinessElement")
		};
		
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Matches the first entry here and also the DefaultValue of the definition in Accept,
			// so the two defaults agree.
			value = "id_constant";
			return true;
		}
		
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		
		public new string[] GetDependencies()
		{
			return null;
		}
	}

	public sealed class QueryValuePropertiesObjectPropertyResolverFactory : ResolverFactoryBase
	{
		public QueryValuePropertiesObjectPropertyResolverFactory()
		{
			m_BasicResolvers.Add("QueryValueType", new QueryValuePropertiesObjectQueryValueTypeResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
	
	public sealed class QueryValuePropertiesObjectDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// One factory per AppDomain, built on first use of the loader and shared by every Accept
		/// call; its parent resolver stays null.
		/// </summary>
		private static IResolverFactory m_factory = new QueryValuePropertiesObjectPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;
		
		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			// ShouldSerializeType is set to true here, and the verbatim category string keeps its
			// leading backslash literal.
			PropDefinition definition = new PropDefinition("QueryValueType", "System.String")
			{
				DisplayName = "ValueType",
				Description = "ValueType",
				ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa",
				ShouldSerializeType = "true",
				Category = @"\QueryValuePropertiesObject",
				DefaultValue = "id_constant",
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryValuePropertiesObject", "QueryValueType", m_parentResolver, m_factory, false);
			properties.Add(definition);
		}
	}
}
