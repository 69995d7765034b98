/*
 * Registers five DV_SQLSERVER properties (HelpKeyword, NAME, LOC, SCHEMA and EXTNAM) into a
 * caller's PropDefinitionCollection. Accept first sets the collection's context resolver from the
 * shared DV_SQLSERVERPropertyResolverFactory. It then builds each definition with its type name,
 * display text, converter and the \Dataviews category. Each definition's resolvers are bound
 * through SetResolvers with the DV_SQLSERVER key and the property name before the definition is
 * added. The property names must match the keys the factory registers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class DV_SQLSERVERDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Built once by the static initializer; every SetResolvers call below and every loader
		/// instance use this same factory.
		/// </summary>
		private static readonly IResolverFactory m_factory = new DV_SQLSERVERPropertyResolverFactory();
		/// <summary>
		/// Null throughout, so none of these definitions is given a parent resolver.
		/// </summary>
		private static readonly IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition d;

			// No DefaultValue is set here; DV_SQLSERVERHelpKeywordResolver returns 30 and marks
			// the property invisible.
			d = new PropDefinition("HelpKeyword", "System.Int32");
			d.DisplayName = "HelpKeyword";
			d.Description = "HelpKeyword";
			d.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = @"\Dataviews";
			// Never filled, so Attributes is an empty array here and for each later definition.
			List<Attribute> attributesForHELPKEYWORD = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_SQLSERVER", "HelpKeyword", m_parentResolver, m_factory, false);
			d.Attributes = attributesForHELPKEYWORD.ToArray();
			properties.Add(d);

			d = new PropDefinition("NAME", "System.String");
			d.DisplayName = "Name";
			d.Description = "Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = @"\Dataviews";
			List<Attribute> attributesForNAME = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_SQLSERVER", "NAME", m_parentResolver, m_factory, false);
			d.Attributes = attributesForNAME.ToArray();
			properties.Add(d);

			d = new PropDefinition("LOC", "System.String");
			d.DisplayName = "Location";
			d.Description = "Location";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = @"\Dataviews";
			List<Attribute> attributesForLOC = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_SQLSERVER", "LOC", m_parentResolver, m_factory, false);
			d.Attributes = attributesForLOC.ToArray();
			properties.Add(d);

			d = new PropDefinition("SCHEMA", "System.String");
			d.DisplayName = "Schema name";
			d.Description = "Schema name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = @"\Dataviews";
			List<Attribute> attributesForSCHEMA = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_SQLSERVER", "SCHEMA", m_parentResolver, m_factory, false);
			d.Attributes = attributesForSCHEMA.ToArray();
			properties.Add(d);

			d = new PropDefinition("EXTNAM", "System.String");
			d.DisplayName = "Use external name";
			d.Description = "Use external name";
			// Unlike the other definitions, EXTNAM uses the StandardValuesConverter from
			// Jalnora.Common.Properties.
			d.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			d.Category = @"\Dataviews";
			// Matches the "YES" that DV_SQLSERVEREXTNAMResolver returns from GetDefaultValue.
			d.DefaultValue = "YES";
			List<Attribute> attributesForEXTNAM = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_SQLSERVER", "EXTNAM", m_parentResolver, m_factory, false);
			d.Attributes = attributesForEXTNAM.ToArray();
			properties.Add(d);
		}
	}
}
