/*
 * Builds the six property definitions of the IMAGE object type in a fixed order: Name and
 * Description under \Base properties, then the theme and language flags, DefaultImage and
 * DefaultImagePreview under \IMAGE. Accept first sets the collection's context resolver from the
 * shared static factory. It then fills each PropDefinition with type, display text, converter,
 * serialization setting, category and string flags, binds it to resolvers by name through
 * SetResolvers, and adds it. The names passed to SetResolvers are the keys under which
 * IMAGEPropertyResolverFactory registers its resolvers.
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
	public sealed class IMAGEDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Static, so one IMAGEPropertyResolverFactory is built with the class and shared by all
		/// Accept calls.
		/// </summary>
		static IResolverFactory m_factory = new IMAGEPropertyResolverFactory();
		/// <summary>
		/// Never assigned here, so SetResolvers always receives a null parent resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;
		public void Accept(PropDefinitionCollection properties)
		{

			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition property;
			List<System.Attribute> attributes;

		property = new PropDefinition("Name", "System.String");
		property.DisplayName = "Name";
		property.Description = "Name";
		property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		// Given as the string "true", not a bool; the two image entries further down leave it
		// unset.
		property.ShouldSerializeType = "true";
		property.Category = "\\Base properties";
		attributes = new List<System.Attribute>();
		property.AddFlag("Specificable", "");
		// Flags are name and value string pairs: Name uses ObjName here where Description uses
		// ObjDesc, and flags without a value pass an empty string.
		property.AddFlag("SpecificationName", "ObjName");
		property.AddFlag("AssertSDTProperty", "");
		property.AddFlag("Vallevan", "");
		property.Resolvers.SetResolvers("IMAGE", "Name", m_parentResolver, m_factory, false);
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
		property = new PropDefinition("Description", "System.String");
		property.DisplayName = "Description";
		property.Description = "Description";
		property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		property.ShouldSerializeType = "true";
		property.Category = "\\Base properties";
		attributes = new List<System.Attribute>();
		property.AddFlag("Specificable", "");
		property.AddFlag("SpecificationName", "ObjDesc");
		property.AddFlag("AssertSDTProperty", "");
		property.AddFlag("Vallevan", "");
		property.Resolvers.SetResolvers("IMAGE", "Description", m_parentResolver, m_factory, false);
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
		property = new PropDefinition("IsThemeDependant", "System.Boolean");
		property.DisplayName = "Theme Dependant";
		property.Description = "Theme Dependant";
		property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		property.ShouldSerializeType = "true";
		property.Category = "\\IMAGE";
		attributes = new List<System.Attribute>();
		// Both dependency flags get the same three flags; their read-only and visibility behaviour
		// comes from the factory's resolvers.
		property.AddFlag("NoCacheDefault", "");
		property.AddFlag("OnlyDefault", "");
		property.AddFlag("ForceSerialization", "true");
		property.Resolvers.SetResolvers("IMAGE", "IsThemeDependant", m_parentResolver, m_factory, false);
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
		property = new PropDefinition("IsLanguageDependant", "System.Boolean");
		property.DisplayName = "Language Dependant";
		property.Description = "Language Dependant";
		property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		property.ShouldSerializeType = "true";
		property.Category = "\\IMAGE";
		attributes = new List<System.Attribute>();
		property.AddFlag("NoCacheDefault", "");
		property.AddFlag("OnlyDefault", "");
		property.AddFlag("ForceSerialization", "true");
		property.Resolvers.SetResolvers("IMAGE", "IsLanguageDependant", m_parentResolver, m_factory, false);
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
		// The value type is an assembly-qualified name from CaldaTro.Common, and the converter
		// name is left empty for this entry and the next.
		property = new PropDefinition("DefaultImage", "CaldaTro.Common.ImageItem, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
		property.DisplayName = "DefaultImage";
		property.Description = "DefaultImage";
		property.ConverterTypeName = "";
		property.Category = "\\IMAGE";
		attributes = new List<System.Attribute>();
		property.Resolvers.SetResolvers("IMAGE", "DefaultImage", m_parentResolver, m_factory, false);
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
		// Display text differs from the property name here (Default Image, with a space), while
		// DefaultImage above shows its raw name.
		property = new PropDefinition("DefaultImagePreview", "CaldaTro.Common.ImageItemPreview, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
		property.DisplayName = "Default Image";
		property.Description = "Default Image";
		property.ConverterTypeName = "";
		property.Category = "\\IMAGE";
		attributes = new List<System.Attribute>();
		property.Resolvers.SetResolvers("IMAGE", "DefaultImagePreview", m_parentResolver, m_factory, false);
		property.Attributes = attributes.ToArray();	
		properties.Add(property);
	}
	}
}
