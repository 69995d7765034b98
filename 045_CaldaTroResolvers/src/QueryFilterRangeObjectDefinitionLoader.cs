/*
 * Defines the string property QueryFilterRangeOperator for the query filter range object and adds
 * it to a caller-supplied collection. A static factory, built once for this type, supplies the
 * collection's context resolver and, through SetResolvers, the resolvers for the property. The
 * context resolver is set before the definition is built, and the definition is added last.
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
	public sealed class QueryFilterRangeObjectDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// Every loader instance uses this one factory and the resolver objects it builds.
		/// </summary>
		private static IResolverFactory m_factory = new QueryFilterRangeObjectPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition prop;
			List<Attribute> attributes;

			prop = new PropDefinition("QueryFilterRangeOperator", "System.String");
			prop.DisplayName = "Operator";
			prop.Description =  "Operator";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\QueryFilterRangeObject";
			// This is the same identifier that the operator resolver returns as its default and
			// lists first among its values.
			prop.DefaultValue =  "id_EQ";
			attributes = new List<Attribute> ();
			prop.Resolvers.SetResolvers (@"QueryFilterRangeObject", @"QueryFilterRangeOperator", m_parentResolver, m_factory, false);			
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
		}
	} 
}
