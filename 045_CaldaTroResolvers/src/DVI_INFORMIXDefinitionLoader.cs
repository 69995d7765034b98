/*
 * Fills a property definition collection with five definitions for the "DVI_INFORMIX" resolver
 * set, in this order: HelpKeyword, NAME, LOC, SCHEMA and EXTNAM. Each definition is given a type
 * name, display text, a converter, a category and its resolvers, and is then added to the
 * collection. All resolvers come from one static factory shared across instances. That factory
 * also provides the collection's context resolver, which is set before any definition is added.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Reflection;

namespace CaldaTro.Resolvers
{
	public sealed class DVI_INFORMIXDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once, on first use of the type. It registers resolvers under exactly the
		/// property name strings passed to SetResolvers below.
		/// </summary>
		private static IResolverFactory m_factory = new DVI_INFORMIXPropertyResolverFactory();
		/// <summary>
		/// Never assigned in this class, so null is what every SetResolvers call receives.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			// Overwrites any context resolver already on the collection each time Accept runs.
			properties.ContextResolver = m_factory.GetContextResolver();
		
			PropDefinition def = null;
			List<Attribute> attrs = null;
			
			def = new PropDefinition("HelpKeyword", typeof(int).FullName);
			def.DisplayName =  "HelpKeyword" ;
			def.Description =  "HelpKeyword" ;
			def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The "\\" escape leaves a single backslash in front of "Dataview index".
			def.Category = "\\Dataview index";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_INFORMIX", "HelpKeyword", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("NAME", typeof(string).FullName);
			def.DisplayName =  "Name" ;
			def.Description =  "Name" ;
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Dataview index";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_INFORMIX", "NAME", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("LOC", typeof(string).FullName);
			def.DisplayName =  "Location" ;
			def.Description =  "Location" ;
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Dataview index";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_INFORMIX", "LOC", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
			// SCHEMA has no counterpart in the DVI_DBFIDX loader. Its resolver is registered in
			// the DVI_INFORMIX factory under the same name.
			def = new PropDefinition("SCHEMA", typeof(string).FullName);
			def.DisplayName =  "Schema name" ;
			def.Description =  "Schema name" ;
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Dataview index";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_INFORMIX", "SCHEMA", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("EXTNAM", typeof(string).FullName);
			def.DisplayName =  "Use external name" ;
			def.Description =  "Use external name" ;
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\Dataview index";
			// Kept equal to the "YES" returned by the EXTNAM resolver's GetDefaultValue, so the
			// two must change together.
			def.DefaultValue = "YES";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_INFORMIX", "EXTNAM", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
		}
	}
}
