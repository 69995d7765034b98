/*
 * Registers four DV_SQLITE properties (HelpKeyword, NAME, LOC and EXTNAM) into a caller's
 * PropDefinitionCollection; unlike the SQL CE and SQL Server loaders, it defines no SCHEMA. Accept
 * sets the context resolver from DV_SQLITEPropertyResolverFactory, then builds, binds and adds
 * each definition. The property names match the keys that the factory's constructor registers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class DV_SQLITEDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Static and shared by all instances, so its resolvers are built once per type.
		/// </summary>
		private static readonly IResolverFactory m_factory = new DV_SQLITEPropertyResolverFactory();
		/// <summary>
		/// Always null, so no definition here has a parent resolver.
		/// </summary>
		private static readonly IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition d;

			// The definition itself gets no DefaultValue; DV_SQLITEHelpKeywordResolver supplies 93
			// and hides the property.
			d = new PropDefinition("HelpKeyword", "System.Int32");
			d.DisplayName = "HelpKeyword";
			d.Description = "HelpKeyword";
			d.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = @"\Dataviews";
			// The list stays empty, so Attributes becomes an empty array; the same goes for the
			// other three definitions.
			List<Attribute> attributesForHELPKEYWORD = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_SQLITE", "HelpKeyword", m_parentResolver, m_factory, false);
			d.Attributes = attributesForHELPKEYWORD.ToArray();
			properties.Add(d);

			d = new PropDefinition("NAME", "System.String");
			d.DisplayName = "Name";
			d.Description = "Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = @"\Dataviews";
			List<Attribute> attributesForNAME = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_SQLITE", "NAME", m_parentResolver, m_factory, false);
			d.Attributes = attributesForNAME.ToArray();
			properties.Add(d);

			d = new PropDefinition("LOC", "System.String");
			d.DisplayName = "Location";
			d.Description = "Location";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = @"\Dataviews";
			List<Attribute> attributesForLOC = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_SQLITE", "LOC", m_parentResolver, m_factory, false);
			d.Attributes = attributesForLOC.ToArray();
			properties.Add(d);

			d = new PropDefinition("EXTNAM", "System.String");
			d.DisplayName = "Use external name";
			d.Description = "Use external name";
			d.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			d.Category = @"\Dataviews";
			// The same value that DV_SQLITEEXTNAMResolver returns as its default.
			d.DefaultValue = "YES";
			List<Attribute> attributesForEXTNAM = new List<Attribute>();
			d.Resolvers.SetResolvers("DV_SQLITE", "EXTNAM", m_parentResolver, m_factory, false);
			d.Attributes = attributesForEXTNAM.ToArray();
			properties.Add(d);
		}
	}
}
