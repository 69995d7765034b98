/*
 * Builds the property definitions for a relevant-data item and appends them to a caller-supplied
 * collection. Accept first installs the context resolver of a shared static resolver factory. It
 * then creates one PropDefinition per property in a fixed order: guid, id, name and custom type,
 * then parameter flag, access, length, initial value, constant, dimension, decimals, signed and a
 * data-change event list. Each definition gets display text and a category from Resources, a
 * converter or editor type name, an optional default and an attribute array, and is bound to its
 * resolvers through SetResolvers. That same factory maps each property name to its resolver class
 * in RelevantDataPropertyResolverFactory.
 */
using System;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Storage;
using Jalnora.Common.Resources;
using Jalnora.Architecture.Common.Framework;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.TypeEditors;
using System.ComponentModel.Design;
using BooleanConverter = System.ComponentModel.BooleanConverter;
using GuidConverter = System.ComponentModel.GuidConverter;
using Int32Converter = System.ComponentModel.Int32Converter;
using StringConverter = System.ComponentModel.StringConverter;

namespace CaldaTro.Resolvers
{
	public sealed class RelevantDataDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// A static field, so the factory is built once per type and its constructor's resolver
		/// registration is not repeated on each Accept; every definition below is bound to this one
		/// instance.
		/// </summary>
		private static IResolverFactory m_factory = new RelevantDataPropertyResolverFactory();
		/// <summary>
		/// Stays null; it is passed as the parent resolver to each SetResolvers call below.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Each call appends the same thirteen definitions in the order below to the given
		/// collection.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Indica que tipo de resolver de contexto se ha de utlizar
			properties.ContextResolver = m_factory.GetContextResolver();

			///////////////////////////////////////////////////////////////////
			// Common
			
			PropDefinition def	= new PropDefinition(PropertiesRelevantData.Guid_PROPERTY, typeof(Guid).AssemblyQualifiedName);
			// Display name and description both read the same resource string for most definitions
			// here; only the string key changes from one property to the next.
			def.DisplayName		= Resources.Guid_DESCRIPTION;
			def.Description		= Resources.Guid_DESCRIPTION;
			def.ConverterTypeName	= typeof(GuidConverter).AssemblyQualifiedName;
			def.Category			= Resources.RelevantDataCategory;
			// A fresh attribute list is made for each definition and turned into an array; every
			// list stays empty except the one for the data-change definition.
			List<Attribute> attributes	= new List<Attribute>();
			// Binds the definition's resolvers by provider reference and property name through the
			// shared factory; the trailing false is passed the same way for every property in this
			// loader.
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.Guid_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes	= attributes.ToArray();
			properties.Add(def);

			def						= new PropDefinition(PropertiesRelevantData.Id_PROPERTY, typeof (int).FullName);
			def.DisplayName			= Resources.Id_DESCRIPTION;
			def.Description			= Resources.Id_DESCRIPTION;
			def.ConverterTypeName	= typeof(Int32Converter).AssemblyQualifiedName;
			// ShouldSerializeType is set to the text of bool.TrueString only for the id, name,
			// length, decimals and signed definitions.
			def.ShouldSerializeType = bool.TrueString;
			def.Category			= Resources.RelevantDataCategory;
			attributes				= new List<Attribute>();

			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.Id_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			def						= new PropDefinition(PropertiesRelevantData.Name_PROPERTY, typeof (string).FullName);
			def.DisplayName			= Resources.Name_DESCRIPTION;
			def.Description			= Resources.Name_DESCRIPTION;
			def.ConverterTypeName	= typeof(StringConverter).AssemblyQualifiedName;
			def.ShouldSerializeType = bool.TrueString;
			def.Category			= Resources.RelevantDataCategory;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.Name_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			// The custom-type property takes its type name from the CustomTypeDescriptor for
			// AttCustomType instead of from a CLR type name, and its converter name is left empty.
			def						= new PropDefinition(PropertiesRelevantData.ATTCUSTOMTYPE_PROPERTY, CustomTypeDescriptor.GetDescriptor(typeof(AttCustomType)).TypeName);
			def.DisplayName			= Resources.ATTCUSTOMTYPE_DESCRIPTION;
			def.Description			= Resources.ATTCUSTOMTYPE_DESCRIPTION;
			def.ConverterTypeName	="";
			def.Category			= Resources.RelevantDataCategory;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.ATTCUSTOMTYPE_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);
			////////////////////////////////////////////////////////////


			def						= new PropDefinition(PropertiesRelevantData.PWFAttIsParameter_PROPERTY, typeof(Boolean).FullName);
			def.DisplayName			= Resources.PWFAttIsParameter_DESCRIPTION;
			def.Description			= Resources.PWFAttIsParameter_DESCRIPTION;
			def.ConverterTypeName	= typeof(BooleanConverter).AssemblyQualifiedName;
			def.Category			= Resources.RelevantDataCategory;
			// The defaults set in this loader are repeated in the resolvers' GetDefaultValue
			// methods: true here, In_Out for access, 4 for length, Scalar for dimension, 0 for
			// decimals and false for signed. A change to one of them must therefore be made in
			// both places.
			def.DefaultValue		= true;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.PWFAttIsParameter_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			// Access is declared with a string type and StandardValuesConverter, while its default
			// is a PWFAttParamAccessType member; RelevantDataPWFAttParamAccessResolver maps those
			// members to and from their names.
			def						= new PropDefinition(PropertiesRelevantData.PWFAttParamAccess_PROPERTY, typeof(string).FullName);
			def.DisplayName			= Resources.PWFAttParamAccess_DESCRIPTION;
			def.Description			= Resources.PWFAttParamAccess_DESCRIPTION;
			def.ConverterTypeName	= typeof(StandardValuesConverter).AssemblyQualifiedName;
			def.Category			= Resources.RelevantDataCategory;
			def.DefaultValue		= PWFAttParamAccessType.In_Out;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.PWFAttParamAccess_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			def						= new PropDefinition(PropertiesRelevantData.Length_PROPERTY, typeof(Int32).FullName);
			def.DisplayName			= Resources.Length_DESCRIPTION;
			def.Description			= Resources.Length_DESCRIPTION;
			def.ConverterTypeName	= typeof(Int32Converter).AssemblyQualifiedName;
			def.ShouldSerializeType = bool.TrueString;
			def.Category			= Resources.RelevantDataCategory;
			// Length defaults to 4, the same value RelevantDataLengthResolver returns.
			def.DefaultValue		= 4;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.Length_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			// The initial value is plain text with no default, and its resolver supplies none
			// either.
			def						= new PropDefinition(PropertiesRelevantData.PWFAttInitValue_PROPERTY, typeof(String).FullName);
			def.DisplayName			= Resources.PWFAttInitValue_DESCRIPTION;
			def.Description			= Resources.PWFAttInitValue_DESCRIPTION;
			def.ConverterTypeName	= typeof(StringConverter).AssemblyQualifiedName;
			def.Category			= Resources.RelevantDataCategory;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.PWFAttInitValue_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			// The constant flag has a Boolean converter but no default value, either in this
			// definition or in its resolver.
			def						= new PropDefinition(PropertiesRelevantData.PWFAttConst_PROPERTY, typeof(Boolean).FullName);
			def.DisplayName			= Resources.PWFAttConst_DESCRIPTION;
			def.Description			= Resources.PWFAttConst_DESCRIPTION;
			def.ConverterTypeName	= typeof(BooleanConverter).AssemblyQualifiedName;
			def.Category			= Resources.RelevantDataCategory;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.PWFAttConst_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			// Dimension follows the same pattern as access: a string type, StandardValuesConverter
			// and an enum default (Scalar) that RelevantDataPWFAttDimResolver maps to a name.
			def						= new PropDefinition(PropertiesRelevantData.PWFAttDim_PROPERTY, typeof(string).FullName);
			def.DisplayName			= Resources.PWFAttDim_DESCRIPTION;
			def.Description			= Resources.PWFAttDim_DESCRIPTION;
			def.ConverterTypeName	= typeof(StandardValuesConverter).AssemblyQualifiedName;
			def.Category			= Resources.RelevantDataCategory;
			def.DefaultValue		= PWFAttributeDim.Scalar;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.PWFAttDim_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			// Decimals and signed both carry defaults here, yet the IsVisible method of each of
			// their resolvers always returns false.
			def						= new PropDefinition(PropertiesRelevantData.Decimals_PROPERTY, typeof(Int32).FullName);
			def.DisplayName			= Resources.Decimals_DESCRIPTION;
			def.Description			= Resources.Decimals_DESCRIPTION;
			def.ConverterTypeName	= typeof(Int32Converter).AssemblyQualifiedName;
			def.ShouldSerializeType = bool.TrueString;
			def.Category			= Resources.RelevantDataCategory;
			def.DefaultValue		= 0;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.Decimals_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			def						= new PropDefinition(PropertiesRelevantData.Signed_PROPERTY, typeof(Boolean).FullName);
			def.DisplayName			= Resources.Signed_DESCRIPTION;
			def.Description			= Resources.Signed_DESCRIPTION;
			def.ConverterTypeName	= typeof(BooleanConverter).AssemblyQualifiedName;
			def.ShouldSerializeType = bool.TrueString;
			def.Category			= Resources.RelevantDataCategory;
			def.DefaultValue		= false;
			attributes				= new List<Attribute>();
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.Signed_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);

			// Both the property type and its UI editor are named by assembly-qualified strings
			// rather than typeof, so renaming or moving those types is not caught at compile time.
			def						= new PropDefinition(PropertiesRelevantData.PWFOnDataChange_PROPERTY, "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName			= Resources.PWFOnDataChange_DESCRIPTION;
			def.Description			= Resources.PWFOnDataChange_DESCRIPTION;
			def.EditorTypeName		= "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			def.ConverterTypeName	= "";
			// This is the only definition placed in the events-handling category rather than the
			// general relevant-data category.
			def.Category			= Resources.RelevantDataCategory_GXSpec_EventsHandling;
			attributes				= new List<Attribute>();
			// This is the only non-empty attribute list; CustomAttributeFactory builds the
			// attribute from its textual form, including its named settings.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.Resolvers.SetResolvers(PropertiesRelevantData.PROVIDERREFERENCE, PropertiesRelevantData.PWFOnDataChange_PROPERTY, m_parentResolver, m_factory, false);
			def.Attributes			= attributes.ToArray();
			properties.Add(def);		

		}	
	}
}
