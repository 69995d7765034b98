/*
 * Registers the property definitions for the MBR object kind, in the same way as the LNG loader.
 * The collection takes its context resolver from the static MBR factory. Each property is then
 * built, bound to resolvers under the MBR type key, and added. Name, Description and Key repeat
 * the LNG loader's settings with the MBR category. ObjIsStyle, Folder, Theme and STD_FUNC_OBJECT
 * are specific to this kind.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	public sealed class MBRDefinitionLoader : IDefinitionLoader
	{
		private static IResolverFactory m_factory = new MBRPropertyResolverFactory();
		/// <summary>
		/// Null, so every SetResolvers call in this loader receives no parent resolver, unlike the
		/// LNG loader.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
		
		public void Accept(PropDefinitionCollection properties)
		{
			// Taken from the same static factory that every property below is bound to.
			properties.ContextResolver = m_factory.GetContextResolver();
            
			PropDefinition pdef;
			pdef = new PropDefinition("Name", "System.String");
            pdef.DisplayName = "Name";
            pdef.Description = "Name";
            pdef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.ShouldSerializeType = "true";
            pdef.Category = "\\Base properties";
			List<Attribute> pdefAttributes__ = new List<Attribute>();
pdef.AddFlag("Specificable", "");
			pdef.AddFlag("SpecificationName", "ObjName");
			pdef.AddFlag("AssertSDTProperty", "");
			pdef.AddFlag("Vallevan", "");

			pdef.Resolvers.SetResolvers("MBR", "Name", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			pdef = new PropDefinition("Description", "System.String");
            pdef.DisplayName = "Description";
            pdef.Description = "Description";
            pdef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.ShouldSerializeType = "true";
            pdef.Category = "\\Base properties";
			pdefAttributes__ = new List<Attribute>();
pdef.AddFlag("Specificable", "");
			pdef.AddFlag("SpecificationName", "ObjDesc");
			pdef.AddFlag("AssertSDTProperty", "");
			pdef.AddFlag("Vallevan", "");

			pdef.Resolvers.SetResolvers("MBR", "Description", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			pdef = new PropDefinition("Key", "System.Int32");
            pdef.DisplayName = "ObjId";
            pdef.Description = "ObjId";
            pdef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.Category = "\\MBR";
			pdefAttributes__ = new List<Attribute>();

			pdef.Resolvers.SetResolvers("MBR", "Key", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			// A Boolean shown as IsStyle with the standard boolean converter.
			pdef = new PropDefinition("ObjIsStyle", "System.Boolean");
            pdef.DisplayName = "IsStyle";
            pdef.Description = "IsStyle";
            pdef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.Category = "\\MBR";
			// Boxed bool false, matching the System.Boolean type. MBRObjIsStyleResolver also
			// reports false as its default.
			pdef.DefaultValue = false;
			pdefAttributes__ = new List<Attribute>();

			pdef.Resolvers.SetResolvers("MBR", "ObjIsStyle", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			// The type is an object reference given by assembly-qualified name, with an empty
			// converter name and no flags.
			pdef = new PropDefinition("Folder", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            pdef.DisplayName = "Folder";
            pdef.Description = "Folder";
            pdef.ConverterTypeName = "";
            pdef.Category = "\\MBR";
			pdefAttributes__ = new List<Attribute>();

			pdef.Resolvers.SetResolvers("MBR", "Folder", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			pdef = new PropDefinition("Theme", "CaldaTro.Common.CustomTypes.ThemeWebReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pdef.DisplayName = "Theme";
			pdef.Description = "Theme";
			pdef.ConverterTypeName = "";
			pdef.Category = "\\MBR";
			pdefAttributes__ = new List<Attribute>();
// Theme is the only definition in either loader whose attribute list is filled. The factory builds
// one attribute from a string that names the reference-settings attribute type, an AllowedType
// argument and its assembly. It reaches the definition through the ToArray assignment below.
pdefAttributes__.Add(
CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C804FDBD-7C0B-440d-8527-4316C92649A6),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
// Theme's single flag. It lacks the SpecificationName and other flags that Name and Description
// carry.
pdef.AddFlag("Specificable", "");

			pdef.Resolvers.SetResolvers("MBR", "Theme", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			pdef = new PropDefinition("STD_FUNC_OBJECT", "System.String");

			pdef.DisplayName = "Standard Functions";
			pdef.Description = "Standard functions checking";
			pdef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pdef.Category = "\\MBR";
			// UMPV is also the first of the three values listed by MBRSTD_FUNC_OBJECTResolver, and
			// it is the default that resolver reports.
			pdef.DefaultValue = "UMPV";
			pdefAttributes__ = new List<Attribute>();
// STD_FUNC_OBJECT is the only property in these loaders flagged OnlyDefault.
pdef.AddFlag("OnlyDefault", "");

			pdef.Resolvers.SetResolvers("MBR", "STD_FUNC_OBJECT", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
		}
	}
}
