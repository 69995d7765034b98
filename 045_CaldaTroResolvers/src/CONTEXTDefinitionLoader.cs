/*
 * Declares four context properties into a definition collection: UserMode, Generator, DataSource
 * and IS_WEB_GEN. Accept first installs the context resolver from a shared static resolver
 * factory. For each property it then builds a PropDefinition with its type name, display text,
 * converter, category and default. It binds the property's resolvers through that same factory
 * under the CONTEXT prefix and appends it. The property names line up with the keys
 * CONTEXTPropertyResolverFactory registers its resolvers under.
 */
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	public sealed class CONTEXTDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once when the type is first used and shared by every Accept call, so all loaded
		/// collections share its resolver instances.
		/// </summary>
		private static IResolverFactory m_factory = new CaldaTro.Resolvers.CONTEXTPropertyResolverFactory();
		/// <summary>
		/// Never assigned, so every property is bound with a null parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
		
		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			
			PropDefinition prop;

			prop = new PropDefinition("UserMode", "System.Int32");

			prop.DisplayName = "UserMode";
			prop.Description = "UserMode";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\CONTEXT";
			
			// A boxed int 1, the same value CONTEXTUserModeResolver returns as its default.
			prop.DefaultValue = 1;
			
			// A fresh empty list is created for each property, so each of the four definitions
			// ends up with an empty attribute array.
			List<Attribute> attributes;
			attributes = new List<Attribute>();

			// All four bindings pass the same prefix, parent, factory and flag; only the property
			// name differs.
			prop.Resolvers.SetResolvers("CONTEXT", "UserMode", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("Generator", "CaldaTro.Common.CustomTypes.GeneratorCustomAllType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");

			prop.DisplayName = "Generator";
			prop.Description = "Generator";
			// An empty converter name is used for the custom-typed properties, whereas the Int32
			// and Boolean properties name a System.ComponentModel converter.
			prop.ConverterTypeName = "";
			prop.Category = "\\CONTEXT";
			
			// The string "-1", not an int, which is also what the Generator and DataSource
			// resolvers return as their default.
			prop.DefaultValue = "-1";
			
			attributes = new List<Attribute>();

			prop.Resolvers.SetResolvers("CONTEXT", "Generator", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("DataSource", "CaldaTro.Common.CustomTypes.DbmsCustomAllType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");

			prop.DisplayName = "DataSource";
			prop.Description = "DataSource";
			prop.ConverterTypeName = "";
			prop.Category = "\\CONTEXT";
			
			prop.DefaultValue = "-1";
			
			attributes = new List<Attribute>();

			prop.Resolvers.SetResolvers("CONTEXT", "DataSource", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("IS_WEB_GEN", "System.Boolean");

			prop.DisplayName = "Is web generator";
			prop.Description = "Is web generator";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\CONTEXT";
			
			prop.DefaultValue = true;
			
			attributes = new List<Attribute>();

			prop.Resolvers.SetResolvers("CONTEXT", "IS_WEB_GEN", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
		}
	}
}
