/*
 * Builds the fixed set of property definitions for TRN objects and writes them into a collection
 * the caller supplies. Accept first sets the collection's context resolver from a shared static
 * factory. It then builds one PropDefinition after another, sets its texts, converter, category,
 * optional default and string flags, and wires its resolvers under the key "TRN" and its own name.
 * Each definition's attribute list is copied into an array before the definition is added. Nothing
 * is returned; the only output is the changed collection, filled in the order written.
 */
using Jalnora.Common.Properties;
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state: every member it reads is static, so any instance behaves the same
	/// as any other. Because the class is sealed, changing what gets loaded means editing Accept
	/// here, not overriding it in a subclass.
	/// </summary>
	public sealed class TRNDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Shared factory that supplies the collection's context resolver and is passed to every
		/// SetResolvers call below. A static initializer runs once, and nothing in this class
		/// reassigns the field, so every definition from every Accept call refers to this same
		/// factory object.
		/// </summary>
		private static IResolverFactory m_factory = new TRNPropertyResolverFactory();
		/// <summary>
		/// Parent resolver argument passed to every SetResolvers call. It starts as null, and since
		/// it is private and assigned nowhere else in this class, each definition below is wired
		/// with a null parent.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Sets the collection's context resolver, then appends each TRN property definition in the
		/// order written. The first statement dereferences properties, so a null argument throws
		/// NullReferenceException before anything is added. The calls run one after another with no
		/// error handling. If any constructor, flag, resolver or Add call throws, the definitions
		/// already added stay in the collection and the rest are skipped. A second Accept on the
		/// same collection adds every definition again; how repeated names are treated is up to
		/// PropDefinitionCollection.Add.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver is set before any definition is added, so it is already on the
			// collection when the first Add runs. GetContextResolver is called again on each
			// Accept; whether it returns a new object or a shared one is up to the factory.
			properties.ContextResolver = m_factory.GetContextResolver();

			// Every definition follows the same recipe. Construct it with the property name and
			// the value type written as a string. Set the display text, description, converter
			// type name and category, and optionally a default. Then add flags, wire resolvers,
			// copy attributes, and finally call Add. The first constructor argument is the name
			// that SetResolvers repeats below. The second is a plain type name for strings,
			// integers and booleans, and an assembly-qualified name for the reference-typed
			// definitions further down.
			PropDefinition pd = new PropDefinition("Name", "System.String");
			pd.DisplayName = "Name";
			pd.Description = "Name";
			// The converter is named by an assembly-qualified type name string rather than a Type
			// object, so the compiler does not check it and a typo only shows up wherever the
			// string gets resolved. Plain string, integer and boolean definitions name the
			// matching System.ComponentModel converter; others name StandardValuesConverter from
			// Jalnora.Common.Properties, whatever their declared type.
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// ShouldSerializeType is given as the text "true", not a bool. Only the Name and
			// Description definitions set it; every later definition leaves it untouched.
			pd.ShouldSerializeType = "true";
			// Category is a path string. Each doubled backslash in the C# literal is a single
			// backslash, so this value is \Base properties, one level. Later values such as
			// "\\TRN\\Integrated Security" become \TRN\Integrated Security, two levels. Name and
			// Description are the only definitions under \Base properties; all others sit under
			// \TRN or a deeper path below it.
			pd.Category = "\\Base properties";
			// A new attribute list is made for each definition and later copied into
			// pd.Attributes. For most definitions it stays empty, so the stored array has length
			// zero rather than being null.
			List<Attribute> x = new List<Attribute>();
			// Flags are pairs of name and value strings. Some carry an empty string as their
			// value, so only the name matters, while SpecificationName carries the text ObjName.
			// Name and Description get the same four flag names and differ only in their
			// SpecificationName value.
			pd.AddFlag("Specificable", "");
			pd.AddFlag("SpecificationName", "ObjName");
			pd.AddFlag("AssertSDTProperty", "");
			pd.AddFlag("Vallevan", "");
			// Resolvers are wired with the group key "TRN", the same name given to the
			// constructor, the shared null parent, the shared factory and false. Each definition
			// below repeats this call with only the name changed. Renaming a property therefore
			// means changing both the constructor argument and this second argument, so they stay
			// in step.
			pd.Resolvers.SetResolvers("TRN", "Name", m_parentResolver, m_factory, false);
			// List.ToArray copies the list's current contents into a new array, so every attribute
			// must be added to x before this line. Anything added to x afterwards would not reach
			// pd.Attributes. Here x is empty, so the array has no elements.
			pd.Attributes = x.ToArray();
			// The definition is fully configured before it is added, so the collection never
			// receives a half-built entry. The order of the Add calls across this method is the
			// order in which definitions reach the collection.
			properties.Add(pd);

			// The locals pd and x are reused by assigning new objects to them. The previous
			// PropDefinition stays in the collection but is no longer referenced by pd, so later
			// edits through pd touch only the current definition.
			pd = new PropDefinition("Description", "System.String");
			pd.DisplayName = "Description";
			pd.Description = "Description";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.ShouldSerializeType = "true";
			pd.Category = "\\Base properties";
			x = new List<Attribute>();
			pd.AddFlag("Specificable", "");
			// Same flag set as Name, except that SpecificationName carries ObjDesc instead of
			// ObjName.
			pd.AddFlag("SpecificationName", "ObjDesc");
			pd.AddFlag("AssertSDTProperty", "");
			pd.AddFlag("Vallevan", "");
			pd.Resolvers.SetResolvers("TRN", "Description", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// The internal name Key differs from the display text and description, which both read
			// ObjId. Anything that looks this definition up by name must use Key. It is an Int32
			// with no default and no flags set here.
			pd = new PropDefinition("Key", "System.Int32");
			pd.DisplayName = "ObjId";
			pd.Description = "ObjId";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// From here on, categories start with \TRN. This one is that single level; later
			// definitions add subfolders beneath it.
			pd.Category = "\\TRN";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "Key", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// Reference-typed definitions give their type as an assembly-qualified name with a
			// public key token but no version or culture part, unlike the converter names above,
			// which include both.
			pd = new PropDefinition("Folder", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Folder";
			pd.Description = "Folder";
			// The converter type name is set to an empty string rather than left unassigned. Every
			// definition here whose type is a reference type, rather than a string, integer or
			// boolean, does the same.
			pd.ConverterTypeName = "";
			pd.Category = "\\TRN";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "Folder", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("ObjIsStyle", "System.Boolean");
			pd.DisplayName = "IsStyle";
			pd.Description = "IsStyle";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			// The default is the bool false, boxed into DefaultValue, so its runtime type matches
			// the System.Boolean given to the constructor. Writing the string "false" instead
			// would give a default of a different type from the declared one.
			pd.DefaultValue = false;
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "ObjIsStyle", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// A boolean definition with no DefaultValue assigned here, unlike ObjIsStyle just
			// above.
			pd = new PropDefinition("idISBUSINESSCOMPONENT", "System.Boolean");
			pd.DisplayName = "Business Component";
			pd.Description = "Business Component";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "idISBUSINESSCOMPONENT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// A string definition that names StandardValuesConverter as its converter; its
			// default, set below, is the string RW, taken as written.
			pd = new PropDefinition("sessiontype", "System.String");
			pd.DisplayName = "Session Type";
			pd.Description = "Session Type";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN";
			pd.DefaultValue = "RW";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "sessiontype", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("IsMain", "System.Boolean");
			pd.DisplayName = "Main program";
			pd.Description = "Main program";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = false;
			x = new List<Attribute>();
			// IsMain adds the RedundantValue flag with the text "true", a string rather than a
			// bool. The same flag and value appear again on CALL_PROTOCOL, WEB_COMP and
			// GenerateObject.
			pd.AddFlag("RedundantValue", "true");
			pd.Resolvers.SetResolvers("TRN", "IsMain", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("Signatures", "System.String");
			pd.DisplayName = "Signatures";
			pd.Description = "Signatures";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			// String defaults here are the empty string, not null, so the default's runtime type
			// is still System.String. PublicMethods, SdtTypes and most of the metadata and DKL
			// image definitions below use the same empty default.
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "Signatures", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("PublicMethods", "System.String");
			pd.DisplayName = "Public Methods";
			pd.Description = "Public Methods";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "PublicMethods", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("SdtTypes", "System.String");
			pd.DisplayName = "SDT Types";
			pd.Description = "SDT Types";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "SdtTypes", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// HelpKeyword is an Int32 with Int32Converter and, like Key, no default set here.
			pd = new PropDefinition("HelpKeyword", "System.Int32");
			pd.DisplayName = "HelpKeyword";
			pd.Description = "HelpKeyword";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "HelpKeyword", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// Most definitions from here to DKL_BUILTIN_PROPERTIES are plain strings under \TRN
			// with an empty default. VALLEVAN_TYPE is the Int32 exception, and OBJECT_METADATA is
			// the only one that adds a flag.
			pd = new PropDefinition("VALLEVAN_METADATA", "System.String");
			pd.DisplayName = "VallevanMetadata";
			pd.Description = "VallevanMetadata";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "VALLEVAN_METADATA", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("OBJECT_METADATA", "System.String");
			pd.DisplayName = "ObjectMetadata";
			pd.Description = "ObjectMetadata";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			// OBJECT_METADATA takes only Specificable. It has none of the SpecificationName,
			// AssertSDTProperty or Vallevan flags that Name and Description carry.
			pd.AddFlag("Specificable", "");
			pd.Resolvers.SetResolvers("TRN", "OBJECT_METADATA", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_DEPENDENCIES_PROPS", "System.String");
			pd.DisplayName = "DklDependenciesProps";
			pd.Description = "DklDependenciesProps";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_DEPENDENCIES_PROPS", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_LAYOUT", "System.String");
			// The internal name DKL_LAYOUT differs from the display text VallevanLayout; lookups
			// use the first constructor argument.
			pd.DisplayName = "VallevanLayout";
			pd.Description = "VallevanLayout";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_LAYOUT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("VALLEVAN_TYPE", "System.Int32");
			pd.DisplayName = "VallevanType";
			pd.Description = "VallevanType";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			// The default is the int -1, boxed to match System.Int32. It is the only negative
			// default here; every other integer default in this method is zero or positive.
			pd.DefaultValue = -1;
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "VALLEVAN_TYPE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("WORKFLOW_METADATA", "System.String");
			pd.DisplayName = "WorkflowMetadata";
			pd.Description = "WorkflowMetadata";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "WORKFLOW_METADATA", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("USER_METADATA", "System.String");
			pd.DisplayName = "UserMetadata";
			pd.Description = "UserMetadata";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "USER_METADATA", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_CUSTOM_PROPERTIES", "System.String");
			pd.DisplayName = "DKL_CUSTOM_PROPERTIES";
			pd.Description = "DKL_CUSTOM_PROPERTIES";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_CUSTOM_PROPERTIES", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_BUILTIN_PROPERTIES", "System.String");
			pd.DisplayName = "DKL_BUILTIN_PROPERTIES";
			pd.Description = "DKL_BUILTIN_PROPERTIES";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_BUILTIN_PROPERTIES", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_VERSION", "System.Int32");
			pd.DisplayName = "DKL_VERSION";
			pd.Description = "DKL_VERSION";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			// DKL_VERSION defaults to the int 2100. An integer literal with no suffix has type
			// int, which matches the System.Int32 the definition declares.
			pd.DefaultValue = 2100;
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_VERSION", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_OPTIMISTIC_LOCKTYPE", "System.Int32");
			pd.DisplayName = "Concurrency Mode";
			pd.Description = "Concurrency Mode";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN";
			// DKL_OPTIMISTIC_LOCKTYPE is declared System.Int32 but names StandardValuesConverter
			// rather than Int32Converter. Its default is still an int, 1 here, not the string "1".
			// DKL_CACHE_PRIORITY, DKL_CACHE_FREQUENCY and WebFormDefaults pair these the same way.
			pd.DefaultValue = 1;
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_OPTIMISTIC_LOCKTYPE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_COMMAND_TIMEOUT", "System.Int32");
			pd.DisplayName = "Command Timeout";
			pd.Description = "Command Timeout";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			// The command timeout default is the int 30, used with the plain Int32Converter. No
			// unit is stated anywhere in this code.
			pd.DefaultValue = 30;
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_COMMAND_TIMEOUT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_REF_BY_CANDIDATE", "System.Boolean");
			pd.DisplayName = "Reference By Candidate Key";
			pd.Description = "Reference By Candidate Key";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = false;
			x = new List<Attribute>();
			// NoSearchable is added with an empty value. It appears only here and on
			// DKL_READ_UNCOMMITED_BC.
			pd.AddFlag("NoSearchable", "");
			pd.Resolvers.SetResolvers("TRN", "DKL_REF_BY_CANDIDATE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_READ_UNCOMMITED_BC", "System.String");
			pd.DisplayName = "Use Read Uncommited";
			pd.Description = "Use Read Uncommited for SELECT statements";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN";
			// Although the display text reads like a yes or no choice, this is a System.String
			// definition with StandardValuesConverter, so its default is the text Yes rather than
			// a bool.
			pd.DefaultValue = "Yes";
			x = new List<Attribute>();
			pd.AddFlag("NoSearchable", "");
			pd.Resolvers.SetResolvers("TRN", "DKL_READ_UNCOMMITED_BC", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			// DKL_IMAGE, DKL_SMALL_IMAGE and DKL_BIG_IMAGE are plain strings with empty defaults.
			// The ADD_BUTTON family further down uses LocalizableImageReference as its type
			// instead.
			pd = new PropDefinition("DKL_IMAGE", "System.String");
			pd.DisplayName = "Medium Image";
			pd.Description = "Medium Image";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_IMAGE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_SMALL_IMAGE", "System.String");
			pd.DisplayName = "Small Image";
			pd.Description = "Small Image";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_SMALL_IMAGE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_BIG_IMAGE", "System.String");
			pd.DisplayName = "Big Image";
			pd.Description = "Big Image";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_BIG_IMAGE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// DKL_ACTIONS uses its internal name as both display text and description, as do
			// DKL_CUSTOM_PROPERTIES, DKL_BUILTIN_PROPERTIES and DKL_VERSION.
			pd = new PropDefinition("DKL_ACTIONS", "System.String");
			pd.DisplayName = "DKL_ACTIONS";
			pd.Description = "DKL_ACTIONS";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_ACTIONS", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("IntegratedSecurityLevel", "System.String");
			pd.DisplayName = "Integrated Security Level";
			pd.Description = "Integrated Security Level";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// The category \TRN\Integrated Security is two levels deep. The five definitions from
			// IntegratedSecurityLevel to IntegratedSecurityObjClientEncriptionKey share it, and
			// none of them sets a DefaultValue.
			pd.Category = "\\TRN\\Integrated Security";
			x = new List<Attribute>();
			// Two flags with different kinds of value: NoCacheDefault has an empty value, while
			// SerializeToMetadata has the text "false". The next definition repeats only the
			// SerializeToMetadata flag.
			pd.AddFlag("NoCacheDefault", "");
			pd.AddFlag("SerializeToMetadata", "false");
			pd.Resolvers.SetResolvers("TRN", "IntegratedSecurityLevel", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("IntegratedSecurityPermissionPrefix", "System.String");
			pd.DisplayName = "Permission Prefix";
			pd.Description = "Permission Prefix";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Integrated Security";
			x = new List<Attribute>();
			pd.AddFlag("SerializeToMetadata", "false");
			pd.Resolvers.SetResolvers("TRN", "IntegratedSecurityPermissionPrefix", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("IntegratedSecurityObjClientID", "System.String");
			pd.DisplayName = "Security Client ID";
			pd.Description = "This property identifies an SD application in GAM. The Client Id can be used by more than one SD application, note that to reuse the Client Id implies that just one application will exist in GAM.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Integrated Security";
			x = new List<Attribute>();
			// UIValidResolver names a type by its assembly-qualified name string, like the
			// converter names, so the compiler does not check it. The client secret definition
			// below uses the same flag with a different type name.
			pd.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientIdUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Export is set to the text "false". The client ID, client secret and encryption key
			// definitions all carry it.
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers("TRN", "IntegratedSecurityObjClientID", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("IntegratedSecurityObjClientSecret", "System.String");
			pd.DisplayName = "Security Client Secret";
			pd.Description = "The Client Secret is a key used, in conjuntion with Client Id, to identify and to authorize an application when an user is authenticated.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Integrated Security";
			x = new List<Attribute>();
			pd.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientSecretUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers("TRN", "IntegratedSecurityObjClientSecret", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("IntegratedSecurityObjClientEncriptionKey", "System.String");
			pd.DisplayName = "Security Client Encription Key";
			pd.Description = "Security Client Encription Key";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Integrated Security";
			x = new List<Attribute>();
			// IsPasswordAttribute goes into the attribute list x, not into the flags, so it
			// reaches the definition only through the ToArray copy a few lines down. This is the
			// only definition here whose list receives an attribute created directly rather than
			// through CustomAttributeFactory.
			x.Add(new IsPasswordAttribute());
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers("TRN", "IntegratedSecurityObjClientEncriptionKey", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("idConnectivitySupport", "System.String");
			pd.DisplayName = "Connectivity Support";
			pd.Description = "Define if this object works even without network connectivity";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Network";
			pd.DefaultValue = "idOnline";
			x = new List<Attribute>();
			// idConnectivitySupport sits under \TRN\Network, defaults to the string idOnline, and
			// adds SerializeDefaultToMetadata with the text True. No other definition here uses
			// that flag name.
			pd.AddFlag("SerializeDefaultToMetadata", "True");
			pd.Resolvers.SetResolvers("TRN", "idConnectivitySupport", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// From CALL_PROTOCOL through ExternalNamespace the category is \TRN\Business Component
			// properties. The WS_ definitions that follow go one level deeper.
			pd = new PropDefinition("CALL_PROTOCOL", "System.String");
			pd.DisplayName = "Call protocol";
			pd.Description = "Call protocol";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Business Component properties";
			pd.DefaultValue = "INTERNAL";
			x = new List<Attribute>();
			pd.AddFlag("RedundantValue", "true");
			pd.Resolvers.SetResolvers("TRN", "CALL_PROTOCOL", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("ExposeUsingNativeSoapSupport", "System.String");
			pd.DisplayName = "Use Native Soap";
			pd.Description = "Use Native Soap";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Business Component properties";
			// ExposeUsingNativeSoapSupport defaults to the string UMPV, the same text
			// STD_FUNC_OBJECT uses as its default; both are taken as written.
			pd.DefaultValue = "UMPV";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "ExposeUsingNativeSoapSupport", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("idISBCWEBSERVICE", "System.Boolean");
			pd.DisplayName = "Expose as Web Service";
			pd.Description = "Expose as Web Service";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Business Component properties";
			pd.DefaultValue = false;
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "idISBCWEBSERVICE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("WEBSERVICE_PROTOCOL", "System.String");
			pd.DisplayName = "Web Service Protocol";
			pd.Description = "Web Service Protocol";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Business Component properties";
			// WEBSERVICE_PROTOCOL defaults to the string SOAP, while the boolean idISBCWEBSERVICE
			// above defaults to false.
			pd.DefaultValue = "SOAP";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "WEBSERVICE_PROTOCOL", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("ExternalName", "System.String");
			pd.DisplayName = "Exposed name";
			pd.Description = "Exposed name";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Business Component properties";
			x = new List<Attribute>();
			// ExternalName and ExternalNamespace take Specificable and AssertSDTProperty but no
			// SpecificationName, so unlike Name and Description they carry no specification name.
			pd.AddFlag("Specificable", "");
			pd.AddFlag("AssertSDTProperty", "");
			pd.Resolvers.SetResolvers("TRN", "ExternalName", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("ExternalNamespace", "System.String");
			pd.DisplayName = "Exposed namespace";
			pd.Description = "Exposed namespace";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Business Component properties";
			x = new List<Attribute>();
			pd.AddFlag("Specificable", "");
			pd.AddFlag("AssertSDTProperty", "");
			pd.Resolvers.SetResolvers("TRN", "ExternalNamespace", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("WS_View", "System.Boolean");
			pd.DisplayName = "Display";
			pd.Description = "Display";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Business Component properties\\External Usage";
			pd.DefaultValue = true;
			x = new List<Attribute>();
			// The four WS_ definitions share a three-level category, default to true, and add the
			// Categories flag with the value Advanced. This flag is separate from the Category
			// property set just above.
			pd.AddFlag("Categories", "Advanced");
			pd.Resolvers.SetResolvers("TRN", "WS_View", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("WS_Insert", "System.Boolean");
			pd.DisplayName = "Insert";
			pd.Description = "Insert";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Business Component properties\\External Usage";
			pd.DefaultValue = true;
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Advanced");
			pd.Resolvers.SetResolvers("TRN", "WS_Insert", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("WS_Update", "System.Boolean");
			pd.DisplayName = "Update";
			pd.Description = "Update";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Business Component properties\\External Usage";
			pd.DefaultValue = true;
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Advanced");
			pd.Resolvers.SetResolvers("TRN", "WS_Update", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("WS_Delete", "System.Boolean");
			pd.DisplayName = "Delete";
			pd.Description = "Delete";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Business Component properties\\External Usage";
			pd.DefaultValue = true;
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Advanced");
			pd.Resolvers.SetResolvers("TRN", "WS_Delete", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// AppTitle, AppIcon and AppLocation are plain strings under \TRN\Main object
			// properties with no defaults and no flags.
			pd = new PropDefinition("AppTitle", "System.String");
			pd.DisplayName = "Application title";
			pd.Description = "Application title";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Main object properties";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "AppTitle", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("AppIcon", "System.String");
			pd.DisplayName = "Application icon";
			pd.Description = "Application icon";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Main object properties";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "AppIcon", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("AppLocation", "System.String");
			pd.DisplayName = "Location";
			pd.Description = "Location";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Main object properties";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "AppLocation", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// AppGenerator's type is EnvironmentCategoryReference from CaldaTro.Common, again with
			// an empty converter name.
			pd = new PropDefinition("AppGenerator", "CaldaTro.Common.CustomTypes.EnvironmentCategoryReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Generator";
			pd.Description = "Generator";
			pd.ConverterTypeName = "";
			pd.Category = "\\TRN\\Main object properties";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "AppGenerator", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("Theme", "CaldaTro.Common.CustomTypes.ThemeWebReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Theme";
			pd.Description = "Theme";
			pd.ConverterTypeName = "";
			pd.Category = "\\TRN\\Web Transaction properties";
			x = new List<Attribute>();
			// CustomAttributeFactory.Create takes a single string: the attribute type name, named
			// settings in parentheses, then the assembly name and key token. The only setting here
			// is one AllowedType identifier, taken as written. The attribute is added to x before
			// the ToArray copy, so it ends up in pd.Attributes. Theme also adds Specificable.
			x.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C804FDBD-7C0B-440d-8527-4316C92649A6),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.AddFlag("Specificable", "");
			pd.Resolvers.SetResolvers("TRN", "Theme", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("WEB_COMP", "System.String");
			pd.DisplayName = "Type";
			pd.Description = "Web Panel Type";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Web Transaction properties";
			pd.DefaultValue = "No";
			x = new List<Attribute>();
			// WEB_COMP's internal name, its display text Type and its description all differ. Its
			// string default No and its RedundantValue flag follow the same pattern as IsMain.
			pd.AddFlag("RedundantValue", "true");
			pd.Resolvers.SetResolvers("TRN", "WEB_COMP", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			// URLAccess defaults to the string No and carries no flags.
			pd = new PropDefinition("URLAccess", "System.String");
			pd.DisplayName = "URL access";
			pd.Description = "Object can be accessed through the URL";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Web Transaction properties";
			pd.DefaultValue = "No";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "URLAccess", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// MasterPage's type is WebPanelReference, with an empty converter name. Unlike Theme,
			// nothing is added to x, so its attribute array is empty.
			pd = new PropDefinition("MasterPage", "CaldaTro.Common.CustomTypes.WebPanelReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Master Page";
			pd.Description = "The Master Page containing this object";
			pd.ConverterTypeName = "";
			pd.Category = "\\TRN\\Web Transaction properties";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "MasterPage", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("SHOWMASTERPAGE_POPUP", "System.Boolean");
			pd.DisplayName = "Show Master Page when Pop-up";
			pd.Description = "Show Master Page when Pop-up";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Web Transaction properties";
			x = new List<Attribute>();
			// The Categories value Web:Advanced joins two labels with a colon in one string.
			// Values used here are Advanced, Web, Web:Advanced, Web:AdvancedSecurity,
			// Compatibility, Compatibility:Advanced and Output. SHOWMASTERPAGE_POPUP sets no
			// DefaultValue even though it is a boolean.
			pd.AddFlag("Categories", "Web:Advanced");
			pd.Resolvers.SetResolvers("TRN", "SHOWMASTERPAGE_POPUP", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("OnSessionTimeout", "System.String");
			pd.DisplayName = "On session timeout";
			pd.Description = "Action to perform on session timeout";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Web Transaction properties";
			// OnSessionTimeout combines a Categories flag with Specificable and defaults to the
			// string Ignore.
			pd.DefaultValue = "Ignore";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Web:Advanced");
			pd.AddFlag("Specificable", "");
			pd.Resolvers.SetResolvers("TRN", "OnSessionTimeout", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("USE_ENCRYPTION", "System.String");
			pd.DisplayName = "Encrypt URL parameters";
			pd.Description = "Encrypt URL parameters";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Web information\\Security";
			pd.DefaultValue = "NO";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Web");
			pd.AddFlag("Specificable", "");
			// The category \TRN\Web information\Security groups USE_ENCRYPTION, HTTP_PROTOCOL and
			// WEB_SECURITY_LEVEL. Each adds ModelIniIfApply with an empty value, a flag that also
			// appears on every definition whose name starts with KEY_.
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "USE_ENCRYPTION", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("HTTP_PROTOCOL", "System.String");
			pd.DisplayName = "Protocol specification";
			pd.Description = "Protocol specification";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Web information\\Security";
			pd.DefaultValue = "Unsecure";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Web");
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "HTTP_PROTOCOL", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("WEB_SECURITY_LEVEL", "System.String");
			pd.DisplayName = "Web Security Level";
			pd.Description = "Web Security Level";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Web information\\Security";
			pd.DefaultValue = "High";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Web:AdvancedSecurity");
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "WEB_SECURITY_LEVEL", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// idISBCEJB starts a separate category branch, which the following six definitions
			// extend to three and four levels.
			pd = new PropDefinition("idISBCEJB", "System.Boolean");
			pd.DisplayName = "Expose as Enterprise Java Bean";
			pd.Description = "Expose as Enterprise Java Bean";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Java specific";
			pd.DefaultValue = false;
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "idISBCEJB", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("idTRN_Type", "System.String");
			pd.DisplayName = "Transaction Type";
			pd.Description = "Transaction Type";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Java specific\\EJB specific";
			// Both transaction definitions default to strings that repeat their own property name
			// as a prefix: idTRN_Type_CONTAINER and idTRN_Attribute_REQUIRED. idDEST_Type follows
			// the same pattern with idDEST_Type_QUEUE.
			pd.DefaultValue = "idTRN_Type_CONTAINER";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "idTRN_Type", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("idTRN_Attribute", "System.String");
			pd.DisplayName = "Transaction Attribute";
			pd.Description = "Transaction Attribute";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Java specific\\EJB specific";
			pd.DefaultValue = "idTRN_Attribute_REQUIRED";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "idTRN_Attribute", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// idJNDI_Name sits four levels deep. It and the two name definitions further down are
			// free-text strings with StringConverter and no default.
			pd = new PropDefinition("idJNDI_Name", "System.String");
			pd.DisplayName = "JNDI Name";
			pd.Description = "JNDI Name";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Java specific\\EJB specific\\Session Bean specific";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "idJNDI_Name", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("idDEST_Type", "System.String");
			pd.DisplayName = "Destination Type";
			pd.Description = "Destination Type";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Java specific\\EJB specific\\Message Bean specific";
			pd.DefaultValue = "idDEST_Type_QUEUE";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "idDEST_Type", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("idCON_FACTORY_JNDI_Name", "System.String");
			pd.DisplayName = "Connection Factory JNDI Name";
			pd.Description = "Connection Factory JNDI Name";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Java specific\\EJB specific\\Message Bean specific";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "idCON_FACTORY_JNDI_Name", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("idDEST_JNDI_Name", "System.String");
			pd.DisplayName = "Destination JNDI Name";
			pd.Description = "Destination JNDI Name";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Java specific\\EJB specific\\Message Bean specific";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "idDEST_JNDI_Name", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("IsDW", "System.Boolean");
			pd.DisplayName = "DW transaction";
			pd.Description = "DW transaction";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Data warehousing";
			pd.DefaultValue = false;
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Compatibility:Advanced");
			// IsDW adds SpecificationName with the text IsDwhTrn, so its specification name
			// differs from its internal name. DWType shares the Categories value
			// Compatibility:Advanced and defaults to DIMENSION.
			pd.AddFlag("SpecificationName", "IsDwhTrn");
			pd.Resolvers.SetResolvers("TRN", "IsDW", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("DWType", "System.String");
			pd.DisplayName = "DW transaction type";
			pd.Description = "DW transaction type";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Data warehousing";
			pd.DefaultValue = "DIMENSION";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Compatibility:Advanced");
			pd.Resolvers.SetResolvers("TRN", "DWType", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// The \TRN\Privacy group holds two booleans that default to false, then three
			// free-text strings, ObjCopyright, ObjBuyer and ObjPurpose, with no defaults.
			pd = new PropDefinition("ObjAlreadyPrivate", "System.Boolean");
			pd.DisplayName = "Was private object";
			pd.Description = "Was private object";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Privacy";
			pd.DefaultValue = false;
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "ObjAlreadyPrivate", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("PrivateObject", "System.Boolean");
			pd.DisplayName = "Private object";
			pd.Description = "Private object";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Privacy";
			pd.DefaultValue = false;
			x = new List<Attribute>();
			// Only PrivateObject in this group gets a SpecificationName flag, with the value
			// ObjIsPrivate.
			pd.AddFlag("SpecificationName", "ObjIsPrivate");
			pd.Resolvers.SetResolvers("TRN", "PrivateObject", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("ObjCopyright", "System.String");
			pd.DisplayName = "Copyright";
			pd.Description = "Copyright";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Privacy";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "ObjCopyright", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("ObjBuyer", "System.String");
			pd.DisplayName = "Buyer";
			pd.Description = "Buyer";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Privacy";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "ObjBuyer", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("ObjPurpose", "System.String");
			pd.DisplayName = "Purpose";
			pd.Description = "Purpose";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Privacy";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "ObjPurpose", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_CACHE_PRIORITY", "System.Int32");
			pd.DisplayName = "Cache Priority";
			pd.Description = "Cache Priority";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Caching";
			// Cache priority is an Int32 with StandardValuesConverter and an int default of 2. The
			// frequency definition below uses the same pairing with a default of 1.
			pd.DefaultValue = 2;
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_CACHE_PRIORITY", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_CACHE_FREQUENCY", "System.Int32");
			pd.DisplayName = "Data Change Frequency";
			pd.Description = "Data Change Frequency";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Caching";
			pd.DefaultValue = 1;
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_CACHE_FREQUENCY", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DKL_PERMISSION_BASE_ID", "System.Int32");
			pd.DisplayName = "Parmission Base Id";
			pd.Description = "Parmission Base Id";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Authorization";
			// DKL_PERMISSION_BASE_ID defaults to the int 2001 under \TRN\Authorization; the number
			// is taken as written.
			pd.DefaultValue = 2001;
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_PERMISSION_BASE_ID", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// DKL_ROLES shows the display text Security with a longer description and defaults to
			// an empty string.
			pd = new PropDefinition("DKL_ROLES", "System.String");
			pd.DisplayName = "Security";
			pd.Description = "Security Roles";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Authorization";
			pd.DefaultValue = "";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DKL_ROLES", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("CommitOnExit", "System.String");
			pd.DisplayName = "Commit on exit";
			pd.Description = "Commit on exit";
			pd.ConverterTypeName ="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Transaction integrity";
			pd.DefaultValue = "Yes";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Advanced");
			// CommitOnExit is a string with default Yes and specification name TRNEND, placed
			// under \TRN\Transaction integrity with the Categories value Advanced.
			pd.AddFlag("SpecificationName", "TRNEND");
			pd.Resolvers.SetResolvers("TRN", "CommitOnExit", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// CFMTRN, ConfirmTransaction and CONFIRM are three separate definitions under
			// \TRN\User interface, with the defaults No, None and Yes. ConfirmTransaction and
			// CONFIRM have the same description text, so only their names and display texts tell
			// them apart.
			pd = new PropDefinition("CFMTRN", "System.String");
			pd.DisplayName = "Confirm Transactions";
			pd.Description = "Confirm Transactions";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface";
			pd.DefaultValue = "No";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "CFMTRN", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("ConfirmTransaction", "System.String");
			pd.DisplayName = "Confirmation";
			pd.Description = "Set confirmation option";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface";
			pd.DefaultValue = "None";
			x = new List<Attribute>();
			pd.AddFlag("SpecificationName", "TRNCFM");
			// ConfirmTransaction sets both SpecificationName and ModelIniName to TRNCFM. It is the
			// only definition here with a ModelIniName flag.
			pd.AddFlag("ModelIniName", "TRNCFM");
			pd.Resolvers.SetResolvers("TRN", "ConfirmTransaction", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("CONFIRM", "System.String");
			pd.DisplayName = "Compatibility confirmation";
			pd.Description = "Set confirmation option";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface";
			pd.DefaultValue = "Yes";
			x = new List<Attribute>();
			pd.AddFlag("Specificable", "");
			pd.Resolvers.SetResolvers("TRN", "CONFIRM", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			// FIELD_TO_FIELD defaults to the string Yes and has no flags.
			pd = new PropDefinition("FIELD_TO_FIELD", "System.String");
			pd.DisplayName = "Client side validation";
			pd.Description = "Client side validation";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface";
			pd.DefaultValue = "Yes";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "FIELD_TO_FIELD", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// WebUX starts \TRN\User interface\Web interface. It names StandardValuesConverter but
			// assigns no DefaultValue, unlike WebFormDefaults below.
			pd = new PropDefinition("WebUX", "System.String");
			pd.DisplayName = "Web User Experience";
			pd.Description = "Web user experience";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Web interface";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Web:Advanced");
			pd.Resolvers.SetResolvers("TRN", "WebUX", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("WebFormDefaults", "System.Int32");
			pd.DisplayName = "WebFormDefaults";
			pd.Description = "Indicates if GeneXus must use a responsive web design to generate default forms or the 'old' way.";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Web interface";
			// WebFormDefaults is declared Int32 with StandardValuesConverter and defaults to the
			// int 0, boxed. Zero here is a default that is explicitly set, not an unassigned one.
			pd.DefaultValue = 0;
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Web:Advanced");
			pd.Resolvers.SetResolvers("TRN", "WebFormDefaults", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// The three datepicker definitions sit four levels deep under \TRN\User interface\Web
			// interface\Datepicker. All take Categories Web:Advanced, with the string defaults
			// Yes, No and Sunday.
			pd = new PropDefinition("idUSE_WEB_DATEPICKER", "System.String");
			pd.DisplayName = "Enable Datepicker";
			pd.Description = "Enable datepicker calendar generation";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Web interface\\Datepicker";
			pd.DefaultValue = "Yes";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Web:Advanced");
			pd.Resolvers.SetResolvers("TRN", "idUSE_WEB_DATEPICKER", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("WNUM_DATEPICKER", "System.String");
			pd.DisplayName = "Show week numbers";
			pd.Description = "Show calendar week numbers";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Web interface\\Datepicker";
			pd.DefaultValue = "No";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Web:Advanced");
			pd.Resolvers.SetResolvers("TRN", "WNUM_DATEPICKER", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("FIRST_WD_DATEPICKER", "System.String");
			pd.DisplayName = "First day of week";
			pd.Description = "Select first day of week for calendar";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Web interface\\Datepicker";
			pd.DefaultValue = "Sunday";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Web:Advanced");
			pd.Resolvers.SetResolvers("TRN", "FIRST_WD_DATEPICKER", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// ASSIGNED_FNC_KEYS starts the key-assignment group, four levels deep. It defaults to
			// No and, unlike the KEY_ definitions that follow, has no ModelIniIfApply flag.
			pd = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");
			pd.DisplayName = "Assign Function Keys to Standard Events";
			pd.Description = "Assign Function Keys to Standard Events";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			pd.DefaultValue = "No";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// KEY_HELP and every KEY_ definition after it share the same converter, category and
			// ModelIniIfApply flag. Only KEY_PROMPT sets a DefaultValue.
			pd = new PropDefinition("KEY_HELP", "System.String");
			pd.DisplayName = "Help key";
			pd.Description = "Help key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_HELP", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_CHECK", "System.String");
			pd.DisplayName = "Check key";
			pd.Description = "Check key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_CHECK", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_EXIT", "System.String");
			pd.DisplayName = "Exit key";
			pd.Description = "Exit key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_EXIT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_PROMPT", "System.String");
			pd.DisplayName = "Prompt key";
			pd.Description = "Prompt key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			// KEY_PROMPT's default is the string "4", not the integer 4, because the definition is
			// declared System.String. An int here would make the default's type differ from the
			// declared one.
			pd.DefaultValue = "4";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_PROMPT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_REFRESH", "System.String");
			pd.DisplayName = "Refresh key";
			pd.Description = "Refresh key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_REFRESH", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_INSERT", "System.String");
			pd.DisplayName = "Insert key";
			pd.Description = "Insert key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_INSERT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_PREVIOUS", "System.String");
			pd.DisplayName = "Previous record key";
			pd.Description = "Previous record key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_PREVIOUS", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_NEXT", "System.String");
			pd.DisplayName = "Next record key";
			pd.Description = "Next record key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_NEXT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_RETRIEVE", "System.String");
			pd.DisplayName = "Retrieve key";
			pd.Description = "Retrieve key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_RETRIEVE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_MENU", "System.String");
			pd.DisplayName = "Menu key";
			pd.Description = "Menu key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_MENU", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_UPDATE", "System.String");
			pd.DisplayName = "Update key";
			pd.Description = "Update key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_UPDATE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_CANCEL", "System.String");
			pd.DisplayName = "Cancel key";
			pd.Description = "Cancel key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_CANCEL", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_DELETE", "System.String");
			pd.DisplayName = "Delete key";
			pd.Description = "Delete key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_DELETE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_DISPLAY", "System.String");
			pd.DisplayName = "Display key";
			pd.Description = "Display key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_DISPLAY", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_SELECT", "System.String");
			pd.DisplayName = "Select key";
			pd.Description = "Select key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_SELECT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_FIRST", "System.String");
			pd.DisplayName = "First record key";
			pd.Description = "First record key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_FIRST", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_LAST", "System.String");
			pd.DisplayName = "Last record key";
			pd.Description = "Last record key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_LAST", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_ENTER", "System.String");
			pd.DisplayName = "Enter key";
			pd.Description = "Enter key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_ENTER", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("KEY_MOREKEYS", "System.String");
			pd.DisplayName = "More keys key";
			pd.Description = "More keys key";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Key configuration\\Key assignment";
			x = new List<Attribute>();
			pd.AddFlag("ModelIniIfApply", "");
			pd.Resolvers.SetResolvers("TRN", "KEY_MOREKEYS", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("MENUBAR", "CaldaTro.Common.CustomTypes.MenubarReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Menubar";
			pd.Description = "Menubar";
			pd.ConverterTypeName = "";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			x = new List<Attribute>();
			// MENUBAR's type is MenubarReference, and it gets an attribute from
			// CustomAttributeFactory. The settings string lists two AllowedType identifiers, then
			// AllowNone=true, CreateMissingObject=true and MissingObjectNamespace=Objects.
			// Settings are separated by commas inside the parentheses, and the identifiers are
			// taken as written.
			x.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=28ECA899-04C7-4114-9556-5879B0A6414C,AllowedType=497C0353-2904-4b7e-8711-D0CA41AC4460,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.Resolvers.SetResolvers("TRN", "MENUBAR", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("BORSTY", "System.String");
			pd.DisplayName = "Border style";
			pd.Description = "Border style";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			// BORSTY is a string definition whose default is the text "2", so like KEY_PROMPT it
			// stores digits as text rather than as a number.
			pd.DefaultValue = "2";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "BORSTY", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// MAXBUT, MINBUT, S_TASK and CTRBOX all default to YES, written in capitals.
			pd = new PropDefinition("MAXBUT", "System.String");
			pd.DisplayName = "Maximize button";
			pd.Description = "Maximize button";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			pd.DefaultValue = "YES";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "MAXBUT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("MINBUT", "System.String");
			pd.DisplayName = "Minimize button";
			pd.Description = "Minimize button";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			pd.DefaultValue = "YES";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "MINBUT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("S_TASK", "System.String");
			pd.DisplayName = "Show in taskBar (SDI)";
			pd.Description = "Show in taskBar (SDI)";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			pd.DefaultValue = "YES";
			x = new List<Attribute>();
			// S_TASK also adds a DisplayName flag whose value repeats the DisplayName property
			// text. The flag and the property are set separately, so changing the visible text
			// means editing both.
			pd.AddFlag("DisplayName", "Show in taskBar (SDI)");
			pd.Resolvers.SetResolvers("TRN", "S_TASK", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// ICON is free text with StringConverter and no default, unlike the
			// StandardValuesConverter definitions around it.
			pd = new PropDefinition("ICON", "System.String");
			pd.DisplayName = "Form icon";
			pd.Description = "Form icon";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "ICON", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("CTRBOX", "System.String");
			pd.DisplayName = "Control box";
			pd.Description = "Control box";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			pd.DefaultValue = "YES";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "CTRBOX", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("MODAL", "System.String");
			pd.DisplayName = "Modal dialog";
			pd.Description = "Modal dialog";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			// MODAL defaults to PARM and SHOW_FRM to BEFORE; both strings are stored as written.
			pd.DefaultValue = "PARM";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "MODAL", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("SHOW_FRM", "System.String");
			pd.DisplayName = "Show form";
			pd.Description = "Show form";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			pd.DefaultValue = "BEFORE";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "SHOW_FRM", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("AUTOSCROLL_FORM", "System.String");
			pd.DisplayName = "Scrollable form";
			pd.Description = "Scrollable form";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			pd.DefaultValue = "No";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "AUTOSCROLL_FORM", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// ADD_BUTTON, UPD_BUTTON, CNF_BUTTON and DLT_BUTTON all have the type
			// LocalizableImageReference, an empty converter name, no default, and no flags or
			// attributes.
			pd = new PropDefinition("ADD_BUTTON", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Add button bitmap";
			pd.Description = "Add button bitmap";
			pd.ConverterTypeName = "";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "ADD_BUTTON", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("UPD_BUTTON", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Update button bitmap";
			pd.Description = "Update button bitmap";
			pd.ConverterTypeName = "";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "UPD_BUTTON", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("CNF_BUTTON", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Confirm button bitmap";
			pd.Description = "Confirm button bitmap";
			pd.ConverterTypeName = "";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "CNF_BUTTON", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("DLT_BUTTON", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Delete button bitmap";
			pd.Description = "Delete button bitmap";
			pd.ConverterTypeName = "";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "DLT_BUTTON", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// AUTOCENTER's display text contains (0,0) literally; its default is No.
			pd = new PropDefinition("AUTOCENTER", "System.String");
			pd.DisplayName = "Autocenter objects in (0,0)";
			pd.Description = "Autocenter objects in (0,0)";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Windows interface";
			pd.DefaultValue = "No";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "AUTOCENTER", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// WNDPOP starts \TRN\User interface\Character interface, and the three WB definitions
			// after it add an Automatic border level below that.
			pd = new PropDefinition("WNDPOP", "System.String");
			pd.DisplayName = "Generate as a Popup window";
			pd.Description = "Generate as a Popup window";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Character interface";
			pd.DefaultValue = "NO";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "WNDPOP", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			// WBCOLOR and WBATTR default to the lowercase string none. WBCHAR is free text with
			// StringConverter and no default.
			pd = new PropDefinition("WBCOLOR", "System.String");
			pd.DisplayName = "Color";
			pd.Description = "Color";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Character interface\\Automatic border";
			pd.DefaultValue = "none";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "WBCOLOR", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("WBATTR", "System.String");
			pd.DisplayName = "Display attribute";
			pd.Description = "Display attribute";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\User interface\\Character interface\\Automatic border";
			pd.DefaultValue = "none";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "WBATTR", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("WBCHAR", "System.String");
			pd.DisplayName = "Characters";
			pd.Description = "Characters";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\User interface\\Character interface\\Automatic border";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "WBCHAR", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
			pd.DisplayName = "Disabled warnings";
			pd.Description = "Type a space separated list of warning message codes you want to be disabled.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Warning messages";
			x = new List<Attribute>();
			// SPC_WARNINGS_DISABLED is free text. Its description asks for space-separated codes,
			// but nothing in this method parses or checks that format. It is the only definition
			// with the Categories value Output.
			pd.AddFlag("Categories", "Output");
			pd.Resolvers.SetResolvers("TRN", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("STD_FUNC_OBJECT", "System.String");
			pd.DisplayName = "Standard Functions";
			pd.Description = "Standard functions checking";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Compatibility";
			// The three \TRN\Compatibility definitions all take the Categories value
			// Compatibility; their defaults are UMPV, Yes and idNULLVALUE_AS_NULL_No.
			pd.DefaultValue = "UMPV";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Compatibility");
			pd.Resolvers.SetResolvers("TRN", "STD_FUNC_OBJECT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("INITIALIZE_NEW", "System.String");
			pd.DisplayName = "Initialize not referenced attributes";
			pd.Description = "Initialize not referenced attributes";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Compatibility";
			pd.DefaultValue = "Yes";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Compatibility");
			pd.Resolvers.SetResolvers("TRN", "INITIALIZE_NEW", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("NULLVALUE_AS_NULL", "System.String");
			pd.DisplayName = "Generate null for nullvalue()";
			pd.Description = "Generate null for nullvalue()";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Compatibility";
			pd.DefaultValue = "idNULLVALUE_AS_NULL_No";
			x = new List<Attribute>();
			pd.AddFlag("Categories", "Compatibility");
			pd.Resolvers.SetResolvers("TRN", "NULLVALUE_AS_NULL", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// TRNCMT, GENERATE_ILE and the three definitions after them form their own category
			// branch. TRNCMT defaults to YES, while the other four default to No.
			pd = new PropDefinition("TRNCMT", "System.String");
			pd.DisplayName = "Commitment";
			pd.Description = "Commitment";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\iSeries specific";
			pd.DefaultValue = "YES";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "TRNCMT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("GENERATE_ILE", "System.String");
			pd.DisplayName = "Generate ILE RPG for iSeries";
			pd.Description = "Generate ILE RPG for iSeries";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\iSeries specific";
			pd.DefaultValue = "No";
			x = new List<Attribute>();
			// As with S_TASK, this DisplayName flag repeats the property's DisplayName text, so
			// the two must be edited together.
			pd.AddFlag("DisplayName", "Generate ILE RPG for iSeries");
			pd.Resolvers.SetResolvers("TRN", "GENERATE_ILE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("BEEPONERROR", "System.String");
			pd.DisplayName = "Beep on errors";
			pd.Description = "Beep on errors";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// BEEPONERROR, BEEPONMSG and AUTOENTER add a User interface level under the same
			// branch.
			pd.Category = "\\TRN\\iSeries specific\\User interface";
			pd.DefaultValue = "No";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "BEEPONERROR", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("BEEPONMSG", "System.String");
			pd.DisplayName = "Beep on messages";
			pd.Description = "Beep on messages";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\iSeries specific\\User interface";
			pd.DefaultValue = "No";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "BEEPONMSG", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("AUTOENTER", "System.String");
			pd.DisplayName = "Automatic enter";
			pd.Description = "Automatic enter";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\iSeries specific\\User interface";
			pd.DefaultValue = "No";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "AUTOENTER", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("Hint_firstrows", "System.String");
			pd.DisplayName = "Fast first rows";
			pd.Description = "Fast first rows";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// Only backslashes separate category levels, so Client/Server specific is a single
			// level name containing a forward slash. This path has four levels: TRN, Client/Server
			// specific, Optimization and Hints.
			pd.Category = "\\TRN\\Client/Server specific\\Optimization\\Hints";
			pd.DefaultValue = "Yes";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "Hint_firstrows", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
	
			pd = new PropDefinition("CS_ORA_FORUPD", "System.String");
			pd.DisplayName = "Generate FOR UPDATE clause";
			pd.Description = "Generate FOR UPDATE clause";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// The FOR UPDATE clause definition shares the Client/Server branch but ends in its own
			// fourth-level subfolder; its default is Yes.
			pd.Category = "\\TRN\\Client/Server specific\\Optimization\\Oracle specific";
			pd.DefaultValue = "Yes";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "CS_ORA_FORUPD", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// MTIER_OPT sits in its own two-level category, \TRN\Multi tier generation, with the
			// default Yes.
			pd = new PropDefinition("MTIER_OPT", "System.String");
			pd.DisplayName = "Optimize for multi tier execution";
			pd.Description = "Optimize for multi tier execution";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Multi tier generation";
			pd.DefaultValue = "Yes";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "MTIER_OPT", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			// Full text search properties
			pd = new PropDefinition("SEARCHABLE", "System.String");
			// SEARCHABLE names StandardValuesConverter but assigns no DefaultValue.
			pd.DisplayName = "Searchable";
			pd.Description = "Searchable";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\TRN\\Full text search options";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "SEARCHABLE", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("SEARCH_VIEWER", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Search viewer";
			pd.Description = "Search viewer";
			pd.ConverterTypeName = "";
			pd.Category = "\\TRN\\Full text search options";
			x = new List<Attribute>();
			// The SEARCH_VIEWER settings string lists one AllowedType identifier plus
			// SelfExclude=true and CheckCyclicReference=true. As elsewhere, the attribute is added
			// to x before the ToArray copy below.
			x.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25,SelfExclude=true,CheckCyclicReference=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.Resolvers.SetResolvers("TRN", "SEARCH_VIEWER", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("LUCENE_INDEX_DIRECTORY", "System.String");
			pd.DisplayName = "Index directory";
			pd.Description = "Index directory";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Full text search options";
			// The index directory definition is the only string in the full text search branch
			// with a default, a fixed directory name stored as written.
			pd.DefaultValue = "LuceneIndex";
			x = new List<Attribute>();
			pd.Resolvers.SetResolvers("TRN", "LUCENE_INDEX_DIRECTORY", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			properties.Add(pd);
			
			pd = new PropDefinition("GenerateObject", "System.Boolean");
			pd.DisplayName = "GenerateObject";
			pd.Description = "Generate object";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\TRN\\Miscellaneous";
			// GenerateObject defaults to the bool true and also carries RedundantValue with the
			// text "true", so the same value appears in two different types.
			pd.DefaultValue = true;
			x = new List<Attribute>();
			pd.AddFlag("RedundantValue", "true");
			pd.Resolvers.SetResolvers("TRN", "GenerateObject", m_parentResolver, m_factory, false);
			pd.Attributes = x.ToArray();
			// GenerateObject is the last definition added. Definitions reach the collection in
			// call order, so anything added after this point would come last.
			properties.Add(pd);

		}
	}
}
