/*
 * Registers the four property definitions of a menu option in a PropDefinitionCollection: a text
 * description, an object reference, a call type and a numeric option code. Accept first sets the
 * collection's context resolver from the shared static factory. It then builds each PropDefinition
 * in turn, setting display text, converter, category and any default, wires its resolvers under
 * the MNUOPTION key and its own name, and adds it to the collection. The factory and the parent
 * resolver are static, so every loader instance hands the same objects to all four definitions.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class MNUOPTIONDefinitionLoader : IDefinitionLoader
	{
		public void Accept(PropDefinitionCollection properties)
		{
			// Comes from the same static factory that is later passed to every SetResolvers call,
			// so the collection and each of its definitions share one factory.
			properties.ContextResolver = m_factory.GetContextResolver();

			//"idMenuOptionDescription"
			PropDefinition idMenuOptionDescription = new PropDefinition("idMenuOptionDescription", "System.String");
			idMenuOptionDescription.DisplayName = "Description";
			idMenuOptionDescription.Description = "Description";
			idMenuOptionDescription.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			idMenuOptionDescription.Category = "\\MenuOption";
			List<Attribute> idMenuOptionDescriptionAttributes = new List<Attribute>();
			// The property name here repeats the literal given to the constructor; renaming a
			// property means changing both strings, along with the attribute list variable names.
			idMenuOptionDescription.Resolvers.SetResolvers("MNUOPTION", "idMenuOptionDescription", m_parentResolver, m_factory, false);
			// No attributes are added for this definition, so the array attached is empty.
			idMenuOptionDescription.Attributes = idMenuOptionDescriptionAttributes.ToArray();
			properties.Add(idMenuOptionDescription);

			//"idElderenObject"
			PropDefinition idElderenObject = new PropDefinition("idElderenObject", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			idElderenObject.DisplayName = "ElderenObject";
			idElderenObject.Description = "Elderen Object";
			// Unlike the other three definitions, the reference property names no converter type.
			idElderenObject.ConverterTypeName = "";
			idElderenObject.Category = "\\MenuOption";
			List<Attribute> idElderenObjectAttributes = new List<Attribute>();
			// The settings attribute is passed as one string holding six AllowedType entries,
			// AllowNone=false, CreateMissingObject=true and a missing-object namespace, followed
			// by the assembly that holds the attribute type.
			idElderenObjectAttributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=7CA8524C-8B34-44b7-98D9-9821B45B50E5,AllowedType=1DB606F2-AF09-4cf9-A3B5-B481519D28F6,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=198E8EA4-1D49-4c9c-8A9A-417024BAA9D1,AllowedType=497C0353-2904-4b7e-8711-D0CA41AC4460,AllowNone=false,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			idElderenObject.Resolvers.SetResolvers("MNUOPTION", "idElderenObject", m_parentResolver, m_factory, false);
			idElderenObject.Attributes = idElderenObjectAttributes.ToArray();
			properties.Add(idElderenObject);

			//"idMenuOptionCallType"
			PropDefinition idMenuOptionCallType = new PropDefinition("idMenuOptionCallType", "System.String");
			idMenuOptionCallType.DisplayName = "CallType";
			idMenuOptionCallType.Description = "Call Type";
			idMenuOptionCallType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			idMenuOptionCallType.Category = "\\MenuOption";
			idMenuOptionCallType.DefaultValue = "idCall";
			List<Attribute> idMenuOptionCallTypeAttributes = new List<Attribute>();
			idMenuOptionCallType.Resolvers.SetResolvers("MNUOPTION", "idMenuOptionCallType", m_parentResolver, m_factory, false);
			idMenuOptionCallType.Attributes = idMenuOptionCallTypeAttributes.ToArray();
			properties.Add(idMenuOptionCallType);

			//"idMenuOptionCode"
			PropDefinition idMenuOptionCode = new PropDefinition("idMenuOptionCode", "System.Int32");
			idMenuOptionCode.DisplayName = "OptionCode";
			idMenuOptionCode.Description = "Option Code";
			idMenuOptionCode.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			idMenuOptionCode.Category = "\\MenuOption";
			// A boxed int, matching the System.Int32 type given to the constructor.
			idMenuOptionCode.DefaultValue = 1;
			List<Attribute> idMenuOptionCodeAttributes = new List<Attribute>();
			idMenuOptionCode.Resolvers.SetResolvers("MNUOPTION", "idMenuOptionCode", m_parentResolver, m_factory, false);
			idMenuOptionCode.Attributes = idMenuOptionCodeAttributes.ToArray();
			properties.Add(idMenuOptionCode);

		}

		/// <summary>
		/// Shared by all loader instances; it supplies both the context resolver and the factory
		/// handed to each definition.
		/// </summary>
		private static IResolverFactory m_factory = new MNUOPTIONPropertyResolverFactory();
		/// <summary>
		/// Assigned only here, so every SetResolvers call in Accept receives null as the parent
		/// resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
	}
}
