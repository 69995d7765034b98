/*
 * Fills a property-definition collection with the DV_INFORMIX dataview properties. Accept first
 * installs the context resolver taken from the static factory. It then adds five definitions in a
 * fixed order: HelpKeyword, NAME, LOC, SCHEMA and EXTNAM. Each gets a display name, a description,
 * a converter type name, the "\Dataviews" category and resolvers bound through SetResolvers with
 * the type key "DV_INFORMIX". The five names match the keys DV_INFORMIXPropertyResolverFactory
 * registers in its constructor, so a property added or renamed here needs the same change there.
 */
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	public sealed class DV_INFORMIXDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
    {
		public void Accept(Jalnora.Common.Properties.PropDefinitionCollection properties)
		{
			// Done before the first Add, so the collection has its context resolver before any
			// definition is added.
			properties.ContextResolver = m_factory.GetContextResolver();
			Jalnora.Common.Properties.PropDefinition entry = new Jalnora.Common.Properties.PropDefinition("HelpKeyword", "System.Int32");
			entry.DisplayName = "HelpKeyword";
			entry.Description = "HelpKeyword";
			entry.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			entry.Category = "\\Dataviews";
			List<Attribute> list_entry = new List<Attribute>();
			// The property name passed here is the same key the factory maps to
			// DV_INFORMIXHelpKeywordResolver.
			entry.Resolvers.SetResolvers("DV_INFORMIX", "HelpKeyword", m_parentResolver, m_factory, false);
			// The list is never filled, so the definition gets an empty Attribute array.
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
			entry = new Jalnora.Common.Properties.PropDefinition("NAME", "System.String");
			entry.DisplayName = "Name";
			entry.Description = "Name";
			entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			entry.Category = "\\Dataviews";
			list_entry = new List<Attribute>();
			entry.Resolvers.SetResolvers("DV_INFORMIX", "NAME", m_parentResolver, m_factory, false);
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
			entry = new Jalnora.Common.Properties.PropDefinition("LOC", "System.String");
			entry.DisplayName = "Location";
			entry.Description = "Location";
			entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			entry.Category = "\\Dataviews";
			list_entry = new List<Attribute>();
			entry.Resolvers.SetResolvers("DV_INFORMIX", "LOC", m_parentResolver, m_factory, false);
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
			entry = new Jalnora.Common.Properties.PropDefinition("SCHEMA", "System.String");
			entry.DisplayName = "Schema name";
			entry.Description = "Schema name";
			entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			entry.Category = "\\Dataviews";
			list_entry = new List<Attribute>();
			entry.Resolvers.SetResolvers("DV_INFORMIX", "SCHEMA", m_parentResolver, m_factory, false);
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
			entry = new Jalnora.Common.Properties.PropDefinition("EXTNAM", "System.String");
			entry.DisplayName = "Use external name";
			entry.Description = "Use external name";
			entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			entry.Category = "\\Dataviews";
			// This default agrees with the "YES" returned by
			// DV_INFORMIXEXTNAMResolver.GetDefaultValue and with the first of its two values.
			entry.DefaultValue = "YES";
			list_entry = new List<Attribute>();
			entry.Resolvers.SetResolvers("DV_INFORMIX", "EXTNAM", m_parentResolver, m_factory, false);
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
		}
		/// <summary>
		/// One factory per loader type, created by the static initializer and reused across all
		/// Accept calls.
		/// </summary>
		private static Jalnora.Common.Properties.IResolverFactory m_factory = new DV_INFORMIXPropertyResolverFactory();
		/// <summary>
		/// Stays null and is handed to every SetResolvers call.
		/// </summary>
		private static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;
	}
}
