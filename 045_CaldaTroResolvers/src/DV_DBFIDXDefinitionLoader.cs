/*
 * Fills a property-definition collection with the DV_DBFIDX dataview properties. Accept installs
 * the context resolver from the static factory, then adds four definitions in a fixed order:
 * HelpKeyword, NAME, LOC and EXTNAM. Each definition gets a display name, a description, a
 * converter type name, the "\Dataviews" category and resolvers bound through SetResolvers. It is
 * the only loader here without a SCHEMA entry.
 */
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	public sealed class DV_DBFIDXDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
    {
		public void Accept(Jalnora.Common.Properties.PropDefinitionCollection properties)
		{
			// The context resolver is set before any definition is added, so it is in place on the
			// collection for every entry.
			properties.ContextResolver = m_factory.GetContextResolver();
			Jalnora.Common.Properties.PropDefinition entry = new Jalnora.Common.Properties.PropDefinition("HelpKeyword", "System.Int32");
			entry.DisplayName = "HelpKeyword";
			entry.Description = "HelpKeyword";
			entry.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			entry.Category = "\\Dataviews";
			List<Attribute> list_entry = new List<Attribute>();
			// The type key "DV_DBFIDX" and the property name are passed with the shared factory;
			// the parent resolver is always null here.
			entry.Resolvers.SetResolvers("DV_DBFIDX", "HelpKeyword", m_parentResolver, m_factory, false);
			// Nothing is added to the list, so each definition receives a zero-length Attribute
			// array.
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
			entry = new Jalnora.Common.Properties.PropDefinition("NAME", "System.String");
			entry.DisplayName = "Name";
			entry.Description = "Name";
			entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			entry.Category = "\\Dataviews";
			list_entry = new List<Attribute>();
			entry.Resolvers.SetResolvers("DV_DBFIDX", "NAME", m_parentResolver, m_factory, false);
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
			entry = new Jalnora.Common.Properties.PropDefinition("LOC", "System.String");
			entry.DisplayName = "Location";
			entry.Description = "Location";
			entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			entry.Category = "\\Dataviews";
			list_entry = new List<Attribute>();
			entry.Resolvers.SetResolvers("DV_DBFIDX", "LOC", m_parentResolver, m_factory, false);
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
			entry = new Jalnora.Common.Properties.PropDefinition("EXTNAM", "System.String");
			entry.DisplayName = "Use external name";
			entry.Description = "Use external name";
			entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			entry.Category = "\\Dataviews";
			// EXTNAM is the only definition in this loader with a DefaultValue set directly on it.
			entry.DefaultValue = "YES";
			list_entry = new List<Attribute>();
			entry.Resolvers.SetResolvers("DV_DBFIDX", "EXTNAM", m_parentResolver, m_factory, false);
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
		}
		/// <summary>
		/// Built once by the static initializer and shared by every instance and every call to
		/// Accept.
		/// </summary>
		private static Jalnora.Common.Properties.IResolverFactory m_factory = new DV_DBFIDXPropertyResolverFactory();
		/// <summary>
		/// Never assigned, so every SetResolvers call receives null.
		/// </summary>
		private static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;
	}
}
