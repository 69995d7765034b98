/*
 * Registers the property definitions for the LNG object kind. Accept first sets the collection's
 * context resolver from the shared factory. It then builds one PropDefinition per property,
 * filling in display text, converter, category and any default. Each definition is bound to the
 * factory and parent resolver under the LNG type key and added to the collection. Both resolver
 * objects are static, so every loader instance and every definition share the same pair.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Resolvers
{
	public sealed class LNGDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// One instance shared by all loaders. It supplies the context resolver and is passed with
		/// each property name to SetResolvers.
		/// </summary>
		private static IResolverFactory m_factory = new LNGPropertyResolverFactory();
		/// <summary>
		/// A single parent resolver handed to every SetResolvers call in this loader.
		/// </summary>
		private static IParentResolver m_parentResolver = new LanguageParentResolver();
		
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, from the same factory that is bound to each
			// property below.
			properties.ContextResolver = m_factory.GetContextResolver();
            
			PropDefinition pdef;
			// Name and Description follow one pattern: a string edited with the standard string
			// converter, filed under the base properties category, with ShouldSerializeType given
			// as the string "true".
			pdef = new PropDefinition("Name", "System.String");
            pdef.DisplayName = "Name";
            pdef.Description = "Name";
            pdef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.ShouldSerializeType = "true";
            pdef.Category = "\\Base properties";
			// A fresh list is made for each definition. Nothing in this loader adds to it, so each
			// definition's Attributes ends up as an empty array.
			List<Attribute> pdefAttributes__ = new List<Attribute>();
// Four flags are attached. SpecificationName carries ObjName here and ObjDesc for Description; the
// other three are passed with an empty value.
pdef.AddFlag("Specificable", "");
			pdef.AddFlag("SpecificationName", "ObjName");
			pdef.AddFlag("AssertSDTProperty", "");
			pdef.AddFlag("Vallevan", "");

			// Binds the definition under type key LNG and the property's own name. The final
			// argument is false for every property in this loader.
			pdef.Resolvers.SetResolvers("LNG", "Name", m_parentResolver, m_factory, false);
			// Copies the list built above into the definition just before it is added.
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

			pdef.Resolvers.SetResolvers("LNG", "Description", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			// Key is an Int32 shown as ObjId and filed under the LNG category rather than base
			// properties. It gets no flags and no default.
			pdef = new PropDefinition("Key", "System.Int32");
            pdef.DisplayName = "ObjId";
            pdef.Description = "ObjId";
            pdef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.Category = "\\LNG";
			pdefAttributes__ = new List<Attribute>();

			pdef.Resolvers.SetResolvers("LNG", "Key", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			// The type is given by assembly-qualified name. The converter name is empty, unlike
			// the string and integer properties around it.
			pdef = new PropDefinition("ParentLanguage", "CaldaTro.Common.CustomTypes.LanguageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            pdef.DisplayName = "Parent language";
            pdef.Description = "Language of which this one is a specialization";
            pdef.ConverterTypeName = "";
            pdef.Category = "\\LNG";
			pdefAttributes__ = new List<Attribute>();

			pdef.Resolvers.SetResolvers("LNG", "ParentLanguage", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			// The ISO codes and the date, time and decimal properties all use the standard-values
			// converter. Each has a string default: EN, US, ENG, 12 and "." in turn.
			pdef = new PropDefinition("ISOLangCode", "System.String");

			pdef.DisplayName = "ISO Language Code";
			pdef.Description = "ISO Language Code";
			pdef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pdef.Category = "\\LNG";
			pdef.DefaultValue = "EN";
			pdefAttributes__ = new List<Attribute>();

			pdef.Resolvers.SetResolvers("LNG", "ISOLangCode", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			pdef = new PropDefinition("ISOCountryCode", "System.String");
		

			pdef.DisplayName = "ISO Country Code";
			pdef.Description = "ISO Country Code";
			pdef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pdef.Category = "\\LNG";
			pdef.DefaultValue = "US";
			pdefAttributes__ = new List<Attribute>();

			pdef.Resolvers.SetResolvers("LNG", "ISOCountryCode", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			// Codepage is an Int32 with no default.
			pdef = new PropDefinition("Codepage", "System.Int32");
            pdef.DisplayName = "Codepage";
            pdef.Description = "ANSI Code Page associated to this language";
            pdef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.Category = "\\LNG";
			pdefAttributes__ = new List<Attribute>();
// Codepage is the only property here flagged RedundantValue with value "true".
pdef.AddFlag("RedundantValue", "true");

			pdef.Resolvers.SetResolvers("LNG", "Codepage", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			// A plain string with the string converter, no default and no flags.
			pdef = new PropDefinition("LanguageLocalization", "System.String");
            pdef.DisplayName = "Language localization";
            pdef.Description = "Language localization";
            pdef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdef.Category = "\\LNG";
			pdefAttributes__ = new List<Attribute>();

			pdef.Resolvers.SetResolvers("LNG", "LanguageLocalization", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			pdef = new PropDefinition("LangDateFormat", "System.String");
		

			pdef.DisplayName = "Date format";
			pdef.Description = "Date format";
			pdef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pdef.Category = "\\LNG";
			pdef.DefaultValue = "ENG";
			pdefAttributes__ = new List<Attribute>();

			pdef.Resolvers.SetResolvers("LNG", "LangDateFormat", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			pdef = new PropDefinition("LangTimeFormat", "System.String");
		

			pdef.DisplayName = "Time format";
			pdef.Description = "Time format";
			pdef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pdef.Category = "\\LNG";
			pdef.DefaultValue = "12";
			pdefAttributes__ = new List<Attribute>();

			pdef.Resolvers.SetResolvers("LNG", "LangTimeFormat", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
			// Last definition added; its default is the single-character string ".".
			pdef = new PropDefinition("LangDecimalPoint", "System.String");
		

			pdef.DisplayName = "Decimal separator";
			pdef.Description = "Decimal separator";
			pdef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pdef.Category = "\\LNG";
			pdef.DefaultValue = ".";
			pdefAttributes__ = new List<Attribute>();

			pdef.Resolvers.SetResolvers("LNG", "LangDecimalPoint", m_parentResolver, m_factory, false);
			pdef.Attributes = pdefAttributes__.ToArray();
			properties.Add(pdef);
		}
	}
}
