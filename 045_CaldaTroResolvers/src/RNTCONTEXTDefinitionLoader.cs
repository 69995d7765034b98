/*
 * Describes the four RNTCONTEXT properties (UserMode, Generator, DataSource and IS_WEB_GEN) to the
 * property framework. Accept first hands the collection the factory's context resolver. It then
 * builds each PropDefinition with its type name, labels, converter, category and default, links it
 * to the per-property resolvers in RNTCONTEXTPropertyResolverFactory, and adds it to the
 * collection. The factory and the null parent resolver are static, so every loader instance and
 * every Accept call share them.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Attributes;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This class for load the RNTCONTEXT properties.
	/// </summary>
	public sealed class RNTCONTEXTDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the class is first used. Its keys match the second argument of each
		/// SetResolvers call below.
		/// </summary>
		private static IResolverFactory m_factory = new RNTCONTEXTPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;

		#region IDefinitionLoader Members

		/// <summary>
		/// This method is in charge of add properties to the passed collection.
		/// NOTE: Every IDefinitionLoader must implement this method to set its properties.
		/// </summary>
		/// <param name="properties">The collection to fill.</param>
		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition prop;

			prop = new PropDefinition("UserMode", "System.Int32");
			prop.DisplayName = "UserMode";
			prop.Description = "UserMode";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\RNTCONTEXT";
			// This is a boxed Int32 0, the same value RNTCONTEXTUserModeResolver returns as its
			// default, so keep the two in step when changing either.
			prop.DefaultValue = 0;
			
			// Each property gets a fresh, empty attribute list, so every Attributes array set in
			// this method is empty.
			List<Attribute> localsAttrs = new List<Attribute>();

			prop.Resolvers.SetResolvers("RNTCONTEXT", "UserMode", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);

			prop = new PropDefinition("Generator", "CaldaTro.Common.CustomTypes.GeneratorCustomAllType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Generator";
			prop.Description = "Generator";
			prop.ConverterTypeName = "";
			prop.Category = "\\RNTCONTEXT";
			// Stored as the string "-1", not as an integer, to match what
			// RNTCONTEXTGeneratorResolver and RNTCONTEXTDataSourceResolver return as their
			// defaults.
			prop.DefaultValue = "-1";
			
			localsAttrs = new List<Attribute>();

			prop.Resolvers.SetResolvers("RNTCONTEXT", "Generator", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);

			prop = new PropDefinition("DataSource", "CaldaTro.Common.CustomTypes.DbmsCustomAllType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "DataSource";
			prop.Description = "DataSource";
			prop.ConverterTypeName = "";
			prop.Category = "\\RNTCONTEXT";
			prop.DefaultValue = "-1";
			
			localsAttrs = new List<Attribute>();

			prop.Resolvers.SetResolvers("RNTCONTEXT", "DataSource", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);

			prop = new PropDefinition("IS_WEB_GEN", "System.Boolean");
			prop.DisplayName = "Is web generator";
			prop.Description = "Is web generator";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\RNTCONTEXT";
			prop.DefaultValue = true;
			
			localsAttrs = new List<Attribute>();

			prop.Resolvers.SetResolvers("RNTCONTEXT", "IS_WEB_GEN", m_parentResolver, m_factory, false);
			prop.Attributes = localsAttrs.ToArray();

			properties.Add(prop);
		}
		#endregion
	}
}
