/*
 * Builds the property definitions for the IDX object type. Accept first attaches the factory's
 * context resolver to the collection, then creates six PropDefinition entries in a fixed order:
 * HelpKeyword, storage area, initial size, first extent, next extents percentage and minimum
 * extents. Each entry gets a type name, display text, a converter name, the \IDX category and an
 * empty attribute array. It is then bound through SetResolvers to the shared static factory, whose
 * resolver table uses the same keys.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework;
using Jalnora.Architecture.Common.Framework;
using CaldaTro.Common.Expressions;
using CaldaTro.Common.Types;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Visible;

namespace CaldaTro.Resolvers
{
	public sealed class IDXDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// One factory instance, created with the class, is shared by every loader instance and
		/// every Accept call. Its constructor fills the resolver table that is looked up by the
		/// names passed to SetResolvers.
		/// </summary>
		static IResolverFactory m_factory = new IDXPropertyResolverFactory();
		/// <summary>
		/// Never assigned in this class, so every SetResolvers call below passes a null parent
		/// resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;
		public void Accept(PropDefinitionCollection properties)
		{

			// Set before any definition is added, so the collection already carries the factory's
			// context resolver when the six entries arrive.
			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition property;
			List<System.Attribute> attributes;

		property = new PropDefinition("HelpKeyword", "System.Int32");
		property.DisplayName = "HelpKeyword";
		property.Description = "HelpKeyword";
		// Assembly-qualified converter type name kept as a string; Int32Converter and
		// StringConverter match the declared System.Int32 and System.String value types.
		property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		property.Category = "\\IDX";
		attributes = new List<System.Attribute>();
		// The second argument must match a key registered in IDXPropertyResolverFactory, such as
		// HelpKeyword or IDXSTOAREA; the trailing false is the same for all six properties.
		property.Resolvers.SetResolvers("IDX", "HelpKeyword", m_parentResolver, m_factory, false);
		// The list is never filled, so each definition gets an empty Attribute array.
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
		property = new PropDefinition("IDXSTOAREA", "System.String");
		property.DisplayName = "Storage area";
		property.Description = "Storage area";
		property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		property.Category = "\\IDX";
		attributes = new List<System.Attribute>();
		property.Resolvers.SetResolvers("IDX", "IDXSTOAREA", m_parentResolver, m_factory, false);
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
		property = new PropDefinition("IDXINISIZE", "System.Int32");
		property.DisplayName = "Initial size";
		property.Description = "Initial size";
		property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		property.Category = "\\IDX";
		attributes = new List<System.Attribute>();
		property.Resolvers.SetResolvers("IDX", "IDXINISIZE", m_parentResolver, m_factory, false);
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
		property = new PropDefinition("IDXFEXTENT", "System.Int32");
		property.DisplayName = "First extent size";
		property.Description = "First extent size";
		property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		property.Category = "\\IDX";
		attributes = new List<System.Attribute>();
		property.Resolvers.SetResolvers("IDX", "IDXFEXTENT", m_parentResolver, m_factory, false);
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
		property = new PropDefinition("IDXNEXTENT", "System.Int32");
		property.DisplayName = "Next extents percentage increase";
		property.Description = "Next extents percentage increase";
		property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		property.Category = "\\IDX";
		attributes = new List<System.Attribute>();
		property.Resolvers.SetResolvers("IDX", "IDXNEXTENT", m_parentResolver, m_factory, false);
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
		property = new PropDefinition("IDXMINEXTENT", "System.Int32");
		property.DisplayName = "Minimum number of extents";
		property.Description = "Minimum number of extents";
		property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		property.Category = "\\IDX";
		attributes = new List<System.Attribute>();
		property.Resolvers.SetResolvers("IDX", "IDXMINEXTENT", m_parentResolver, m_factory, false);
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
	}
	}
}
