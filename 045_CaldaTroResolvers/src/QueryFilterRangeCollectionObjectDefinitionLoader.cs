/*
 * Defines one string property for the query filter range collection object: its logic operator.
 * The definition is added to a caller-supplied collection. A static factory, built once for this
 * type, supplies the collection's context resolver and the resolvers attached through
 * SetResolvers. Accept sets the context resolver before building the definition and adds the
 * definition at the end.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Properties.Attributes;
using Jalnora.Common.Properties.Attributes.Standard;
using Jalnora.Common.Properties.Controls;
using Jalnora.Common.Properties.Kernel;
using Jalnora.Common.Properties.Layout;
using Jalnora.Common.Properties.Renderer;
using Jalnora.Common.Properties.Templates;
using CaldaTro.Common.Types;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{   
	[CLSCompliant(false)]
	public sealed class QueryFilterRangeCollectionObjectDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// All loader instances share this one factory and the resolver objects it creates.
		/// </summary>
		private static IResolverFactory m_factory = new QueryFilterRangeCollectionObjectPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition prop;
			List<Attribute> attributes;

			prop = new PropDefinition("QueryFilterRangeCollectionLogicOperator", "System.String");
			prop.DisplayName = "LogicOperator";
			prop.Description =  "LogicOperator";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\QueryFilterRangeCollectionObject";
			prop.DefaultValue =  "id_AND";
			attributes = new List<Attribute> ();
			// Passes the object name, the property name, the null parent resolver and the factory.
			// The property name is the same key under which the factory registers its resolver.
			prop.Resolvers.SetResolvers (@"QueryFilterRangeCollectionObject", @"QueryFilterRangeCollectionLogicOperator", m_parentResolver, m_factory, false);			
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
		}
	} 
}
