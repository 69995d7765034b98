/*
 * Fills a property definition collection with four definitions for the "DVI_DBFIDX" resolver set,
 * in this order: HelpKeyword, NAME, LOC and EXTNAM. Each definition gets a type name, display
 * text, a converter, a category and its resolvers, and is then added to the collection. The
 * resolvers come from one static factory shared by every loader instance. The same factory also
 * supplies the collection's context resolver.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Reflection;

namespace CaldaTro.Resolvers
{
	public sealed class DVI_DBFIDXDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Built once, when the type is first used. Its constructor registers a resolver under each
		/// property name that Accept passes to SetResolvers.
		/// </summary>
		private static IResolverFactory m_factory = new DVI_DBFIDXPropertyResolverFactory();
		/// <summary>
		/// Stays null because nothing in this class assigns it, so every SetResolvers call below
		/// receives null.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			// Each call to Accept replaces whatever context resolver the collection already had.
			properties.ContextResolver = m_factory.GetContextResolver();
		
			PropDefinition def = null;
			List<Attribute> attrs = null;
			
			def = new PropDefinition("HelpKeyword", typeof(int).FullName);
			def.DisplayName =  "HelpKeyword" ;
			def.Description =  "HelpKeyword" ;
			def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The escaped literal holds one backslash followed by "Dataview index".
			def.Category = "\\Dataview index";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_DBFIDX", "HelpKeyword", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("NAME", typeof(string).FullName);
			def.DisplayName =  "Name" ;
			def.Description =  "Name" ;
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Dataview index";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_DBFIDX", "NAME", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("LOC", typeof(string).FullName);
			def.DisplayName =  "Location" ;
			def.Description =  "Location" ;
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\Dataview index";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_DBFIDX", "LOC", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("EXTNAM", typeof(string).FullName);
			def.DisplayName =  "Use external name" ;
			def.Description =  "Use external name" ;
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\Dataview index";
			// This must match the "YES" that the EXTNAM resolver's GetDefaultValue returns, so
			// change both together.
			def.DefaultValue = "YES";
			attrs = new List<Attribute>();
			def.Resolvers.SetResolvers("DVI_DBFIDX", "EXTNAM", m_parentResolver, m_factory, false);
			def.Attributes = attrs.ToArray();
			properties.Add(def);
			
		}
	}
}
