/*
 * Fills a caller-supplied PropDefinitionCollection with a fixed, hard-coded set of property
 * definitions tagged "PRC". Accept first installs a context resolver taken from a class-wide
 * resolver factory. It then builds each definition with the same steps: construct it from a
 * property name and a type name string, set display text, converter, category path and an optional
 * default, attach string flags and attributes, wire its resolvers through the shared factory, and
 * add it. The only state besides the collection is the two static fields, so every call appends
 * one full set of definitions in the order they are written.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;

namespace CaldaTro.Resolvers
{
	#region PRCDefinitionLoader

	/// <summary>
	/// Sealed implementation of IDefinitionLoader whose single instance method does all the work.
	/// It holds no per-instance state, so separate instances behave the same; both fields are
	/// static and shared by every instance.
	/// </summary>
	public sealed class PRCDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Appends the PRC property definitions to the given collection and replaces its context
		/// resolver. A null argument throws on the first statement, before anything is added. The
		/// method never checks whether the collection already holds these names, so calling it
		/// twice on one collection appends every definition a second time.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs before any definition is added, so the collection already has its context
			// resolver when Add is first called. It overwrites any resolver the caller set
			// earlier. The factory is the static one created in the field initializer, which
			// exists before this line can run.
			properties.ContextResolver	= m_factory.GetContextResolver();
			// One local is reused for every definition. Each block starts by assigning a new
			// PropDefinition to it, so setters in a later block never reach an object that has
			// already been added.
			PropDefinition propDef;

			// First of the repeated blocks. The first argument is the property's key and the
			// second is a type name string, not a Type. A misspelled type name is therefore not
			// caught by the compiler.
			propDef						= new PropDefinition("Name", "System.String");
			propDef.DisplayName			= "Name";
			propDef.Description			= "Name";
			// The converter is named by an assembly-qualified string rather than typeof(...).
			// Renaming or moving the converter type still compiles and only breaks wherever this
			// string is later resolved.
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Set only on Name and Description. The value is the string "true", not a bool,
			// because ShouldSerializeType takes text here.
			propDef.ShouldSerializeType	= @"true";
			// Category is a backslash-separated path in a verbatim string, so the backslashes stay
			// literal. This one has a single segment, "Base properties"; later blocks nest deeper.
			propDef.Category				= @"\Base properties";
			// A fresh list per definition collects any Attribute objects. This block adds none, so
			// the array stored at the end is empty.
			List<Attribute> attributes	= new List<Attribute>();
			// Flags are name/value string pairs kept on the definition itself, not in the
			// attribute list. An empty value still records the flag's presence.
			propDef.AddFlag("Specificable", "");
			// Maps this property to "ObjName". The next block gives Description the value
			// "ObjDesc" in the same way, and PrivateObject later uses "ObjIsPrivate".
			propDef.AddFlag("SpecificationName", "ObjName");
			propDef.AddFlag("AssertSDTProperty", "");
			propDef.AddFlag("Vallevan", "");
			// Wires this definition's resolvers using the "PRC" tag, the same property name given
			// to the constructor, the static parent resolver (always null here), the shared
			// factory and false. Each block repeats this call with its own name, so a new block
			// must pass its own key here too.
			propDef.Resolvers.SetResolvers("PRC", "Name", m_parentResolver, m_factory, false);
			// ToArray copies the list at this moment. Anything added to the list afterwards would
			// not reach this definition.
			propDef.Attributes			= attributes.ToArray();
			// Definitions enter the collection in the order these blocks run. Moving a block
			// changes only its position in the sequence, not its content.
			properties.Add(propDef);
			// Mirrors the Name block exactly except for the key, the display text and the
			// "ObjDesc" specification name.
			propDef						= new PropDefinition("Description", "System.String");
			propDef.DisplayName			= "Description";
			propDef.Description			= "Description";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.ShouldSerializeType	= @"true";
			propDef.Category				= @"\Base properties";
			attributes					= new List<Attribute>();
			propDef.AddFlag("Specificable", "");
			propDef.AddFlag("SpecificationName", "ObjDesc");
			propDef.AddFlag("AssertSDTProperty", "");
			propDef.AddFlag("Vallevan", "");
			propDef.Resolvers.SetResolvers("PRC", "Description", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// The key "Key" is shown to users as "ObjId". The key string, not DisplayName, is what
			// SetResolvers receives below.
			propDef						= new PropDefinition("Key", "System.Int32");
			propDef.DisplayName			= "ObjId";
			propDef.Description			= "ObjId";
			// An Int32 property with no DefaultValue assignment. Unlike later Int32 properties
			// such as VALLEVAN_TYPE, this block never sets a default.
			propDef.ConverterTypeName		= "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "Key", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// Boolean property. The type name, the BooleanConverter and the bool default below all
			// agree, and later Boolean blocks keep the same pairing.
			propDef						= new PropDefinition("ObjIsStyle", "System.Boolean");
			propDef.DisplayName			= "IsStyle";
			propDef.Description			= "IsStyle";
			propDef.ConverterTypeName		= "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			// The literal false is stored as a boxed bool. Its CLR type matches "System.Boolean",
			// and each default in this method likewise uses a literal of its declared type.
			propDef.DefaultValue			= false;
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "ObjIsStyle", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// The type name here is an assembly-qualified reference type carrying a public key
			// token but no Version part, unlike the converter strings, which include one.
			propDef						= new PropDefinition("Folder", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName			= "Folder";
			propDef.Description			= "Folder";
			// The converter name is the empty string rather than a type name. Theme and
			// AppGenerator, the other reference-typed properties, do the same.
			propDef.ConverterTypeName		= "";
			propDef.Category				= @"\PRC";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "Folder", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("sessiontype", "System.String");
			propDef.DisplayName			= "Session Type";
			propDef.Description			= "Session Type";
			// String property using StandardValuesConverter instead of StringConverter. That
			// converter appears on most enumerated-style string options below, each with a text
			// default such as "RW" here.
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "RW";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "sessiontype", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("IsMain", "System.Boolean");
			propDef.DisplayName			= "Main program";
			propDef.Description			= "Main program";
			propDef.ConverterTypeName		= "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= false;
			attributes					= new List<Attribute>();
			// Flag value is the string "true". IsMain, CALL_PROTOCOL and GenerateObject are the
			// blocks that carry this flag.
			propDef.AddFlag("RedundantValue", "true");
			propDef.Resolvers.SetResolvers("PRC", "IsMain", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("Signatures", "System.String");
			propDef.DisplayName			= "Signatures";
			propDef.Description			= "Signatures";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			// An explicit empty-string default, unlike properties such as AppTitle that leave
			// DefaultValue unset. The two cases are written differently and are not
			// interchangeable in this code.
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "Signatures", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("PublicMethods", "System.String");
			propDef.DisplayName			= "Public Methods";
			propDef.Description			= "Public Methods";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "PublicMethods", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("CALL_PROTOCOL", "System.String");
			propDef.DisplayName			= "Call protocol";
			propDef.Description			= "Call protocol";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC";
			// Default "INTERNAL" is in upper case. Defaults are compared as plain strings wherever
			// they are used, so their exact case matters.
			propDef.DefaultValue			= "INTERNAL";
			attributes					= new List<Attribute>();
			propDef.AddFlag("RedundantValue", "true");
			propDef.Resolvers.SetResolvers("PRC", "CALL_PROTOCOL", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// Int32 with no default, like Key. Compare VALLEVAN_TYPE, DKL_VERSION and
			// DKL_PERMISSION_BASE_ID, which set one.
			propDef						= new PropDefinition("HelpKeyword", "System.Int32");
			propDef.DisplayName			= "HelpKeyword";
			propDef.Description			= "HelpKeyword";
			propDef.ConverterTypeName		= "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "HelpKeyword", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			// Begins a run of string properties, all with empty defaults and StringConverter, that
			// differ only in key and display text. DisplayName here is a camel-case form of the
			// key, not the key itself.
			propDef						= new PropDefinition("VALLEVAN_METADATA", "System.String");
			propDef.DisplayName			= "VallevanMetadata";
			propDef.Description			= "VallevanMetadata";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "VALLEVAN_METADATA", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			propDef						= new PropDefinition("OBJECT_METADATA", "System.String");
			propDef.DisplayName			= "ObjectMetadata";
			propDef.Description			= "ObjectMetadata";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "";
			// Flag added before the list is reset. The order does not matter because flags live on
			// propDef and the list only collects attributes.
			propDef.AddFlag("Specificable", "");
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "OBJECT_METADATA", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("DKL_DEPENDENCIES_PROPS", "System.String");
			propDef.DisplayName			= "DklDependenciesProps";
			propDef.Description			= "DklDependenciesProps";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "DKL_DEPENDENCIES_PROPS", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("DKL_LAYOUT", "System.String");
			propDef.DisplayName			= "VallevanLayout";
			propDef.Description			= "VallevanLayout";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "DKL_LAYOUT", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("VALLEVAN_TYPE", "System.Int32");
			propDef.DisplayName			= "VallevanType";
			propDef.Description			= "VallevanType";
			propDef.ConverterTypeName		= "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			// -1 is boxed as Int32, matching "System.Int32". A literal of another numeric type,
			// such as -1L, would box as a different type from the one named.
			propDef.DefaultValue			= -1;
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "VALLEVAN_TYPE", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("WORKFLOW_METADATA", "System.String");
			propDef.DisplayName			= "WorkflowMetadata";
			propDef.Description			= "WorkflowMetadata";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "WORKFLOW_METADATA", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("USER_METADATA", "System.String");
			propDef.DisplayName			= "UserMetadata";
			propDef.Description			= "UserMetadata";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "USER_METADATA", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("DKL_CUSTOM_PROPERTIES", "System.String");
			// DisplayName and Description both repeat the key verbatim. That holds for both
			// DKL_CUSTOM_PROPERTIES and DKL_BUILTIN_PROPERTIES.
			propDef.DisplayName			= "DKL_CUSTOM_PROPERTIES";
			propDef.Description			= "DKL_CUSTOM_PROPERTIES";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "DKL_CUSTOM_PROPERTIES", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("DKL_BUILTIN_PROPERTIES", "System.String");
			propDef.DisplayName			= "DKL_BUILTIN_PROPERTIES";
			propDef.Description			= "DKL_BUILTIN_PROPERTIES";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "DKL_BUILTIN_PROPERTIES", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			propDef						= new PropDefinition("DKL_REF_BY_CANDIDATE", "System.Boolean");
			propDef.DisplayName			= "Reference By Candidate Key";
			propDef.Description			= "Reference By Candidate Key";
			propDef.ConverterTypeName		= "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= false;
			attributes					= new List<Attribute>();
			// NoSearchable with an empty value. It is set only on DKL_REF_BY_CANDIDATE and
			// DKL_READ_UNCOMMITED_DP.
			propDef.AddFlag("NoSearchable", "");
			propDef.Resolvers.SetResolvers("PRC", "DKL_REF_BY_CANDIDATE", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			propDef						= new PropDefinition("DKL_VERSION", "System.Int32");
			propDef.DisplayName			= "DKL_VERSION";
			propDef.Description			= "DKL_VERSION";
			propDef.ConverterTypeName		= "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			// Int32 default 2100, stored as a boxed int.
			propDef.DefaultValue			= 2100;
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "DKL_VERSION", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			propDef						= new PropDefinition("DKL_DATASET_TOUSE", "System.String");
			propDef.DisplayName			= "DKL_DATASET_TOUSE";
			propDef.Description			= "DKL_DATASET_TOUSE";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "DKL_DATASET_TOUSE", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			// The key spelling is kept exactly as written. SetResolvers below receives the same
			// string, and any lookup by key must use it unchanged.
			propDef						= new PropDefinition("DKL_READ_UNCOMMITED_DP", "System.String");
			propDef.DisplayName			= "Read Uncommited For DataProvider";
			propDef.Description			= "Use Read Uncommited for SELECT statements";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "No";
			attributes					= new List<Attribute>();
			propDef.AddFlag("NoSearchable", "");
			propDef.Resolvers.SetResolvers("PRC", "DKL_READ_UNCOMMITED_DP", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			propDef						= new PropDefinition("DKL_ACTIONS", "System.String");
			propDef.DisplayName			= "DKL_ACTIONS";
			propDef.Description			= "DKL_ACTIONS";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC";
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "DKL_ACTIONS", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			// A custom reference type from the CaldaTro.Common assembly, named without Version. As
			// with Folder, no converter is named.
			propDef						= new PropDefinition("Theme", "CaldaTro.Common.CustomTypes.ThemeWebReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName			= "Theme";
			propDef.Description			= "Theme";
			propDef.ConverterTypeName		= "";
			propDef.Category				= @"\PRC";
			attributes					= new List<Attribute>();
			// This is the only block that adds a factory-built attribute.
			// CustomAttributeFactory.Create receives a single string naming an attribute type, one
			// setting in parentheses and the assembly. The string is passed through unchanged.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C804FDBD-7C0B-440d-8527-4316C92649A6),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			// Theme is one of the properties flagged Specificable. Others include Name,
			// Description, OBJECT_METADATA, USE_ENCRYPTION and CONFIRM.
			propDef.AddFlag("Specificable", "");
			propDef.Resolvers.SetResolvers("PRC", "Theme", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// The attributes list is rebuilt on the next lines. Without that reset, the Theme
			// attribute added above would also be copied into this definition's array.
			propDef						= new PropDefinition("COMPRESS_HTML", "System.String");
			propDef.DisplayName			= "Auto compress http traffic";
			propDef.Description			= "Auto compress http traffic";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// Two-level path. "\PRC\Web information" splits into "PRC" and "Web information",
			// placing this option under Web information inside PRC.
			propDef.Category				= @"\PRC\Web information";
			propDef.DefaultValue			= "Yes";
			attributes					= new List<Attribute>();
			// The Categories flag is a separate string from the Category path. Its value here,
			// "Web:Advanced", holds two parts joined by a colon.
			propDef.AddFlag("Categories", "Web:Advanced");
			propDef.Resolvers.SetResolvers("PRC", "COMPRESS_HTML", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("USE_ENCRYPTION", "System.String");
			propDef.DisplayName			= "Encrypt URL parameters";
			propDef.Description			= "Encrypt URL parameters";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// Three-level path: PRC, Web information, Security. The next two properties share it.
			propDef.Category				= @"\PRC\Web information\Security";
			propDef.DefaultValue			= "NO";
			attributes					= new List<Attribute>();
			propDef.AddFlag("Categories", "Web");
			propDef.AddFlag("Specificable", "");
			// ModelIniIfApply is added with an empty value. USE_ENCRYPTION, HTTP_PROTOCOL and
			// WEB_SECURITY_LEVEL carry it.
			propDef.AddFlag("ModelIniIfApply", "");
			propDef.Resolvers.SetResolvers("PRC", "USE_ENCRYPTION", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("HTTP_PROTOCOL", "System.String");
			propDef.DisplayName			= "Protocol specification";
			propDef.Description			= "Protocol specification";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Web information\Security";
			propDef.DefaultValue			= "Unsecure";
			attributes					= new List<Attribute>();
			propDef.AddFlag("Categories", "Web");
			propDef.AddFlag("ModelIniIfApply", "");
			propDef.Resolvers.SetResolvers("PRC", "HTTP_PROTOCOL", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("WEB_SECURITY_LEVEL", "System.String");
			propDef.DisplayName			= "Web Security Level";
			propDef.Description			= "Web Security Level";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Web information\Security";
			propDef.DefaultValue			= "High";
			attributes					= new List<Attribute>();
			// Categories value "Web:AdvancedSecurity". It differs from the "Web" value used by the
			// two properties just above.
			propDef.AddFlag("Categories", "Web:AdvancedSecurity");
			propDef.AddFlag("ModelIniIfApply", "");
			propDef.Resolvers.SetResolvers("PRC", "WEB_SECURITY_LEVEL", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// Default "UMPV", the same string STD_FUNC_OBJECT uses later. The two are separate
			// definitions and do not share a value at runtime through this code.
			propDef						= new PropDefinition("ExposeUsingNativeSoapSupport", "System.String");
			propDef.DisplayName			= "Use Native Soap";
			propDef.Description			= "Use Native Soap";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Main object properties";
			propDef.DefaultValue			= "UMPV";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "ExposeUsingNativeSoapSupport", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// AppTitle, AppIcon and AppLocation set no default. Each is a plain StringConverter
			// string under "Main object properties".
			propDef						= new PropDefinition("AppTitle", "System.String");
			propDef.DisplayName			= "Application title";
			propDef.Description			= "Application title";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Main object properties";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "AppTitle", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("AppIcon", "System.String");
			propDef.DisplayName			= "Application icon";
			propDef.Description			= "Application icon";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Main object properties";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "AppIcon", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("AppLocation", "System.String");
			propDef.DisplayName			= "Location";
			propDef.Description			= "Location";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Main object properties";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "AppLocation", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// Another custom reference type with an empty converter name, grouped with the
			// application properties.
			propDef						= new PropDefinition("AppGenerator", "CaldaTro.Common.CustomTypes.EnvironmentCategoryReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.DisplayName			= "Generator";
			propDef.Description			= "Generator";
			propDef.ConverterTypeName		= "";
			propDef.Category				= @"\PRC\Main object properties";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "AppGenerator", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			// A StandardValuesConverter string with no default. It is flagged NoCacheDefault
			// instead.
			propDef						= new PropDefinition("IntegratedSecurityLevel", "System.String");
			propDef.DisplayName			= "Integrated Security Level";
			propDef.Description			= "Integrated Security Level";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Integrated Security";
			attributes					= new List<Attribute>();
			propDef.AddFlag("NoCacheDefault", "");
			// SerializeToMetadata is given the string "false". IntegratedSecurityPermissionPrefix
			// carries the same flag and value.
			propDef.AddFlag("SerializeToMetadata", "false");
			propDef.Resolvers.SetResolvers("PRC", "IntegratedSecurityLevel", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			propDef						= new PropDefinition("IntegratedSecurityPermissionPrefix", "System.String");
			propDef.DisplayName			= "Permission Prefix";
			propDef.Description			= "Permission Prefix";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Integrated Security";
			attributes					= new List<Attribute>();
			propDef.AddFlag("SerializeToMetadata", "false");
			propDef.Resolvers.SetResolvers("PRC", "IntegratedSecurityPermissionPrefix", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			propDef						= new PropDefinition("IntegratedSecurityObjClientID", "System.String");
			propDef.DisplayName			= "Security Client ID";
			// The description is a full user-facing sentence, unlike most blocks where Description
			// repeats DisplayName.
			propDef.Description			= "This property identifies an SD application in GAM. The Client Id can be used by more than one SD application, note that to reuse the Client Id implies that just one application will exist in GAM.";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Integrated Security";
			attributes					= new List<Attribute>();
			// The validator is named by an assembly-qualified string, so the compiler does not tie
			// it to the type it names.
			propDef.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientIdUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Export "false" appears on the Client ID, Client Secret and Encription Key
			// properties.
			propDef.AddFlag("Export", "false");
			propDef.Resolvers.SetResolvers("PRC", "IntegratedSecurityObjClientID", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("IntegratedSecurityObjClientSecret", "System.String");
			propDef.DisplayName			= "Security Client Secret";
			propDef.Description			= "The Client Secret is a key used, in conjuntion with Client Id, to identify and to authorize an application when an user is authenticated.";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Integrated Security";
			attributes					= new List<Attribute>();
			propDef.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientSecretUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			propDef.AddFlag("Export", "false");
			propDef.Resolvers.SetResolvers("PRC", "IntegratedSecurityObjClientSecret", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("IntegratedSecurityObjClientEncriptionKey", "System.String");
			propDef.DisplayName			= "Security Client Encription Key";
			propDef.Description			= "Security Client Encription Key";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Integrated Security";
			attributes					= new List<Attribute>();
			// Adds an IsPasswordAttribute instance to this definition's attributes. The reset on
			// the next block keeps it off every later property.
			attributes.Add(new IsPasswordAttribute());
			propDef.AddFlag("Export", "false");
			propDef.Resolvers.SetResolvers("PRC", "IntegratedSecurityObjClientEncriptionKey", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			// Default "idOnline" uses the id prefix found in this property's key.
			propDef						= new PropDefinition("idConnectivitySupport", "System.String");
			propDef.DisplayName			= "Connectivity Support";
			propDef.Description			= "Define if this object works even without network connectivity";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Network";
			propDef.DefaultValue			= "idOnline";
			attributes					= new List<Attribute>();
			// The value is the string "True" with a capital T, while other flags use "true" or
			// "false". Flag values are stored exactly as written.
			propDef.AddFlag("SerializeDefaultToMetadata", "True");
			propDef.Resolvers.SetResolvers("PRC", "idConnectivitySupport", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			// Two related Boolean properties, both defaulting to false. ObjAlreadyPrivate has no
			// flags; PrivateObject maps to the specification name "ObjIsPrivate".
			propDef						= new PropDefinition("ObjAlreadyPrivate", "System.Boolean");
			propDef.DisplayName			= "Was private object";
			propDef.Description			= "Was private object";
			propDef.ConverterTypeName		= "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Privacy";
			propDef.DefaultValue			= false;
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "ObjAlreadyPrivate", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("PrivateObject", "System.Boolean");
			propDef.DisplayName			= "Private object";
			propDef.Description			= "Private object";
			propDef.ConverterTypeName		= "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Privacy";
			propDef.DefaultValue			= false;
			attributes					= new List<Attribute>();
			propDef.AddFlag("SpecificationName", "ObjIsPrivate");
			propDef.Resolvers.SetResolvers("PRC", "PrivateObject", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// ObjCopyright, ObjBuyer and ObjPurpose are plain strings in the Privacy category with
			// no default.
			propDef						= new PropDefinition("ObjCopyright", "System.String");
			propDef.DisplayName			= "Copyright";
			propDef.Description			= "Copyright";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Privacy";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "ObjCopyright", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("ObjBuyer", "System.String");
			propDef.DisplayName			= "Buyer";
			propDef.Description			= "Buyer";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Privacy";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "ObjBuyer", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("ObjPurpose", "System.String");
			propDef.DisplayName			= "Purpose";
			propDef.Description			= "Purpose";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Privacy";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "ObjPurpose", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			// Int32 default 2001, boxed as int. It sits under a separate Authorization category.
			propDef						= new PropDefinition("DKL_PERMISSION_BASE_ID", "System.Int32");
			propDef.DisplayName			= "Parmission Base Id";
			propDef.Description			= "Parmission Base Id";
			propDef.ConverterTypeName		= "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Authorization";
			propDef.DefaultValue			= 2001;
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "DKL_PERMISSION_BASE_ID", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// DisplayName "Security" and Description "Security Roles" differ here, whereas most
			// blocks use the same text for both.
			propDef						= new PropDefinition("DKL_ROLES", "System.String");
			propDef.DisplayName			= "Security";
			propDef.Description			= "Security Roles";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Authorization";
			propDef.DefaultValue			= "";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "DKL_ROLES", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			// OUTPUT uses StandardValuesConverter but sets no default. OUTPUT_DEV_LOC, next,
			// defaults to "SERVER".
			propDef						= new PropDefinition("OUTPUT", "System.String");
			propDef.DisplayName			= "Report output";
			propDef.Description			= "Report output";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "OUTPUT", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("OUTPUT_DEV_LOC", "System.String");
			propDef.DisplayName			= "Output device location";
			propDef.Description			= "Output device location";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options";
			propDef.DefaultValue			= "SERVER";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "OUTPUT_DEV_LOC", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("PRINT_CUST_LAYOUT", "System.String");
			propDef.DisplayName			= "Customizable Layout";
			propDef.Description			= "Customizable Layout";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options";
			propDef.DefaultValue			= "No";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "PRINT_CUST_LAYOUT", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// Two flags carry the same value "TRNCFM": SpecificationName and ModelIniName.
			// Changing one leaves the other as it was.
			propDef						= new PropDefinition("ConfirmTransaction", "System.String");
			propDef.DisplayName			= "Confirmation";
			propDef.Description			= "Set confirmation option";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options";
			propDef.DefaultValue			= "None";
			attributes					= new List<Attribute>();
			propDef.AddFlag("SpecificationName", "TRNCFM");
			propDef.AddFlag("ModelIniName", "TRNCFM");
			propDef.Resolvers.SetResolvers("PRC", "ConfirmTransaction", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// Same Description text as ConfirmTransaction. The two are separate keys with
			// different defaults, "None" and "Yes".
			propDef						= new PropDefinition("CONFIRM", "System.String");
			propDef.DisplayName			= "Compatibility confirmation";
			propDef.Description			= "Set confirmation option";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options";
			propDef.DefaultValue			= "Yes";
			attributes					= new List<Attribute>();
			propDef.AddFlag("Specificable", "");
			propDef.Resolvers.SetResolvers("PRC", "CONFIRM", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// Defaults in this group mix cases: "YES" here, "Yes" on CONFIRM, "No" on AUTOCENTER.
			// Each string is kept as written.
			propDef						= new PropDefinition("CANCEL", "System.String");
			propDef.DisplayName			= "Allow user to cancel processing";
			propDef.Description			= "Allow user to cancel processing";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options";
			propDef.DefaultValue			= "YES";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "CANCEL", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("LSTPFOOT", "System.String");
			propDef.DisplayName			= "Footer on last page";
			propDef.Description			= "Footer on last page";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options";
			propDef.DefaultValue			= "YES";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "LSTPFOOT", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("AUTOCENTER", "System.String");
			propDef.DisplayName			= "Autocenter objects in (0,0)";
			propDef.Description			= "Autocenter objects in (0,0)";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options";
			propDef.DefaultValue			= "No";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "AUTOCENTER", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// SOAP_CANCELERROR defaults to "YES". SOAP_NAMESPACE, next, is a free-text string with
			// no default.
			propDef						= new PropDefinition("SOAP_CANCELERROR", "System.String");
			propDef.DisplayName			= "Cancel caller execution on error";
			propDef.Description			= "Cancel caller execution on error";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options";
			propDef.DefaultValue			= "YES";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "SOAP_CANCELERROR", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("SOAP_NAMESPACE", "System.String");
			propDef.DisplayName			= "Exposed namespace";
			propDef.Description			= "Exposed namespace";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Options";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "SOAP_NAMESPACE", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// The key and the display text are different strings. Only the key reaches
			// SetResolvers.
			propDef						= new PropDefinition("EXECUTE_IN_NEW_UTL", "System.Boolean");
			propDef.DisplayName			= "Execute in new LUW";
			propDef.Description			= "Execute in new LUW";
			propDef.ConverterTypeName		= "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Options";
			propDef.DefaultValue			= false;
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "EXECUTE_IN_NEW_UTL", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("IS_CS_SCRIPT", "System.String");
			propDef.DisplayName			= "Expose as Client Side Script";
			propDef.Description			= "Expose as Client Side Script";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options";
			propDef.DefaultValue			= "No";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "IS_CS_SCRIPT", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// Boolean with default false. The SOAP and REST properties that follow sit one level
			// deeper, under "Web Service Protocol".
			propDef						= new PropDefinition("idISPRCWEBSERVICE", "System.Boolean");
			propDef.DisplayName			= "Expose as Web Service";
			propDef.Description			= "Expose as Web Service";
			propDef.ConverterTypeName		= "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Options";
			propDef.DefaultValue			= false;
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "idISPRCWEBSERVICE", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// SOAP and REST both default to true, unlike the other Boolean options here, which
			// default to false.
			propDef						= new PropDefinition("SOAP", "System.Boolean");
			propDef.DisplayName			= "SOAP Protocol";
			propDef.Description			= "SOAP Protocol";
			propDef.ConverterTypeName		= "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Options\Web Service Protocol";
			propDef.DefaultValue			= true;
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "SOAP", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("REST", "System.Boolean");
			propDef.DisplayName			= "REST Protocol";
			propDef.Description			= "REST Protocol";
			propDef.ConverterTypeName		= "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Options\Web Service Protocol";
			propDef.DefaultValue			= true;
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "REST", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// Opens the "Java specific" branch. Each following block adds one or more path
			// segments under it.
			propDef						= new PropDefinition("idISBCEJB", "System.Boolean");
			propDef.DisplayName			= "Expose as Enterprise Java Bean";
			propDef.Description			= "Expose as Enterprise Java Bean";
			propDef.ConverterTypeName		= "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Options\Java specific";
			propDef.DefaultValue			= false;
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "idISBCEJB", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// The default uses the key as a prefix: "idTRN_Type_CONTAINER". idTRN_Attribute and
			// idDEST_Type follow the same pattern.
			propDef						= new PropDefinition("idTRN_Type", "System.String");
			propDef.DisplayName			= "Transaction Type";
			propDef.Description			= "Transaction Type";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options\Java specific\EJB specific";
			propDef.DefaultValue			= "idTRN_Type_CONTAINER";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "idTRN_Type", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("idTRN_Attribute", "System.String");
			propDef.DisplayName			= "Transaction Attribute";
			propDef.Description			= "Transaction Attribute";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Options\Java specific\EJB specific";
			propDef.DefaultValue			= "idTRN_Attribute_REQUIRED";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "idTRN_Attribute", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("idJNDI_Name", "System.String");
			propDef.DisplayName			= "JNDI Name";
			propDef.Description			= "JNDI Name";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Five-segment path, the deepest in this method: PRC, Options, Java specific, EJB
			// specific, Session Bean specific.
			propDef.Category				= @"\PRC\Options\Java specific\EJB specific\Session Bean specific";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "idJNDI_Name", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("idDEST_Type", "System.String");
			propDef.DisplayName			= "Destination Type";
			propDef.Description			= "Destination Type";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// Sibling of the Session Bean branch. idDEST_Type and the two JNDI names after it
			// share this five-segment path.
			propDef.Category				= @"\PRC\Options\Java specific\EJB specific\Message Bean specific";
			propDef.DefaultValue			= "idDEST_Type_QUEUE";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "idDEST_Type", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("idCON_FACTORY_JNDI_Name", "System.String");
			propDef.DisplayName			= "Connection Factory JNDI Name";
			propDef.Description			= "Connection Factory JNDI Name";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Options\Java specific\EJB specific\Message Bean specific";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "idCON_FACTORY_JNDI_Name", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("idDEST_JNDI_Name", "System.String");
			propDef.DisplayName			= "Destination JNDI Name";
			propDef.Description			= "Destination JNDI Name";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Options\Java specific\EJB specific\Message Bean specific";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "idDEST_JNDI_Name", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// Categories value "Advanced" with no colon part. SpecificationName "TRNEND" is added
			// next.
			propDef						= new PropDefinition("CommitOnExit", "System.String");
			propDef.DisplayName			= "Commit on exit";
			propDef.Description			= "Commit on exit";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Transaction integrity";
			propDef.DefaultValue			= "Yes";
			attributes					= new List<Attribute>();
			propDef.AddFlag("Categories", "Advanced");
			propDef.AddFlag("SpecificationName", "TRNEND");
			propDef.Resolvers.SetResolvers("PRC", "CommitOnExit", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
			propDef.DisplayName			= "Disabled warnings";
			// The description states that the value is a space-separated list of codes. The
			// converter is still plain StringConverter, so nothing here parses it.
			propDef.Description			= "Type a space separated list of warning message codes you want to be disabled.";
			propDef.ConverterTypeName		= "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Warning messages";
			attributes					= new List<Attribute>();
			propDef.AddFlag("Categories", "Output");
			propDef.Resolvers.SetResolvers("PRC", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// STD_FUNC_OBJECT, INITIALIZE_NEW and NULLVALUE_AS_NULL all carry the Categories flag
			// "Compatibility".
			propDef						= new PropDefinition("STD_FUNC_OBJECT", "System.String");
			propDef.DisplayName			= "Standard Functions";
			propDef.Description			= "Standard functions checking";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Compatibility";
			propDef.DefaultValue			= "UMPV";
			attributes					= new List<Attribute>();
			propDef.AddFlag("Categories", "Compatibility");
			propDef.Resolvers.SetResolvers("PRC", "STD_FUNC_OBJECT", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("INITIALIZE_NEW", "System.String");
			propDef.DisplayName			= "Initialize not referenced attributes";
			propDef.Description			= "Initialize not referenced attributes";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Compatibility";
			propDef.DefaultValue			= "Yes";
			attributes					= new List<Attribute>();
			propDef.AddFlag("Categories", "Compatibility");
			propDef.Resolvers.SetResolvers("PRC", "INITIALIZE_NEW", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("NULLVALUE_AS_NULL", "System.String");
			propDef.DisplayName			= "Generate null for nullvalue()";
			propDef.Description			= "Generate null for nullvalue()";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Compatibility";
			// The default reuses the key as a prefix, following the id-prefixed pattern used
			// earlier.
			propDef.DefaultValue			= "idNULLVALUE_AS_NULL_No";
			attributes					= new List<Attribute>();
			propDef.AddFlag("Categories", "Compatibility");
			propDef.Resolvers.SetResolvers("PRC", "NULLVALUE_AS_NULL", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// First of three blocks under "iSeries specific". BEEPONMSG goes one level deeper,
			// under "User interface".
			propDef						= new PropDefinition("TRNCMT", "System.String");
			propDef.DisplayName			= "Commitment";
			propDef.Description			= "Commitment";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\iSeries specific";
			propDef.DefaultValue			= "YES";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "TRNCMT", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("PRT_DDS", "System.String");
			propDef.DisplayName			= "Print using DDSs";
			propDef.Description			= "Print using DDSs";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\iSeries specific";
			propDef.DefaultValue			= "No";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "PRT_DDS", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("GENERATE_ILE", "System.String");
			propDef.DisplayName			= "Generate ILE RPG for iSeries";
			propDef.Description			= "Generate ILE RPG for iSeries";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\iSeries specific";
			propDef.DefaultValue			= "No";
			attributes					= new List<Attribute>();
			// The DisplayName flag holds the same text as the DisplayName property set above.
			// Editing one does not update the other.
			propDef.AddFlag("DisplayName", "Generate ILE RPG for iSeries");
			propDef.Resolvers.SetResolvers("PRC", "GENERATE_ILE", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("BEEPONMSG", "System.String");
			propDef.DisplayName			= "Beep on messages";
			propDef.Description			= "Beep on messages";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\iSeries specific\User interface";
			propDef.DefaultValue			= "No";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "BEEPONMSG", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// DBMS_JOINS and JOIN_TYPE share "Client/Server specific". The forward slash is part
			// of the segment name, not a separator.
			propDef						= new PropDefinition("DBMS_JOINS", "System.String");
			propDef.DisplayName			= "Join management";
			propDef.Description			= "Join management";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Client/Server specific";
			propDef.DefaultValue			= "Yes";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "DBMS_JOINS", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("JOIN_TYPE", "System.String");
			propDef.DisplayName			= "Join type";
			propDef.Description			= "Join type";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Client/Server specific";
			propDef.DefaultValue			= "Default";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "JOIN_TYPE", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			// Default "IfNoUniqueIndex". The path goes one level deeper, under "Optimization".
			propDef						= new PropDefinition("Optimize_copy", "System.String");
			propDef.DisplayName			= "Copy table groups";
			propDef.Description			= "Copy table groups";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			propDef.Category				= @"\PRC\Client/Server specific\Optimization";
			propDef.DefaultValue			= "IfNoUniqueIndex";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "Optimize_copy", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
			propDef						= new PropDefinition("CS_ORA_FORUPD", "System.String");
			propDef.DisplayName			= "Generate FOR UPDATE clause";
			propDef.Description			= "Generate FOR UPDATE clause";
			propDef.ConverterTypeName		= "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// Four-segment path ending in "Oracle", the last category branch before Miscellaneous.
			propDef.Category				= @"\PRC\Client/Server specific\Optimization\Oracle";
			propDef.DefaultValue			= "Yes";
			attributes					= new List<Attribute>();
			propDef.Resolvers.SetResolvers("PRC", "CS_ORA_FORUPD", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);

			// The last definition added. DisplayName repeats the key, while Description is written
			// with a space.
			propDef						= new PropDefinition("GenerateObject", "System.Boolean");
			propDef.DisplayName			= "GenerateObject";
			propDef.Description			= "Generate object";
			propDef.ConverterTypeName		= "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propDef.Category				= @"\PRC\Miscellaneous";
			// Default true. Together with SOAP and REST, this is one of the Boolean properties
			// that default to true.
			propDef.DefaultValue			= true;
			attributes					= new List<Attribute>();
			propDef.AddFlag("RedundantValue", "true");
			propDef.Resolvers.SetResolvers("PRC", "GenerateObject", m_parentResolver, m_factory, false);
			propDef.Attributes			= attributes.ToArray();
			properties.Add(propDef);
		}

		/// <summary>
		/// Created once by the static initializer and shared by all instances. It supplies the
		/// context resolver in Accept and is passed to every SetResolvers call.
		/// </summary>
		private static IResolverFactory m_factory = new PRCPropertyResolverFactory();
		/// <summary>
		/// Private, assigned only here and never changed elsewhere in the class. Every SetResolvers
		/// call in Accept therefore receives null as its parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
	}
	#endregion
}
