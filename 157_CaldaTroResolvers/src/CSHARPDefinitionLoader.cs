/*
 * Builds the complete set of CSHARP settings definitions and adds them, one by one, to a
 * collection supplied by the caller. Accept first gives the collection a context resolver taken
 * from a shared static factory. It then builds each PropDefinition in the same order of steps:
 * name and type, display text, converter type name, category path, an optional default, optional
 * flags, resolver wiring, an attribute array, and finally Add. Both static fields are shared by
 * every instance and every call, and the factory and parent resolver are passed to each
 * definition's SetResolvers. Accept writes to no field, so nothing carries over from one call to
 * the next.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Sealed and holding only static fields, so every instance behaves the same way. Each Accept
    /// call reads the two static fields below and writes only to the collection it is given. No
    /// code in this class assigns either field after type initialization, so their values are the
    /// same for the life of the program.
    /// </summary>
    public sealed class CSHARPDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Created once when the type initializes and shared by every instance and call. Accept
        /// uses it in two places: once to get the collection's context resolver, and once per
        /// definition as the factory argument to SetResolvers. Replacing this object therefore
        /// changes the resolver source for the collection and for every definition together, not
        /// for one of them alone.
        /// </summary>
        private static IResolverFactory m_factory = new CSHARPPropertyResolverFactory();
	
	
	
	/// <summary>
	/// Starts as null and is never reassigned in this class, so every SetResolvers call below
	/// receives null as its parent resolver argument. How a null parent is handled is decided
	/// inside SetResolvers. Because the field is static, giving it a value would change the parent
	/// passed for every definition and every instance at once.
	/// </summary>
	private static IParentResolver m_parentResolver = null;

        /// <summary>
        /// Fills the given collection. A null argument throws a NullReferenceException on the first
        /// statement, before anything is added. The method never reads what the collection already
        /// holds, so calling it twice on the same collection makes a second round of Add calls with
        /// new PropDefinition objects under the same names. What happens then depends on how Add
        /// treats a repeated name. Every block below ends with Add, so each definition reaches the
        /// collection only after it is fully configured.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // GetContextResolver is called once per Accept call, not once per definition. Its
            // result is assigned to the collection as a whole before any definition is added.
            // Wiring for each definition is done later through SetResolvers, using the same shared
            // factory.
            properties.ContextResolver = m_factory.GetContextResolver();
            // One local variable is reused for every definition. Assigning a new PropDefinition to
            // it only rebinds the local. The object added in the previous block stays in the
            // collection unchanged, so later setter calls cannot reach an earlier definition as
            // long as each block starts with new.
            PropDefinition prop;
            // The first constructor argument is the setting name and the second is the value type,
            // given as a full type name string. In every block the same name string appears twice:
            // here, and as the second SetResolvers argument. Both copies must be changed together
            // when a setting is renamed. Here the type is System.Boolean, so the bool default true
            // set below matches it.
            prop = new PropDefinition("MAIN_GEN", "System.Boolean");
            prop.DisplayName = "Main generator";
            prop.Description = "Main generator";
            // Converter names are assembly-qualified strings: the type name, then the assembly
            // name, Version, Culture and PublicKeyToken, separated by commas. They are stored as
            // text, not as Type objects, so a mistyped name still compiles. BooleanConverter is
            // paired with the System.Boolean type declared above, and that pairing is repeated on
            // every Boolean setting in this method.
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // The category is a path separated by backslashes. In this regular string literal the
            // doubled backslash is an escape, so the stored text is one leading backslash followed
            // by CSHARP. That is exactly what later blocks write with a single backslash in
            // verbatim @ literals. Setting names are grouped under a category by the text of this
            // path.
            prop.Category = "\\CSHARP";
            // DefaultValue takes an object, so the literal true is boxed as a bool, matching
            // System.Boolean. Blocks that skip this line leave DefaultValue at whatever value
            // PropDefinition starts with.
            prop.DefaultValue = true;
		// Each block declares its own list under a unique name, because C# does not allow two
		// locals with the same name in one method scope. The name is built from the category root
		// and the setting name. Nothing is added to this list, so Attributes receives an empty
		// array, which is the case for most blocks.
		List<Attribute> m_CSHARP_MAIN_GEN_attributes = new List<Attribute>();
            // The arguments are, in order: the category root CSHARP, the setting name, the shared
            // parent resolver (null), the shared factory, and the literal false. The first, third,
            // fourth and fifth arguments are identical in every block of this method. Only the
            // name changes, and it must equal the name given to the constructor above.
            prop.Resolvers.SetResolvers("CSHARP", "MAIN_GEN", m_parentResolver, m_factory, false);
            // ToArray copies the list into a new array, so the definition holds a snapshot.
            // Anything added to the list after this line would not reach the definition. For that
            // reason, the password and event blocks further down add their attributes to the list
            // before this assignment.
            prop.Attributes = m_CSHARP_MAIN_GEN_attributes.ToArray();
            properties.Add(prop);
            // MAIN_DBMS is declared System.Int32 with Int32Converter but has no DefaultValue. Its
            // neighbours MAIN_GEN and IS_WEB_GEN are Booleans that both default to true.
            prop = new PropDefinition("MAIN_DBMS", "System.Int32");
            prop.DisplayName = "Main DBMS";
            prop.Description = "Main DBMS";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
		List<Attribute> m_CSHARP_MAIN_DBMS_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "MAIN_DBMS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_MAIN_DBMS_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("IS_WEB_GEN", "System.Boolean");
            prop.DisplayName = "Is web generator";
            prop.Description = "Is web generator";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = true;
		List<Attribute> m_CSHARP_IS_WEB_GEN_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "IS_WEB_GEN", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_IS_WEB_GEN_attributes.ToArray();
            properties.Add(prop);
            // HelpKeyword uses the same text for its name, DisplayName and Description. Like
            // MAIN_DBMS, it is an Int32 with no default and no flags.
            prop = new PropDefinition("HelpKeyword", "System.Int32");
            prop.DisplayName = "HelpKeyword";
            prop.Description = "HelpKeyword";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
		List<Attribute> m_CSHARP_HelpKeyword_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "HelpKeyword", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_HelpKeyword_attributes.ToArray();
            properties.Add(prop);
            // A string setting with StringConverter and the plain text default ConnectionString.
            // The description refers to a key in the web.config file, but this block only declares
            // the default; nothing here reads or writes that file.
            prop = new PropDefinition("DKL_CONNECTIONSTRING_KEY", "System.String");
            prop.DisplayName = "Connection String Key";
            prop.Description = "Connection String Key in web.config file";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = "ConnectionString";
		List<Attribute> m_CSHARP_DKL_CONNECTIONSTRING_KEY_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "DKL_CONNECTIONSTRING_KEY", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_CONNECTIONSTRING_KEY_attributes.ToArray();
            properties.Add(prop);
            // DKL_TARGET_FRAMEWORK is the first setting whose converter is the
            // StandardValuesConverter from the properties library rather than a
            // System.ComponentModel converter. Its type stays System.Int32, so its default must be
            // an int; a string default would not match the declared type.
            prop = new PropDefinition("DKL_TARGET_FRAMEWORK", "System.Int32");
            prop.DisplayName = "Target Framework";
            prop.Description = "Target Framework";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\CSHARP";
            // The integer literal 1 is boxed as int, in line with System.Int32. Writing "1" in
            // quotes would store a string instead, which is how the string-typed settings further
            // down write their numeric-looking defaults.
            prop.DefaultValue = 1;
		List<Attribute> m_CSHARP_DKL_TARGET_FRAMEWORK_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "DKL_TARGET_FRAMEWORK", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_TARGET_FRAMEWORK_attributes.ToArray();
            properties.Add(prop);
            // The two read-uncommitted settings share the same Description and converter but have
            // different defaults: the BC variant starts at the string Yes and the DP variant at
            // No. Both are System.String, so these are text values, not booleans, even though the
            // display text reads like an on/off choice.
            prop = new PropDefinition("DKL_READ_UNCOMMITED_BC", "System.String");
            prop.DisplayName = "Read Uncommited For BusinessComponent";
            prop.Description = "Use Read Uncommited for SELECT statements";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_DKL_READ_UNCOMMITED_BC_attributes = new List<Attribute>();
            // AddFlag is called after the attribute list is created and before SetResolvers, the
            // same position it has in every block. NoSearchable first appears here and is repeated
            // on several later DKL_ settings, but not on all of them. DKL_CONNECTIONSTRING_KEY,
            // DKL_TARGET_FRAMEWORK, DKL_CLR_STORE_PROCS, DKL_REOR_PATH, DKL_ADDINS, DKL_ACTIONS
            // and DKL_MDL_PERMISSION_BASE_ID do not have it.
            prop.AddFlag( "NoSearchable" );
            prop.Resolvers.SetResolvers("CSHARP", "DKL_READ_UNCOMMITED_BC", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_READ_UNCOMMITED_BC_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("DKL_READ_UNCOMMITED_DP", "System.String");
            prop.DisplayName = "Read Uncommited For DataProvider";
            prop.Description = "Use Read Uncommited for SELECT statements";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = "No";
		List<Attribute> m_CSHARP_DKL_READ_UNCOMMITED_DP_attributes = new List<Attribute>();
            prop.AddFlag( "NoSearchable" );
            prop.Resolvers.SetResolvers("CSHARP", "DKL_READ_UNCOMMITED_DP", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_READ_UNCOMMITED_DP_attributes.ToArray();
            properties.Add(prop);
            // DKL_CLR_STORE_PROCS follows the DKL_TARGET_FRAMEWORK pattern: Int32 type,
            // StandardValuesConverter and integer default 1. Unlike the two string-typed
            // read-uncommitted settings just above, it has no NoSearchable flag.
            prop = new PropDefinition("DKL_CLR_STORE_PROCS", "System.Int32");
            prop.DisplayName = "CLR Stored Procedure Generation";
            prop.Description = "Specify if stored procedures are generated";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = 1;
		List<Attribute> m_CSHARP_DKL_CLR_STORE_PROCS_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "DKL_CLR_STORE_PROCS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_CLR_STORE_PROCS_attributes.ToArray();
            properties.Add(prop);
            // DKL_REOR_PATH, and several DKL_ settings after it, use the raw identifier as both
            // DisplayName and Description. The only readable text in this block is the default
            // folder name Reorganization.
            prop = new PropDefinition("DKL_REOR_PATH", "System.String");
            prop.DisplayName = "DKL_REOR_PATH";
            prop.Description = "DKL_REOR_PATH";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = "Reorganization";
		List<Attribute> m_CSHARP_DKL_REOR_PATH_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "DKL_REOR_PATH", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_REOR_PATH_attributes.ToArray();
            properties.Add(prop);
            // VS_VERSION is stored as System.Int32, so its default 2010 is boxed as an int.
            // StandardValuesConverter is paired with an integer type here, as it is for
            // DKL_TARGET_FRAMEWORK and DKL_CLR_STORE_PROCS.
            prop = new PropDefinition("VS_VERSION", "System.Int32");
            prop.DisplayName = "VS_VERSION";
            prop.Description = "Visual Studio Version";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = 2010;
		List<Attribute> m_CSHARP_VS_VERSION_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "VS_VERSION", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_VS_VERSION_attributes.ToArray();
            properties.Add(prop);
            // From here to DKL_DSET_ERRORMANAGEMENT the blocks share one shape: Boolean type,
            // BooleanConverter, a bool default and the NoSearchable flag. DKL_CHECK_INTEGRITY is
            // the one string-typed exception in that run. DKL_USE_TRN_REORG and
            // DKL_PRESERVE_CASING default to true, while DKL_OPTIMIZED_FORREMOTING and
            // DKL_DSET_ERRORMANAGEMENT default to false.
            prop = new PropDefinition("DKL_USE_TRN_REORG", "System.Boolean");
            prop.DisplayName = "DKL_USE_TRN_REORG";
            prop.Description = "DKL_USE_TRN_REORG";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = true;
		List<Attribute> m_CSHARP_DKL_USE_TRN_REORG_attributes = new List<Attribute>();
            prop.AddFlag( "NoSearchable" );
            prop.Resolvers.SetResolvers("CSHARP", "DKL_USE_TRN_REORG", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_USE_TRN_REORG_attributes.ToArray();
            properties.Add(prop);
            // DKL_CHECK_INTEGRITY is System.String, so its default is the one-character text 0,
            // not the integer 0. It uses StandardValuesConverter and NoSearchable, like the
            // string-typed read-uncommitted settings.
            prop = new PropDefinition("DKL_CHECK_INTEGRITY", "System.String");
            prop.DisplayName = "Check referential integrity for External Tables";
            prop.Description = "Check referential integrity for External Tables";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = "0";
		List<Attribute> m_CSHARP_DKL_CHECK_INTEGRITY_attributes = new List<Attribute>();
            prop.AddFlag( "NoSearchable" );
            prop.Resolvers.SetResolvers("CSHARP", "DKL_CHECK_INTEGRITY", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_CHECK_INTEGRITY_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("DKL_PRESERVE_CASING", "System.Boolean");
            prop.DisplayName = "DKL_PRESERVE_CASING";
            prop.Description = "DKL_PRESERVE_CASING";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = true;
		List<Attribute> m_CSHARP_DKL_PRESERVE_CASING_attributes = new List<Attribute>();
            prop.AddFlag( "NoSearchable" );
            prop.Resolvers.SetResolvers("CSHARP", "DKL_PRESERVE_CASING", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_PRESERVE_CASING_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("DKL_OPTIMIZED_FORREMOTING", "System.Boolean");
            prop.DisplayName = "DKL_OPTIMIZED_FORREMOTING";
            prop.Description = "DKL_OPTIMIZED_FORREMOTING";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
            // False is stored here as a real bool default. A block with no DefaultValue line would
            // instead keep whatever PropDefinition starts with, which need not be false.
            prop.DefaultValue = false;
		List<Attribute> m_CSHARP_DKL_OPTIMIZED_FORREMOTING_attributes = new List<Attribute>();
            prop.AddFlag( "NoSearchable" );
            prop.Resolvers.SetResolvers("CSHARP", "DKL_OPTIMIZED_FORREMOTING", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_OPTIMIZED_FORREMOTING_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("DKL_DSET_ERRORMANAGEMENT", "System.Boolean");
            prop.DisplayName = "DKL_DSET_ERRORMANAGEMENT";
            prop.Description = "DKL_DSET_ERRORMANAGEMENT";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = false;
		List<Attribute> m_CSHARP_DKL_DSET_ERRORMANAGEMENT_attributes = new List<Attribute>();
            prop.AddFlag( "NoSearchable" );
            prop.Resolvers.SetResolvers("CSHARP", "DKL_DSET_ERRORMANAGEMENT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_DSET_ERRORMANAGEMENT_attributes.ToArray();
            properties.Add(prop);
            // DKL_ADDINS defaults to the empty string instead of having no default. It has the
            // one-argument Specificable flag rather than NoSearchable. DKL_ACTIONS below has the
            // same empty default but no flag at all.
            prop = new PropDefinition("DKL_ADDINS", "System.String");
            prop.DisplayName = "DKL_ADDINS";
            prop.Description = "DKL_ADDINS";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = "";
		List<Attribute> m_CSHARP_DKL_ADDINS_attributes = new List<Attribute>();
            prop.AddFlag( "Specificable" );
            prop.Resolvers.SetResolvers("CSHARP", "DKL_ADDINS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_ADDINS_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("DKL_ACTIONS", "System.String");
            prop.DisplayName = "DKL_ACTIONS";
            prop.Description = "DKL_ACTIONS";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = "";
		List<Attribute> m_CSHARP_DKL_ACTIONS_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "DKL_ACTIONS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_ACTIONS_attributes.ToArray();
            properties.Add(prop);
            // The display text talks about manually configuring a library, while the identifier is
            // DKL_USE_ENTLIB_CONFIG. Resolvers are registered under the identifier passed to
            // SetResolvers, not under the display text, so only the identifier has to stay stable
            // when the label changes.
            prop = new PropDefinition("DKL_USE_ENTLIB_CONFIG", "System.Boolean");
            prop.DisplayName = "Manually configure Enterprise Library";
            prop.Description = "Manually configure Enterprise Library";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = false;
		List<Attribute> m_CSHARP_DKL_USE_ENTLIB_CONFIG_attributes = new List<Attribute>();
            prop.AddFlag( "NoSearchable" );
            prop.Resolvers.SetResolvers("CSHARP", "DKL_USE_ENTLIB_CONFIG", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_USE_ENTLIB_CONFIG_attributes.ToArray();
            properties.Add(prop);
            // An integer base value of 2000, using the plain Int32Converter rather than
            // StandardValuesConverter. No flag is added, and this is the last setting in the
            // top-level CSHARP category.
            prop = new PropDefinition("DKL_MDL_PERMISSION_BASE_ID", "System.Int32");
            prop.DisplayName = "DKL_MDL_PERMISSION_BASE_ID";
            prop.Description = "DKL_MDL_PERMISSION_BASE_ID";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\CSHARP";
            prop.DefaultValue = 2000;
		List<Attribute> m_CSHARP_DKL_MDL_PERMISSION_BASE_ID_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "DKL_MDL_PERMISSION_BASE_ID", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DKL_MDL_PERMISSION_BASE_ID_attributes.ToArray();
            properties.Add(prop);
            // CONFIRM opens the first sub-category. It is written as a verbatim string, so the
            // single backslashes need no escaping, and the stored text is a backslash, CSHARP, a
            // backslash and General. Its Description matches that of ConfirmTransaction further
            // down, but the two are separate settings with different names, categories and
            // defaults (Yes and None).
            prop = new PropDefinition("CONFIRM", "System.String");
            prop.DisplayName = "Compatibility confirmation";
            prop.Description = "Set confirmation option";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\General";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_CONFIRM_attributes = new List<Attribute>();
            // Specificable, with no value, as on DKL_ADDINS. No block after this one adds that
            // flag.
            prop.AddFlag( "Specificable" );
            prop.Resolvers.SetResolvers("CSHARP", "CONFIRM", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CONFIRM_attributes.ToArray();
            properties.Add(prop);
            // DMENU_MAK defaults to upper-case YES, while many nearby string settings use Yes.
            // Defaults are stored exactly as written, so YES and Yes are different strings to
            // anything that compares them.
            prop = new PropDefinition("DMENU_MAK", "System.String");
            prop.DisplayName = "Generate developer menu makefile";
            prop.Description = "Generate developer menu makefile";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\General";
            prop.DefaultValue = "YES";
		List<Attribute> m_CSHARP_DMENU_MAK_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "DMENU_MAK", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DMENU_MAK_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("NATIVE_SOAP_SUPPORT", "System.String");
            prop.DisplayName = "Use Native Soap";
            prop.Description = "Use Native Soap";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\General";
            prop.DefaultValue = "No";
		List<Attribute> m_CSHARP_NATIVE_SOAP_SUPPORT_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "NATIVE_SOAP_SUPPORT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_NATIVE_SOAP_SUPPORT_attributes.ToArray();
            properties.Add(prop);
            // First setting in the three-level category made of CSHARP, General and .NET specific.
            // It keeps the same category text as the settings that follow, up to the client-server
            // block.
            prop = new PropDefinition("CSHARP_NAME_SPACE", "System.String");
            prop.DisplayName = ".Net Application namespace";
            prop.Description = ".Net Application namespace";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = "EldeRen.Programs";
		List<Attribute> m_CSHARP_CSHARP_NAME_SPACE_attributes = new List<Attribute>();
            // The two-argument AddFlag passes a flag name and a value. Here the value is the same
            // text assigned to DisplayName above, so a change to one has to be copied to the other
            // for them to stay equal.
            prop.AddFlag( "DisplayName", ".Net Application namespace" );

            prop.Resolvers.SetResolvers("CSHARP", "CSHARP_NAME_SPACE", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CSHARP_NAME_SPACE_attributes.ToArray();
            properties.Add(prop);
            // STRONG_NAMED_ASSEMBLY defaults to upper-case NO, as LOGIN_AS_USERID and
            // ENABLE_MANAGEMENT do later. NATIVE_SOAP_SUPPORT, just above, uses No instead. These
            // are all separate string values.
            prop = new PropDefinition("STRONG_NAMED_ASSEMBLY", "System.String");
            prop.DisplayName = "Generate strong named assemblies";
            prop.Description = "Generate strong named assemblies";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = "NO";
		List<Attribute> m_CSHARP_STRONG_NAMED_ASSEMBLY_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "STRONG_NAMED_ASSEMBLY", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_STRONG_NAMED_ASSEMBLY_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("ASSEMBLY_VERSION", "System.String");
            prop.DisplayName = "Assembly version number";
            prop.Description = "Assembly version number";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = "1.0.0.0";
		List<Attribute> m_CSHARP_ASSEMBLY_VERSION_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "ASSEMBLY_VERSION", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_ASSEMBLY_VERSION_attributes.ToArray();
            properties.Add(prop);
            // CSHARP_COMPILER_FLAGS sets no DefaultValue and no flags. It is a free-text string,
            // like the distributor settings later on.
            prop = new PropDefinition("CSHARP_COMPILER_FLAGS", "System.String");
            prop.DisplayName = "Compiler flags";
            prop.Description = "Compiler flags";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\General\.NET specific";
		List<Attribute> m_CSHARP_CSHARP_COMPILER_FLAGS_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "CSHARP_COMPILER_FLAGS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CSHARP_COMPILER_FLAGS_attributes.ToArray();
            properties.Add(prop);
            // PROTOTYPE_BUILD and OVERWRITE_VIRTUALDIR use single-letter defaults, N and Y, while
            // CSHARP_CFG_HNDLR between them uses the word FACTORY. All three are strings behind
            // StandardValuesConverter, so their defaults are compared as text.
            prop = new PropDefinition("PROTOTYPE_BUILD", "System.String");
            prop.DisplayName = "Build Mode";
            prop.Description = "Build Mode";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = "N";
		List<Attribute> m_CSHARP_PROTOTYPE_BUILD_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "PROTOTYPE_BUILD", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_PROTOTYPE_BUILD_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CSHARP_CFG_HNDLR", "System.String");
            prop.DisplayName = "Config HttpHandlers section";
            prop.Description = "Config HttpHandlers section";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = "FACTORY";
		List<Attribute> m_CSHARP_CSHARP_CFG_HNDLR_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "CSHARP_CFG_HNDLR", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CSHARP_CFG_HNDLR_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("OVERWRITE_VIRTUALDIR", "System.String");
            prop.DisplayName = "Overwrite virtual directory";
            prop.Description = "Overwrite virtual directory";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = "Y";
		List<Attribute> m_CSHARP_OVERWRITE_VIRTUALDIR_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "OVERWRITE_VIRTUALDIR", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_OVERWRITE_VIRTUALDIR_attributes.ToArray();
            properties.Add(prop);
            // CACHING is typed System.String, so its default is the one-character text 0, like
            // DKL_CHECK_INTEGRITY. It is not a number and not a boolean, even though the display
            // text reads like an enable switch.
            prop = new PropDefinition("CACHING", "System.String");
            prop.DisplayName = "Enable database access caching";
            prop.Description = "Enable database access caching";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = "0";
		List<Attribute> m_CSHARP_CACHING_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "CACHING", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CACHING_attributes.ToArray();
            properties.Add(prop);
            // The display text gives the unit as minutes: 600 minutes is 10 hours, ten times the
            // 60-minute default of TIME_TO_TIME_TTL below. Both are Int32 with Int32Converter, so
            // their defaults are ints, unlike the string default of CACHING just above.
            prop = new PropDefinition("HARDLY_EVER_TTL", "System.Int32");
            prop.DisplayName = "Hardly ever TTL(mins)";
            prop.Description = "Hardly ever TTL(mins)";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = 600;
		List<Attribute> m_CSHARP_HARDLY_EVER_TTL_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "HARDLY_EVER_TTL", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_HARDLY_EVER_TTL_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("TIME_TO_TIME_TTL", "System.Int32");
            prop.DisplayName = "Time to Time TTL(mins)";
            prop.Description = "Time to Time TTL(mins)";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = 60;
		List<Attribute> m_CSHARP_TIME_TO_TIME_TTL_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "TIME_TO_TIME_TTL", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_TIME_TO_TIME_TTL_attributes.ToArray();
            properties.Add(prop);
            // The setting name threshold is all lower case, unlike most names here. Names are
            // passed exactly as written, so the constructor and SetResolvers both carry the
            // lower-case spelling. Its default is the text OFF.
            prop = new PropDefinition("threshold", "System.String");
            prop.DisplayName = "Log level";
            prop.Description = "Log level";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = "OFF";
		List<Attribute> m_CSHARP_threshold_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "threshold", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_threshold_attributes.ToArray();
            properties.Add(prop);
            // LOG_OUTPUT is a standard-values string defaulting to RollingFile. TRACE_FILE below
            // is a free StringConverter string whose default is a file name. Both share the
            // category of threshold.
            prop = new PropDefinition("LOG_OUTPUT", "System.String");
            prop.DisplayName = "Log output";
            prop.Description = "Log output";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = "RollingFile";
		List<Attribute> m_CSHARP_LOG_OUTPUT_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "LOG_OUTPUT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_LOG_OUTPUT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("TRACE_FILE", "System.String");
            prop.DisplayName = "Log file";
            prop.Description = "Log file";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\General\.NET specific";
            prop.DefaultValue = "client.log";
		List<Attribute> m_CSHARP_TRACE_FILE_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "TRACE_FILE", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_TRACE_FILE_attributes.ToArray();
            properties.Add(prop);
            // Start of the Client server information sub-category. CS_REORG defaults to Yes. The
            // three distributor settings that follow it have no defaults and use the plain
            // StringConverter.
            prop = new PropDefinition("CS_REORG", "System.String");
            prop.DisplayName = "Reorganize server tables";
            prop.Description = "Reorganize server tables";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Client server information";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_CS_REORG_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "CS_REORG", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CS_REORG_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUB_DISTR", "System.String");
            prop.DisplayName = "Distributor";
            prop.Description = "Distributor";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Client server information";
		List<Attribute> m_CSHARP_CS_PUB_DISTR_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "CS_PUB_DISTR", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CS_PUB_DISTR_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUB_DISTR_USER", "System.String");
            prop.DisplayName = "Distributor user id";
            prop.Description = "Distributor user id";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Client server information";
		List<Attribute> m_CSHARP_CS_PUB_DISTR_USER_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "CS_PUB_DISTR_USER", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CS_PUB_DISTR_USER_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CS_PUB_DISTR_PASS", "System.String");
            prop.DisplayName = "Distributor user password";
            prop.Description = "Distributor user password";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Client server information";
		List<Attribute> m_CSHARP_CS_PUB_DISTR_PASS_attributes = new List<Attribute>();
            // First block whose attribute list is not empty. An IsPasswordAttribute instance is
            // added before ToArray, so this definition's Attributes array holds one element. The
            // setting otherwise matches its two neighbours: no default and a plain
            // StringConverter.
            m_CSHARP_CS_PUB_DISTR_PASS_attributes.Add(new Jalnora.Common.Properties.IsPasswordAttribute());
            prop.Resolvers.SetResolvers("CSHARP", "CS_PUB_DISTR_PASS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CS_PUB_DISTR_PASS_attributes.ToArray();
            properties.Add(prop);
            // DBMS_JOINS, COMMITMENT and INITIALIZE_NEW all default to Yes. JOIN_TYPE uses
            // Default, and ISOLATION_LEVEL uses the two-letter text CR. All are strings behind
            // StandardValuesConverter.
            prop = new PropDefinition("DBMS_JOINS", "System.String");
            prop.DisplayName = "Join management";
            prop.Description = "Join management";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Client server information";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_DBMS_JOINS_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "DBMS_JOINS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DBMS_JOINS_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("JOIN_TYPE", "System.String");
            prop.DisplayName = "Join type";
            prop.Description = "Join type";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Client server information";
            prop.DefaultValue = "Default";
		List<Attribute> m_CSHARP_JOIN_TYPE_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "JOIN_TYPE", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_JOIN_TYPE_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("COMMITMENT", "System.String");
            prop.DisplayName = "Transactional integrity";
            prop.Description = "Transactional integrity";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Client server information";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_COMMITMENT_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "COMMITMENT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_COMMITMENT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("ISOLATION_LEVEL", "System.String");
            prop.DisplayName = "Isolation level";
            prop.Description = "Isolation level";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Client server information";
            prop.DefaultValue = "CR";
		List<Attribute> m_CSHARP_ISOLATION_LEVEL_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "ISOLATION_LEVEL", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_ISOLATION_LEVEL_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("INITIALIZE_NEW", "System.String");
            prop.DisplayName = "Initialize not referenced attributes";
            prop.Description = "Initialize not referenced attributes";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Client server information";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_INITIALIZE_NEW_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "INITIALIZE_NEW", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_INITIALIZE_NEW_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("NULLVALUE_AS_NULL", "System.String");
            prop.DisplayName = "Generate null for nullvalue()";
            prop.Description = "Generate null for nullvalue()";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Client server information";
            // The default is an id-style string with the setting name embedded, not the bare No
            // used by the other Yes/No settings. The two are different strings, so a comparison
            // against No would not match this default.
            prop.DefaultValue = "idNULLVALUE_AS_NULL_No";
		List<Attribute> m_CSHARP_NULLVALUE_AS_NULL_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "NULLVALUE_AS_NULL", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_NULLVALUE_AS_NULL_attributes.ToArray();
            properties.Add(prop);
            // CS_NAMESPACE_RPC400 is a free-text string with no default, set under the same
            // client-server category as the settings around it.
            prop = new PropDefinition("CS_NAMESPACE_RPC400", "System.String");
            prop.DisplayName = "RPC declarations prefix";
            prop.Description = "RPC declarations prefix";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Client server information";
		List<Attribute> m_CSHARP_CS_NAMESPACE_RPC400_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "CS_NAMESPACE_RPC400", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CS_NAMESPACE_RPC400_attributes.ToArray();
            properties.Add(prop);
            // CS_BLOB_PATH defaults to PublicTempStorage. TMPMEDIA_DIR in the web category
            // defaults to PrivateTempStorage. They are separate settings with separate defaults,
            // and neither refers to the other.
            prop = new PropDefinition("CS_BLOB_PATH", "System.String");
            prop.DisplayName = "Blob local storage directory";
            prop.Description = "Temporary blob data storage directory";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Client server information";
            prop.DefaultValue = "PublicTempStorage";
		List<Attribute> m_CSHARP_CS_BLOB_PATH_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "CS_BLOB_PATH", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CS_BLOB_PATH_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("LOGIN_AS_USERID", "System.String");
            prop.DisplayName = "Use client login as userid('server')";
            prop.Description = "Use client login as userid('server')";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Client server information";
            prop.DefaultValue = "NO";
		List<Attribute> m_CSHARP_LOGIN_AS_USERID_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "LOGIN_AS_USERID", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_LOGIN_AS_USERID_attributes.ToArray();
            properties.Add(prop);
            // MAX_CURSOR uses Int32Converter with the integer default 100. The Int32 range is its
            // only bound; this definition sets no smaller range.
            prop = new PropDefinition("MAX_CURSOR", "System.Int32");
            prop.DisplayName = "Maximum cached cursors per connection";
            prop.Description = "Maximum cached cursors per connection";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Client server information";
            prop.DefaultValue = 100;
		List<Attribute> m_CSHARP_MAX_CURSOR_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "MAX_CURSOR", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_MAX_CURSOR_attributes.ToArray();
            properties.Add(prop);
            // Optimize_copy opens the Optimization sub-category, defaulting to IfNoUniqueIndex.
            // Hint_firstrows sits one level deeper, under Hints. That four-level path (CSHARP,
            // Client server information, Optimization, Hints) is as deep as any category here.
            prop = new PropDefinition("Optimize_copy", "System.String");
            prop.DisplayName = "Copy table groups";
            prop.Description = "Copy table groups";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Client server information\Optimization";
            prop.DefaultValue = "IfNoUniqueIndex";
		List<Attribute> m_CSHARP_Optimize_copy_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "Optimize_copy", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_Optimize_copy_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("Hint_firstrows", "System.String");
            prop.DisplayName = "Fast first rows";
            prop.Description = "Fast first rows";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Client server information\Optimization\Hints";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_Hint_firstrows_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "Hint_firstrows", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_Hint_firstrows_attributes.ToArray();
            properties.Add(prop);
            // The type string names an object-reference type from another library. Unlike the
            // converter names, it carries only the assembly name and PublicKeyToken, with no
            // Version or Culture. The converter name is empty, so no converter type is named for
            // this definition.
            prop = new PropDefinition("EVENT_BEFORE_COMMIT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Before commit";
            prop.Description = "Before commit";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARP\Event Handling";
		List<Attribute> m_CSHARP_EVENT_BEFORE_COMMIT_attributes = new List<Attribute>();
            // The attribute is built from one string holding an attribute type name, its named
            // settings in parentheses, and the assembly. The same literal is repeated in all six
            // event blocks, so changing those settings means editing every copy.
            // CustomAttributeFactory.Create is called once in each block, and its result is added
            // to that block's list before ToArray.
            m_CSHARP_EVENT_BEFORE_COMMIT_attributes.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            prop.Resolvers.SetResolvers("CSHARP", "EVENT_BEFORE_COMMIT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_EVENT_BEFORE_COMMIT_attributes.ToArray();
            properties.Add(prop);
            // Same reference type, empty converter name and attribute string as
            // EVENT_BEFORE_COMMIT. The blocks differ only in name, display text and list variable.
            prop = new PropDefinition("EVENT_AFTER_COMMIT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "After commit";
            prop.Description = "After commit";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARP\Event Handling";
		List<Attribute> m_CSHARP_EVENT_AFTER_COMMIT_attributes = new List<Attribute>();
            m_CSHARP_EVENT_AFTER_COMMIT_attributes.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            prop.Resolvers.SetResolvers("CSHARP", "EVENT_AFTER_COMMIT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_EVENT_AFTER_COMMIT_attributes.ToArray();
            properties.Add(prop);
            // The rollback pair repeats the commit pair's shape. Each block builds its own list,
            // so the attribute arrays of different event settings never share a list.
            prop = new PropDefinition("EVENT_BEFORE_ROLLBACK", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Before rollback";
            prop.Description = "Before rollback";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARP\Event Handling";
		List<Attribute> m_CSHARP_EVENT_BEFORE_ROLLBACK_attributes = new List<Attribute>();
            m_CSHARP_EVENT_BEFORE_ROLLBACK_attributes.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            prop.Resolvers.SetResolvers("CSHARP", "EVENT_BEFORE_ROLLBACK", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_EVENT_BEFORE_ROLLBACK_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("EVENT_AFTER_ROLLBACK", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "After rollback";
            prop.Description = "After rollback";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARP\Event Handling";
		List<Attribute> m_CSHARP_EVENT_AFTER_ROLLBACK_attributes = new List<Attribute>();
            m_CSHARP_EVENT_AFTER_ROLLBACK_attributes.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            prop.Resolvers.SetResolvers("CSHARP", "EVENT_AFTER_ROLLBACK", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_EVENT_AFTER_ROLLBACK_attributes.ToArray();
            properties.Add(prop);
            // The connect pair closes the Event Handling category with the same reference type and
            // attribute text. None of the six event settings sets a default.
            prop = new PropDefinition("EVENT_BEFORE_CONNECT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Before connect";
            prop.Description = "Before connect";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARP\Event Handling";
		List<Attribute> m_CSHARP_EVENT_BEFORE_CONNECT_attributes = new List<Attribute>();
            m_CSHARP_EVENT_BEFORE_CONNECT_attributes.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            prop.Resolvers.SetResolvers("CSHARP", "EVENT_BEFORE_CONNECT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_EVENT_BEFORE_CONNECT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("EVENT_AFTER_CONNECT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "After connect";
            prop.Description = "After connect";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARP\Event Handling";
		List<Attribute> m_CSHARP_EVENT_AFTER_CONNECT_attributes = new List<Attribute>();
            m_CSHARP_EVENT_AFTER_CONNECT_attributes.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            prop.Resolvers.SetResolvers("CSHARP", "EVENT_AFTER_CONNECT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_EVENT_AFTER_CONNECT_attributes.ToArray();
            properties.Add(prop);
            // ENABLE_MANAGEMENT is the only setting in the Management category, with an upper-case
            // NO default.
            prop = new PropDefinition("ENABLE_MANAGEMENT", "System.String");
            prop.DisplayName = "Enable Management";
            prop.Description = "Enable Management";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Management";
            prop.DefaultValue = "NO";
		List<Attribute> m_CSHARP_ENABLE_MANAGEMENT_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "ENABLE_MANAGEMENT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_ENABLE_MANAGEMENT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("ConfirmTransaction", "System.String");
            prop.DisplayName = "Confirmation";
            prop.Description = "Set confirmation option";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface";
            prop.DefaultValue = "None";
		List<Attribute> m_CSHARP_ConfirmTransaction_attributes = new List<Attribute>();
            // SpecificationName and ModelIniName are added by two separate AddFlag calls with the
            // same value. Each flag key is recorded with its own copy of the value, so changing
            // one call does not change the other.
            prop.AddFlag( "SpecificationName", "TRNCFM" );

            prop.AddFlag( "ModelIniName", "TRNCFM" );

            prop.Resolvers.SetResolvers("CSHARP", "ConfirmTransaction", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_ConfirmTransaction_attributes.ToArray();
            properties.Add(prop);
            // AttWidthScale is string-typed with StandardValuesConverter, so its numeric-looking
            // default is the text 1, not a number.
            prop = new PropDefinition("AttWidthScale", "System.String");
            prop.DisplayName = "Automatic width scale factor";
            prop.Description = "Automatic width scale factor";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface";
            prop.DefaultValue = "1";
		List<Attribute> m_CSHARP_AttWidthScale_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "AttWidthScale", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_AttWidthScale_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("SUBFILE_ORDER", "System.String");
            prop.DisplayName = "Click to sort in grid";
            prop.Description = "Click to sort in grid";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface";
            prop.DefaultValue = "Y";
		List<Attribute> m_CSHARP_SUBFILE_ORDER_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "SUBFILE_ORDER", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_SUBFILE_ORDER_attributes.ToArray();
            properties.Add(prop);
            // WORKFILE_LINES defaults to 10000 as Int32, the largest integer default in this
            // method.
            prop = new PropDefinition("WORKFILE_LINES", "System.Int32");
            prop.DisplayName = "Maximum workFile lines";
            prop.Description = "Maximum workFile lines";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\User interface";
            prop.DefaultValue = 10000;
		List<Attribute> m_CSHARP_WORKFILE_LINES_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "WORKFILE_LINES", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_WORKFILE_LINES_attributes.ToArray();
            properties.Add(prop);
            // The three datepicker settings form the Datepicker category under User interface and
            // Web interface. idUSE_WEB_DATEPICKER keeps the id prefix in its name, so that
            // prefixed form is the key passed to SetResolvers. The defaults are Yes, No and the
            // day name Sunday.
            prop = new PropDefinition("idUSE_WEB_DATEPICKER", "System.String");
            prop.DisplayName = "Enable Datepicker";
            prop.Description = "Enable datepicker calendar generation";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Web interface\Datepicker";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_idUSE_WEB_DATEPICKER_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "idUSE_WEB_DATEPICKER", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_idUSE_WEB_DATEPICKER_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("WNUM_DATEPICKER", "System.String");
            prop.DisplayName = "Show week numbers";
            prop.Description = "Show calendar week numbers";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Web interface\Datepicker";
            prop.DefaultValue = "No";
		List<Attribute> m_CSHARP_WNUM_DATEPICKER_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "WNUM_DATEPICKER", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_WNUM_DATEPICKER_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("FIRST_WD_DATEPICKER", "System.String");
            prop.DisplayName = "First day of week";
            prop.Description = "Select first day of week for calendar";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Web interface\Datepicker";
            prop.DefaultValue = "Sunday";
		List<Attribute> m_CSHARP_FIRST_WD_DATEPICKER_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "FIRST_WD_DATEPICKER", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_FIRST_WD_DATEPICKER_attributes.ToArray();
            properties.Add(prop);
            // FIELD_EXIT defaults to Tab in Key configuration. ASSIGNED_FNC_KEYS moves one level
            // down into Key assignment with default No, and the KEY_ settings follow it there.
            prop = new PropDefinition("FIELD_EXIT", "System.String");
            prop.DisplayName = "Field exit";
            prop.Description = "Field exit";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration";
            prop.DefaultValue = "Tab";
		List<Attribute> m_CSHARP_FIELD_EXIT_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "FIELD_EXIT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_FIELD_EXIT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");
            prop.DisplayName = "Assign Function Keys to Standard Events";
            prop.Description = "Assign Function Keys to Standard Events";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
            prop.DefaultValue = "No";
		List<Attribute> m_CSHARP_ASSIGNED_FNC_KEYS_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_ASSIGNED_FNC_KEYS_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_HELP", "System.String");
            prop.DisplayName = "Help key";
            prop.Description = "Help key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_HELP_attributes = new List<Attribute>();
            // Each KEY_ block in this category has the same shape: string type,
            // StandardValuesConverter, the one-argument ModelIniIfApply flag, and the same
            // four-level category path. Only the name, display text and list variable change from
            // block to block.
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_HELP", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_HELP_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_CHECK", "System.String");
            prop.DisplayName = "Check key";
            prop.Description = "Check key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_CHECK_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_CHECK", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_CHECK_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_EXIT", "System.String");
            prop.DisplayName = "Exit key";
            prop.Description = "Exit key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_EXIT_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_EXIT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_EXIT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_PROMPT", "System.String");
            prop.DisplayName = "Prompt key";
            prop.Description = "Prompt key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
            // The default is the one-character string 4, not an int, matching the System.String
            // type. KEY_PROMPT is the only KEY_ setting in this method that sets any default.
            prop.DefaultValue = "4";
		List<Attribute> m_CSHARP_KEY_PROMPT_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_PROMPT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_PROMPT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_REFRESH", "System.String");
            prop.DisplayName = "Refresh key";
            prop.Description = "Refresh key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_REFRESH_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_REFRESH", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_REFRESH_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_INSERT", "System.String");
            prop.DisplayName = "Insert key";
            prop.Description = "Insert key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_INSERT_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_INSERT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_INSERT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_PREVIOUS", "System.String");
            prop.DisplayName = "Previous record key";
            prop.Description = "Previous record key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_PREVIOUS_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_PREVIOUS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_PREVIOUS_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_NEXT", "System.String");
            prop.DisplayName = "Next record key";
            prop.Description = "Next record key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_NEXT_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_NEXT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_NEXT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_RETRIEVE", "System.String");
            prop.DisplayName = "Retrieve key";
            prop.Description = "Retrieve key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_RETRIEVE_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_RETRIEVE", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_RETRIEVE_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_MENU", "System.String");
            prop.DisplayName = "Menu key";
            prop.Description = "Menu key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_MENU_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_MENU", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_MENU_attributes.ToArray();
            properties.Add(prop);
            // Update, cancel, delete and display keys follow the same pattern with no default.
            // Adding a new key setting means copying the whole block, including the
            // ModelIniIfApply flag.
            prop = new PropDefinition("KEY_UPDATE", "System.String");
            prop.DisplayName = "Update key";
            prop.Description = "Update key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_UPDATE_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_UPDATE", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_UPDATE_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_CANCEL", "System.String");
            prop.DisplayName = "Cancel key";
            prop.Description = "Cancel key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_CANCEL_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_CANCEL", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_CANCEL_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_DELETE", "System.String");
            prop.DisplayName = "Delete key";
            prop.Description = "Delete key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_DELETE_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_DELETE", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_DELETE_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_DISPLAY", "System.String");
            prop.DisplayName = "Display key";
            prop.Description = "Display key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_DISPLAY_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_DISPLAY", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_DISPLAY_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_SELECT", "System.String");
            prop.DisplayName = "Select key";
            prop.Description = "Select key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_SELECT_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_SELECT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_SELECT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_FIRST", "System.String");
            prop.DisplayName = "First record key";
            prop.Description = "First record key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_FIRST_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_FIRST", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_FIRST_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_LAST", "System.String");
            prop.DisplayName = "Last record key";
            prop.Description = "Last record key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_LAST_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_LAST", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_LAST_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("KEY_ENTER", "System.String");
            prop.DisplayName = "Enter key";
            prop.Description = "Enter key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_ENTER_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_ENTER", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_ENTER_attributes.ToArray();
            properties.Add(prop);
            // KEY_MOREKEYS ends the key-assignment list. The next block goes back up to the
            // Printing sub-category of User interface.
            prop = new PropDefinition("KEY_MOREKEYS", "System.String");
            prop.DisplayName = "More keys key";
            prop.Description = "More keys key";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Key configuration\Key assignment";
		List<Attribute> m_CSHARP_KEY_MOREKEYS_attributes = new List<Attribute>();
            prop.AddFlag( "ModelIniIfApply" );

            prop.Resolvers.SetResolvers("CSHARP", "KEY_MOREKEYS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_KEY_MOREKEYS_attributes.ToArray();
            properties.Add(prop);
            // Printing settings: PRN_DLG defaults to Yes and PRINT_CUST_LAYOUT to No, both
            // standard-values strings. PRINT_LAYOUT_METADATA_DIR defaults to the folder name
            // LayoutMetadata under a free-text StringConverter.
            prop = new PropDefinition("PRN_DLG", "System.String");
            prop.DisplayName = "Show printer dialog on reports";
            prop.Description = "Show printer dialog on reports";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Printing";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_PRN_DLG_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "PRN_DLG", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_PRN_DLG_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("PRINT_CUST_LAYOUT", "System.String");
            prop.DisplayName = "Customizable Layout";
            prop.Description = "Customizable Layout";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Printing";
            prop.DefaultValue = "No";
		List<Attribute> m_CSHARP_PRINT_CUST_LAYOUT_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "PRINT_CUST_LAYOUT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_PRINT_CUST_LAYOUT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("PRINT_LAYOUT_METADATA_DIR", "System.String");
            prop.DisplayName = "Layout Metadata Directory";
            prop.Description = "Layout Metadata Directory";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\User interface\Printing";
            prop.DefaultValue = "LayoutMetadata";
		List<Attribute> m_CSHARP_PRINT_LAYOUT_METADATA_DIR_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "PRINT_LAYOUT_METADATA_DIR", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_PRINT_LAYOUT_METADATA_DIR_attributes.ToArray();
            properties.Add(prop);
            // The three Format settings use three different value types. CTOD_FMT is a string with
            // default L, YEAR_LIMIT is an Int32 with default 40, and BLANK_EMPTY_DATE is a Boolean
            // with default false. Each converter matches its type.
            prop = new PropDefinition("CTOD_FMT", "System.String");
            prop.DisplayName = "Date format in CTOD function";
            prop.Description = "Date format in CTOD function";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\Format";
            prop.DefaultValue = "L";
		List<Attribute> m_CSHARP_CTOD_FMT_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "CTOD_FMT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CTOD_FMT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("YEAR_LIMIT", "System.Int32");
            prop.DisplayName = "First year of 20th century";
            prop.Description = "First year of 20th century";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\User interface\Format";
            prop.DefaultValue = 40;
		List<Attribute> m_CSHARP_YEAR_LIMIT_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "YEAR_LIMIT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_YEAR_LIMIT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("BLANK_EMPTY_DATE", "System.Boolean");
            prop.DisplayName = "Blank when empty";
            prop.Description = "Blank when empty";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\User interface\Format";
            prop.DefaultValue = false;
		List<Attribute> m_CSHARP_BLANK_EMPTY_DATE_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "BLANK_EMPTY_DATE", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_BLANK_EMPTY_DATE_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("USE_DOTNET_CONTROLS", "System.String");
            prop.DisplayName = "Use .Net controls";
            prop.Description = "Use .Net controls";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\User interface\.NET specific";
            prop.DefaultValue = "No";
		List<Attribute> m_CSHARP_USE_DOTNET_CONTROLS_attributes = new List<Attribute>();
            // As with CSHARP_NAME_SPACE, a DisplayName flag repeats the DisplayName property text.
            // These are the only two blocks in this method that add that flag.
            prop.AddFlag( "DisplayName", "Use .Net controls" );

            prop.Resolvers.SetResolvers("CSHARP", "USE_DOTNET_CONTROLS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_USE_DOTNET_CONTROLS_attributes.ToArray();
            properties.Add(prop);
            // Start of the Specification category. EXPAND_DYNAMIC_CALL defaults to No.
            // AutomaticPrompts, next, has no default at all.
            prop = new PropDefinition("EXPAND_DYNAMIC_CALL", "System.String");
            prop.DisplayName = "Expand dynamic calls";
            prop.Description = "Convert dynamic calls to static calls to every possible object.";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Specification";
            prop.DefaultValue = "No";
		List<Attribute> m_CSHARP_EXPAND_DYNAMIC_CALL_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "EXPAND_DYNAMIC_CALL", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_EXPAND_DYNAMIC_CALL_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("AutomaticPrompts", "System.String");
            prop.DisplayName = "Generate prompt programs";
            prop.Description = "Controls whether prompt objects are generated automatically or not.";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Specification";
		List<Attribute> m_CSHARP_AutomaticPrompts_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "AutomaticPrompts", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_AutomaticPrompts_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("TYPE_ERRORS", "System.String");
            prop.DisplayName = "Check type errors";
            prop.Description = "Check type errors";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Specification\Type checking";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_TYPE_ERRORS_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "TYPE_ERRORS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_TYPE_ERRORS_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("STD_FUNC", "System.String");
            prop.DisplayName = "Standard Functions";
            prop.Description = "Standard Functions";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Specification\Type checking";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_STD_FUNC_attributes = new List<Attribute>();
            // OnlyDefault is added here without a value. DEPLOY_WEBROOT and IIS_VERSION add it
            // with the value IfReadonly, so the flag name is the same but the calls pass different
            // numbers of arguments.
            prop.AddFlag( "OnlyDefault" );

            prop.Resolvers.SetResolvers("CSHARP", "STD_FUNC", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_STD_FUNC_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
            prop.DisplayName = "Disabled warnings";
            prop.Description = "Type a space separated list of warning message codes you want to be disabled.";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Specification\Warning messages";
		List<Attribute> m_CSHARP_SPC_WARNINGS_DISABLED_attributes = new List<Attribute>();
            // Both warning settings get a Categories flag with the value Output. Their
            // descriptions call for space-separated code lists, but StringConverter stores the
            // whole entry as one string, and this method does no splitting.
            prop.AddFlag( "Categories", "Output" );
            prop.Resolvers.SetResolvers("CSHARP", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_SPC_WARNINGS_DISABLED_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("SPC_WARNINGS_AS_ERRORS", "System.String");
            prop.DisplayName = "Warnings treated as errors";
            prop.Description = "Type a space separated list of warning message codes you want to be treated as errors.";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Specification\Warning messages";
		List<Attribute> m_CSHARP_SPC_WARNINGS_AS_ERRORS_attributes = new List<Attribute>();
            prop.AddFlag( "Categories", "Output" );
            prop.Resolvers.SetResolvers("CSHARP", "SPC_WARNINGS_AS_ERRORS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_SPC_WARNINGS_AS_ERRORS_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("WEB_AUTO_FOCUS", "System.String");
            prop.DisplayName = "Focus control";
            prop.Description = "Focus control";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Web information";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_WEB_AUTO_FOCUS_attributes = new List<Attribute>();
            // Categories is used here with a different value, Web:Advanced, and again on
            // COMPRESS_HTML. The flag value is free text, so the colon-separated form is passed
            // unchanged.
            prop.AddFlag( "Categories", "Web:Advanced" );

            prop.Resolvers.SetResolvers("CSHARP", "WEB_AUTO_FOCUS", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_WEB_AUTO_FOCUS_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("TMPMEDIA_DIR", "System.String");
            prop.DisplayName = "Temp media directory";
            prop.Description = "Temporary media content directory";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Web information";
            prop.DefaultValue = "PrivateTempStorage";
		List<Attribute> m_CSHARP_TMPMEDIA_DIR_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "TMPMEDIA_DIR", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_TMPMEDIA_DIR_attributes.ToArray();
            properties.Add(prop);
            // WEB_IMAGE_DIR has no default, unlike TMPMEDIA_DIR just above and HELPURL further
            // down. All three are plain StringConverter strings in the Web information category.
            prop = new PropDefinition("WEB_IMAGE_DIR", "System.String");
            prop.DisplayName = "Static content base URL";
            prop.Description = "Static content base URL";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Web information";
		List<Attribute> m_CSHARP_WEB_IMAGE_DIR_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "WEB_IMAGE_DIR", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_WEB_IMAGE_DIR_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("IE_COMPATIBILITY", "System.String");
            prop.DisplayName = "Internet Explorer compatibility mode";
            prop.Description = "Internet Explorer compatibility mode";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Web information";
            prop.DefaultValue = "IE7";
		List<Attribute> m_CSHARP_IE_COMPATIBILITY_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "IE_COMPATIBILITY", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_IE_COMPATIBILITY_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("JAVASCRIPT_DEBUG_MODE", "System.String");
            prop.DisplayName = "Javascript debug mode";
            prop.Description = "Javascript debug mode";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Web information";
            prop.DefaultValue = "No";
		List<Attribute> m_CSHARP_JAVASCRIPT_DEBUG_MODE_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "JAVASCRIPT_DEBUG_MODE", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_JAVASCRIPT_DEBUG_MODE_attributes.ToArray();
            properties.Add(prop);
            // JAVA_EXE_PATH uses a custom executable-file type from the common library instead of
            // a system type, and its converter name is empty. Like Compiler below, it gets
            // StoreValueByUser plus Export. The Export value is the string false, not a bool.
            prop = new PropDefinition("JAVA_EXE_PATH", "CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Java interpreter path";
            prop.Description = "Java interpreter path";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARP\Web information";
		List<Attribute> m_CSHARP_JAVA_EXE_PATH_attributes = new List<Attribute>();
            prop.AddFlag( "StoreValueByUser" );

            prop.AddFlag( "Export", "false" );

            prop.Resolvers.SetResolvers("CSHARP", "JAVA_EXE_PATH", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_JAVA_EXE_PATH_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("COMPRESS_HTML", "System.String");
            prop.DisplayName = "Auto compress http traffic";
            prop.Description = "Auto compress http traffic";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Web information";
            prop.DefaultValue = "Yes";
		List<Attribute> m_CSHARP_COMPRESS_HTML_attributes = new List<Attribute>();
            prop.AddFlag( "Categories", "Web:Advanced" );

            prop.Resolvers.SetResolvers("CSHARP", "COMPRESS_HTML", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_COMPRESS_HTML_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("HELPURL", "System.String");
            prop.DisplayName = "Help files base URL";
            prop.Description = "Help files base URL";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Web information";
            prop.DefaultValue = "Help";
		List<Attribute> m_CSHARP_HELPURL_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "HELPURL", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_HELPURL_attributes.ToArray();
            properties.Add(prop);
            // Same type, empty converter name and flags as JAVA_EXE_PATH, but placed in the Build
            // Process category.
            prop = new PropDefinition("Compiler", "CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Compiler Path";
            prop.Description = "Compiler Path";
            prop.ConverterTypeName = "";
            prop.Category = @"\CSHARP\Build Process";
		List<Attribute> m_CSHARP_Compiler_attributes = new List<Attribute>();
            prop.AddFlag( "StoreValueByUser" );

            prop.AddFlag( "Export", "false" );

            prop.Resolvers.SetResolvers("CSHARP", "Compiler", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_Compiler_attributes.ToArray();
            properties.Add(prop);
            // The two advanced build settings hold option strings in command-line style.
            // ReorganizationOptions has one switch; CreateDataBaseOptions has two separated by a
            // space. Each is stored as a single string.
            prop = new PropDefinition("ReorganizationOptions", "System.String");
            prop.DisplayName = "Reorganization Options";
            prop.Description = "Reorganization Options";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Build Process\Advanced";
            prop.DefaultValue = "-nogui";
		List<Attribute> m_CSHARP_ReorganizationOptions_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "ReorganizationOptions", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_ReorganizationOptions_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("CreateDataBaseOptions", "System.String");
            prop.DisplayName = "Create Database Options";
            prop.Description = "Create Database Options";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Build Process\Advanced";
            prop.DefaultValue = "-nogui -noverifydatabaseschema";
		List<Attribute> m_CSHARP_CreateDataBaseOptions_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "CreateDataBaseOptions", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_CreateDataBaseOptions_attributes.ToArray();
            properties.Add(prop);
            // The four Execution settings from here through DEPLOY_CLOUD_VIRTUAL_DIRECTORY all
            // receive both Export and Import with the text false. The Execution settings after
            // them get Export only.
            prop = new PropDefinition("DEPLOY_CLOUD", "System.String");
            prop.DisplayName = "Deploy to cloud";
            prop.Description = "Automatic cloud deployment.";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Execution";
            prop.DefaultValue = "No";
		List<Attribute> m_CSHARP_DEPLOY_CLOUD_attributes = new List<Attribute>();
            prop.AddFlag( "Export", "false" );

            prop.AddFlag( "Import", "false" );

            prop.Resolvers.SetResolvers("CSHARP", "DEPLOY_CLOUD", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DEPLOY_CLOUD_attributes.ToArray();
            properties.Add(prop);
            // A Boolean defaulting to false whose description marks it as a changed-settings
            // indicator. This method only declares it and never sets its value.
            prop = new PropDefinition("DeployCloudSettingsChanged", "System.Boolean");
            prop.DisplayName = "Deploy To Cloud Settings Changed";
            prop.Description = "Used to specify if the deploy to cloud settings has changed and synchronization between EldeRen and the cloud is needed.";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Execution";
            prop.DefaultValue = false;
		List<Attribute> m_CSHARP_DeployCloudSettingsChanged_attributes = new List<Attribute>();
            prop.AddFlag( "Export", "false" );

            prop.AddFlag( "Import", "false" );

            prop.Resolvers.SetResolvers("CSHARP", "DeployCloudSettingsChanged", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DeployCloudSettingsChanged_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("DEPLOY_WEBROOT", "System.String");
            prop.DisplayName = "Deploy Server URL";
            prop.Description = "Deploy Server URL";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Execution";
		List<Attribute> m_CSHARP_DEPLOY_WEBROOT_attributes = new List<Attribute>();
            // DEPLOY_WEBROOT is the only one of the four deploy settings with OnlyDefault, valued
            // IfReadonly, added before Export and Import. It has no default.
            prop.AddFlag( "OnlyDefault", "IfReadonly" );

            prop.AddFlag( "Export", "false" );

            prop.AddFlag( "Import", "false" );

            prop.Resolvers.SetResolvers("CSHARP", "DEPLOY_WEBROOT", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DEPLOY_WEBROOT_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("DEPLOY_CLOUD_VIRTUAL_DIRECTORY", "System.String");
            prop.DisplayName = "Deploy Virtual Directory";
            prop.Description = "Deploy Virtual Directory";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Execution";
		List<Attribute> m_CSHARP_DEPLOY_CLOUD_VIRTUAL_DIRECTORY_attributes = new List<Attribute>();
            prop.AddFlag( "Export", "false" );

            prop.AddFlag( "Import", "false" );

            prop.Resolvers.SetResolvers("CSHARP", "DEPLOY_CLOUD_VIRTUAL_DIRECTORY", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_DEPLOY_CLOUD_VIRTUAL_DIRECTORY_attributes.ToArray();
            properties.Add(prop);
            // idWebServer keeps its id prefix in the name and has no default. It gets
            // StoreValueByUser and Export false, but no Import flag.
            prop = new PropDefinition("idWebServer", "System.String");
            prop.DisplayName = "Web Server";
            prop.Description = "Web Server";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Execution";
		List<Attribute> m_CSHARP_idWebServer_attributes = new List<Attribute>();
            prop.AddFlag( "StoreValueByUser" );

            prop.AddFlag( "Export", "false" );

            prop.Resolvers.SetResolvers("CSHARP", "idWebServer", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_idWebServer_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("IIS_VERSION", "System.String");
            prop.DisplayName = "IIS Version";
            prop.Description = "Internet Information Services (IIS) Version";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Execution";
		List<Attribute> m_CSHARP_IIS_VERSION_attributes = new List<Attribute>();
            // IIS_VERSION adds three flags, like DEPLOY_WEBROOT, but with StoreValueByUser in
            // place of Import. They are added in order: OnlyDefault with IfReadonly,
            // StoreValueByUser, then Export.
            prop.AddFlag( "OnlyDefault", "IfReadonly" );

            prop.AddFlag( "StoreValueByUser" );

            prop.AddFlag( "Export", "false" );

            prop.Resolvers.SetResolvers("CSHARP", "IIS_VERSION", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_IIS_VERSION_attributes.ToArray();
            properties.Add(prop);
            // WebRoot is a free-text string with a URL default and the same StoreValueByUser and
            // Export flags as idWebServer.
            prop = new PropDefinition("WebRoot", "System.String");
            prop.DisplayName = "Web Root";
            prop.Description = "Web Root";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Execution";
            prop.DefaultValue = "http://localhost/services/";
		List<Attribute> m_CSHARP_WebRoot_attributes = new List<Attribute>();
            prop.AddFlag( "StoreValueByUser" );

            prop.AddFlag( "Export", "false" );

            prop.Resolvers.SetResolvers("CSHARP", "WebRoot", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_WebRoot_attributes.ToArray();
            properties.Add(prop);
            // The full-text search settings close the list. SEARCHABLE has no default,
            // SEARCH_ENGINE defaults to a named engine value, and LUCENE_INDEX_DIRECTORY defaults
            // to an index folder name.
            prop = new PropDefinition("SEARCHABLE", "System.String");
            prop.DisplayName = "Searchable";
            prop.Description = "Searchable";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Full text search options";
		List<Attribute> m_CSHARP_SEARCHABLE_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "SEARCHABLE", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_SEARCHABLE_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("SEARCH_ENGINE", "System.String");
            prop.DisplayName = "Search engine";
            prop.Description = "Search engine";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\CSHARP\Full text search options";
            prop.DefaultValue = "SEARCH_ENGINE_LUCENE";
		List<Attribute> m_CSHARP_SEARCH_ENGINE_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "SEARCH_ENGINE", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_SEARCH_ENGINE_attributes.ToArray();
            properties.Add(prop);
            prop = new PropDefinition("LUCENE_INDEX_DIRECTORY", "System.String");
            prop.DisplayName = "Index directory";
            prop.Description = "Index directory";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\CSHARP\Full text search options";
            prop.DefaultValue = "LuceneIndex";
		List<Attribute> m_CSHARP_LUCENE_INDEX_DIRECTORY_attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CSHARP", "LUCENE_INDEX_DIRECTORY", m_parentResolver, m_factory, false);
            prop.Attributes = m_CSHARP_LUCENE_INDEX_DIRECTORY_attributes.ToArray();
            // This is the last Add. The local lists are no longer needed at this point, since each
            // was copied by ToArray before its definition was added.
            properties.Add(prop);
        }
    }
}
