/*
 * Defines one string property for the query filter group object: its logic operator. The
 * definition is added to a collection that the caller supplies. A static factory, created once for
 * this type, provides both the collection's context resolver and, through SetResolvers, the
 * resolvers for the property. Accept sets the context resolver first and adds the finished
 * definition last.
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
	public sealed class QueryFilterGroupObjectDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// Every loader instance shares this factory. The factory builds its resolver instances
		/// once, in its constructor.
		/// </summary>
		private static IResolverFactory m_factory = new QueryFilterGroupObjectPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition prop;
			List<Attribute> attributes;

			prop = new PropDefinition("QueryFilterLogicOperator", "System.String");
			prop.DisplayName = "LogicOperator";
			prop.Description =  "Logical operator";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.ShouldSerializeType = "true";
			prop.Category = @"\QueryFilterGroupObject";
			// This is the same identifier that the operator resolver returns as its default and
			// lists first among its values.
			prop.DefaultValue =  "id_AND";
			attributes = new List<Attribute> ();
			prop.Resolvers.SetResolvers (@"QueryFilterGroupObject", @"QueryFilterLogicOperator", m_parentResolver, m_factory, false);			
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
		}
	} 
}
