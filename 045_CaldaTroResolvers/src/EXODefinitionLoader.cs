/*
 * Registers the property definitions of an external object into a PropDefinitionCollection when
 * Accept is called. Accept first installs the context resolver taken from a shared factory, then
 * builds each PropDefinition in turn: property name and type name, display text, converter type
 * name, category path, an optional default and flags, and finally binds its resolvers by calling
 * SetResolvers with the "EXO" key, the property's own name, the static parent resolver and the
 * same factory. The two base properties, Name and Description, are added first. The rest fall
 * under the ExternalObject category and its per-platform subcategories. The factory and parent
 * resolver are static, so every loader instance and every Accept call share them.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	public sealed class EXODefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once when the class is initialized; the same instance supplies the collection's
		/// context resolver and is handed to every SetResolvers call below, so all EXO properties
		/// go through one factory.
		/// </summary>
		private static IResolverFactory m_factory = new EXOPropertyResolverFactory();
		/// <summary>
		/// Never assigned anywhere in this class, so every SetResolvers call in Accept receives
		/// null as the parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Mutates the collection it is given and returns nothing. No check for existing entries is
		/// made here, so what a second call on the same collection does depends on the collection's
		/// Add.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Taken from the same static factory that every SetResolvers call below receives, and
			// set before any definition is added.
			properties.ContextResolver = m_factory.GetContextResolver();

			#region --------------------------- SET BASE PROPERTIES INFO ---------------------------
			// Both the property name and its type are plain strings; the type is named, here
			// System.String, rather than given as a Type object.
			PropDefinition propName = new PropDefinition("Name", "System.String");
			propName.DisplayName = "Name";
			propName.Description = "Name";
			// The converter is named by its full assembly-qualified name with version, culture and
			// public key token, so a mistyped name is not caught at compile time.
			propName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Set as the string "true", not a bool; only Name and Description set
			// ShouldSerializeType in this loader.
			propName.ShouldSerializeType = "true";
			// The doubled backslash in source is a single backslash at run time, giving the path
			// \Base properties; later categories add a second segment, such as
			// \ExternalObject\Soap Information.
			propName.Category = "\\Base properties";
			// Nothing is ever added to this list, so Attributes ends up an empty array; every
			// property below follows the same pattern with its own list.
			List<Attribute> attributesBase = new List<Attribute>();
			// Flags are added as name and value pairs; SpecificationName is the one flag on Name
			// with a non-empty value, ObjName, where Description uses ObjDesc and ExoName uses
			// XmlName.
			propName.AddFlag("Specificable", "");
			propName.AddFlag("SpecificationName", "ObjName");
			propName.AddFlag("AssertSDTProperty", "");
			// The Vallevan flag appears only on Name and Description.
			propName.AddFlag("Vallevan", "");
			// The second argument is the property's own name, repeated for every property in this
			// loader, so a rename has to change both the PropDefinition name and this key; the
			// last argument is false throughout.
			propName.Resolvers.SetResolvers("EXO", "Name", m_parentResolver, m_factory, false);
			// ToArray copies the list, so later changes to the list would not reach the
			// definition.
			propName.Attributes = attributesBase.ToArray();
			properties.Add(propName);

			// Mirrors Name step for step, differing only in the property name, the
			// SpecificationName value and the key given to SetResolvers.
			PropDefinition propDesc = new PropDefinition("Description", "System.String");
			propDesc.DisplayName = "Description";
			propDesc.Description = "Description";
			propDesc.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDesc.ShouldSerializeType = "true";
			propDesc.Category = "\\Base properties";
			// A new list instead of reusing Name's; because Name's array was already copied out,
			// both properties end up with empty arrays either way.
			attributesBase = new List<Attribute>();
			propDesc.AddFlag("Specificable", "");
			propDesc.AddFlag("SpecificationName", "ObjDesc");
			propDesc.AddFlag("AssertSDTProperty", "");
			propDesc.AddFlag("Vallevan", "");
			propDesc.Resolvers.SetResolvers("EXO", "Description", m_parentResolver, m_factory, false);
			propDesc.Attributes = attributesBase.ToArray();
			properties.Add(propDesc);
			#endregion

			// One variable serves every definition in this region; each object is added to the
			// collection before the variable is pointed at a new one, so the collection holds
			// distinct definitions.
			PropDefinition prop;
			#region --------------------------- SET PROPERTIESGROUP INFO ---------------------------
			// Boolean property whose default is a boxed bool false, matching its System.Boolean
			// type name; its only flag is Specificable.
			prop = new PropDefinition("ExoIsSap", "System.Boolean");
			prop.DisplayName = "IsSap";
			prop.Description = "IsSap";
			// The one property here that uses BooleanConverter.
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject";
			prop.DefaultValue = false;
			List<Attribute> attributesExoIsSap = new List<Attribute>();
			prop.AddFlag("Specificable", "");
			prop.Resolvers.SetResolvers("EXO", "ExoIsSap", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoIsSap.ToArray();
			properties.Add(prop);

			// Integer property with a boxed int 0 as default; the default's runtime type matches
			// System.Int32, so changing one without the other puts them out of step.
			prop = new PropDefinition("ExoType", "System.Int32");
			prop.DisplayName = "Type";
			prop.Description = "Type";
			// StandardValuesConverter from Jalnora.Common.Properties is used here and for
			// ExoUseNativeSoap, ExoSessionBeanVersion and ExoSessionBeanJndiProperties; each of
			// those four also sets a default.
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\ExternalObject";
			prop.DefaultValue = 0;
			List<Attribute> attributesExoType = new List<Attribute>();
			prop.AddFlag("Specificable", "");
			prop.Resolvers.SetResolvers("EXO", "ExoType", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoType.ToArray();
			properties.Add(prop);

			// String property without the Specificable flag; its default is the string UMPV, given
			// as is.
			prop = new PropDefinition("ExoUseNativeSoap", "System.String");
			prop.DisplayName = "Use Native Soap";
			prop.Description = "Use Native Soap";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\ExternalObject";
			prop.DefaultValue = "UMPV";
			List<Attribute> attributesExoUseNativeSoap = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoUseNativeSoap", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoUseNativeSoap.ToArray();
			properties.Add(prop);

			// Has no flags and no default; only its resolvers and category set it apart from a
			// bare string property.
			prop = new PropDefinition("ObjNamespace", "System.String");
			prop.DisplayName = "Namespace";
			prop.Description = "Namespace";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject";
			List<Attribute> attributesObjNamespace = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ObjNamespace", m_parentResolver, m_factory, false);
			prop.Attributes = attributesObjNamespace.ToArray();
			properties.Add(prop);

			// ExoImporterVersion and ExoSourceURI both carry Specificable and AssertSDTProperty,
			// but neither SpecificationName nor Vallevan.
			prop = new PropDefinition("ExoImporterVersion", "System.String");
			prop.DisplayName = "ImporterVersion";
			prop.Description = "ImporterVersion";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject";
			List<Attribute> attributesExoImporterVersion = new List<Attribute>();
			prop.AddFlag("Specificable", "");
			prop.AddFlag("AssertSDTProperty", "");
			prop.Resolvers.SetResolvers("EXO", "ExoImporterVersion", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoImporterVersion.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ExoSourceURI", "System.String");
			prop.DisplayName = "SourceURI";
			prop.Description = "SourceURI";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject";
			List<Attribute> attributesExoSourceURI = new List<Attribute>();
			prop.AddFlag("Specificable", "");
			prop.AddFlag("AssertSDTProperty", "");
			prop.Resolvers.SetResolvers("EXO", "ExoSourceURI", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoSourceURI.ToArray();
			properties.Add(prop);

			// The type here is a CaldaTro custom type named with its assembly and public key token
			// but, unlike the converter names, no version.
			prop = new PropDefinition("EXOSTOREPROCEDUREDataStore", "CaldaTro.Common.CustomTypes.DataStoreCategoryReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Data store";
			prop.Description = "Data store";
			// This is the only property in the loader whose converter type name is set to an empty
			// string rather than a converter.
			prop.ConverterTypeName = "";
			prop.Category = "\\ExternalObject";
			// The list takes the generic name attributes instead of one built from the property
			// name, but is used the same way and stays empty.
			List<Attribute> attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "EXOSTOREPROCEDUREDataStore", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Default is the string "2", not a number, since the property's type is System.String.
			prop = new PropDefinition("ExoSessionBeanVersion", "System.String");
			prop.DisplayName = "EJB Version";
			prop.Description = "EJB Version";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\ExternalObject";
			prop.DefaultValue = "2";
			List<Attribute> attributesExoSessionBeanVersion = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoSessionBeanVersion", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoSessionBeanVersion.ToArray();
			properties.Add(prop);

			// The session bean properties from here through the Jndi entries are plain strings
			// under \ExternalObject, with no flags.
			prop = new PropDefinition("ExoSessionBeanHomeInterface", "System.String");
			prop.DisplayName = "EJB Home Object";
			prop.Description = "EJB Home Object";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject";
			List<Attribute> attributesExoSessionBeanHomeInterface = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoSessionBeanHomeInterface", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoSessionBeanHomeInterface.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ExoSessionBeanRemoteInterface", "System.String");
			prop.DisplayName = "EJB Object";
			prop.Description = "EJB Object";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject";
			List<Attribute> attributesExoSessionBeanRemoteInterface = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoSessionBeanRemoteInterface", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoSessionBeanRemoteInterface.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ExoSessionBeanJndiName", "System.String");
			prop.DisplayName = "EJB JNDI Name";
			prop.Description = "EJB JNDI Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject";
			List<Attribute> attributesExoSessionBeanJndiName = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoSessionBeanJndiName", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoSessionBeanJndiName.ToArray();
			properties.Add(prop);

			// String property with the default "No", converted through StandardValuesConverter
			// rather than StringConverter.
			prop = new PropDefinition("ExoSessionBeanJndiProperties", "System.String");
			prop.DisplayName = "Specify JNDI context properties";
			prop.Description = "Specify JNDI context properties";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = "\\ExternalObject";
			prop.DefaultValue = "No";
			List<Attribute> attributesExoSessionBeanJndiProperties = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoSessionBeanJndiProperties", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoSessionBeanJndiProperties.ToArray();
			properties.Add(prop);

			// The four properties that follow share one shape: a string type, StringConverter, no
			// default and no flags, with the JNDI key name appended to ExoSessionBeanJndi in the
			// property name.
			prop = new PropDefinition("ExoSessionBeanJndiINITIAL_CONTEXT_FACTORY", "System.String");
			prop.DisplayName = "INITIAL_CONTEXT_FACTORY";
			prop.Description = "INITIAL_CONTEXT_FACTORY";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject";
			List<Attribute> attributesExoSessionBeanJndiINITIAL_CONTEXT_FACTORY = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoSessionBeanJndiINITIAL_CONTEXT_FACTORY", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoSessionBeanJndiINITIAL_CONTEXT_FACTORY.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ExoSessionBeanJndiPROVIDER_URL", "System.String");
			prop.DisplayName = "PROVIDER_URL";
			prop.Description = "PROVIDER_URL";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject";
			List<Attribute> attributesExoSessionBeanJndiPROVIDER_URL = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoSessionBeanJndiPROVIDER_URL", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoSessionBeanJndiPROVIDER_URL.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ExoSessionBeanJndiSECURITY_PRINCIPAL", "System.String");
			prop.DisplayName = "SECURITY_PRINCIPAL";
			prop.Description = "SECURITY_PRINCIPAL";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject";
			List<Attribute> attributesExoSessionBeanJndiSECURITY_PRINCIPAL = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoSessionBeanJndiSECURITY_PRINCIPAL", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoSessionBeanJndiSECURITY_PRINCIPAL.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ExoSessionBeanJndiSECURITY_CREDENTIALS", "System.String");
			prop.DisplayName = "SECURITY_CREDENTIALS";
			prop.Description = "SECURITY_CREDENTIALS";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject";
			List<Attribute> attributesExoSessionBeanJndiSECURITY_CREDENTIALS = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoSessionBeanJndiSECURITY_CREDENTIALS", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoSessionBeanJndiSECURITY_CREDENTIALS.ToArray();
			properties.Add(prop);

			// First property under the \ExternalObject\Soap Information subcategory;
			// SpecificationName is XmlName here.
			prop = new PropDefinition("ExoName", "System.String");
			prop.DisplayName = "XML Name";
			prop.Description = "XML Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\Soap Information";
			List<Attribute> attributesExoName = new List<Attribute>();
			prop.AddFlag("SpecificationName", "XmlName");
			prop.Resolvers.SetResolvers("EXO", "ExoName", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoName.ToArray();
			properties.Add(prop);

			// The .Net Information group holds ExoNameCSHARP, AssemblyName and
			// ExoConstructorParametersCSHARP.
			prop = new PropDefinition("ExoNameCSHARP", "System.String");
			prop.DisplayName = ".Net External Name";
			prop.Description = ".Net External Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\.Net Information";
			List<Attribute> attributesExoNameCSHARP = new List<Attribute>();
			// The DisplayName flag repeats the DisplayName text; only ExoNameCSHARP,
			// ExoConstructorParametersCSHARP and ExoNameIOS add this flag.
			prop.AddFlag("DisplayName", ".Net External Name");
			prop.Resolvers.SetResolvers("EXO", "ExoNameCSHARP", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoNameCSHARP.ToArray();
			properties.Add(prop);

			// AssemblyName has no Exo prefix in its property name, and neither do PackageName,
			// RequireName or the iOS, Android and BlackBerry names below; the same bare string
			// goes to SetResolvers.
			prop = new PropDefinition("AssemblyName", "System.String");
			prop.DisplayName = "AssemblyName";
			prop.Description = "AssemblyName";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\.Net Information";
			List<Attribute> attributesAssemblyName = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "AssemblyName", m_parentResolver, m_factory, false);
			prop.Attributes = attributesAssemblyName.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ExoConstructorParametersCSHARP", "System.String");
			prop.DisplayName = ".Net Constructor Parameters";
			prop.Description = ".Net Constructor Parameters";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\.Net Information";
			List<Attribute> attributesExoConstructorParametersCSHARP = new List<Attribute>();
			prop.AddFlag("DisplayName", ".Net Constructor Parameters");
			prop.Resolvers.SetResolvers("EXO", "ExoConstructorParametersCSHARP", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoConstructorParametersCSHARP.ToArray();
			properties.Add(prop);

			// The Java Information group holds ExoNameJAVA, PackageName and
			// ExoConstructorParametersJAVA.
			prop = new PropDefinition("ExoNameJAVA", "System.String");
			prop.DisplayName = "Java External Name";
			prop.Description = "Java External Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\Java Information";
			List<Attribute> attributesExoNameJAVA = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoNameJAVA", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoNameJAVA.ToArray();
			properties.Add(prop);

			// Shares the display text External Package Name with AndroidPackageName and
			// BlackBerryPackageName; only the category path tells them apart in a display, while
			// their property names stay distinct.
			prop = new PropDefinition("PackageName", "System.String");
			prop.DisplayName = "External Package Name";
			prop.Description = "External Package Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\Java Information";
			List<Attribute> attributesPackageName = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "PackageName", m_parentResolver, m_factory, false);
			prop.Attributes = attributesPackageName.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ExoConstructorParametersJAVA", "System.String");
			prop.DisplayName = "Java Constructor Parameters";
			prop.Description = "Java Constructor Parameters";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\Java Information";
			List<Attribute> attributesExoConstructorParametersJAVA = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoConstructorParametersJAVA", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoConstructorParametersJAVA.ToArray();
			properties.Add(prop);

			// The Ruby Information group holds ExoNameRuby, RequireName and
			// ExoConstructorParametersRuby.
			prop = new PropDefinition("ExoNameRuby", "System.String");
			prop.DisplayName = "Ruby External Name";
			prop.Description = "Ruby External Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\Ruby Information";
			List<Attribute> attributesExoNameRuby = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoNameRuby", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoNameRuby.ToArray();
			properties.Add(prop);

			// The display text Required file differs from the property name RequireName;
			// SetResolvers still receives the property name.
			prop = new PropDefinition("RequireName", "System.String");
			prop.DisplayName = "Required file";
			prop.Description = "Required file";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\Ruby Information";
			List<Attribute> attributesRequireName = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "RequireName", m_parentResolver, m_factory, false);
			prop.Attributes = attributesRequireName.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("ExoConstructorParametersRuby", "System.String");
			prop.DisplayName = "Ruby Constructor Parameters";
			prop.Description = "Ruby Constructor Parameters";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\Ruby Information";
			List<Attribute> attributesExoConstructorParametersRuby = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoConstructorParametersRuby", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoConstructorParametersRuby.ToArray();
			properties.Add(prop);

			// The iOS Information group holds ExoNameIOS, iOSLibraryName and iOSHeaderFileName.
			prop = new PropDefinition("ExoNameIOS", "System.String");
			prop.DisplayName = "iOS External Name";
			prop.Description = "iOS External Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\iOS Information";
			List<Attribute> attributesExoNameIOS = new List<Attribute>();
			prop.AddFlag("DisplayName", "iOS External Name");
			prop.Resolvers.SetResolvers("EXO", "ExoNameIOS", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoNameIOS.ToArray();
			properties.Add(prop);

			// The property name starts with lowercase iOS, and that exact string is also the
			// SetResolvers key.
			prop = new PropDefinition("iOSLibraryName", "System.String");
			prop.DisplayName = "Library Name";
			prop.Description = "Library Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\iOS Information";
			List<Attribute> attributesiOSLibraryName = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "iOSLibraryName", m_parentResolver, m_factory, false);
			prop.Attributes = attributesiOSLibraryName.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("iOSHeaderFileName", "System.String");
			prop.DisplayName = "Header File Name";
			prop.Description = "Header File Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\iOS Information";
			List<Attribute> attributesiOSHeaderFileName = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "iOSHeaderFileName", m_parentResolver, m_factory, false);
			prop.Attributes = attributesiOSHeaderFileName.ToArray();
			properties.Add(prop);

			// The Android Information group holds ExoNameANDROID and AndroidPackageName.
			prop = new PropDefinition("ExoNameANDROID", "System.String");
			prop.DisplayName = "Android External Name";
			prop.Description = "Android External Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\Android Information";
			List<Attribute> attributesExoNameANDROID = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoNameANDROID", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoNameANDROID.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("AndroidPackageName", "System.String");
			prop.DisplayName = "External Package Name";
			prop.Description = "External Package Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\Android Information";
			List<Attribute> attributesAndroidPackageName = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "AndroidPackageName", m_parentResolver, m_factory, false);
			prop.Attributes = attributesAndroidPackageName.ToArray();
			properties.Add(prop);

			// The BlackBerry Information group holds ExoNameBLACKBERRY and BlackBerryPackageName;
			// BlackBerryPackageName is the last definition added.
			prop = new PropDefinition("ExoNameBLACKBERRY", "System.String");
			prop.DisplayName = "BlackBerry External Name";
			prop.Description = "BlackBerry External Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\BlackBerry Information";
			List<Attribute> attributesExoNameBLACKBERRY = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "ExoNameBLACKBERRY", m_parentResolver, m_factory, false);
			prop.Attributes = attributesExoNameBLACKBERRY.ToArray();
			properties.Add(prop);

			prop = new PropDefinition("BlackBerryPackageName", "System.String");
			prop.DisplayName = "External Package Name";
			prop.Description = "External Package Name";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\ExternalObject\\BlackBerry Information";
			List<Attribute> attributesBlackBerryPackageName = new List<Attribute>();
			prop.Resolvers.SetResolvers("EXO", "BlackBerryPackageName", m_parentResolver, m_factory, false);
			prop.Attributes = attributesBlackBerryPackageName.ToArray();
			properties.Add(prop);
			#endregion

		}
	}

}
