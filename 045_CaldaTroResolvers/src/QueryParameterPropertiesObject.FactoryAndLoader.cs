/*
 * Records which resolvers answer for each property name of a query parameter, then builds the
 * matching property definitions. The loader holds one static factory. Its Accept installs the
 * factory's context resolver, then creates each of fifteen definitions, binds it through
 * SetResolvers under QueryParameterPropertiesObject and adds it. Binding is by name, so each key
 * the factory registers must equal exactly the property name the loader passes. Each of the
 * fifteen has a basic resolver, and some also have custom default, validity or after-set entries.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Maps each property name of a query parameter to its resolvers. Basic resolvers are built
	/// here. Default, validity and after-set handlers come from Jalnora.GXplorer.Common and are
	/// loaded by type name at run time, so a renamed or missing type there only fails when this
	/// factory is constructed.
	/// </summary>
	public sealed class QueryParameterPropertiesObjectPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Fills four tables keyed by property name: basic resolvers for all fifteen properties
		/// and, for some, a custom default resolver, a custom validity resolver or an after-set
		/// handler loaded by type name. Each loaded instance is cast to its interface, so a type
		/// that does not implement it fails here with InvalidCastException.
		/// </summary>
		public QueryParameterPropertiesObjectPropertyResolverFactory()
		{
			m_BasicResolvers.Add("Name", new QueryParameterPropertiesObjectNameResolver());
			m_BasicResolvers.Add("Description", new QueryParameterPropertiesObjectDescriptionResolver());
			// Besides its basic resolver, QueryParameterBasedOn gets only this after-set handler,
			// with no custom default or validity entry.
			m_AfterSetHandlersResolver.Add("QueryParameterBasedOn", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.Handlers.QParamBasedOnHandler,  Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryParameterBasedOn", new QueryParameterPropertiesObjectQueryParameterBasedOnResolver());
			m_BasicResolvers.Add("QUERYPARAMETERCUSTOMTYPE", new QueryParameterPropertiesObjectQUERYPARAMETERCUSTOMTYPEResolver());
			// QUERYPARAMETERCUSTOMTYPE is the only property with entries in all four tables:
			// basic, custom default, custom validity and after-set handler.
			m_CustomDefaultResolver.Add("QUERYPARAMETERCUSTOMTYPE", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QParmCustomTypeDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomValidResolver.Add("QUERYPARAMETERCUSTOMTYPE", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QParmCustomTypeValidResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_AfterSetHandlersResolver.Add("QUERYPARAMETERCUSTOMTYPE", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.Handlers.QParamCustomTypeHandler,  Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// This property has a custom default resolver here, and its definition in Accept also
			// carries DefaultValue DT_NUMERIC, so a change to its default involves both places.
			m_CustomDefaultResolver.Add("QueryParameterDataTypeInternal", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QParmDTypeIntDefResolverDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomValidResolver.Add("QueryParameterDataTypeInternal", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QParmDTypeIntDefResolverValidResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryParameterDataTypeInternal", new QueryParameterPropertiesObjectQueryParameterDataTypeInternalResolver());
			// Length, Decimals, Signed, QueryParmIsCollection, idDATEFORMAT and idHOURFORMAT, like
			// Name and Description, get only a basic resolver. Their only default in this file is
			// the DefaultValue set in Accept, where one is set.
			m_BasicResolvers.Add("Length", new QueryParameterPropertiesObjectLengthResolver());
			m_BasicResolvers.Add("Decimals", new QueryParameterPropertiesObjectDecimalsResolver());
			m_BasicResolvers.Add("Signed", new QueryParameterPropertiesObjectSignedResolver());
			m_BasicResolvers.Add("QueryParmIsCollection", new QueryParameterPropertiesObjectQueryParmIsCollectionResolver());
			m_BasicResolvers.Add("QueryParameterValue", new QueryParameterPropertiesObjectQueryParameterValueResolver());
			m_CustomValidResolver.Add("QueryParameterValue", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QParmValueValidResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomDefaultResolver.Add("QueryParameterValue", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QParmValueDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			// The key QueryParameteValueDate is spelled exactly as in the loader; renaming only
			// one side would leave the definition unmatched with these entries.
			m_BasicResolvers.Add("QueryParameteValueDate", new QueryParameterPropertiesObjectQueryParameteValueDateResolver());
			m_CustomValidResolver.Add("QueryParameteValueDate", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QParmValueDateValidResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomDefaultResolver.Add("QueryParameteValueDate", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QParmValueDateDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QueryParameterValueCollection", new QueryParameterPropertiesObjectQueryParameterValueCollectionResolver());
			// The collection value uses the generic JSON collection validity and default resolvers
			// rather than query-parameter-specific ones.
			m_CustomValidResolver.Add("QueryParameterValueCollection", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.GenericJSONCollectionValidResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomDefaultResolver.Add("QueryParameterValueCollection", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.GenericJSONCollectionDefaultResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_CustomDefaultResolver.Add("QParmBasedOnHasReference", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.GXplorer.Common.Resolvers.QParmBasedOnHasReferenceResolver, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
			m_BasicResolvers.Add("QParmBasedOnHasReference", new QueryParameterPropertiesObjectQParmBasedOnHasReferenceResolver());
			m_BasicResolvers.Add("idDATEFORMAT", new QueryParameterPropertiesObjectidDATEFORMATResolver());
			m_BasicResolvers.Add("idHOURFORMAT", new QueryParameterPropertiesObjectidHOURFORMATResolver());
			// A plain ContextResolverBase, with no property-specific context behavior added here.
			m_ContextResolver = new ContextResolverBase();
		}
	}
	
	public sealed class QueryParameterPropertiesObjectDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Static fields are initialized once per AppDomain before first use, so every type load in
		/// the factory constructor happens then. A failure there surfaces wrapped in
		/// TypeInitializationException, and the loader type stays unusable afterwards.
		/// </summary>
		private static IResolverFactory m_factory = new QueryParameterPropertiesObjectPropertyResolverFactory();
		/// <summary>
		/// Passed as the parent for every property, so none of these definitions is given a parent
		/// resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
		
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver is installed before any definition is added. After that, the
			// definitions go into the collection in the fixed order written below.
			properties.ContextResolver = m_factory.GetContextResolver();
			// One local is reused: each definition is added to the collection before the variable
			// is reassigned. The verbatim category string keeps its leading backslash literal, and
			// all fifteen properties share that category.
			PropDefinition definition = new PropDefinition("Name", "System.String")
			{
				DisplayName = "Name",
				Description = "Name",
				ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
				ShouldSerializeType = "true",
				Category = @"\QueryParameterPropertiesObject",
				Attributes = new List<Attribute>().ToArray()
			};
			// Takes the object name, the property name, the null parent, the factory and a false
			// flag. The property name here is the key that selects this property's entries from
			// the factory's tables.
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "Name", m_parentResolver, m_factory, false);
			properties.Add(definition);
			definition = new PropDefinition("Description", "System.String")
			{
				DisplayName = "Description",
				Description = "Description",
				ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
				ShouldSerializeType = "true",
				Category = @"\QueryParameterPropertiesObject",
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "Description", m_parentResolver, m_factory, false);
			properties.Add(definition);
			// A custom-typed property whose type is named by an assembly-qualified string in
			// Jalnora.GXplorer.Common; ShouldSerializeType is left unset.
			definition = new PropDefinition("QueryParameterBasedOn", "Jalnora.GXplorer.Common.CustomTypes.QueryParameterBasedOn, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")
			{
				DisplayName = "Based On",
				Description = "Based on",
				ConverterTypeName = "",
				Category = @"\QueryParameterPropertiesObject",
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "QueryParameterBasedOn", m_parentResolver, m_factory, false);
			properties.Add(definition);
			// The data type uses a custom type from CaldaTro.Common instead of
			// Jalnora.GXplorer.Common, and ShouldSerializeType is again unset.
			definition = new PropDefinition("QUERYPARAMETERCUSTOMTYPE", "CaldaTro.Common.CustomTypes.AttCustomType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa")
			{
				DisplayName = "Data Type",
				Description = "Data type",
				ConverterTypeName = "",
				Category = @"\QueryParameterPropertiesObject",
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "QUERYPARAMETERCUSTOMTYPE", m_parentResolver, m_factory, false);
			properties.Add(definition);
			// Like idDATEFORMAT and idHOURFORMAT, this uses StandardValuesConverter with a string
			// default and leaves ShouldSerializeType unset.
			definition = new PropDefinition("QueryParameterDataTypeInternal", "System.String")
			{
				DisplayName = "Internal Data Type (String)",
				Description = "Internal Data Type (String)",
				ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa",
				Category = @"\QueryParameterPropertiesObject",
				DefaultValue = "DT_NUMERIC",
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "QueryParameterDataTypeInternal", m_parentResolver, m_factory, false);
			properties.Add(definition);
			// The literal 4 is an int, so it is boxed as System.Int32 to match the declared type
			// name; a literal of another numeric type would box as that type instead.
			definition = new PropDefinition("Length", "System.Int32")
			{
				DisplayName = "Length",
				Description = "Length",
				ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
				ShouldSerializeType = "true",
				Category = @"\QueryParameterPropertiesObject",
				DefaultValue = 4,
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "Length", m_parentResolver, m_factory, false);
			properties.Add(definition);
			// A boxed Int32 of 0, declared the same way as Length.
			definition = new PropDefinition("Decimals", "System.Int32")
			{
				DisplayName = "Decimals",
				Description = "Decimals",
				ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
				ShouldSerializeType = "true",
				Category = @"\QueryParameterPropertiesObject",
				DefaultValue = 0,
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "Decimals", m_parentResolver, m_factory, false);
			properties.Add(definition);
			definition = new PropDefinition("Signed", "System.Boolean")
			{
				DisplayName = "Signed",
				Description = "Signed",
				ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
				ShouldSerializeType = "true",
				Category = @"\QueryParameterPropertiesObject",
				DefaultValue = false,
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "Signed", m_parentResolver, m_factory, false);
			properties.Add(definition);
			definition = new PropDefinition("QueryParmIsCollection", "System.Boolean")
			{
				DisplayName = "Is Collection",
				Description = "Is Collection",
				ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
				ShouldSerializeType = "true",
				Category = @"\QueryParameterPropertiesObject",
				DefaultValue = false,
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "QueryParmIsCollection", m_parentResolver, m_factory, false);
			properties.Add(definition);
			// Value, Date Value and Collection Value are three separate properties, each with its
			// own validity and default entries in the factory.
			definition = new PropDefinition("QueryParameterValue", "System.String")
			{
				DisplayName = "Value",
				Description = "Value",
				ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
				ShouldSerializeType = "true",
				Category = @"\QueryParameterPropertiesObject",
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "QueryParameterValue", m_parentResolver, m_factory, false);
			properties.Add(definition);
			// Declared under QueryParameteValueDate, the same spelling the factory registers.
			definition = new PropDefinition("QueryParameteValueDate", "Jalnora.GXplorer.Common.CustomTypes.QueryParameterValueDate, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")
			{
				DisplayName = "Date Value",
				Description = "Date Value",
				ConverterTypeName = "",
				ShouldSerializeType = "true",
				Category = @"\QueryParameterPropertiesObject",
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "QueryParameteValueDate", m_parentResolver, m_factory, false);
			properties.Add(definition);
			definition = new PropDefinition("QueryParameterValueCollection", "Jalnora.GXplorer.Common.CustomTypes.GenericJSONCollection, Jalnora.GXplorer.Common, PublicKeyToken=6f5bf81c27b6b8aa")
			{
				DisplayName = "Collection Value",
				Description = "Collection Value",
				ConverterTypeName = "",
				ShouldSerializeType = "true",
				Category = @"\QueryParameterPropertiesObject",
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "QueryParameterValueCollection", m_parentResolver, m_factory, false);
			properties.Add(definition);
			// ShouldSerializeType is left unset here, unlike Name, Length or the three value
			// properties.
			definition = new PropDefinition("QParmBasedOnHasReference", "System.Boolean")
			{
				DisplayName = "Internal Based on Has Reference (Bool)",
				Description = "Internal Based on Has Reference (Bool)",
				ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
				Category = @"\QueryParameterPropertiesObject",
				DefaultValue = false,
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "QParmBasedOnHasReference", m_parentResolver, m_factory, false);
			properties.Add(definition);
			// The date and hour formats default to idDATEFORMAT_SHORT and idHOURFORMAT_HOURMIN and
			// have only basic resolvers, so no custom default entry sits beside these values.
			definition = new PropDefinition("idDATEFORMAT", "System.String")
			{
				DisplayName = "Date format",
				Description = "Date format",
				ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa",
				Category = @"\QueryParameterPropertiesObject",
				DefaultValue = "idDATEFORMAT_SHORT",
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "idDATEFORMAT", m_parentResolver, m_factory, false);
			properties.Add(definition);
			definition = new PropDefinition("idHOURFORMAT", "System.String")
			{
				DisplayName = "Hour format",
				Description = "Hour format",
				ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa",
				Category = @"\QueryParameterPropertiesObject",
				DefaultValue = "idHOURFORMAT_HOURMIN",
				Attributes = new List<Attribute>().ToArray()
			};
			definition.Resolvers.SetResolvers("QueryParameterPropertiesObject", "idHOURFORMAT", m_parentResolver, m_factory, false);
			properties.Add(definition);
		}
	}
}
