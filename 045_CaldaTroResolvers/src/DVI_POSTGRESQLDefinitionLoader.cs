/*
 * Fills a property definition collection with the five dataview index properties of the
 * DVI_POSTGRESQL type, in the order HelpKeyword, NAME, LOC, SCHEMA, EXTNAM. Each definition
 * receives a type name, display text, a converter, one shared category and a resolver binding
 * before it is added. All bindings use one static DVI_POSTGRESQLPropertyResolverFactory. Its
 * constructor registers a resolver under each of these same names, so a property added here needs
 * a matching registration there.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Definition loader for DVI_POSTGRESQL properties
	/// </summary>
	public sealed class DVI_POSTGRESQLDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// The resolver factory
		/// </summary>
		private static IResolverFactory m_factory = new DVI_POSTGRESQLPropertyResolverFactory();

		/// <summary>
		/// The parent resolver
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Accepts the definitions and fills them
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The collection's context resolver comes from the same static factory that backs
			// every property binding below, so all of them share the one set of resolver instances
			// that factory creates.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition oDef = null;

			oDef = new PropDefinition("HelpKeyword", "System.Int32");
			oDef.DisplayName = "HelpKeyword";
			oDef.Description = "HelpKeyword";
			oDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			oDef.Category = @"\Dataview index";
			// A new empty list per property leaves each definition with an empty Attributes array,
			// since nothing is added before ToArray.
			List<System.Attribute> allAttributes = new List<System.Attribute>();
			// The first argument names the object type, and the second repeats the key under which
			// the factory registered this property's resolver; the parent resolver passed is null.
			oDef.Resolvers.SetResolvers("DVI_POSTGRESQL", "HelpKeyword", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);

			oDef = new PropDefinition("NAME", "System.String");
			oDef.DisplayName = "Name";
			oDef.Description = "Name";
			oDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			oDef.Category = @"\Dataview index";
			allAttributes = new List<System.Attribute>();
			oDef.Resolvers.SetResolvers("DVI_POSTGRESQL", "NAME", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);

			oDef = new PropDefinition("LOC", "System.String");
			oDef.DisplayName = "Location";
			oDef.Description = "Location";
			oDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			oDef.Category = @"\Dataview index";
			allAttributes = new List<System.Attribute>();
			oDef.Resolvers.SetResolvers("DVI_POSTGRESQL", "LOC", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);

			oDef = new PropDefinition("SCHEMA", "System.String");
			oDef.DisplayName = "Schema name";
			oDef.Description = "Schema name";
			oDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			oDef.Category = @"\Dataview index";
			allAttributes = new List<System.Attribute>();
			oDef.Resolvers.SetResolvers("DVI_POSTGRESQL", "SCHEMA", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);

			oDef = new PropDefinition("EXTNAM", "System.String");
			oDef.DisplayName = "Use external name";
			oDef.Description = "Use external name";
			oDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			oDef.Category = @"\Dataview index";
			// Matches the "YES" returned by the EXTNAM resolver's GetDefaultValue, and is one of
			// the two names, YES and NO, that the resolver lists.
			oDef.DefaultValue = "YES";
			allAttributes = new List<System.Attribute>();
			oDef.Resolvers.SetResolvers("DVI_POSTGRESQL", "EXTNAM", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);
		}
	}
}
