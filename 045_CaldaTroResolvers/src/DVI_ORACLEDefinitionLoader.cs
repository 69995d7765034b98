/*
 * Fills a property definition collection with five "DVI_ORACLE" definitions, in this order:
 * HelpKeyword, NAME, LOC, SCHEMA and EXTNAM. Each definition receives a type name, display text, a
 * converter, a category and its resolvers before being added. One static factory, shared by every
 * instance, supplies those resolvers. The same factory also supplies the collection's context
 * resolver, which is assigned before any definition.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Reflection;

namespace CaldaTro.Resolvers
{
	public sealed class DVI_ORACLEDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Constructed once, on first use of the type. Its constructor registers resolvers under
		/// the very property names that Accept passes to SetResolvers.
		/// </summary>
		private static IResolverFactory m_factory = new DVI_ORACLEPropertyResolverFactory();
		/// <summary>
		/// Nothing in this class sets it, so null goes to every SetResolvers call.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			// Replaces any existing context resolver on the collection each time Accept is called.
			properties.ContextResolver = m_factory.GetContextResolver();
		
			PropDefinition def = null;
			List<Attribute> attrs = null;
			
			def = new PropDefinition("HelpKeyword", typeof(int).FullName);
			def.DisplayName =  "HelpKeyword" ;
			def.Description =  "HelpKeyword" ;
			def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// After escaping, this is a single backslash and then "Dataview index".
			def.Category = "\\Dataview index";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_ORACLE", "HelpKeyword", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("NAME", typeof(string).FullName);
			def.DisplayName =  "Name" ;
			def.Description =  "Name" ;
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Dataview index";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_ORACLE", "NAME", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("LOC", typeof(string).FullName);
			def.DisplayName =  "Location" ;
			def.Description =  "Location" ;
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Dataview index";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_ORACLE", "LOC", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
			// The DVI_ORACLE factory registers a matching SCHEMA resolver for this definition.
			def = new PropDefinition("SCHEMA", typeof(string).FullName);
			def.DisplayName =  "Schema name" ;
			def.Description =  "Schema name" ;
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Dataview index";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_ORACLE", "SCHEMA", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("EXTNAM", typeof(string).FullName);
			def.DisplayName =  "Use external name" ;
			def.Description =  "Use external name" ;
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\Dataview index";
			// This mirrors the "YES" returned by the EXTNAM resolver's GetDefaultValue, so both
			// must change together.
			def.DefaultValue = "YES";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_ORACLE", "EXTNAM", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
		}
	}
}
