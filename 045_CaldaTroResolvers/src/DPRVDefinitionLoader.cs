/*
 * Registers the property definitions for the DPRV key into a PropDefinitionCollection passed in by
 * the caller. Accept first sets the collection's context resolver from the shared factory. It then
 * builds thirty-six PropDefinition objects one after another. Each gets a name and type name,
 * display text, a converter and a category path, and optionally a default value, flags and
 * attributes, and is added to the collection once configured. Every definition wires its resolvers
 * with the same "DPRV" key, the same static factory and parent resolver, and false, differing only
 * in the property name. Nothing is read back from the collection, and the only state is the two
 * static fields.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Implements IDefinitionLoader through its single Accept method; with no instance fields,
	/// every instance behaves the same and shares the static factory.
	/// </summary>
	public sealed class DPRVDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once by the static initializer and shared by every instance and every Accept
		/// call; it supplies both the collection's context resolver and the factory handed to every
		/// SetResolvers call below.
		/// </summary>
		static IResolverFactory m_factory = new DPRVPropertyResolverFactory();
		/// <summary>
		/// Never assigned anywhere in this class, so every SetResolvers call below receives null as
		/// its parent resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;
		/// <summary>
		/// Builds fresh definitions on each call. Every block follows the same order: construct,
		/// set display text, converter and category, set an optional default, add flags, set
		/// resolvers, then turn the attribute list into an array; the definition is added to the
		/// collection only after its block closes.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is added, so the context resolver is already on the
			// collection when the first Add runs.
			properties.ContextResolver = m_factory.GetContextResolver();
			// One variable is reused for all definitions; each new PropDefinition replaces the
			// previous one only after that one has been added.
			PropDefinition propDefinition;
			// The braces after each constructor call form a plain statement block, so every block
			// can declare its own local named attributes without clashing with the others. The
			// type is passed as a name string, not a Type, so a misspelt type name is not caught
			// at compile time.
			propDefinition = new PropDefinition("Name", "System.String"); {
				propDefinition.DisplayName = "Name";
				propDefinition.Description = "Name";
				// Converters are named by assembly-qualified string rather than typeof, so the
				// string must spell out the full type and assembly identity exactly.
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				// ShouldSerializeType takes the string "true", not a bool; only Name and
				// Description set it.
				propDefinition.ShouldSerializeType = "true";
				// The doubled backslash in the literal yields a single one, so the category text
				// is \Base properties; later paths such as \DPRV\Output hold two levels separated
				// by a backslash.
				propDefinition.Category = "\\Base properties";
				List<Attribute> attributes;
				// The list starts empty and, for most definitions, nothing is added to it, so
				// Attributes receives an empty array rather than null.
				attributes = new List<Attribute>(); 
				// Flags given an empty string carry meaning by being present; others, such as
				// SpecificationName, also carry a value.
				propDefinition.AddFlag("Specificable", "");
				// Name maps to the specification name ObjName, while Description below maps to
				// ObjDesc.
				propDefinition.AddFlag("SpecificationName", "ObjName");
				propDefinition.AddFlag("AssertSDTProperty", "");
				
				// Vallevan is set on Name, Description and OutputSDT only.
				propDefinition.AddFlag("Vallevan", "");
				// Every SetResolvers call passes the same "DPRV" key, the shared parent resolver
				// and factory, and false. The second argument always equals the name given to the
				// constructor, so renaming a property means changing both strings.
				propDefinition.Resolvers.SetResolvers("DPRV", "Name", m_parentResolver, m_factory, false);
				// Runs last in the block; an attribute has to be added to the list before this
				// line to be included in the array.
				propDefinition.Attributes = attributes.ToArray();
			}
			// Added only once fully configured; each later block follows the same pattern.
			properties.Add(propDefinition);
			// Same shape as Name: the name, display text and specification name differ, and all
			// flags are the same.
			propDefinition = new PropDefinition("Description", "System.String"); {
				propDefinition.DisplayName = "Description";
				propDefinition.Description = "Description";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				propDefinition.ShouldSerializeType = "true";
				propDefinition.Category = "\\Base properties";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.AddFlag("Specificable", "");
				propDefinition.AddFlag("SpecificationName", "ObjDesc");
				propDefinition.AddFlag("AssertSDTProperty", "");
				
				propDefinition.AddFlag("Vallevan", "");
				propDefinition.Resolvers.SetResolvers("DPRV", "Description", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			// First definition under the \DPRV category; unlike the two base properties it adds no
			// flags.
			propDefinition = new PropDefinition("idISWEBSERVICE", "System.Boolean"); {
				propDefinition.DisplayName = "Expose as Web Service";
				propDefinition.Description = "Expose as Web Service";
				propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV";
				// The default is a boxed bool, which matches the declared
				// System.Boolean type.
				propDefinition.DefaultValue = false;
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "idISWEBSERVICE", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DPRV_WSPROTOCOL", "System.String"); {
				propDefinition.DisplayName = "Web Service Protocol";
				propDefinition.Description = "Web Service Protocol";
				// Uses the StandardValuesConverter from the Jalnora properties assembly instead of
				// StringConverter; the default "SOAP" below is a string, matching the declared
				// System.String type.
				propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				
				
				propDefinition.Category = "\\DPRV";
				propDefinition.DefaultValue = "SOAP";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "DPRV_WSPROTOCOL", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("idDPRV_ExposeUsingNativeSoapSupport", "System.String"); {
				propDefinition.DisplayName = "Use Native Soap";
				propDefinition.Description = "Use Native Soap";
				propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				
				
				propDefinition.Category = "\\DPRV";
				// The default is the string "UMPV", matching the System.String type declared for
				// this property.
				propDefinition.DefaultValue = "UMPV";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "idDPRV_ExposeUsingNativeSoapSupport", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			// No DefaultValue is set here, unlike the two protocol-related properties before it.
			propDefinition = new PropDefinition("idDRPV_SOAP_NAMESPACE", "System.String"); {
				propDefinition.DisplayName = "Exposed namespace";
				propDefinition.Description = "Exposed namespace";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "idDRPV_SOAP_NAMESPACE", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			// The property type is a custom reference type whose assembly-qualified name carries a
			// public key token but no Version.
			propDefinition = new PropDefinition("Theme", "CaldaTro.Common.CustomTypes.ThemeWebReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); {
				propDefinition.DisplayName = "Theme";
				propDefinition.Description = "Theme";
				// An empty converter name is given to both reference-typed properties, Theme and
				// OutputSDT.
				propDefinition.ConverterTypeName = "";
				
				
				propDefinition.Category = "\\DPRV";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				// The attribute is built from a descriptor string by CustomAttributeFactory and
				// carries one AllowedType setting; it is the only attribute Theme gets and must be
				// added before Attributes is assigned below.
				attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C804FDBD-7C0B-440d-8527-4316C92649A6),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
				// Theme is Specificable but, unlike Name and Description, has no SpecificationName
				// flag.
				propDefinition.AddFlag("Specificable", "");
				propDefinition.Resolvers.SetResolvers("DPRV", "Theme", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("Signatures", "System.String"); {
				propDefinition.DisplayName = "Signatures";
				propDefinition.Description = "Signatures";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV";
				// The default is the empty string, not null; string properties with no
				// DefaultValue line, such as the exposed namespace, get no default from this
				// loader.
				propDefinition.DefaultValue = "";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "Signatures", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("VALLEVAN_METADATA", "System.String"); {
				propDefinition.DisplayName = "VallevanMetadata";
				propDefinition.Description = "VallevanMetadata";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV";
				propDefinition.DefaultValue = "";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "VALLEVAN_METADATA", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("OBJECT_METADATA", "System.String"); {
				propDefinition.DisplayName = "ObjectMetadata";
				propDefinition.Description = "ObjectMetadata";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV";
				propDefinition.DefaultValue = "";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				// Like Name, Description and Theme, OBJECT_METADATA is Specificable, and it has no
				// SpecificationName.
				propDefinition.AddFlag("Specificable", "");
				propDefinition.Resolvers.SetResolvers("DPRV", "OBJECT_METADATA", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DKL_COMMAND_TIMEOUT", "System.Int32"); {
				propDefinition.DisplayName = "Command Timeout";
				propDefinition.Description = "Command Timeout";
				propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV";
				// The literal 30 boxes as System.Int32, matching the declared type; a long or
				// string literal here would box as a different type.
				propDefinition.DefaultValue = 30;
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "DKL_COMMAND_TIMEOUT", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DKL_READ_UNCOMMITED_DP", "System.String"); {
				propDefinition.DisplayName = "Use Read Uncommited";
				propDefinition.Description = "Use Read Uncommited for SELECT statements";
				propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				
				
				propDefinition.Category = "\\DPRV";
				// Typed as a string with the default "No" rather than as a Boolean, and paired
				// with the standard-values converter.
				propDefinition.DefaultValue = "No";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				// NoSearchable is set on this definition only.
				propDefinition.AddFlag("NoSearchable", "");
				propDefinition.Resolvers.SetResolvers("DPRV", "DKL_READ_UNCOMMITED_DP", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			// The three image properties share one shape: string type, StringConverter, the \DPRV
			// category and an empty-string default; only the name and display text differ.
			propDefinition = new PropDefinition("DKL_IMAGE", "System.String"); {
				propDefinition.DisplayName = "Medium Image";
				propDefinition.Description = "Medium Image";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV";
				propDefinition.DefaultValue = "";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "DKL_IMAGE", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DKL_SMALL_IMAGE", "System.String"); {
				propDefinition.DisplayName = "Small Image";
				propDefinition.Description = "Small Image";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV";
				propDefinition.DefaultValue = "";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "DKL_SMALL_IMAGE", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DKL_BIG_IMAGE", "System.String"); {
				propDefinition.DisplayName = "Big Image";
				propDefinition.Description = "Big Image";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV";
				propDefinition.DefaultValue = "";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "DKL_BIG_IMAGE", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("idINFER_SDT", "System.String"); {
				propDefinition.DisplayName = "Infer Structure";
				propDefinition.Description = "Infer Structure";
				propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				
				
				// Starts the \DPRV\Output group, which also holds OutputSDT, OutputCollection and
				// OutputCollectionName.
				propDefinition.Category = "\\DPRV\\Output";
				// The default is the string idINFER_STRUCTURE_NO, matching the System.String type.
				propDefinition.DefaultValue = "idINFER_STRUCTURE_NO";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "idINFER_SDT", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("OutputSDT", "CaldaTro.Common.CustomTypes.DataProviderOutputReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); {
				propDefinition.DisplayName = "Output";
				propDefinition.Description = "Type";
				propDefinition.ConverterTypeName = "";
				
				
				propDefinition.Category = "\\DPRV\\Output";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				// This descriptor string carries two AllowedType settings, where Theme's carries
				// one.
				attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=447527B5-9210-4523-898B-5DCCB17BE60A,AllowedType=1DB606F2-AF09-4cf9-A3B5-B481519D28F6),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
				propDefinition.AddFlag("Vallevan", "");
				propDefinition.Resolvers.SetResolvers("DPRV", "OutputSDT", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("OutputCollection", "System.Boolean"); {
				propDefinition.DisplayName = "Collection";
				propDefinition.Description = "Collection";
				propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Output";
				// The collection flag defaults to false; OutputCollectionName below has no
				// default.
				propDefinition.DefaultValue = false;
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "OutputCollection", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("OutputCollectionName", "System.String"); {
				propDefinition.DisplayName = "Collection Name";
				propDefinition.Description = "Collection Name";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Output";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "OutputCollectionName", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("idConnectivitySupport", "System.String"); {
				propDefinition.DisplayName = "Connectivity Support";
				propDefinition.Description = "Define if this object works even without network connectivity";
				propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				
				
				propDefinition.Category = "\\DPRV\\Network";
				propDefinition.DefaultValue = "idOnline";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				// Flag values are strings, so "True" here is text to be read by whatever consumes
				// the flag, not a Boolean.
				propDefinition.AddFlag("SerializeDefaultToMetadata", "True");
				propDefinition.Resolvers.SetResolvers("DPRV", "idConnectivitySupport", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("IntegratedSecurityLevel", "System.String"); {
				propDefinition.DisplayName = "Integrated Security Level";
				propDefinition.Description = "Integrated Security Level";
				propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				
				
				propDefinition.Category = "\\DPRV\\Integrated Security";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				// NoCacheDefault appears only here; SerializeToMetadata "false" is also set on the
				// permission prefix below.
				propDefinition.AddFlag("NoCacheDefault", "");
				propDefinition.AddFlag("SerializeToMetadata", "false");
				propDefinition.Resolvers.SetResolvers("DPRV", "IntegratedSecurityLevel", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("IntegratedSecurityPermissionPrefix", "System.String"); {
				propDefinition.DisplayName = "Permission Prefix";
				propDefinition.Description = "Permission Prefix";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Integrated Security";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.AddFlag("SerializeToMetadata", "false");
				propDefinition.Resolvers.SetResolvers("DPRV", "IntegratedSecurityPermissionPrefix", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("IntegratedSecurityObjClientID", "System.String"); {
				propDefinition.DisplayName = "Security Client ID";
				propDefinition.Description = "This property identifies an SD application in GAM. The Client Id can be used by more than one SD application, note that to reuse the Client Id implies that just one application will exist in GAM.";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Integrated Security";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				// Validation is attached by naming a validator type in the UIValidResolver flag;
				// the client secret below names its own validator the same way.
				propDefinition.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientIdUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				// Export "false" is set on exactly three definitions: the client ID, client secret
				// and encryption key.
				propDefinition.AddFlag("Export", "false");
				propDefinition.Resolvers.SetResolvers("DPRV", "IntegratedSecurityObjClientID", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("IntegratedSecurityObjClientSecret", "System.String"); {
				propDefinition.DisplayName = "Security Client Secret";
				propDefinition.Description = "The Client Secret is a key used, in conjuntion with Client Id, to identify and to authorize an application when an user is authenticated.";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Integrated Security";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientSecretUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				propDefinition.AddFlag("Export", "false");
				propDefinition.Resolvers.SetResolvers("DPRV", "IntegratedSecurityObjClientSecret", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("IntegratedSecurityObjClientEncriptionKey", "System.String"); {
				propDefinition.DisplayName = "Security Client Encription Key";
				propDefinition.Description = "Security Client Encription Key";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Integrated Security";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				// IsPasswordAttribute is constructed directly, the only attribute in this loader
				// not built from a descriptor string by CustomAttributeFactory.
				attributes.Add(new IsPasswordAttribute());
				propDefinition.AddFlag("Export", "false");
				propDefinition.Resolvers.SetResolvers("DPRV", "IntegratedSecurityObjClientEncriptionKey", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("ObjAlreadyPrivate", "System.Boolean"); {
				propDefinition.DisplayName = "Was private object";
				propDefinition.Description = "Was private object";
				propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Privacy";
				// Starts the \DPRV\Privacy group; both Boolean privacy properties default to
				// false.
				propDefinition.DefaultValue = false;
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "ObjAlreadyPrivate", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("PrivateObject", "System.Boolean"); {
				propDefinition.DisplayName = "Private object";
				propDefinition.Description = "Private object";
				propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Privacy";
				propDefinition.DefaultValue = false;
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				// PrivateObject maps to the specification name ObjIsPrivate.
				propDefinition.AddFlag("SpecificationName", "ObjIsPrivate");
				propDefinition.Resolvers.SetResolvers("DPRV", "PrivateObject", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("ObjCopyright", "System.String"); {
				propDefinition.DisplayName = "Copyright";
				propDefinition.Description = "Copyright";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Privacy";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "ObjCopyright", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("ObjBuyer", "System.String"); {
				propDefinition.DisplayName = "Buyer";
				propDefinition.Description = "Buyer";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Privacy";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "ObjBuyer", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("ObjPurpose", "System.String"); {
				propDefinition.DisplayName = "Purpose";
				propDefinition.Description = "Purpose";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Privacy";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "ObjPurpose", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String"); {
				propDefinition.DisplayName = "Disabled warnings";
				propDefinition.Description = "Type a space separated list of warning message codes you want to be disabled.";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Warning messages";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				// The Categories flag value Output is separate from the Category path, which here
				// is \DPRV\Warning messages.
				propDefinition.AddFlag("Categories", "Output");
				propDefinition.Resolvers.SetResolvers("DPRV", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("GenerateObject", "System.Boolean"); {
				propDefinition.DisplayName = "GenerateObject";
				propDefinition.Description = "Generate object";
				propDefinition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Miscellaneous";
				// The only Boolean definition whose default is true; idISWEBSERVICE,
				// OutputCollection, ObjAlreadyPrivate and PrivateObject default to false.
				propDefinition.DefaultValue = true;
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				// RedundantValue is set on this definition only.
				propDefinition.AddFlag("RedundantValue", "true");
				propDefinition.Resolvers.SetResolvers("DPRV", "GenerateObject", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DKL_CACHE_PRIORITY", "System.Int32"); {
				propDefinition.DisplayName = "Cache Priority";
				propDefinition.Description = "Cache Priority";
				propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				
				
				propDefinition.Category = "\\DPRV\\Caching";
				// An Int32 property paired with the standard-values converter; the int literal 2
				// boxes as System.Int32, as does the 1 of the next definition.
				propDefinition.DefaultValue = 2;
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "DKL_CACHE_PRIORITY", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DKL_CACHE_FREQUENCY", "System.Int32"); {
				propDefinition.DisplayName = "Data Change Frequency";
				propDefinition.Description = "Data Change Frequency";
				propDefinition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				
				
				propDefinition.Category = "\\DPRV\\Caching";
				propDefinition.DefaultValue = 1;
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "DKL_CACHE_FREQUENCY", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DKL_PERMISSION_BASE_ID", "System.Int32"); {
				propDefinition.DisplayName = "Parmission Base Id";
				propDefinition.Description = "Parmission Base Id";
				propDefinition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Authorization";
				// 2001 is an int literal, so it matches System.Int32; this property uses the plain
				// Int32Converter, not standard values.
				propDefinition.DefaultValue = 2001;
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "DKL_PERMISSION_BASE_ID", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			properties.Add(propDefinition);
			propDefinition = new PropDefinition("DKL_ROLES", "System.String"); {
				propDefinition.DisplayName = "Security";
				propDefinition.Description = "Security Roles";
				propDefinition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				
				
				propDefinition.Category = "\\DPRV\\Authorization";
				propDefinition.DefaultValue = "";
				List<Attribute> attributes;
				attributes = new List<Attribute>(); 
				propDefinition.Resolvers.SetResolvers("DPRV", "DKL_ROLES", m_parentResolver, m_factory, false);
				propDefinition.Attributes = attributes.ToArray();
			}
			// The last definition; after this Add, Accept returns without further changes to the
			// collection.
			properties.Add(propDefinition);
		}
	}
}
