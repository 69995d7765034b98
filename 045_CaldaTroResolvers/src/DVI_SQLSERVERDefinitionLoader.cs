/*
 * Fills a property definition collection with the five DVI_SQLSERVER dataview index properties in
 * the order HelpKeyword, NAME, LOC, SCHEMA, EXTNAM. For each, a definition is created, given
 * display text, a converter and the shared category, bound to its resolver and added. The bindings
 * all refer to one static DVI_SQLSERVERPropertyResolverFactory, whose constructor registers a
 * resolver under each of these names, so the two lists go together.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Definition loader for DVI_SQLSERVER properties
	/// </summary>
	public sealed class DVI_SQLSERVERDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// The resolver factory
		/// </summary>
		private static IResolverFactory m_factory = new DVI_SQLSERVERPropertyResolverFactory();

		/// <summary>
		/// The parent resolver
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Accepts the definitions and fills them
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Assigned before any definition is added, from the same static factory used by each
			// binding.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition oDef = null;

			// The HelpKeyword resolver hides this property and supplies 40 as its default, an
			// integer that fits the Int32 type and Int32Converter set here.
			oDef = new PropDefinition("HelpKeyword", "System.Int32");
			oDef.DisplayName = "HelpKeyword";
			oDef.Description = "HelpKeyword";
			oDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			oDef.Category = @"\Dataview index";
			// Created empty and never filled, so Attributes ends up as an empty array; the later
			// properties reuse the variable with a fresh list.
			List<System.Attribute> allAttributes = new List<System.Attribute>();
			// Passes the object type plus the property name registered in the factory; the parent
			// resolver is null.
			oDef.Resolvers.SetResolvers("DVI_SQLSERVER", "HelpKeyword", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);

			oDef = new PropDefinition("NAME", "System.String");
			oDef.DisplayName = "Name";
			oDef.Description = "Name";
			oDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			oDef.Category = @"\Dataview index";
			allAttributes = new List<System.Attribute>();
			oDef.Resolvers.SetResolvers("DVI_SQLSERVER", "NAME", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);

			oDef = new PropDefinition("LOC", "System.String");
			oDef.DisplayName = "Location";
			oDef.Description = "Location";
			oDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			oDef.Category = @"\Dataview index";
			allAttributes = new List<System.Attribute>();
			oDef.Resolvers.SetResolvers("DVI_SQLSERVER", "LOC", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);

			oDef = new PropDefinition("SCHEMA", "System.String");
			oDef.DisplayName = "Schema name";
			oDef.Description = "Schema name";
			oDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			oDef.Category = @"\Dataview index";
			allAttributes = new List<System.Attribute>();
			oDef.Resolvers.SetResolvers("DVI_SQLSERVER", "SCHEMA", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);

			oDef = new PropDefinition("EXTNAM", "System.String");
			oDef.DisplayName = "Use external name";
			oDef.Description = "Use external name";
			// This converter works with the EXTNAM resolver, which lists the values YES and NO and
			// defaults to "YES", matching the DefaultValue below.
			oDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			oDef.Category = @"\Dataview index";
			oDef.DefaultValue = "YES";
			allAttributes = new List<System.Attribute>();
			oDef.Resolvers.SetResolvers("DVI_SQLSERVER", "EXTNAM", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);
		}
	}
}
