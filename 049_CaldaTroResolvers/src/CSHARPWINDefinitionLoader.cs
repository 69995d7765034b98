/*
 * Registers the settings kept under the "CSHARPWIN" key by filling a caller-supplied
 * PropDefinitionCollection with one PropDefinition per setting, each carrying a key, a value type
 * given by name, display text, a converter type name, a backslash category path and, for many, a
 * default value. Accept first gives the collection a context resolver taken from a static factory,
 * then builds the definitions one after another in source order and appends each one. Every
 * definition is wired through SetResolvers to that same factory and to a parent resolver field
 * that holds null. The only shared state is the two static fields, both set once at type
 * initialization, so every instance and every call works with the same factory object. Each block
 * starts from a fresh attribute list and freezes it into an array before the definition is added.
 */
using System;

using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Sealed and without instance fields, so every instance yields the same set of definitions; a
    /// caller can create one just for a single Accept call and drop it afterwards.
    /// </summary>
    public sealed class CSHARPWINDefinitionLoader : IDefinitionLoader
    {
        #region Private Fields
        /// <summary>
        /// Static initializer runs once, before first use of the type, so the one factory object is
        /// shared by every instance, every Accept call and every definition's SetResolvers call;
        /// replacing it changes the resolvers for all properties at once.
        /// </summary>
        private static IResolverFactory m_factory = new CSHARPWINPropertyResolverFactory();
        /// <summary>
        /// The class never reassigns this private field, so each SetResolvers call below receives
        /// null as its parent resolver argument.
        /// </summary>
        private static IParentResolver m_parentResolver = null;
        #endregion

        #region Public Methods

        /// <summary>
        /// Precondition: properties must not be null, because the first statement dereferences it
        /// and would throw before any definition is built. The method only appends and never
        /// clears, so calling it twice on one collection offers every key to Add a second time; how
        /// repeated keys are treated is up to PropDefinitionCollection.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
			// Set once for the whole collection rather than per property, and before the first
			// Add, so it is already assigned when definitions arrive; each Accept call asks the
			// factory again.
			properties.ContextResolver = m_factory.GetContextResolver();
			// One variable is reused by every block; each block assigns a new PropDefinition
			// before touching it, so setters in one block can never alter a definition already
			// handed to Add.
			PropDefinition prop;

            // Every block follows the same steps: construct with key and type name, set display
            // text, description, converter and category, optionally a default, start a new
            // attribute list, optionally add flags or attributes, call SetResolvers, freeze the
            // list into Attributes, and Add. The type is passed as a string, so a misspelled type
            // name still compiles and needs checking by hand.
            prop = new PropDefinition("MAIN_GEN", "System.Boolean");
            prop.DisplayName = "Main generator";
            prop.Description = "Main generator";
            // Assembly-qualified name in the usual .NET form: type name, then assembly name,
            // Version, Culture and PublicKeyToken, all as text, so the converter's assembly is
            // named here without a compile-time reference.
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // The verbatim @ prefix is required: in a normal literal "\C" is not a valid escape
            // and would not compile, and later paths such as "\User interface" would be read as a
            // \U Unicode escape.
            prop.Category = @"\CSHARPWIN";
            // A bool literal, matching the "System.Boolean" type given to the constructor; default
            // values in this method always use the literal kind that matches the declared type
            // name.
            prop.DefaultValue = true;
            // A new list per property keeps attributes from carrying over; without the
            // reassignment in each block, the IsPasswordAttribute added for CS_PUB_DISTR_PASS
            // would also reach DBMS_JOINS, the next definition.
            System.Collections.Generic.List<Attribute> plstStandard = new System.Collections.Generic.List<Attribute>();
			// The first argument is the same "CSHARPWIN" key in every block, and the second
			// repeats the key passed to the PropDefinition constructor; the code keeps these two
			// strings identical, including case. Every call here passes false as the last
			// argument.
			prop.Resolvers.SetResolvers("CSHARPWIN", "MAIN_GEN", m_parentResolver, m_factory, false);
            // List<T>.ToArray copies the current items, so Attributes receives a snapshot;
            // anything added to the list after this point would not reach the definition. Here the
            // list is empty and the array has length zero.
            prop.Attributes = plstStandard.ToArray();
			// Add is the final step, so the definition is fully configured, resolvers and
			// attributes included, when the collection receives it.
			properties.Add(prop);
			
			// Int32 property with no DefaultValue assignment, unlike MAIN_GEN; whatever
			// PropDefinition holds when no default is set applies here.
			prop = new PropDefinition("MAIN_DBMS", "System.Int32");
            prop.DisplayName = "Main DBMS";
            prop.Description = "Main DBMS";
            // Int32Converter is the converter named for every System.Int32 property in this
            // method, just as BooleanConverter goes with each System.Boolean one.
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "MAIN_DBMS", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Same shape as MAIN_GEN: a Boolean with a true default and the same category,
			// differing only in key and text.
			prop = new PropDefinition("IS_WEB_GEN", "System.Boolean");
            prop.DisplayName = "Is web generator";
            prop.Description = "Is web generator";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN";
            prop.DefaultValue = true;
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "IS_WEB_GEN", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Mixed-case key, written identically in the constructor and in SetResolvers; like
			// MAIN_DBMS it is an Int32 without a default.
			prop = new PropDefinition("HelpKeyword", "System.Int32");
            prop.DisplayName = "HelpKeyword";
            prop.Description = "HelpKeyword";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "HelpKeyword", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// First String property; the category adds a "\General" segment after the "\CSHARPWIN"
			// root, and the converter is StandardValuesConverter rather than StringConverter.
			prop = new PropDefinition("CONFIRM", "System.String");
            prop.DisplayName = "Compatibility confirmation";
            prop.Description = "Set confirmation option";
            // StandardValuesConverter is named by assembly-qualified string, like the framework
            // converters, and this identical string is repeated in every block that uses it.
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\General";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
            // AddFlag attaches a string key and value; "Specificable" uses an empty value and
            // appears on no other property here. As in every flagged block, flags are added before
            // SetResolvers, an order to keep when copying a block.
            prop.AddFlag("Specificable", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "CONFIRM", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// String defaults are stored exactly as written, and their casing differs between
			// properties ("YES" here, "Yes" for CONFIRM), so copy the spelling of the property
			// being edited rather than that of a neighbour.
			prop = new PropDefinition("DMENU_MAK", "System.String");
            prop.DisplayName = "Generate developer menu makefile";
            prop.Description = "Generate developer menu makefile";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\General";
            // Upper-case "YES", as also used for S_TASK.
            prop.DefaultValue = "YES";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "DMENU_MAK", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "No" with capital N and lower-case o, the same form as AUTOCENTER and
			// several user-interface properties.
			prop = new PropDefinition("NATIVE_SOAP_SUPPORT", "System.String");
            prop.DisplayName = "Use Native Soap";
            prop.Description = "Use Native Soap";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\General";
            prop.DefaultValue = "No";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "NATIVE_SOAP_SUPPORT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// The category gains a third segment, "\.NET specific", under "\General"; the dot is
			// plain text inside the verbatim string. Free text properties like this one use
			// StringConverter.
			prop = new PropDefinition("CSHARP_NAME_SPACE", "System.String");
            prop.DisplayName = ".Net Application namespace";
            prop.Description = ".Net Application namespace";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            // Default is a dotted namespace string, stored as plain text; nothing here checks that
            // it forms a valid identifier.
            prop.DefaultValue = "EldeRen.Programs";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			// The "DisplayName" flag value repeats the DisplayName property set above word for
			// word; the code keeps both identical, so a rename has to change both strings.
			prop.AddFlag("DisplayName", ".Net Application namespace");
			prop.Resolvers.SetResolvers("CSHARPWIN", "CSHARP_NAME_SPACE", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "NO" in capitals; the StandardValuesConverter here pairs with a string
			// default, as in other yes/no style settings.
			prop = new PropDefinition("STRONG_NAMED_ASSEMBLY", "System.String");
            prop.DisplayName = "Generate strong named assemblies";
            prop.Description = "Generate strong named assemblies";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            prop.DefaultValue = "NO";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "STRONG_NAMED_ASSEMBLY", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("ASSEMBLY_VERSION", "System.String");
            prop.DisplayName = "Assembly version number";
            prop.Description = "Assembly version number";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            // Four numeric parts separated by dots, kept as one string value.
            prop.DefaultValue = "1.0.0.0";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "ASSEMBLY_VERSION", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Free text with no default; StringConverter is used because the value is an arbitrary
			// string.
			prop = new PropDefinition("CSHARP_COMPILER_FLAGS", "System.String");
            prop.DisplayName = "Compiler flags";
            prop.Description = "Compiler flags";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "CSHARP_COMPILER_FLAGS", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "NEVER" in capitals, chosen through StandardValuesConverter like the other
			// fixed-word settings in this category.
			prop = new PropDefinition("REMOTE_CALLS", "System.String");
            prop.DisplayName = "Multi tier execution";
            prop.Description = "Multi tier execution";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            prop.DefaultValue = "NEVER";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "REMOTE_CALLS", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Host text with no default assigned; the next two properties share this "\.NET
			// specific" category.
			prop = new PropDefinition("NAME_HOST", "System.String");
            prop.DisplayName = "Application server host";
            prop.Description = "Application server host";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "NAME_HOST", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Lower-case default "appserver", stored as typed in a StringConverter property.
			prop = new PropDefinition("GXDB_LOCATION", "System.String");
            prop.DisplayName = "Multi tier location";
            prop.Description = "Multi tier location";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            prop.DefaultValue = "appserver";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "GXDB_LOCATION", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "FOLDERS" in capitals.
			prop = new PropDefinition("ASSEMBLIES_STRUCTURE", "System.String");
            prop.DisplayName = "Assemblies structure";
            prop.Description = "Assemblies structure";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            prop.DefaultValue = "FOLDERS";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "ASSEMBLIES_STRUCTURE", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Declared as System.String even though its default is a digit.
			prop = new PropDefinition("CACHING", "System.String");
            prop.DisplayName = "Enable database access caching";
            prop.Description = "Enable database access caching";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            // The default is the text "0", not the integer 0; using an int literal here would put
            // an Int32 value into a definition declared as System.String.
            prop.DefaultValue = "0";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "CACHING", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// One of the few Int32 properties; its default below is an int literal to match.
			prop = new PropDefinition("HARDLY_EVER_TTL", "System.Int32");
            prop.DisplayName = "Hardly ever TTL(mins)";
            prop.Description = "Hardly ever TTL(mins)";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            // Read as minutes, as the display text states, 600 is ten hours, ten times the
            // TIME_TO_TIME_TTL default.
            prop.DefaultValue = 600;
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "HARDLY_EVER_TTL", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Same type, converter and category as HARDLY_EVER_TTL, with a smaller default.
			prop = new PropDefinition("TIME_TO_TIME_TTL", "System.Int32");
            prop.DisplayName = "Time to Time TTL(mins)";
            prop.Description = "Time to Time TTL(mins)";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            // Read as minutes, 60 is one hour; 600 / 60 gives the factor of ten between the two
            // TTL defaults.
            prop.DefaultValue = 60;
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "TIME_TO_TIME_TTL", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Lower-case key "threshold", passed with the same casing to SetResolvers; its default
			// "OFF" is in capitals.
			prop = new PropDefinition("threshold", "System.String");
            prop.DisplayName = "Log level";
            prop.Description = "Log level";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            prop.DefaultValue = "OFF";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "threshold", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "RollingFile", a single mixed-case word chosen through
			// StandardValuesConverter.
			prop = new PropDefinition("LOG_OUTPUT", "System.String");
            prop.DisplayName = "Log output";
            prop.Description = "Log output";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            prop.DefaultValue = "RollingFile";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "LOG_OUTPUT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "client.log" is a file name held as plain text with StringConverter.
			prop = new PropDefinition("TRACE_FILE", "System.String");
            prop.DisplayName = "Log file";
            prop.Description = "Log file";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\General\.NET specific";
            prop.DefaultValue = "client.log";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "TRACE_FILE", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Starts the "\Client server information" category, a second-level segment directly
			// under the root and not under "\General".
			prop = new PropDefinition("CS_REORG", "System.String");
            prop.DisplayName = "Reorganize server tables";
            prop.Description = "Reorganize server tables";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Client server information";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "CS_REORG", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// The first of three distributor settings that share this category: name, user id and
			// password.
			prop = new PropDefinition("CS_PUB_DISTR", "System.String");
            prop.DisplayName = "Distributor";
            prop.Description = "Distributor";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\Client server information";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "CS_PUB_DISTR", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("CS_PUB_DISTR_USER", "System.String");
            prop.DisplayName = "Distributor user id";
            prop.Description = "Distributor user id";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\Client server information";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "CS_PUB_DISTR_USER", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// The password setting is built like its neighbours except for the attribute added to
			// its list.
			prop = new PropDefinition("CS_PUB_DISTR_PASS", "System.String");
            prop.DisplayName = "Distributor user password";
            prop.Description = "Distributor user password";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\Client server information";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			// The only attribute here created with new; it must be added before ToArray runs, or
			// the snapshot given to Attributes would not contain it.
			plstStandard.Add(new Jalnora.Common.Properties.IsPasswordAttribute());
			prop.Resolvers.SetResolvers("CSHARPWIN", "CS_PUB_DISTR_PASS", m_parentResolver, m_factory, false);
            // For this property the array has exactly one element, the IsPasswordAttribute
            // instance.
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Its fresh attribute list keeps the password attribute of the previous block off this
			// definition.
			prop = new PropDefinition("DBMS_JOINS", "System.String");
            prop.DisplayName = "Join management";
            prop.Description = "Join management";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Client server information";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "DBMS_JOINS", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("JOIN_TYPE", "System.String");
            prop.DisplayName = "Join type";
            prop.Description = "Join type";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Client server information";
            prop.DefaultValue = "Default";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "JOIN_TYPE", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "Yes", the same spelling used for DBMS_JOINS and INITIALIZE_NEW in this
			// category.
			prop = new PropDefinition("COMMITMENT", "System.String");
            prop.DisplayName = "Transactional integrity";
            prop.Description = "Transactional integrity";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Client server information";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "COMMITMENT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// The two-letter default "CR" is stored as written.
			prop = new PropDefinition("ISOLATION_LEVEL", "System.String");
            prop.DisplayName = "Isolation level";
            prop.Description = "Isolation level";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Client server information";
            prop.DefaultValue = "CR";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "ISOLATION_LEVEL", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "Yes" again; the Description repeats the DisplayName word for word.
			prop = new PropDefinition("INITIALIZE_NEW", "System.String");
            prop.DisplayName = "Initialize not referenced attributes";
            prop.Description = "Initialize not referenced attributes";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Client server information";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "INITIALIZE_NEW", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Another string setting chosen through StandardValuesConverter in the client server
			// category.
			prop = new PropDefinition("NULLVALUE_AS_NULL", "System.String");
            prop.DisplayName = "Generate null for nullvalue()";
            prop.Description = "Generate null for nullvalue()";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Client server information";
            // Unlike most defaults, this one embeds the property key with an "id" prefix and a
            // "_No" suffix; it is stored exactly as written.
            prop.DefaultValue = "idNULLVALUE_AS_NULL_No";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "NULLVALUE_AS_NULL", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Free text with no default; the key ends in digits and is passed unchanged to
			// SetResolvers.
			prop = new PropDefinition("CS_NAMESPACE_RPC400", "System.String");
            prop.DisplayName = "RPC declarations prefix";
            prop.Description = "RPC declarations prefix";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\Client server information";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "CS_NAMESPACE_RPC400", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// DisplayName and Description differ here, unlike most blocks where they are
			// identical.
			prop = new PropDefinition("CS_BLOB_PATH", "System.String");
            prop.DisplayName = "Blob local storage directory";
            prop.Description = "Temporary blob data storage directory";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\Client server information";
            // Default "PublicTempStorage", a single word held as text.
            prop.DefaultValue = "PublicTempStorage";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "CS_BLOB_PATH", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "NO" in capitals, matching STRONG_NAMED_ASSEMBLY and ENABLE_MANAGEMENT.
			prop = new PropDefinition("LOGIN_AS_USERID", "System.String");
            prop.DisplayName = "Use client login as userid('server')";
            prop.Description = "Use client login as userid('server')";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Client server information";
            prop.DefaultValue = "NO";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "LOGIN_AS_USERID", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Int32 setting whose default is an int literal, matching its declared type.
			prop = new PropDefinition("MAX_CURSOR", "System.Int32");
            prop.DisplayName = "Maximum cached cursors per connection";
            prop.Description = "Maximum cached cursors per connection";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\Client server information";
            // A default of 100, given as an integer.
            prop.DefaultValue = 100;
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "MAX_CURSOR", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Adds an "\Optimization" segment below "\Client server information", a third level.
			prop = new PropDefinition("Optimize_copy", "System.String");
            prop.DisplayName = "Copy table groups";
            prop.Description = "Copy table groups";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Client server information\Optimization";
            // Default "IfNoUniqueIndex", one mixed-case word stored as written.
            prop.DefaultValue = "IfNoUniqueIndex";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "Optimize_copy", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Goes one level deeper with "\Optimization\Hints"; key uses mixed case with an
			// underscore, kept identical in SetResolvers.
			prop = new PropDefinition("Hint_firstrows", "System.String");
            prop.DisplayName = "Fast first rows";
            prop.Description = "Fast first rows";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Client server information\Optimization\Hints";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "Hint_firstrows", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// The value type is named by a string that carries only assembly name and
			// PublicKeyToken, without Version or Culture, unlike the converter names. Category
			// "\Event Handling" is shared by the six event settings that follow.
			prop = new PropDefinition("EVENT_BEFORE_COMMIT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Before commit";
            prop.Description = "Before commit";
            // The event settings, FormClassSelector and Compiler are the properties here that use
            // an empty converter name.
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARPWIN\Event Handling";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			// CustomAttributeFactory.Create builds the attribute from text: an attribute type name
			// with a parenthesized Name=Value list (two AllowedType entries plus UseDesignModel,
			// AllowNone, CreateMissingObject and MissingObjectNamespace), then the assembly. The
			// same text is repeated in each event block, so changing the settings means editing
			// every copy.
			plstStandard.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.Resolvers.SetResolvers("CSHARPWIN", "EVENT_BEFORE_COMMIT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Counterpart of EVENT_BEFORE_COMMIT; only key and display text differ.
			prop = new PropDefinition("EVENT_AFTER_COMMIT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "After commit";
            prop.Description = "After commit";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARPWIN\Event Handling";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			// Identical attribute text to the previous event block; a fresh list is still needed
			// so each definition gets its own attribute array.
			plstStandard.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.Resolvers.SetResolvers("CSHARPWIN", "EVENT_AFTER_COMMIT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Rollback pair follows the commit pair with the same type, category and attribute
			// text.
			prop = new PropDefinition("EVENT_BEFORE_ROLLBACK", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Before rollback";
            prop.Description = "Before rollback";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARPWIN\Event Handling";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			// Same attribute text once more; it must stay in step with the other event blocks.
			plstStandard.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.Resolvers.SetResolvers("CSHARPWIN", "EVENT_BEFORE_ROLLBACK", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("EVENT_AFTER_ROLLBACK", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "After rollback";
            prop.Description = "After rollback";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARPWIN\Event Handling";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			plstStandard.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.Resolvers.SetResolvers("CSHARPWIN", "EVENT_AFTER_ROLLBACK", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Connect pair, the last two event settings, built exactly like the commit and
			// rollback pairs.
			prop = new PropDefinition("EVENT_BEFORE_CONNECT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Before connect";
            prop.Description = "Before connect";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARPWIN\Event Handling";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			plstStandard.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.Resolvers.SetResolvers("CSHARPWIN", "EVENT_BEFORE_CONNECT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// After-connect counterpart; the final block in the "\Event Handling" category.
			prop = new PropDefinition("EVENT_AFTER_CONNECT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "After connect";
            prop.Description = "After connect";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARPWIN\Event Handling";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			plstStandard.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.Resolvers.SetResolvers("CSHARPWIN", "EVENT_AFTER_CONNECT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Only setting in the "\Management" category; default "NO".
			prop = new PropDefinition("ENABLE_MANAGEMENT", "System.String");
            prop.DisplayName = "Enable Management";
            prop.Description = "Enable Management";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Management";
            prop.DefaultValue = "NO";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "ENABLE_MANAGEMENT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Shares its Description with CONFIRM but has its own key, display text, category and
			// default ("None" against "Yes"), so the two are separate settings.
			prop = new PropDefinition("ConfirmTransaction", "System.String");
            prop.DisplayName = "Confirmation";
            prop.Description = "Set confirmation option";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface";
            prop.DefaultValue = "None";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			// Two flags on this property, both set to the same value "TRNCFM"; no other property
			// here uses either flag key.
			prop.AddFlag("SpecificationName", "TRNCFM");
			// Added directly after the first flag and still before SetResolvers.
			prop.AddFlag("ModelIniName", "TRNCFM");
			prop.Resolvers.SetResolvers("CSHARPWIN", "ConfirmTransaction", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// First setting in the "\User interface" category; default "No".
			prop = new PropDefinition("AUTOCENTER", "System.String");
            prop.DisplayName = "Autocenter objects in (0,0)";
            prop.Description = "Autocenter objects in (0,0)";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface";
            prop.DefaultValue = "No";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "AUTOCENTER", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Declared as System.String even though it holds a scale factor.
			prop = new PropDefinition("AttWidthScale", "System.String");
            prop.DisplayName = "Automatic width scale factor";
            prop.Description = "Automatic width scale factor";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface";
            // The default is the text "1", not an integer, matching the System.String type
            // declared for this key.
            prop.DefaultValue = "1";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "AttWidthScale", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Value type is a custom type named by string from CaldaTro.Common; like the event
			// settings it has an empty converter name and no default.
			prop = new PropDefinition("FormClassSelector", "CaldaTro.Common.CustomTypes.FormClassSelector, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Form Class";
            prop.Description = "Form Class";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARPWIN\User interface";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "FormClassSelector", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "when_needed", lower case with an underscore, stored as written.
			prop = new PropDefinition("STATUSBAR", "System.String");
            prop.DisplayName = "Show status bar";
            prop.Description = "Show status bar";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface";
            prop.DefaultValue = "when_needed";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "STATUSBAR", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "BEFORE" in capitals.
			prop = new PropDefinition("SHOW_FRM", "System.String");
            prop.DisplayName = "Show form";
            prop.Description = "Show form";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface";
            prop.DefaultValue = "BEFORE";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "SHOW_FRM", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "GRAYED" in capitals.
			prop = new PropDefinition("FC_READONLY", "System.String");
            prop.DisplayName = "Color in read-only fields";
            prop.Description = "Color in read-only fields";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface";
            prop.DefaultValue = "GRAYED";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "FC_READONLY", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Defaults here use the single letter "Y" instead of "Yes"; keep this spelling for
			// this key.
			prop = new PropDefinition("SUBFILE_ORDER", "System.String");
            prop.DisplayName = "Click to sort in grid";
            prop.Description = "Click to sort in grid";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface";
            prop.DefaultValue = "Y";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "SUBFILE_ORDER", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "Yes".
			prop = new PropDefinition("MDI_FORMS", "System.String");
            prop.DisplayName = "Generate MDI application";
            prop.Description = "Generate MDI application";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "MDI_FORMS", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Int32 setting with the largest integer default in this method.
			prop = new PropDefinition("WORKFILE_LINES", "System.Int32");
            prop.DisplayName = "Maximum workFile lines";
            prop.Description = "Maximum workFile lines";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\User interface";
            // A default of 10000, given as an int literal.
            prop.DefaultValue = 10000;
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "WORKFILE_LINES", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "Yes".
			prop = new PropDefinition("FIELD_TO_FIELD", "System.String");
            prop.DisplayName = "Client side validation";
            prop.Description = "Client side validation";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "FIELD_TO_FIELD", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "YES" in capitals, as for DMENU_MAK.
			prop = new PropDefinition("S_TASK", "System.String");
            prop.DisplayName = "Show in taskBar (SDI)";
            prop.Description = "Show in taskBar (SDI)";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface";
            prop.DefaultValue = "YES";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			// As with CSHARP_NAME_SPACE, the "DisplayName" flag repeats the DisplayName property
			// text exactly; a rename has to update both.
			prop.AddFlag("DisplayName", "Show in taskBar (SDI)");
			prop.Resolvers.SetResolvers("CSHARPWIN", "S_TASK", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "Yes".
			prop = new PropDefinition("WP_RESIZE", "System.String");
            prop.DisplayName = "Allow column resizing";
            prop.Description = "Allow column resizing";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "WP_RESIZE", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// The key begins with a lower-case "id" and is passed with that exact spelling to
			// SetResolvers. The category goes three segments below "\User interface" to "\Web
			// interface\Datepicker".
			prop = new PropDefinition("idUSE_WEB_DATEPICKER", "System.String");
            prop.DisplayName = "Enable Datepicker";
            prop.Description = "Enable datepicker calendar generation";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Web interface\Datepicker";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "idUSE_WEB_DATEPICKER", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Shares the Datepicker category; its Description is longer than its DisplayName.
			prop = new PropDefinition("WNUM_DATEPICKER", "System.String");
            prop.DisplayName = "Show week numbers";
            prop.Description = "Show calendar week numbers";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Web interface\Datepicker";
            prop.DefaultValue = "No";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "WNUM_DATEPICKER", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "Sunday", a capitalized day name stored as text.
			prop = new PropDefinition("FIRST_WD_DATEPICKER", "System.String");
            prop.DisplayName = "First day of week";
            prop.Description = "Select first day of week for calendar";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Web interface\Datepicker";
            prop.DefaultValue = "Sunday";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "FIRST_WD_DATEPICKER", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Starts "\Key configuration" under "\User interface"; default "Tab".
			prop = new PropDefinition("FIELD_EXIT", "System.String");
            prop.DisplayName = "Field exit";
            prop.Description = "Field exit";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration";
            prop.DefaultValue = "Tab";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "FIELD_EXIT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "Exit_form", mixed case with an underscore.
			prop = new PropDefinition("ESCAPE_FUNCTION", "System.String");
            prop.DisplayName = "Esc key action";
            prop.Description = "Esc key action";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration";
            prop.DefaultValue = "Exit_form";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "ESCAPE_FUNCTION", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// One level deeper, "\Key assignment", the category shared by every KEY_ setting after
			// it.
			prop = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");
            prop.DisplayName = "Assign Function Keys to Standard Events";
            prop.Description = "Assign Function Keys to Standard Events";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            prop.DefaultValue = "No";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// First of the KEY_ settings; none of them sets a default except KEY_PROMPT.
			prop = new PropDefinition("KEY_HELP", "System.String");
            prop.DisplayName = "Help key";
            prop.Description = "Help key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			// Every KEY_ property from KEY_HELP through KEY_MOREKEYS carries this flag with an
			// empty value, always added before SetResolvers.
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_HELP", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_CHECK", "System.String");
            prop.DisplayName = "Check key";
            prop.Description = "Check key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_CHECK", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_EXIT", "System.String");
            prop.DisplayName = "Exit key";
            prop.Description = "Exit key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_EXIT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// The one KEY_ setting with a default value.
			prop = new PropDefinition("KEY_PROMPT", "System.String");
            prop.DisplayName = "Prompt key";
            prop.Description = "Prompt key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            // The default is the text "4", matching the System.String type; it is not an integer.
            prop.DefaultValue = "4";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_PROMPT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Same shape as KEY_HELP: StandardValuesConverter, no default, the shared flag.
			prop = new PropDefinition("KEY_REFRESH", "System.String");
            prop.DisplayName = "Refresh key";
            prop.Description = "Refresh key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_REFRESH", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_INSERT", "System.String");
            prop.DisplayName = "Insert key";
            prop.Description = "Insert key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_INSERT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_PREVIOUS", "System.String");
            prop.DisplayName = "Previous record key";
            prop.Description = "Previous record key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_PREVIOUS", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Paired with KEY_PREVIOUS; both have the same shape and differ only in key and
			// display text.
			prop = new PropDefinition("KEY_NEXT", "System.String");
            prop.DisplayName = "Next record key";
            prop.Description = "Next record key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_NEXT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_RETRIEVE", "System.String");
            prop.DisplayName = "Retrieve key";
            prop.Description = "Retrieve key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_RETRIEVE", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_MENU", "System.String");
            prop.DisplayName = "Menu key";
            prop.Description = "Menu key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_MENU", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_UPDATE", "System.String");
            prop.DisplayName = "Update key";
            prop.Description = "Update key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_UPDATE", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Same shape as the other KEY_ blocks; changing one of them generally means repeating
			// the change in each.
			prop = new PropDefinition("KEY_CANCEL", "System.String");
            prop.DisplayName = "Cancel key";
            prop.Description = "Cancel key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_CANCEL", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_DELETE", "System.String");
            prop.DisplayName = "Delete key";
            prop.Description = "Delete key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_DELETE", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_DISPLAY", "System.String");
            prop.DisplayName = "Display key";
            prop.Description = "Display key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_DISPLAY", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_SELECT", "System.String");
            prop.DisplayName = "Select key";
            prop.Description = "Select key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_SELECT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_FIRST", "System.String");
            prop.DisplayName = "First record key";
            prop.Description = "First record key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_FIRST", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("KEY_LAST", "System.String");
            prop.DisplayName = "Last record key";
            prop.Description = "Last record key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_LAST", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Same flag and category as the other key settings.
			prop = new PropDefinition("KEY_ENTER", "System.String");
            prop.DisplayName = "Enter key";
            prop.Description = "Enter key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_ENTER", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Last KEY_ setting; the key-assignment category ends here.
			prop = new PropDefinition("KEY_MOREKEYS", "System.String");
            prop.DisplayName = "More keys key";
            prop.Description = "More keys key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Key configuration\Key assignment";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "KEY_MOREKEYS", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Starts "\Printing" under "\User interface"; default "Yes".
			prop = new PropDefinition("PRN_DLG", "System.String");
            prop.DisplayName = "Show printer dialog on reports";
            prop.Description = "Show printer dialog on reports";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Printing";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "PRN_DLG", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Another StandardValuesConverter setting in the printing category.
			prop = new PropDefinition("TEXT_RPT_OUTPUT", "System.String");
            prop.DisplayName = "Text report output";
            prop.Description = "Text report output";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Printing";
            // Like NULLVALUE_AS_NULL, the default embeds the property key, here with an "_RV"
            // suffix, and is stored as written.
            prop.DefaultValue = "TEXT_RPT_OUTPUT_RV";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "TEXT_RPT_OUTPUT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "No"; PRINT_LAYOUT_METADATA_DIR after it gives the directory text.
			prop = new PropDefinition("PRINT_CUST_LAYOUT", "System.String");
            prop.DisplayName = "Customizable Layout";
            prop.Description = "Customizable Layout";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Printing";
            prop.DefaultValue = "No";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "PRINT_CUST_LAYOUT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Directory setting held as free text with StringConverter; default "LayoutMetadata".
			prop = new PropDefinition("PRINT_LAYOUT_METADATA_DIR", "System.String");
            prop.DisplayName = "Layout Metadata Directory";
            prop.Description = "Layout Metadata Directory";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\User interface\Printing";
            prop.DefaultValue = "LayoutMetadata";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "PRINT_LAYOUT_METADATA_DIR", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Starts "\Report viewer" under "\Printing", shared by the next two settings.
			prop = new PropDefinition("RV_MAXIMIZE", "System.String");
            prop.DisplayName = "Maximized";
            prop.Description = "Maximized";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Printing\Report viewer";
            prop.DefaultValue = "No";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "RV_MAXIMIZE", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Default "No", like RV_MAXIMIZE.
			prop = new PropDefinition("RV_ONTOP", "System.String");
            prop.DisplayName = "Always on top";
            prop.Description = "Always on top";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Printing\Report viewer";
            prop.DefaultValue = "No";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "RV_ONTOP", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Unlike the other two report viewer settings, the default is "Yes".
			prop = new PropDefinition("RV_MODAL", "System.String");
            prop.DisplayName = "Modal";
            prop.Description = "Modal";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Printing\Report viewer";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "RV_MODAL", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Sole setting in "\Help"; its default "WINHTML" is stored as written.
			prop = new PropDefinition("HELP_MODE", "System.String");
            prop.DisplayName = "Help mode";
            prop.Description = "Help mode";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Help";
            prop.DefaultValue = "WINHTML";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "HELP_MODE", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Starts the "\Right button" category; CALENDAR after it has the same default.
			prop = new PropDefinition("CALC", "System.String");
            prop.DisplayName = "Calculator on numeric fields";
            prop.Description = "Calculator on numeric fields";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Right button";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "CALC", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Same converter, category and default as CALC.
			prop = new PropDefinition("CALENDAR", "System.String");
            prop.DisplayName = "Calendar on date fields";
            prop.Description = "Calendar on date fields";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Right button";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "CALENDAR", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Starts "\Format"; the default is the single letter "L", kept as written.
			prop = new PropDefinition("CTOD_FMT", "System.String");
            prop.DisplayName = "Date format in CTOD function";
            prop.Description = "Date format in CTOD function";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\User interface\Format";
            prop.DefaultValue = "L";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "CTOD_FMT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Int32 setting with an int literal default.
			prop = new PropDefinition("YEAR_LIMIT", "System.Int32");
            prop.DisplayName = "First year of 20th century";
            prop.Description = "First year of 20th century";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\User interface\Format";
            // A default of 40, stored as an integer.
            prop.DefaultValue = 40;
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "YEAR_LIMIT", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// One of the three Boolean properties; MAIN_GEN and IS_WEB_GEN default to true.
			prop = new PropDefinition("BLANK_EMPTY_DATE", "System.Boolean");
            prop.DisplayName = "Blank when empty";
            prop.Description = "Blank when empty";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\User interface\Format";
            // The only Boolean default here that is false.
            prop.DefaultValue = false;
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "BLANK_EMPTY_DATE", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Starts the "\Specification" category directly under the root; default "No".
			prop = new PropDefinition("EXPAND_DYNAMIC_CALL", "System.String");
            prop.DisplayName = "Expand dynamic calls";
            prop.Description = "Convert dynamic calls to static calls to every possible object.";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Specification";
            prop.DefaultValue = "No";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "EXPAND_DYNAMIC_CALL", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// StandardValuesConverter setting without a default, like most KEY_ settings.
			prop = new PropDefinition("AutomaticPrompts", "System.String");
            prop.DisplayName = "Generate prompt programs";
            prop.Description = "Controls whether prompt objects are generated automatically or not.";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Specification";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "AutomaticPrompts", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Adds "\Type checking" under "\Specification".
			prop = new PropDefinition("TYPE_ERRORS", "System.String");
            prop.DisplayName = "Check type errors";
            prop.Description = "Check type errors";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Specification\Type checking";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "TYPE_ERRORS", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Same category and default as TYPE_ERRORS; it differs by the flag below.
			prop = new PropDefinition("STD_FUNC", "System.String");
            prop.DisplayName = "Standard Functions";
            prop.Description = "Standard Functions";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARPWIN\Specification\Type checking";
            prop.DefaultValue = "Yes";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			// "OnlyDefault" appears on this property alone, with an empty value.
			prop.AddFlag("OnlyDefault", "");
			prop.Resolvers.SetResolvers("CSHARPWIN", "STD_FUNC", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Its value is one string; the space-separated list that the Description asks for is
			// held whole, with StringConverter, and is not split here.
			prop = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
            prop.DisplayName = "Disabled warnings";
            prop.Description = "Type a space separated list of warning message codes you want to be disabled.";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\Specification\Warning messages";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			// The "Categories" flag is a key/value string pair added with AddFlag, separate from
			// the Category property; both warning settings carry it with "Output".
			prop.AddFlag("Categories", "Output");
			prop.Resolvers.SetResolvers("CSHARPWIN", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Built exactly like SPC_WARNINGS_DISABLED, including the same flag.
			prop = new PropDefinition("SPC_WARNINGS_AS_ERRORS", "System.String");
            prop.DisplayName = "Warnings treated as errors";
            prop.Description = "Type a space separated list of warning message codes you want to be treated as errors.";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\Specification\Warning messages";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.AddFlag("Categories", "Output");
			prop.Resolvers.SetResolvers("CSHARPWIN", "SPC_WARNINGS_AS_ERRORS", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Value type is a custom type from CaldaTro.Common named by string; starts the "\Build
			// Process" category.
			prop = new PropDefinition("Compiler", "CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Compiler Path";
            prop.Description = "Compiler Path";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARPWIN\Build Process";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			// "StoreValueByUser" appears on this property alone and has an empty value.
			prop.AddFlag("StoreValueByUser", "");
			// The value is the text "false", not a bool; AddFlag takes strings for both arguments.
			prop.AddFlag("Export", "false");
			prop.Resolvers.SetResolvers("CSHARPWIN", "Compiler", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Adds "\Advanced" under "\Build Process"; option text with StringConverter.
			prop = new PropDefinition("ReorganizationOptions", "System.String");
            prop.DisplayName = "Reorganization Options";
            prop.Description = "Reorganization Options";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\Build Process\Advanced";
            // Default "-nogui", one option token held as text.
            prop.DefaultValue = "-nogui";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "ReorganizationOptions", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
			// Final definition added, so it ends the collection's sequence for this Accept call.
			prop = new PropDefinition("CreateDataBaseOptions", "System.String");
            prop.DisplayName = "Create Database Options";
            prop.Description = "Create Database Options";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARPWIN\Build Process\Advanced";
            // Two space-separated option tokens in one string; the first is the same "-nogui" used
            // as the ReorganizationOptions default.
            prop.DefaultValue = "-nogui -noverifydatabaseschema";
            plstStandard = new System.Collections.Generic.List<Attribute>();
			prop.Resolvers.SetResolvers("CSHARPWIN", "CreateDataBaseOptions", m_parentResolver, m_factory, false);
            prop.Attributes = plstStandard.ToArray();
			properties.Add(prop);
			
		}
        #endregion
    }
}
