/*
 * Builds the full set of editable property definitions for the "CSHARPCF" settings group and adds
 * them to a caller-supplied collection. The collection first gets a context resolver from a shared
 * static factory. Each definition is then filled in turn: key and value type, display text, a type
 * converter named by assembly-qualified name, a backslash-separated category path, an optional
 * default, optional flags, resolvers bound to the "CSHARPCF" group, and an attribute array. All
 * resolver bindings share two static fields: the factory instance and a parent resolver that is
 * never assigned a value. The definitions are added one by one in source order, and nothing here
 * checks for keys that are already present.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Definition loader for the "CSHARPCF" group. It keeps no per-instance state; every instance
    /// reads the same two static fields, so the instances are interchangeable and repeat the same
    /// work.
    /// </summary>
    public sealed class CSHARPCFDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Fills the collection in a single pass. A null collection throws a NullReferenceException
        /// on the first statement, before anything is added. Calling this twice on one collection
        /// runs every Add a second time, because no key is looked up beforehand. Each block follows
        /// the same shape, so a new property can be added by copying a block and changing its key
        /// in both places it appears.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // The context resolver is assigned before any definition is added, so it is already
            // set on the collection when the first Add runs. It comes from the shared static
            // factory, the same object later passed to every SetResolvers call.
            properties.ContextResolver = m_factory.GetContextResolver();
            // A single variable is reused for every definition. Each block replaces it with a new
            // PropDefinition, so no values carry over from the previous block once it has been
            // added.
            PropDefinition prop;
            // The second constructor argument is the value type written as a type-name string, not
            // a Type object. Only "System.Boolean", "System.Int32", "System.String" and two custom
            // assembly-qualified names appear in this method.
            prop = new PropDefinition("MAIN_GEN", "System.Boolean");
            prop.DisplayName = "Main generator";
            prop.Description = "Main generator";
            // The converter is stored as an assembly-qualified name string, not as an instance.
            // For a Boolean key, BooleanConverter is the matching System.ComponentModel converter
            // for turning text into true or false.
            prop.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
            // This is the only category written as an ordinary escaped literal. "\\CSHARPCF" gives
            // the same string as the verbatim @"\CSHARPCF" form used in other blocks: a single
            // leading backslash followed by the group name.
            prop.Category = "\\CSHARPCF";
            // The boxed default matches the declared value type, here a bool for "System.Boolean".
            // Keys declared as "System.Int32" are given int literals in the same way.
            prop.DefaultValue = true;
            // The attribute list is declared once and then recreated in each block. Each property
            // therefore starts with an empty list, and attributes added for one property never
            // reach the next.
            List<Attribute> attr;
            attr = new List<Attribute>();
            // The first argument is the group name and the second repeats the property key; every
            // block keeps the second one equal to the key passed to the constructor. The parent
            // resolver passed here is the static field, which stays null, and the final argument
            // is false in every call.
            prop.Resolvers.SetResolvers("CSHARPCF", "MAIN_GEN", m_parentResolver, m_factory, false);
            // List<T>.ToArray copies the list into a new array. Anything added to attr after this
            // line would not reach prop.Attributes, so each block fills the list before this
            // assignment.
            prop.Attributes = attr.ToArray();
            // The definition is added only after all its fields are set. Anything that reads the
            // collection therefore sees a fully populated definition, and the keys are added in
            // the order the blocks appear.
            properties.Add(prop);
            // No DefaultValue is assigned for this Int32 key, unlike MAIN_GEN and IS_WEB_GEN.
            // Whatever the PropDefinition constructor leaves in that field stays in place.
            prop = new PropDefinition("MAIN_DBMS", "System.Int32");
            prop.DisplayName = "Main DBMS";
            prop.Description = "Main DBMS";
            prop.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
            prop.Category = "\\CSHARPCF";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "MAIN_DBMS", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("IS_WEB_GEN", "System.Boolean");
            prop.DisplayName = "Is web generator";
            prop.Description = "Is web generator";
            prop.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
            prop.Category = "\\CSHARPCF";
            prop.DefaultValue = true;
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "IS_WEB_GEN", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // Like MAIN_DBMS, this Int32 key has no default. Its key, display name and description
            // are the same string.
            prop = new PropDefinition("HelpKeyword", "System.Int32");
            prop.DisplayName = "HelpKeyword";
            prop.Description = "HelpKeyword";
            prop.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
            prop.Category = "\\CSHARPCF";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "HelpKeyword", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // Typed as "System.String" but paired with StandardValuesConverter, so its value is
            // one of a set of named choices held as text. The default "Yes" is stored exactly as
            // written.
            prop = new PropDefinition("CONFIRM", "System.String");
            prop.DisplayName = "Compatibility confirmation";
            prop.Description = "Set confirmation option";
            // StandardValuesConverter is referenced without a namespace. It resolves through the
            // usings at the top of the file, and its assembly-qualified name is taken from
            // whichever type that resolves to.
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            // The category now has a second segment. Categories form a path under "\CSHARPCF", and
            // later blocks go down to four levels, as in "...\Optimization\Hints".
            prop.Category = @"\CSHARPCF\General";
            prop.DefaultValue = "Yes";
            attr = new List<Attribute>();
            // A flag named "Specificable" with an empty value is attached. Of the first ten
            // definitions, only this one and CSHARP_NAME_SPACE get flags.
            prop.AddFlag("Specificable", "");
            prop.Resolvers.SetResolvers("CSHARPCF", "CONFIRM", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("DMENU_MAK", "System.String");
            prop.DisplayName = "Generate developer menu makefile";
            prop.Description = "Generate developer menu makefile";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General";
            // The default is the upper-case literal "YES", while CONFIRM uses "Yes" and
            // SUBFILE_ORDER uses "Y". No case is normalized here, so each string goes into the
            // definition exactly as typed.
            prop.DefaultValue = "YES";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "DMENU_MAK", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CSHARP_NAME_SPACE", "System.String");
            prop.DisplayName = ".Net Application namespace";
            prop.Description = ".Net Application namespace";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            // The application namespace default is a plain dotted string handled by
            // StringConverter. Nothing in this method checks that it is a valid C# namespace.
            prop.DefaultValue = "EldeRen.Programs";
            attr = new List<Attribute>();
            // The "DisplayName" flag carries the same text as the DisplayName property set three
            // lines above. The two are separate stores, so changing the display text means editing
            // both.
            prop.AddFlag("DisplayName", ".Net Application namespace");
            prop.Resolvers.SetResolvers("CSHARPCF", "CSHARP_NAME_SPACE", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("STRONG_NAMED_ASSEMBLY", "System.String");
            prop.DisplayName = "Generate strong named assemblies";
            prop.Description = "Generate strong named assemblies";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            prop.DefaultValue = "NO";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "STRONG_NAMED_ASSEMBLY", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("ASSEMBLY_VERSION", "System.String");
            prop.DisplayName = "Assembly version number";
            prop.Description = "Assembly version number";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            // The version is kept as a four-part string under StringConverter, not as a
            // System.Version. A malformed value such as "1.0" is not rejected at this point.
            prop.DefaultValue = "1.0.0.0";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "ASSEMBLY_VERSION", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("MOBILE_VERSION", "System.String");
            prop.DisplayName = "Target platform";
            prop.Description = "Target platform";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            // The target platform is a standard-values string whose default is the literal
            // "PPC2005". The allowed values are not listed in this method.
            prop.DefaultValue = "PPC2005";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "MOBILE_VERSION", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("DEPLOY_MOBILE_SDK", "System.String");
            prop.DisplayName = "Deploy required SDKs";
            prop.Description = "Deploy required SDKs";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            // The default "1" is a string, not an int, because the key is declared as
            // "System.String". It is compared as text, so 1 and "1" are different values.
            prop.DefaultValue = "1";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "DEPLOY_MOBILE_SDK", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // The value type is a custom type given by an assembly-qualified name string with no
            // version or public key token. The Compiler definition further down adds a
            // PublicKeyToken to its type name.
            prop = new PropDefinition("Device", "CaldaTro.Common.CustomTypes.DeviceType, CaldaTro.Common");
            prop.DisplayName = "Device";
            prop.Description = "Device";
            // An empty converter name is used here, as for Compiler. These two custom-typed
            // definitions are the only ones without a System.ComponentModel or
            // StandardValuesConverter name.
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARPCF\General\.NET specific";
            attr = new List<Attribute>();
            // "StoreValueByUser" (empty value) and "Export" set to "false" are attached here and
            // to Compiler only. They are the two definitions whose value type is a custom type.
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
            prop.Resolvers.SetResolvers("CSHARPCF", "Device", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CF_DEVICE_BASEDIR", "System.String");
            prop.DisplayName = "Device installation directory";
            prop.Description = "Device installation directory";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            // The default path keeps the literal "%AppName%" token. No substitution is made in
            // this method, so the token stays in the stored default unchanged.
            prop.DefaultValue = @"\Program Files\%AppName%";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CF_DEVICE_BASEDIR", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // There is no default for the compiler flags. Unlike ReorganizationOptions and
            // CreateDataBaseOptions, which get option strings, this key starts with whatever the
            // constructor leaves.
            prop = new PropDefinition("CSHARP_COMPILER_FLAGS", "System.String");
            prop.DisplayName = "Compiler flags";
            prop.Description = "Compiler flags";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CSHARP_COMPILER_FLAGS", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("ASSEMBLIES_STRUCTURE", "System.String");
            prop.DisplayName = "Assemblies structure";
            prop.Description = "Assemblies structure";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            prop.DefaultValue = "FOLDERS";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "ASSEMBLIES_STRUCTURE", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CACHING", "System.String");
            prop.DisplayName = "Enable database access caching";
            prop.Description = "Enable database access caching";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            // The caching switch is a standard-values string with default "0", not a Boolean.
            // Enabling it means choosing a different listed string, not setting true.
            prop.DefaultValue = "0";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CACHING", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("HARDLY_EVER_TTL", "System.Int32");
            prop.DisplayName = "Hardly ever TTL(mins)";
            prop.Description = "Hardly ever TTL(mins)";
            prop.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            // This is an Int32 default of 600. If the value is in minutes, as the display name
            // states, that is 600 / 60 = 10 hours.
            prop.DefaultValue = 600;
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "HARDLY_EVER_TTL", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("TIME_TO_TIME_TTL", "System.Int32");
            prop.DisplayName = "Time to Time TTL(mins)";
            prop.Description = "Time to Time TTL(mins)";
            prop.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            // This is an Int32 default of 60. Taken as minutes, that is 60 / 60 = 1 hour, a tenth
            // of the HARDLY_EVER_TTL default above.
            prop.DefaultValue = 60;
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "TIME_TO_TIME_TTL", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // The key "threshold" is lower case, unlike most keys here. It is passed the same way
            // to SetResolvers, so any lookup by key must use this exact casing.
            prop = new PropDefinition("threshold", "System.String");
            prop.DisplayName = "Log level";
            prop.Description = "Log level";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            // The log level default is the literal "OFF", in upper case, matching the style of the
            // other standard-values strings in this group.
            prop.DefaultValue = "OFF";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "threshold", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("LOG_OUTPUT", "System.String");
            prop.DisplayName = "Log output";
            prop.Description = "Log output";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            prop.DefaultValue = "RollingFile";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "LOG_OUTPUT", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("TRACE_FILE", "System.String");
            prop.DisplayName = "Log file";
            prop.Description = "Log file";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\General\.NET specific";
            prop.DefaultValue = "client.log";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "TRACE_FILE", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_REORG", "System.String");
            prop.DisplayName = "Reorganize server tables";
            prop.Description = "Reorganize server tables";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            // A new category, "Client server information", starts here. It covers the definitions
            // from CS_REORG through MAX_CURSOR, and later blocks add deeper sub-paths below it.
            prop.Category = @"\CSHARPCF\Client server information";
            prop.DefaultValue = "Yes";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_REORG", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // The distributor, publisher and publication keys that follow have no defaults;
            // CS_PUB_URL is the only one in this run that gets one. Each is a free-text string
            // handled by StringConverter.
            prop = new PropDefinition("CS_PUB_DISTR", "System.String");
            prop.DisplayName = "Distributor";
            prop.Description = "Distributor";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_PUB_DISTR", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUB_DISTR_USER", "System.String");
            prop.DisplayName = "Distributor user id";
            prop.Description = "Distributor user id";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_PUB_DISTR_USER", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUB_DISTR_PASS", "System.String");
            prop.DisplayName = "Distributor user password";
            prop.Description = "Distributor user password";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            attr = new List<Attribute>();
            // This is the first non-empty attribute list. IsPasswordAttribute is added before
            // ToArray copies the list, so it ends up in prop.Attributes. Only CS_PUB_DISTR_PASS,
            // CS_PUB_INTPASS and CS_PUB_PASS receive this attribute.
            attr.Add(new IsPasswordAttribute());
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_PUB_DISTR_PASS", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUB_URL", "System.String");
            prop.DisplayName = "Publisher internet URL";
            prop.Description = "Publisher internet URL";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            // The default is a fixed URL literal stored as a plain string under StringConverter.
            // It is not parsed or checked for reachability here.
            prop.DefaultValue = "http://publisher/sqlce/sscesa20.dll";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_PUB_URL", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUBLISHER", "System.String");
            prop.DisplayName = "Publisher";
            prop.Description = "Publisher";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_PUBLISHER", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUB_DB", "System.String");
            prop.DisplayName = "Publisher database";
            prop.Description = "Publisher database";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_PUB_DB", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUB_NAME", "System.String");
            prop.DisplayName = "Publication name";
            prop.Description = "Publication name";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_PUB_NAME", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUB_INTUSER", "System.String");
            prop.DisplayName = "Publication internet user id";
            prop.Description = "Publication internet user id";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_PUB_INTUSER", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // This is the second password-style key. Like the others, it gets IsPasswordAttribute
            // through the attribute list and otherwise uses a plain StringConverter and no
            // default.
            prop = new PropDefinition("CS_PUB_INTPASS", "System.String");
            prop.DisplayName = "Publication internet user passowrd";
            prop.Description = "Publication internet user passowrd";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            attr = new List<Attribute>();
            // The attribute is added to the new list created just above, so it applies only to
            // CS_PUB_INTPASS.
            attr.Add(new IsPasswordAttribute());
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_PUB_INTPASS", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUB_USER", "System.String");
            prop.DisplayName = "Publisher user id";
            prop.Description = "Publisher user id";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_PUB_USER", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUB_PASS", "System.String");
            prop.DisplayName = "Publisher user passowrd";
            prop.Description = "Publisher user passowrd";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            attr = new List<Attribute>();
            // The third and last use of IsPasswordAttribute. Every other block assigns an empty
            // attribute array.
            attr.Add(new IsPasswordAttribute());
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_PUB_PASS", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("DBMS_JOINS", "System.String");
            prop.DisplayName = "Join management";
            prop.Description = "Join management";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            prop.DefaultValue = "Yes";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "DBMS_JOINS", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("JOIN_TYPE", "System.String");
            prop.DisplayName = "Join type";
            prop.Description = "Join type";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            prop.DefaultValue = "Default";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "JOIN_TYPE", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("COMMITMENT", "System.String");
            prop.DisplayName = "Transactional integrity";
            prop.Description = "Transactional integrity";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            prop.DefaultValue = "Yes";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "COMMITMENT", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("ISOLATION_LEVEL", "System.String");
            prop.DisplayName = "Isolation level";
            prop.Description = "Isolation level";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            // The isolation level default is the two-letter standard value "CR", stored exactly as
            // written.
            prop.DefaultValue = "CR";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "ISOLATION_LEVEL", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("INITIALIZE_NEW", "System.String");
            prop.DisplayName = "Initialize not referenced attributes";
            prop.Description = "Initialize not referenced attributes";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            prop.DefaultValue = "Yes";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "INITIALIZE_NEW", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("NULLVALUE_AS_NULL", "System.String");
            prop.DisplayName = "Generate null for nullvalue()";
            prop.Description = "Generate null for nullvalue()";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            // Unlike the plain "Yes" and "No" defaults elsewhere, this default is a longer literal
            // that begins with "id" and embeds the key name. It is stored exactly as written.
            prop.DefaultValue = "idNULLVALUE_AS_NULL_No";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "NULLVALUE_AS_NULL", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_BLOB_PATH", "System.String");
            prop.DisplayName = "Blob local storage directory";
            prop.Description = "Temporary blob data storage directory";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            // The blob directory default is a bare word rather than a path with separators.
            // StringConverter accepts it as is.
            prop.DefaultValue = "PublicTempStorage";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CS_BLOB_PATH", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("MAX_CURSOR", "System.Int32");
            prop.DisplayName = "Maximum cached cursors per connection";
            prop.Description = "Maximum cached cursors per connection";
            prop.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Client server information";
            // This is an Int32 default of 100, declared as "System.Int32" with Int32Converter, so
            // a non-numeric entry cannot convert to this key's type.
            prop.DefaultValue = 100;
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "MAX_CURSOR", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("Optimize_copy", "System.String");
            prop.DisplayName = "Copy table groups";
            prop.Description = "Copy table groups";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            // Optimization settings sit one level below "Client server information". The default
            // "IfNoUniqueIndex" is a single standard-values token.
            prop.Category = @"\CSHARPCF\Client server information\Optimization";
            prop.DefaultValue = "IfNoUniqueIndex";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "Optimize_copy", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("Hint_firstrows", "System.String");
            prop.DisplayName = "Fast first rows";
            prop.Description = "Fast first rows";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            // This is the deepest category path in the client-server section, four segments long
            // under the group root.
            prop.Category = @"\CSHARPCF\Client server information\Optimization\Hints";
            prop.DefaultValue = "Yes";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "Hint_firstrows", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // This key shares the description "Set confirmation option" with CONFIRM, but it has a
            // different key, category and default ("None"). The two are separate definitions.
            prop = new PropDefinition("ConfirmTransaction", "System.String");
            prop.DisplayName = "Confirmation";
            prop.Description = "Set confirmation option";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface";
            prop.DefaultValue = "None";
            attr = new List<Attribute>();
            // "SpecificationName" and "ModelIniName" both carry the value "TRNCFM", which differs
            // from the key "ConfirmTransaction". Changing one of these values leaves the other
            // unchanged.
            prop.AddFlag("SpecificationName", "TRNCFM");
            prop.AddFlag("ModelIniName", "TRNCFM");
            prop.Resolvers.SetResolvers("CSHARPCF", "ConfirmTransaction", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("AttWidthScale", "System.String");
            prop.DisplayName = "Automatic width scale factor";
            prop.Description = "Automatic width scale factor";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface";
            // The scale factor default is the string "1", not a number, because the key is a
            // standard-values string.
            prop.DefaultValue = "1";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "AttWidthScale", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("STATUSBAR", "System.String");
            prop.DisplayName = "Show status bar";
            prop.Description = "Show status bar";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface";
            prop.DefaultValue = "when_needed";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "STATUSBAR", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("SHOW_FRM", "System.String");
            prop.DisplayName = "Show form";
            prop.Description = "Show form";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface";
            prop.DefaultValue = "BEFORE";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "SHOW_FRM", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("AUTOSCROLL_FORM", "System.String");
            prop.DisplayName = "Scrollable form";
            prop.Description = "Scrollable form";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface";
            prop.DefaultValue = "No";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "AUTOSCROLL_FORM", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("FC_READONLY", "System.String");
            prop.DisplayName = "Color in read-only fields";
            prop.Description = "Color in read-only fields";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface";
            prop.DefaultValue = "GRAYED";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "FC_READONLY", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("SUBFILE_ORDER", "System.String");
            prop.DisplayName = "Click to sort in grid";
            prop.Description = "Click to sort in grid";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface";
            // This default is the single letter "Y", which differs from the "Yes" and "YES" used
            // by other keys. Each key keeps its own spelling.
            prop.DefaultValue = "Y";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "SUBFILE_ORDER", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("FIELD_TO_FIELD", "System.String");
            prop.DisplayName = "Client side validation";
            prop.Description = "Client side validation";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface";
            prop.DefaultValue = "Yes";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "FIELD_TO_FIELD", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("SIP_ACTIVATION", "System.String");
            prop.DisplayName = "Simple input panel activation";
            prop.Description = "Simple input panel activation";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface";
            prop.DefaultValue = "No";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "SIP_ACTIVATION", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("OKBUT", "System.String");
            prop.DisplayName = "Ok button";
            prop.Description = "Ok button";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface";
            prop.DefaultValue = "YES";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "OKBUT", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // This key carries an "id" prefix, and that prefix is part of the key string given to
            // both the constructor and SetResolvers.
            prop = new PropDefinition("idUSE_WEB_DATEPICKER", "System.String");
            prop.DisplayName = "Enable Datepicker";
            prop.Description = "Enable datepicker calendar generation";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            // The three datepicker keys share this four-level category under "User interface\Web
            // interface".
            prop.Category = @"\CSHARPCF\User interface\Web interface\Datepicker";
            prop.DefaultValue = "Yes";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "idUSE_WEB_DATEPICKER", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("WNUM_DATEPICKER", "System.String");
            prop.DisplayName = "Show week numbers";
            prop.Description = "Show calendar week numbers";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Web interface\Datepicker";
            prop.DefaultValue = "No";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "WNUM_DATEPICKER", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("FIRST_WD_DATEPICKER", "System.String");
            prop.DisplayName = "First day of week";
            prop.Description = "Select first day of week for calendar";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Web interface\Datepicker";
            // The first-day default is the English day name "Sunday", held as a standard-values
            // string.
            prop.DefaultValue = "Sunday";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "FIRST_WD_DATEPICKER", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("FIELD_EXIT", "System.String");
            prop.DisplayName = "Field exit";
            prop.Description = "Field exit";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Key configuration";
            // The field exit default is "Tab". The key configuration category holds FIELD_EXIT and
            // ESCAPE_FUNCTION, with key assignments one level deeper.
            prop.DefaultValue = "Tab";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "FIELD_EXIT", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("ESCAPE_FUNCTION", "System.String");
            prop.DisplayName = "Esc key action";
            prop.Description = "Esc key action";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Key configuration";
            prop.DefaultValue = "Exit_form";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "ESCAPE_FUNCTION", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");
            prop.DisplayName = "Assign Function Keys to Standard Events";
            prop.Description = "Assign Function Keys to Standard Events";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            // "Key assignment" starts here. ASSIGNED_FNC_KEYS has the default "No", and the four
            // KEY_ entries after it have no defaults.
            prop.Category = @"\CSHARPCF\User interface\Key configuration\Key assignment";
            prop.DefaultValue = "No";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // KEY_HELP, KEY_REFRESH, KEY_CANCEL and KEY_ENTER all get the "ModelIniIfApply" flag
            // with an empty value, and none of them sets a default.
            prop = new PropDefinition("KEY_HELP", "System.String");
            prop.DisplayName = "Help key";
            prop.Description = "Help key";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Key configuration\Key assignment";
            attr = new List<Attribute>();
            prop.AddFlag("ModelIniIfApply", "");
            prop.Resolvers.SetResolvers("CSHARPCF", "KEY_HELP", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_REFRESH", "System.String");
            prop.DisplayName = "Refresh key";
            prop.Description = "Refresh key";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Key configuration\Key assignment";
            attr = new List<Attribute>();
            prop.AddFlag("ModelIniIfApply", "");
            prop.Resolvers.SetResolvers("CSHARPCF", "KEY_REFRESH", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_CANCEL", "System.String");
            prop.DisplayName = "Cancel key";
            prop.Description = "Cancel key";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Key configuration\Key assignment";
            attr = new List<Attribute>();
            prop.AddFlag("ModelIniIfApply", "");
            prop.Resolvers.SetResolvers("CSHARPCF", "KEY_CANCEL", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_ENTER", "System.String");
            prop.DisplayName = "Enter key";
            prop.Description = "Enter key";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Key configuration\Key assignment";
            attr = new List<Attribute>();
            prop.AddFlag("ModelIniIfApply", "");
            prop.Resolvers.SetResolvers("CSHARPCF", "KEY_ENTER", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("HELP_MODE", "System.String");
            prop.DisplayName = "Help mode";
            prop.Description = "Help mode";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Help";
            // The help mode default is the token "WINHTML", placed in its own "Help" sub-category.
            prop.DefaultValue = "WINHTML";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "HELP_MODE", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CTOD_FMT", "System.String");
            prop.DisplayName = "Date format in CTOD function";
            prop.Description = "Date format in CTOD function";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Format";
            // The date format default is the single letter "L", a standard-values string.
            prop.DefaultValue = "L";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CTOD_FMT", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("YEAR_LIMIT", "System.Int32");
            prop.DisplayName = "First year of 20th century";
            prop.Description = "First year of 20th century";
            prop.ConverterTypeName = typeof(System.ComponentModel.Int32Converter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Format";
            // This is an Int32 default of 40. The value is stored as a whole number, and nothing
            // here range-checks it against a year.
            prop.DefaultValue = 40;
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "YEAR_LIMIT", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("BLANK_EMPTY_DATE", "System.Boolean");
            prop.DisplayName = "Blank when empty";
            prop.Description = "Blank when empty";
            prop.ConverterTypeName = typeof(System.ComponentModel.BooleanConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\User interface\Format";
            // This is a Boolean default of false, declared as "System.Boolean", so
            // BooleanConverter handles conversion from text.
            prop.DefaultValue = false;
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "BLANK_EMPTY_DATE", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("EXPAND_DYNAMIC_CALL", "System.String");
            prop.DisplayName = "Expand dynamic calls";
            prop.Description = "Convert dynamic calls to static calls to every possible object.";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            // The "Specification" category starts here. The default "No" applies to the
            // dynamic-call expansion switch.
            prop.Category = @"\CSHARPCF\Specification";
            prop.DefaultValue = "No";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "EXPAND_DYNAMIC_CALL", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // AutomaticPrompts has no default even though it is a standard-values string, unlike
            // EXPAND_DYNAMIC_CALL just above.
            prop = new PropDefinition("AutomaticPrompts", "System.String");
            prop.DisplayName = "Generate prompt programs";
            prop.Description = "Controls whether prompt objects are generated automatically or not.";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Specification";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "AutomaticPrompts", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("TYPE_ERRORS", "System.String");
            prop.DisplayName = "Check type errors";
            prop.Description = "Check type errors";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Specification\Type checking";
            prop.DefaultValue = "Yes";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "TYPE_ERRORS", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("STD_FUNC", "System.String");
            prop.DisplayName = "Standard Functions";
            prop.Description = "Standard Functions";
            prop.ConverterTypeName = typeof(StandardValuesConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Specification\Type checking";
            prop.DefaultValue = "Yes";
            attr = new List<Attribute>();
            // "OnlyDefault" with an empty value is attached to STD_FUNC only.
            prop.AddFlag("OnlyDefault", "");
            prop.Resolvers.SetResolvers("CSHARPCF", "STD_FUNC", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
            prop.DisplayName = "Disabled warnings";
            // The value is one free-text string. This method does not split the space-separated
            // list it describes, so codes stay joined in a single value.
            prop.Description = "Type a space separated list of warning message codes you want to be disabled.";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Specification\Warning messages";
            attr = new List<Attribute>();
            // Both warning-list keys get the flag "Categories" set to "Output", the only place
            // these values are used.
            prop.AddFlag("Categories", "Output");
            prop.Resolvers.SetResolvers("CSHARPCF", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("SPC_WARNINGS_AS_ERRORS", "System.String");
            prop.DisplayName = "Warnings treated as errors";
            prop.Description = "Type a space separated list of warning message codes you want to be treated as errors.";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Specification\Warning messages";
            attr = new List<Attribute>();
            prop.AddFlag("Categories", "Output");
            prop.Resolvers.SetResolvers("CSHARPCF", "SPC_WARNINGS_AS_ERRORS", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            // The custom value type is given with an assembly name and a PublicKeyToken but no
            // Version or Culture. The token value is copied into the string exactly as written.
            prop = new PropDefinition("Compiler", "CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Compiler Path";
            prop.Description = "Compiler Path";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARPCF\Build Process";
            attr = new List<Attribute>();
            // This uses the same flag pair as Device: "StoreValueByUser" and "Export" set to
            // "false". Together with the empty converter name, that makes these two blocks match
            // apart from key, type and category.
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
            prop.Resolvers.SetResolvers("CSHARPCF", "Compiler", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("ReorganizationOptions", "System.String");
            prop.DisplayName = "Reorganization Options";
            prop.Description = "Reorganization Options";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Build Process\Advanced";
            // The reorganization option default is a command-line style string with one switch,
            // stored verbatim under StringConverter.
            prop.DefaultValue = "-nogui";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "ReorganizationOptions", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CreateDataBaseOptions", "System.String");
            prop.DisplayName = "Create Database Options";
            prop.Description = "Create Database Options";
            prop.ConverterTypeName = typeof(System.ComponentModel.StringConverter).AssemblyQualifiedName;
            prop.Category = @"\CSHARPCF\Build Process\Advanced";
            // The default holds two space-separated switches in a single string. It is not split
            // or validated here, and it is the last definition's default.
            prop.DefaultValue = "-nogui -noverifydatabaseschema";
            attr = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARPCF", "CreateDataBaseOptions", m_parentResolver, m_factory, false);
            prop.Attributes = attr.ToArray();
            // This is the last Add, so CreateDataBaseOptions is the final definition the method
            // appends.
            properties.Add(prop);
        }
        /// <summary>
        /// The factory is static and created once during type initialization. Every loader
        /// instance, the ContextResolver assignment and all SetResolvers calls share this one
        /// object.
        /// </summary>
        static Jalnora.Common.Properties.IResolverFactory m_factory = new CSHARPCFPropertyResolverFactory();
        /// <summary>
        /// It is explicitly set to null and never reassigned in this class, so every SetResolvers
        /// call above receives a null parent resolver.
        /// </summary>
        static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;
    }
}
