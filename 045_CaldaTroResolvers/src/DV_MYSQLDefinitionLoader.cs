/*
 * Fills a property-definition collection with the DV_MYSQL dataview properties. Accept takes the
 * context resolver from the static factory and sets it on the collection. It then adds five
 * definitions in order: HelpKeyword, NAME, LOC, SCHEMA and EXTNAM. Each gets display text, a
 * converter type name, the "\Dataviews" category and resolvers bound via SetResolvers under the
 * "DV_MYSQL" key. The names used here are the same keys DV_MYSQLPropertyResolverFactory adds in
 * its constructor, so the two lists must be kept in step when a property changes.
 */
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	public sealed class DV_MYSQLDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
    {
		public void Accept(Jalnora.Common.Properties.PropDefinitionCollection properties)
		{
			// Set ahead of every Add so the collection carries its context resolver from the first
			// definition onward.
			properties.ContextResolver = m_factory.GetContextResolver();
			Jalnora.Common.Properties.PropDefinition entry = new Jalnora.Common.Properties.PropDefinition("HelpKeyword", "System.Int32");
			entry.DisplayName = "HelpKeyword";
			entry.Description = "HelpKeyword";
			entry.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			entry.Category = "\\Dataviews";
			List<Attribute> list_entry = new List<Attribute>();
			// This ties the definition to the resolver registered under "HelpKeyword" in the
			// shared factory.
			entry.Resolvers.SetResolvers("DV_MYSQL", "HelpKeyword", m_parentResolver, m_factory, false);
			// The list is left empty, so each definition's Attributes is a zero-length array.
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
			entry = new Jalnora.Common.Properties.PropDefinition("NAME", "System.String");
			entry.DisplayName = "Name";
			entry.Description = "Name";
			entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			entry.Category = "\\Dataviews";
			list_entry = new List<Attribute>();
			entry.Resolvers.SetResolvers("DV_MYSQL", "NAME", m_parentResolver, m_factory, false);
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
			entry = new Jalnora.Common.Properties.PropDefinition("LOC", "System.String");
			entry.DisplayName = "Location";
			entry.Description = "Location";
			entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			entry.Category = "\\Dataviews";
			list_entry = new List<Attribute>();
			entry.Resolvers.SetResolvers("DV_MYSQL", "LOC", m_parentResolver, m_factory, false);
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
			entry = new Jalnora.Common.Properties.PropDefinition("SCHEMA", "System.String");
			entry.DisplayName = "Schema name";
			entry.Description = "Schema name";
			entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			entry.Category = "\\Dataviews";
			list_entry = new List<Attribute>();
			entry.Resolvers.SetResolvers("DV_MYSQL", "SCHEMA", m_parentResolver, m_factory, false);
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
			entry = new Jalnora.Common.Properties.PropDefinition("EXTNAM", "System.String");
			entry.DisplayName = "Use external name";
			entry.Description = "Use external name";
			entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			entry.Category = "\\Dataviews";
			// Agrees with the "YES" default from DV_MYSQLEXTNAMResolver and with the first entry
			// of its value table.
			entry.DefaultValue = "YES";
			list_entry = new List<Attribute>();
			entry.Resolvers.SetResolvers("DV_MYSQL", "EXTNAM", m_parentResolver, m_factory, false);
			entry.Attributes = list_entry.ToArray();
			properties.Add(entry);
		}
		/// <summary>
		/// Created once by the static initializer; every instance and every Accept call uses this
		/// same factory.
		/// </summary>
		private static Jalnora.Common.Properties.IResolverFactory m_factory = new DV_MYSQLPropertyResolverFactory();
		/// <summary>
		/// Never set, so null reaches every SetResolvers call.
		/// </summary>
		private static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;
	}
}
