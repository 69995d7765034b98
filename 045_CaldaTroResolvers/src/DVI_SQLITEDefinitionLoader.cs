/*
 * Fills a property definition collection with the four DVI_SQLITE dataview index properties:
 * HelpKeyword, NAME, LOC and EXTNAM. Unlike the sibling loaders it defines no SCHEMA, and its
 * factory registers no SCHEMA resolver either. Each definition gets display text, a converter, a
 * category and a binding to the static DVI_SQLITEPropertyResolverFactory before it is added.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Definition loader for DVI_SQLITE properties
	/// </summary>
	public sealed class DVI_SQLITEDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// The resolver factory
		/// </summary>
		private static IResolverFactory m_factory = new DVI_SQLITEPropertyResolverFactory();

		/// <summary>
		/// The parent resolver
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Accepts the definitions and fills them
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver and every binding draw on one factory, created once by the
			// static field initializer.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition oDef = null;

			// Its resolver hides this property and returns the integer 94 as its default, which
			// suits the Int32 type and converter given here.
			oDef = new PropDefinition("HelpKeyword", "System.Int32");
			oDef.DisplayName = "HelpKeyword";
			oDef.Description = "HelpKeyword";
			oDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			oDef.Category = @"\Dataview index";
			// Each property gets a new, empty list, so its Attributes array is always empty.
			List<System.Attribute> allAttributes = new List<System.Attribute>();
			// The property name matches a key registered in the factory; the parent resolver
			// passed is null.
			oDef.Resolvers.SetResolvers("DVI_SQLITE", "HelpKeyword", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);

			oDef = new PropDefinition("NAME", "System.String");
			oDef.DisplayName = "Name";
			oDef.Description = "Name";
			oDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			oDef.Category = @"\Dataview index";
			allAttributes = new List<System.Attribute>();
			oDef.Resolvers.SetResolvers("DVI_SQLITE", "NAME", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);

			oDef = new PropDefinition("LOC", "System.String");
			oDef.DisplayName = "Location";
			oDef.Description = "Location";
			oDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			oDef.Category = @"\Dataview index";
			allAttributes = new List<System.Attribute>();
			oDef.Resolvers.SetResolvers("DVI_SQLITE", "LOC", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);

			oDef = new PropDefinition("EXTNAM", "System.String");
			oDef.DisplayName = "Use external name";
			oDef.Description = "Use external name";
			oDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			oDef.Category = @"\Dataview index";
			// The same "YES" that the EXTNAM resolver's own GetDefaultValue returns, and one of
			// the two names its GetValues lists.
			oDef.DefaultValue = "YES";
			allAttributes = new List<System.Attribute>();
			oDef.Resolvers.SetResolvers("DVI_SQLITE", "EXTNAM", m_parentResolver, m_factory, false);
			oDef.Attributes = allAttributes.ToArray();
			properties.Add(oDef);
		}
	}
}
