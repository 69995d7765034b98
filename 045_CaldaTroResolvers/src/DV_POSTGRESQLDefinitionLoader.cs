/*
 * Describes five properties of the DV_POSTGRESQL object (HelpKeyword, NAME, LOC, SCHEMA and
 * EXTNAM) and adds them to a caller's PropDefinitionCollection. Accept first installs the context
 * resolver taken from a shared static factory. It then builds each PropDefinition in turn, giving
 * it a type name, display text, a converter type name and the \Dataviews category. Each
 * definition's resolvers are bound by passing the object key, the property name and that factory
 * to SetResolvers. Definitions are added in a fixed order, one per property.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class DV_POSTGRESQLDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once per type by the static initializer, and shared by every loader instance and
		/// by every SetResolvers call below.
		/// </summary>
		private static readonly IResolverFactory m_factory = new DV_POSTGRESQLPropertyResolverFactory();
		/// <summary>
		/// Stays null, so every definition here is bound with no parent resolver.
		/// </summary>
		private static readonly IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			// Done before any definition is added, so the collection already holds the factory's
			// context resolver while the definitions are registered.
			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition d;

			d = new PropDefinition("HelpKeyword", "System.Int32");
			d.DisplayName = "HelpKeyword";
			d.Description = "HelpKeyword";
			d.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = @"\Dataviews";
			// Nothing is added to this list, so Attributes receives an empty array; the same holds
			// for each list below.
			List<Attribute> attributesForHELPKEYWORD = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_POSTGRESQL", "HelpKeyword", m_parentResolver, m_factory, false);
			d.Attributes = attributesForHELPKEYWORD.ToArray();
			properties.Add(d);

			d = new PropDefinition("NAME", "System.String");
			d.DisplayName = "Name";
			d.Description = "Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = @"\Dataviews";
			List<Attribute> attributesForNAME = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_POSTGRESQL", "NAME", m_parentResolver, m_factory, false);
			d.Attributes = attributesForNAME.ToArray();
			properties.Add(d);

			d = new PropDefinition("LOC", "System.String");
			d.DisplayName = "Location";
			d.Description = "Location";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = @"\Dataviews";
			List<Attribute> attributesForLOC = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_POSTGRESQL", "LOC", m_parentResolver, m_factory, false);
			d.Attributes = attributesForLOC.ToArray();
			properties.Add(d);

			d = new PropDefinition("SCHEMA", "System.String");
			d.DisplayName = "Schema name";
			d.Description = "Schema name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = @"\Dataviews";
			List<Attribute> attributesForSCHEMA = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_POSTGRESQL", "SCHEMA", m_parentResolver, m_factory, false);
			d.Attributes = attributesForSCHEMA.ToArray();
			properties.Add(d);

			d = new PropDefinition("EXTNAM", "System.String");
			d.DisplayName = "Use external name";
			d.Description = "Use external name";
			// EXTNAM is the one definition that uses the StandardValuesConverter from
			// Jalnora.Common.Properties instead of a System.ComponentModel converter. It is also
			// the only one given a DefaultValue ("YES").
			d.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			d.Category = @"\Dataviews";
			d.DefaultValue = "YES";
			List<Attribute> attributesForEXTNAM = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_POSTGRESQL", "EXTNAM", m_parentResolver, m_factory, false);
			d.Attributes = attributesForEXTNAM.ToArray();
			properties.Add(d);
		}
	}
}
