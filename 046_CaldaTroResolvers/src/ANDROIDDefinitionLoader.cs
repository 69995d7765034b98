/*
 * Registers a fixed set of ANDROID property definitions into a caller-supplied collection. Accept
 * first gives the collection a context resolver from a shared static factory. It then repeats one
 * pattern for each property: build a PropDefinition from a name and a type-name string, and set
 * its display text, converter type name, category path, optional default value and flags. It then
 * wires the definition's resolvers to the same factory and parent resolver, and adds it to the
 * collection. The two static fields are the only state, and every instance and call uses them.
 */
using System;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{

/// <summary>
/// Loader with no instance fields; all behaviour lives in Accept and the two static fields it
/// reads.
/// </summary>
public sealed class ANDROIDDefinitionLoader : IDefinitionLoader
{
	/// <summary>
	/// Created once for the type and used both for the collection's context resolver and for every
	/// property's resolvers, so all of them come from one factory object.
	/// </summary>
	static IResolverFactory m_factory = new ANDROIDPropertyResolverFactory();
	/// <summary>
	/// Passed as the parent resolver to every SetResolvers call below; this class never assigns it,
	/// so each call receives null.
	/// </summary>
	static IParentResolver m_parentResolver = null;

	/// <summary>
	/// Mutates the given collection and returns nothing; each call performs 21 Add calls in a fixed
	/// order, from MAIN_GEN through CreateDataBaseOptions.
	/// </summary>
	public void Accept(PropDefinitionCollection properties)
	{
		// Set before any definition is added, replacing whatever context resolver the collection
		// held.
		properties.ContextResolver = m_factory.GetContextResolver();
		// Both locals are reused for every property; a new List is created per property so no two
		// definitions end up sharing an Attributes array.
		PropDefinition propDef = null;
		List<Attribute> attrList = null;

		// The type is given as a full type-name string rather than a Type object, so resolving it
		// is left to whoever reads the definition.
		propDef = new PropDefinition("MAIN_GEN", "System.Boolean");
		propDef.DisplayName = "Main generator";
		propDef.Description = "Main generator";
		// Converters are also named by assembly-qualified strings; the shared-framework ones here
		// all point at the System assembly with one public key token.
		propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		// "\\ANDROID" is the escaped form of the same text as the verbatim @"\ANDROID" used
		// further down, the root of every category path in this method.
		propDef.Category = "\\ANDROID";
		// The boxed bool matches the declared System.Boolean type.
		propDef.DefaultValue = true;
		attrList = new List<Attribute>();
		// Every call uses the prefix "ANDROID" and repeats the definition's own name as the second
		// argument, with isCollectionProperty false.
		propDef.Resolvers.SetResolvers("ANDROID", "MAIN_GEN", m_parentResolver, m_factory, false /* isCollectionProperty */);
		// attrList is never filled, so each definition gets an empty array, not null.
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		// No DefaultValue is set here, unlike MAIN_GEN and IS_WEB_GEN.
		propDef = new PropDefinition("MAIN_DBMS", "System.Int32");
		propDef.DisplayName = "Main DBMS";
		propDef.Description = "Main DBMS";
		propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		propDef.Category = "\\ANDROID";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "MAIN_DBMS", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("IS_WEB_GEN", "System.Boolean");
		propDef.DisplayName = "Is web generator";
		propDef.Description = "Is web generator";
		propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		propDef.Category = "\\ANDROID";
		propDef.DefaultValue = true;
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "IS_WEB_GEN", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		// Also left without a DefaultValue.
		propDef = new PropDefinition("HelpKeyword", "System.Int32");
		propDef.DisplayName = "HelpKeyword";
		propDef.Description = "HelpKeyword";
		propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		propDef.Category = "\\ANDROID";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "HelpKeyword", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("SD_GENERATOR_ENABLED", "System.Boolean");
		propDef.DisplayName = "Generator Enabled";
		propDef.Description = "True when the platform is enabled in SmartDevice generator";
		propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		propDef.Category = "\\ANDROID";
		attrList = new List<Attribute>();
		// The flag carries an empty value, and this definition sets no DefaultValue of its own.
		propDef.AddFlag("OnlyDefault", "");
		propDef.Resolvers.SetResolvers("ANDROID", "SD_GENERATOR_ENABLED", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("PACKAGE", "System.String");
		propDef.DisplayName = "Java package name";
		propDef.Description = "Lets the generator know in which Java package it must generate the programs";
		propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		// Verbatim string; each backslash starts a nested level, so this path is ANDROID, then
		// General, then Java specific.
		propDef.Category = @"\ANDROID\General\Java specific";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "PACKAGE", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("DECIMAL_MATH", "System.String");
		propDef.DisplayName = "Use decimal arithmetic";
		propDef.Description = "Use decimal arithmetic";
		// String-typed properties from here to CTOD_FMT use the library's StandardValuesConverter
		// instead of a framework converter; its assembly name carries a different version and
		// token from the System ones.
		propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		propDef.Category = @"\ANDROID\General\Java specific";
		// The default is the string "Y", while COMMITMENT and INITIALIZE_NEW below use "Yes";
		// defaults are plain strings matching the System.String type.
		propDef.DefaultValue = "Y";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "DECIMAL_MATH", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("COMMITMENT", "System.String");
		propDef.DisplayName = "Transactional integrity";
		propDef.Description = "Transactional integrity";
		propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		// Moves to a different subcategory directly under ANDROID.
		propDef.Category = @"\ANDROID\Client server information";
		propDef.DefaultValue = "Yes";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "COMMITMENT", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("INITIALIZE_NEW", "System.String");
		propDef.DisplayName = "Initialize not referenced attributes";
		propDef.Description = "Initialize not referenced attributes";
		propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		propDef.Category = @"\ANDROID\Client server information";
		propDef.DefaultValue = "Yes";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "INITIALIZE_NEW", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("idUSE_WEB_DATEPICKER", "System.String");
		propDef.DisplayName = "Enable Datepicker";
		propDef.Description = "Enable datepicker calendar generation";
		propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		// Four levels deep: ANDROID, User interface, Web interface, Datepicker; the next two
		// properties share it.
		propDef.Category = @"\ANDROID\User interface\Web interface\Datepicker";
		propDef.DefaultValue = "Yes";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "idUSE_WEB_DATEPICKER", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("WNUM_DATEPICKER", "System.String");
		propDef.DisplayName = "Show week numbers";
		propDef.Description = "Show calendar week numbers";
		propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		propDef.Category = @"\ANDROID\User interface\Web interface\Datepicker";
		// Default "No", the only datepicker property not defaulting to "Yes" or a day name.
		propDef.DefaultValue = "No";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "WNUM_DATEPICKER", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("FIRST_WD_DATEPICKER", "System.String");
		propDef.DisplayName = "First day of week";
		propDef.Description = "Select first day of week for calendar";
		propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		propDef.Category = @"\ANDROID\User interface\Web interface\Datepicker";
		// Default is the day name string "Sunday".
		propDef.DefaultValue = "Sunday";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "FIRST_WD_DATEPICKER", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("CTOD_FMT", "System.String");
		propDef.DisplayName = "Date format in CTOD function";
		propDef.Description = "Date format in CTOD function";
		propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
		// CTOD_FMT, YEAR_LIMIT and BLANK_EMPTY_DATE share this Format subcategory.
		propDef.Category = @"\ANDROID\User interface\Format";
		propDef.DefaultValue = "L";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "CTOD_FMT", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("YEAR_LIMIT", "System.Int32");
		propDef.DisplayName = "First year of 20th century";
		propDef.Description = "First year of 20th century";
		propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		propDef.Category = @"\ANDROID\User interface\Format";
		// The boxed int 40 matches the declared System.Int32 type.
		propDef.DefaultValue = 40;
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "YEAR_LIMIT", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("BLANK_EMPTY_DATE", "System.Boolean");
		propDef.DisplayName = "Blank when empty";
		propDef.Description = "Blank when empty";
		propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		propDef.Category = @"\ANDROID\User interface\Format";
		// The only boolean default in this method that is false.
		propDef.DefaultValue = false;
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "BLANK_EMPTY_DATE", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		// Custom type from CaldaTro.Common; its type-name string omits Version and Culture, unlike
		// the converter names above.
		propDef = new PropDefinition("Classpath", @"CaldaTro.Common.CustomTypes.ClassPathType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
		propDef.DisplayName = "Classpath";
		propDef.Description = "Classpath";
		// The four Build Process path properties set an empty converter name instead of naming a
		// converter.
		propDef.ConverterTypeName = "";
		propDef.Category = @"\ANDROID\Build Process";
		attrList = new List<Attribute>();
		// The flag value is a semicolon-separated list with three entries; only Classpath carries
		// this flag.
		propDef.AddFlag("ShowInRequiredWizard", "gxclassr.zip;GxUtils.jar;.;");
		// StoreValueByUser with an empty value, plus Export set to the string "false", is the flag
		// pair shared by all four Build Process path properties.
		propDef.AddFlag("StoreValueByUser", "");
		propDef.AddFlag("Export", "false");
		propDef.Resolvers.SetResolvers("ANDROID", "Classpath", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		// CompilerJava, Make and InterpreterPath share the ExeFileType custom type and the same
		// two flags, differing only in name and display text.
		propDef = new PropDefinition("CompilerJava", @"CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
		propDef.DisplayName = "Compiler Path";
		propDef.Description = "Compiler Path";
		propDef.ConverterTypeName = "";
		propDef.Category = @"\ANDROID\Build Process";
		attrList = new List<Attribute>();
		propDef.AddFlag("StoreValueByUser", "");
		propDef.AddFlag("Export", "false");
		propDef.Resolvers.SetResolvers("ANDROID", "CompilerJava", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		// Same shape as CompilerJava: custom type, empty converter name and the two shared flags.
		propDef = new PropDefinition("Make", @"CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
		propDef.DisplayName = "Make Path";
		propDef.Description = "Make Path";
		propDef.ConverterTypeName = "";
		propDef.Category = @"\ANDROID\Build Process";
		attrList = new List<Attribute>();
		propDef.AddFlag("StoreValueByUser", "");
		propDef.AddFlag("Export", "false");
		propDef.Resolvers.SetResolvers("ANDROID", "Make", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		// Last of the four Build Process path properties, again with no DefaultValue.
		propDef = new PropDefinition("InterpreterPath", @"CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
		propDef.DisplayName = "Interpreter Path";
		propDef.Description = "Interpreter Path";
		propDef.ConverterTypeName = "";
		propDef.Category = @"\ANDROID\Build Process";
		attrList = new List<Attribute>();
		propDef.AddFlag("StoreValueByUser", "");
		propDef.AddFlag("Export", "false");
		propDef.Resolvers.SetResolvers("ANDROID", "InterpreterPath", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		// Back to a framework StringConverter, in the Advanced subcategory under Build Process.
		propDef = new PropDefinition("ReorganizationOptions", "System.String");
		propDef.DisplayName = "Reorganization Options";
		propDef.Description = "Reorganization Options";
		propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		propDef.Category = @"\ANDROID\Build Process\Advanced";
		// Single-switch default, stored as one string.
		propDef.DefaultValue = "-nogui";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "ReorganizationOptions", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		properties.Add(propDef);

		propDef = new PropDefinition("CreateDataBaseOptions", "System.String");
		propDef.DisplayName = "Create Database Options";
		propDef.Description = "Create Database Options";
		propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		propDef.Category = @"\ANDROID\Build Process\Advanced";
		// Two switches in one space-separated string; the value is kept as a single System.String,
		// not split into a list.
		propDef.DefaultValue = "-nogui -noverifydatabaseschema";
		attrList = new List<Attribute>();
		propDef.Resolvers.SetResolvers("ANDROID", "CreateDataBaseOptions", m_parentResolver, m_factory, false /* isCollectionProperty */);
		propDef.Attributes = attrList.ToArray();
		// The final Add; nothing follows it, so the collection's order matches the order of the
		// blocks in this method.
		properties.Add(propDef);
	}
}
}
