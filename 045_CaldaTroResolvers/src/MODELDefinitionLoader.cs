/*
 * Builds the model-level property definitions and adds them, one at a time, to the
 * PropDefinitionCollection passed in. Accept first gives the collection a context resolver from
 * the shared factory. It then repeats one recipe per property: construct a PropDefinition from a
 * key and an assembly-qualified type string; set display name, description, converter, category
 * path and an optional default; add string flags and attributes; wire its resolvers; add it. Both
 * static fields are shared by every instance and every definition, so all resolvers come from one
 * factory object and get the same parent value. Nothing is read back from the collection; between
 * blocks only the reused def and attributes variables carry over.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects.Properties;
using CaldaTro.Common.CustomTypes;
using System.Xml.Serialization;
using System.Drawing;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers.Valid;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Descriptors;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Implements IDefinitionLoader through the single Accept method and holds no instance fields.
	/// Every instance therefore behaves identically and works only through the two static fields
	/// below, which are set once when the type is initialised.
	/// </summary>
	public sealed class MODELDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Created once at type initialisation and shared by all instances and all calls to Accept.
        /// Accept takes the collection's context resolver from it and passes the same object to
        /// every SetResolvers call. Swapping this factory changes how every model property is
        /// resolved at once, not one property at a time.
        /// </summary>
        static Jalnora.Common.Properties.IResolverFactory m_factory = new MODELPropertyResolverFactory();
        /// <summary>
        /// Initialised to null and not reassigned anywhere in this class, so every SetResolvers
        /// call below passes null as its parent-resolver argument. Because the field is static, any
        /// value placed here would reach every definition at once rather than a chosen one.
        /// </summary>
        static IParentResolver m_parentResolver = null;

        /// <summary>
        /// Fills the given collection in place and returns nothing. The argument must not be null,
        /// because the first statement uses its ContextResolver setter, which fails before any
        /// definition is built. Each call creates fresh PropDefinition objects, so calling Accept
        /// twice on one collection offers every key to Add a second time; how a repeated key is
        /// handled depends on the collection.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // Runs before the first definition is built, so the collection already carries its
            // context resolver when the first Add happens. The value comes from the same static
            // factory that each SetResolvers call receives, which keeps the collection-level
            // resolver and the per-property resolvers drawn from one source.
            properties.ContextResolver = m_factory.GetContextResolver();

            // Both constructor arguments are plain strings: the property key and an
            // assembly-qualified type name. A misspelt type name still compiles and shows up only
            // when something later resolves the string. This first block also sets
            // ShouldSerializeType, which takes the text "true" rather than a bool, the same form
            // later blocks use.
            PropDefinition def = new PropDefinition("ModelType","Jalnora.Udm.Framework.ModelType, Jalnora.Udm.Framework, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName="ModelType";
            def.Description="ModelType";
            // An empty converter name is used for ModelType and for every CaldaTro custom type,
            // font type and object-reference type registered below. Only the System and
            // string-based properties name a converter explicitly.
            def.ConverterTypeName= "";
            def.ShouldSerializeType="true";
            // Category is a backslash-separated path. In C# source "\\MODEL" becomes the runtime
            // text \MODEL, and deeper groups below, such as "\\MODEL\\Integrated Security", nest
            // under it the same way. Keep the doubled backslashes when adding a path, because a
            // single one starts an escape sequence in a normal string literal.
            def.Category = "\\MODEL";
			// The list is declared here and replaced by a new empty list at the start of every
			// later block, so attributes given to one property never leak into the next. For most
			// properties it stays empty, and def.Attributes is still set to an empty array rather
			// than left unassigned.
			List<Attribute> attributes = new List<Attribute>();
    			// Flags are plain string key/value pairs. "Export" with "false" appears again on
    			// ReadOnly, some Integrated Security credentials and most Team Development
    			// entries. The loader only records the pair; it never reads or interprets flag
    			// values itself.
    			def.AddFlag("Export","false");
			// The pattern is the same in every block: scope "MODEL", the same key given to the
			// PropDefinition constructor, the shared parent resolver, the shared factory, and
			// false. Nothing links the two copies of the key at compile time. Renaming a property
			// means changing both strings together, or the resolvers would be set up under the old
			// key.
			def.Resolvers.SetResolvers("MODEL","ModelType", m_parentResolver, m_factory, false);
			// List.ToArray copies the list's current contents into a new array. Every
			// attributes.Add for a property must therefore come before this assignment; anything
			// added to the list afterwards would not reach the definition.
			def.Attributes = attributes.ToArray();
			// Add is the last step of each block. The next block points def at a new
			// PropDefinition before assigning anything, so no later line changes the object just
			// added. A copied block that drops its "def = new PropDefinition" line would instead
			// keep writing into the object already handed to Add.
			properties.Add(def);
			
			// The first of three name-length settings, all typed System.Int32 with an
			// Int32Converter and a boxed int default. ATTNAME_LEN and TBLNAME_LEN both default to
			// 30, while OBJNAME_LEN below defaults to 128. The default is an int literal, not a
			// string, which matches the declared type.
			def = new PropDefinition("ATTNAME_LEN","System.Int32");
			def.DisplayName="Significant attribute name length";
			def.Description="Significant attributes & domains name length";
			def.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = 30;
			attributes = new List<Attribute>();
    			// A "Categories" flag of "Advanced" is attached here and to many later properties.
    			// Other blocks use compound values such as "Web", "Web:Advanced", "Win:Advanced",
    			// "Reports:Advanced", "Compatibility" and "Web:AdvancedSecurity". The text is
    			// passed through untouched, so its spelling must match what readers of the flag
    			// expect.
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","ATTNAME_LEN", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("TBLNAME_LEN","System.Int32");
			def.DisplayName="Significant table name length";
			def.Description="Significant table/index/data-View name length";
			def.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = 30;
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","TBLNAME_LEN", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Same recipe as the two blocks above, but the default is 128 rather than 30. It is
			// the widest of the three length limits defined here.
			def = new PropDefinition("OBJNAME_LEN","System.Int32");
			def.DisplayName="Significant object name length";
			def.Description="Significant Trn/Wkp/Wbp/Rpt/Prc/Mnu/Mbar & Styles name length";
			def.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = 128;
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","OBJNAME_LEN", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The default here is the string "1", not an int or an enum member, while the declared
			// type is a custom UserInterfaceType. Converting that text to the real type is left to
			// whatever reads DefaultValue. The idReorgUserInterface block below uses the same type
			// but sets no default at all.
			def = new PropDefinition("UserInterface","CaldaTro.Common.CustomTypes.UserInterfaceType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="User Interface";
			def.Description="User Interface";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL";
			def.DefaultValue = "1";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","UserInterface", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The key is "Language" but the display name is "Culture". The GeneratedLanguage
			// property below shows as "Language". Code that looks properties up must use the key,
			// not the label a user sees.
			def = new PropDefinition("Language","System.String");
			def.DisplayName="Culture";
			def.Description="Culture";
			def.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			// The default is the three-letter string "eng", typed as System.String with a
			// StringConverter, so no check on the code happens in this loader.
			def.DefaultValue = "eng";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","Language", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("Version","System.String");
			def.DisplayName="Version";
			def.Description="Version";
			def.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = "Version 1.0";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","Version", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// No DefaultValue is assigned, so the definition keeps whatever default the
			// PropDefinition constructor gives it. The same holds for every block below that skips
			// that line.
			def = new PropDefinition("GeneratedLanguage","CaldaTro.Common.CustomTypes.GeneratedLanguage, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Language";
			def.Description="Language";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","GeneratedLanguage", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// ReorgEnvironment and DefaultEnvironment below share the GxEnvironmentReference type,
			// an empty converter name and no default. They differ only in key and display text.
			def = new PropDefinition("ReorgEnvironment","CaldaTro.Common.Entities.GxEnvironmentReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Reorganization Generator";
			def.Description="Reorganization Generator";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","ReorgEnvironment", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The key starts with a lowercase "id" prefix, as several keys below do; the display
			// names drop that prefix. Lookups must use the key exactly as spelled here, including
			// case.
			def = new PropDefinition("idReorgUserInterface","CaldaTro.Common.CustomTypes.UserInterfaceType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Reorganization User Interface";
			def.Description="Reorganization User Interface";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","idReorgUserInterface", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Mirrors the GeneratedLanguage block above with the same type and no default, so the
			// two settings can be edited independently.
			def = new PropDefinition("idReorgGeneratedLanguage","CaldaTro.Common.CustomTypes.GeneratedLanguage, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Reorganization Language";
			def.Description="Reorganization Language";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","idReorgGeneratedLanguage", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("DefaultEnvironment","CaldaTro.Common.Entities.GxEnvironmentReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Default Generator";
			def.Description="Default Generator";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","DefaultEnvironment", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// Boolean properties assign a bool literal as their default, paired with a
			// BooleanConverter. Some Boolean blocks, such as idISBCWEBSERVICE and idISPROMPT,
			// assign no default at all.
			def = new PropDefinition("idMULTITENANT","System.Boolean");
			def.DisplayName="Multi Tenant";
			def.Description="Enable Multi Tenant support";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = false;
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","idMULTITENANT", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// DataSource sets ShouldSerializeType to "true", as do ModelType, TargetPath,
			// Generator and the grid and image settings later on. Most other blocks leave that
			// property alone.
			def = new PropDefinition("DataSource","CaldaTro.Common.CustomTypes.DbmsCustomType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="DataSource";
			def.Description="DataSource";
			def.ConverterTypeName= "";
			def.ShouldSerializeType="true";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","DataSource", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// TargetPath has a StringConverter and ShouldSerializeType, but no default value.
			def = new PropDefinition("TargetPath","System.String");
			def.DisplayName="TargetPath";
			def.Description="TargetPath";
			def.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.ShouldSerializeType="true";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","TargetPath", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The default is the string "12" for a GeneratorCustomType property; like the
			// UserInterface default, it is text that other code is left to convert to the custom
			// type.
			def = new PropDefinition("Generator","CaldaTro.Common.CustomTypes.GeneratorCustomType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Generator";
			def.Description="Generator";
			def.ConverterTypeName= "";
			def.ShouldSerializeType="true";
			def.Category = "\\MODEL";
			def.DefaultValue = "12";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","Generator", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// String properties with a fixed set of choices use StandardValuesConverter by name
			// rather than StringConverter. Their defaults, such as "None" here, are plain strings
			// that must match one of the allowed choices exactly, including case.
			def = new PropDefinition("TranslationType","System.String");
			def.DisplayName="Translation type";
			def.Description="Type of translation.";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL";
			def.DefaultValue = "None";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","TranslationType", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Typed as a LanguageReference with no default, so by default no target language is
			// set by this loader.
			def = new PropDefinition("idTRANSLATE_TO_LANGUAGE","CaldaTro.Common.CustomTypes.LanguageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Translate to language";
			def.Description="Translate all literals to the specified language.";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","idTRANSLATE_TO_LANGUAGE", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The only definition here that sets EditorTypeName. It names an editor type in
			// another assembly by string, so that assembly must be loadable wherever the editor is
			// requested.
			def = new PropDefinition("TranslationsExceptions","System.String");
			def.DisplayName="Translation exceptions";
			def.Description="List of regular expressions that are excluded from translation";
			def.EditorTypeName="Jalnora.Packages.Elderen.UI.TypeEditors.TranslationsExceptionsUITypeEditor, Jalnora.Packages.ElderenUI, PublicKeyToken=6f5bf81c27b6b8aa";
			def.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			// The default is one long verbatim string stored as written; this loader does no
			// splitting or checking of it. In the C# literal, "\\t" and "\\-" become a backslash
			// followed by t or -, so the stored text holds backslash escapes, not a real tab. Edit
			// it as a single string and keep every doubled backslash.
			def.DefaultValue = "@a[0123456789ABCDEF]{6}#0.*javascript.*#0[ \\t\\-_=x\\*]+#0[^[:alpha:]]*#0<.*>#1create[[:blank:]]+.*#0delete[[:blank:]]+.*[[:blank:]]+from[[:blank:]]+.*#0insert[[:blank:]]+into[[:blank:]]+.*#0select[[:blank:]]+ .*[[:blank:]]+from[[:blank:]]+.*#0truncate[[:blank:]]+table[[:blank:]]+.*#0update[[:blank:]]+.*[[:blank:]]+set[[:blank:]]+.*#0";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","TranslationsExceptions", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// References to other objects use KBObjectReference with an empty converter name. The
			// allowed targets come from the attribute built below, not from the type name.
			def = new PropDefinition("StartupObject","Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Startup Object";
			def.Description="Startup Object";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			// The attribute is built at run time from text by CustomAttributeFactory.Create. Its
			// argument is joined across two source lines with "+", and the "\r\n" and tab
			// characters become part of that text. The single AllowedType in the web login blocks
			// and the three in the SD blocks also appear in this longer list.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,AllowedType=1DB606F2-AF09-4cf9-A3B5-B481519D28F6, AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, AllowedType=198E8EA4-1D49-4c9c-8A9A-417024BAA9D1,\r\n"+
			"\t\t AllowedType=15CF49B5-FC38-4899-91B5-395D02D79889, AllowedType=9BDCC055-174E-4AF6-96CB-A2CEEF6C5F09, AllowedType=D82625FD-5892-40B0-99C9-5C8559C197FC, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			// Set up after the attribute is added to the list but before ToArray. SetResolvers and
			// the attributes list do not depend on each other, so their relative order does not
			// matter; ToArray must still come after the last attributes.Add.
			def.Resolvers.SetResolvers("MODEL","StartupObject", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Boolean default true, marked Advanced. Copying this block for a new flag keeps that
			// Advanced marker unless the AddFlag line is changed as well.
			def = new PropDefinition("PRESERVE_TABLE_CASING","System.Boolean");
			def.DisplayName="Preserve Table Casing";
			def.Description="Preserve Table Casing";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = true;
			attributes = new List<Attribute>();
			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","PRESERVE_TABLE_CASING", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// A string property limited by StandardValuesConverter, with default "Yes" as text
			// rather than a bool; code comparing it must compare strings.
			def = new PropDefinition("AutomaticPrompts","System.String");
			def.DisplayName="Generate prompt programs";
			def.Description="Controls whether prompt objects are generated automatically or not.";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL";
			def.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","AutomaticPrompts", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// Display name and description just repeat the key, and no default is set.
			// idCALL_PROTOCOL, idTRN_Type and idISPROMPT below follow the same form.
			def = new PropDefinition("idISBCWEBSERVICE","System.Boolean");
			def.DisplayName="idISBCWEBSERVICE";
			def.Description="idISBCWEBSERVICE";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","idISBCWEBSERVICE", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Unlike idISBCWEBSERVICE just above, this Boolean assigns an explicit false default.
			def = new PropDefinition("idISBUSINESSCOMPONENT","System.Boolean");
			def.DisplayName="Business Component";
			def.Description="Business Component";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = false;
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","idISBUSINESSCOMPONENT", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// One of the few Boolean properties outside the External Usage and Prompts groups that
			// defaults to true, alongside PRESERVE_TABLE_CASING.
			def = new PropDefinition("SynchronizeWiki","System.Boolean");
			def.DisplayName="Synchronize with External Wiki";
			def.Description="Synchronize with External Wiki";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = true;
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","SynchronizeWiki", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Boolean default false, with no flags and no attributes.
			def = new PropDefinition("ProtectedVersion","System.Boolean");
			def.DisplayName="ProtectedVersion";
			def.Description="ProtectedVersion";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = false;
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","ProtectedVersion", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

            // The default "0000" is a four-character string, not a number, so its leading zeros
            // are kept as written; the custom TimeZone type is left to interpret it.
            def = new PropDefinition("StorageTimeZone", "CaldaTro.Common.CustomTypes.TimeZone, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            def.DisplayName = "DateTime storage timezone";
            def.Description = "Timezone for datetime database storage";
            def.ConverterTypeName = "";
            def.Category = "\\MODEL";
            def.DefaultValue = "0000";
            attributes = new List<Attribute>();
            def.Resolvers.SetResolvers("MODEL", "StorageTimeZone", m_parentResolver, m_factory, false);
            def.Attributes = attributes.ToArray();
            properties.Add(def);
			
			// ReadOnly and InvalidState below are both Boolean with default false, but only
			// ReadOnly carries the Export "false" flag.
			def = new PropDefinition("ReadOnly","System.Boolean");
			def.DisplayName="ReadOnly";
			def.Description="ReadOnly";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = false;
			attributes = new List<Attribute>();
    			def.AddFlag("Export","false");
			def.Resolvers.SetResolvers("MODEL","ReadOnly", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("InvalidState","System.Boolean");
			def.DisplayName="InvalidState";
			def.Description="InvalidState";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = false;
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","InvalidState", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The default is assigned explicitly here, unlike the blocks that omit the
			// DefaultValue line, so this property does not fall back on the constructor's default.
			def = new PropDefinition("LikeEscapeCharacter","CaldaTro.Common.CustomTypes.LikeEscapeCharacterType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="LIKE escape character";
			def.Description="LIKE escape character";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL";
			def.DefaultValue = "";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","LikeEscapeCharacter", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// Carries a "UIValidResolver" flag whose value names a resolver type in a separate
			// assembly by string. The type is not loaded here, so an unresolvable name only
			// surfaces when that flag is used.
			def = new PropDefinition("EnableIntegratedSecurity","System.Boolean");
			def.DisplayName="Enable Integrated Security";
			def.Description="Enable Integrated Security";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			def.DefaultValue = false;
			attributes = new List<Attribute>();
			def.AddFlag("UIValidResolver","Jalnora.Packages.GAM.EnableIntegratedSecurityUIValidResolver, Jalnora.Packages.GAM.UI, PublicKeyToken=6f5bf81c27b6b8aa");
			def.Resolvers.SetResolvers("MODEL","EnableIntegratedSecurity", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// Uses StandardValuesConverter but sets no default and repeats the key as display
			// text, like idTRN_Type below.
			def = new PropDefinition("idCALL_PROTOCOL","System.String");
			def.DisplayName="idCALL_PROTOCOL";
			def.Description="idCALL_PROTOCOL";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","idCALL_PROTOCOL", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("idTRN_Type","System.String");
			def.DisplayName="idTRN_Type";
			def.Description="idTRN_Type";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","idTRN_Type", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Boolean with neither default nor flags, in the top-level \MODEL group.
			def = new PropDefinition("idISPROMPT","System.Boolean");
			def.DisplayName="idISPROMPT";
			def.Description="idISPROMPT";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","idISPROMPT", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The first definition in the "\MODEL\Integrated Security" sub-group. Its default
			// "SecurityLow" is a string that has to match one of the converter's choices.
			def = new PropDefinition("IntegratedSecurityLevel","System.String");
			def.DisplayName="Integrated Security Level";
			def.Description="Integrated Security Level";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Integrated Security";
			def.DefaultValue = "SecurityLow";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","IntegratedSecurityLevel", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Marked with ModelIniIfApply "false". The Integrated Security entries below repeat
			// that flag; some, but not all, also get Export "false".
			def = new PropDefinition("idLibraryInfo","System.String");
			def.DisplayName="LibraryInfo";
			def.Description="LibraryInfo";
			def.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Integrated Security";
			attributes = new List<Attribute>();
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL","idLibraryInfo", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// Repository ID gets both Export "false" and ModelIniIfApply "false". The Application
			// ID block that follows gets only ModelIniIfApply, so the two differ in Export
			// handling.
			def = new PropDefinition("IntegratedSecurityRepositoryId", "System.String");
			def.DisplayName = "Repository ID";
			def.Description = "Integrated security repository ID.";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Integrated Security";
			attributes = new List<Attribute>();
			def.AddFlag("Export", "false");
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL", "IntegratedSecurityRepositoryId", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("IntegratedSecurityApplicationId", "System.String");
			def.DisplayName = "Application ID";
			def.Description = "Integrated security application ID.";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Integrated Security";
			attributes = new List<Attribute>();
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL", "IntegratedSecurityApplicationId", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The user-name and password entries each set both Export "false" and ModelIniIfApply
			// "false". Only the two password entries also receive an IsPasswordAttribute.
			def = new PropDefinition("IntegratedSecurityAdministratorUserName", "System.String");
			def.DisplayName = "Administrator User Name";
			def.Description = "Integrated security administrator user name.";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Integrated Security";
			attributes = new List<Attribute>();
			def.AddFlag("Export", "false");
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL", "IntegratedSecurityAdministratorUserName", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("IntegratedSecurityAdministratorUserPassword", "System.String");
			def.DisplayName = "Administrator User Password";
			def.Description = "Integrated security administrator user password.";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Integrated Security";
			attributes = new List<Attribute>();
			// IsPasswordAttribute is added to the list before the AddFlag and SetResolvers calls
			// and, what matters, before ToArray, so it ends up in def.Attributes. The value is
			// still typed as a plain string with a StringConverter.
			attributes.Add(new IsPasswordAttribute());
			def.AddFlag("Export", "false");
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL", "IntegratedSecurityAdministratorUserPassword", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("IntegratedSecurityConnectionUserName", "System.String");
			def.DisplayName = "Connection User Name";
			def.Description = "Integrated security connection user name.";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Integrated Security";
			attributes = new List<Attribute>();
			def.AddFlag("Export", "false");
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL", "IntegratedSecurityConnectionUserName", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("IntegratedSecurityConnectionUserPassword", "System.String");
			def.DisplayName = "Connection User Password";
			def.Description = "Integrated security connection user password.";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Integrated Security";
			attributes = new List<Attribute>();
			// Same arrangement as the administrator password block: the IsPasswordAttribute must
			// stay ahead of the ToArray line or it will be left out of the definition.
			attributes.Add(new IsPasswordAttribute());
			def.AddFlag("Export", "false");
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL", "IntegratedSecurityConnectionUserPassword", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The "Web specific" sub-group nests a third level under \MODEL\Integrated Security.
			// This block and the next restrict their reference through one AllowedType value and
			// have no flags.
			def = new PropDefinition("IntegratedSecurityLoginWeb","CaldaTro.Common.CustomTypes.SecurityWebObjectReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Login Object for Web";
			def.Description="Login Object for Web";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\Integrated Security\\Web specific";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.Resolvers.SetResolvers("MODEL","IntegratedSecurityLoginWeb", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("IntegratedSecurityNotAuthorizedWeb","CaldaTro.Common.CustomTypes.SecurityWebObjectReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Not Authorized Object for Web";
			def.Description="Not Authorized Object for Web";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\Integrated Security\\Web specific";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.Resolvers.SetResolvers("MODEL","IntegratedSecurityNotAuthorizedWeb", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The three SmartDevices blocks use SecurityLoginSDObjectReference with the same three
			// AllowedType values, plus ModelIniIfApply "false". The Web blocks above have no such
			// flag.
			def = new PropDefinition("IntegratedSecurityLoginSD","CaldaTro.Common.CustomTypes.SecurityLoginSDObjectReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Login Object for SD";
			def.Description="Login Object for SD";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\Integrated Security\\SmartDevices specific";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=15CF49B5-FC38-4899-91B5-395D02D79889, AllowedType=9BDCC055-174E-4AF6-96CB-A2CEEF6C5F09, AllowedType=D82625FD-5892-40B0-99C9-5C8559C197FC, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL","IntegratedSecurityLoginSD", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("IntegratedSecurityNotAuthorizedSD","CaldaTro.Common.CustomTypes.SecurityLoginSDObjectReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Not Authorized Object for SD";
			def.Description="Not Authorized Object for SD";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\Integrated Security\\SmartDevices specific";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=15CF49B5-FC38-4899-91B5-395D02D79889, AllowedType=9BDCC055-174E-4AF6-96CB-A2CEEF6C5F09, AllowedType=D82625FD-5892-40B0-99C9-5C8559C197FC, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL","IntegratedSecurityNotAuthorizedSD", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The attribute text here is identical to the two SD blocks above; editing the allowed
			// types for one SD object does not update the others.
			def = new PropDefinition("IntegratedSecurityChangePasswordObjectSD","CaldaTro.Common.CustomTypes.SecurityLoginSDObjectReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Change Password Object for SD";
			def.Description="Change Password Object for SD";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\Integrated Security\\SmartDevices specific";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=15CF49B5-FC38-4899-91B5-395D02D79889, AllowedType=9BDCC055-174E-4AF6-96CB-A2CEEF6C5F09, AllowedType=D82625FD-5892-40B0-99C9-5C8559C197FC, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL","IntegratedSecurityChangePasswordObjectSD", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("IntegratedSecurityCompleteUserDataObjectSD","CaldaTro.Common.CustomTypes.SecurityLoginSDObjectReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Complete User Data Object for SD";
			def.Description="Complete User Data Object for SD";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\Integrated Security\\SmartDevices specific";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=15CF49B5-FC38-4899-91B5-395D02D79889, AllowedType=9BDCC055-174E-4AF6-96CB-A2CEEF6C5F09, AllowedType=D82625FD-5892-40B0-99C9-5C8559C197FC, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL","IntegratedSecurityCompleteUserDataObjectSD", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The four External Usage flags, View, Insert, Update and Delete, are Boolean, default
			// to true and are marked Advanced. They are defined as four separate keys rather than
			// one combined value.
			def = new PropDefinition("WS_View","System.Boolean");
			def.DisplayName="Display";
			def.Description="Display";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\External Usage";
			def.DefaultValue = true;
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","WS_View", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("WS_Insert","System.Boolean");
			def.DisplayName="Insert";
			def.Description="Insert";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\External Usage";
			def.DefaultValue = true;
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","WS_Insert", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("WS_Update","System.Boolean");
			def.DisplayName="Update";
			def.Description="Update";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\External Usage";
			def.DefaultValue = true;
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","WS_Update", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("WS_Delete","System.Boolean");
			def.DisplayName="Delete";
			def.Description="Delete";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\External Usage";
			def.DefaultValue = true;
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","WS_Delete", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The only entry in "\MODEL\Transaction integrity". Its default "Yes" is a string
			// handled by StandardValuesConverter.
			def = new PropDefinition("CommitOnExit","System.String");
			def.DisplayName="Commit on exit";
			def.Description="Commit on exit";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Transaction integrity";
			def.DefaultValue = "Yes";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","CommitOnExit", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// Three flags are added here. "Specificable" and "ModelIniIfApply" both get an empty
			// value, unlike the "false" that ModelIniIfApply has in the Integrated Security
			// blocks. Copying a block between groups copies that difference too.
			def = new PropDefinition("USE_ENCRYPTION","System.String");
			def.DisplayName="Encrypt URL parameters";
			def.Description="Encrypt URL parameters";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Web information\\Security";
			def.DefaultValue = "NO";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Web");
			def.AddFlag("Specificable", "");
			def.AddFlag("ModelIniIfApply", "");
			def.Resolvers.SetResolvers("MODEL","USE_ENCRYPTION", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Has the Web category flag and an empty ModelIniIfApply like USE_ENCRYPTION, but no
			// Specificable flag; its default is the string "Unsecure".
			def = new PropDefinition("HTTP_PROTOCOL","System.String");
			def.DisplayName="Protocol specification";
			def.Description="Protocol specification";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Web information\\Security";
			def.DefaultValue = "Unsecure";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Web");
			def.AddFlag("ModelIniIfApply", "");
			def.Resolvers.SetResolvers("MODEL","HTTP_PROTOCOL", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The category value "Web:AdvancedSecurity" is unique in this loader; other Web
			// entries use "Web" or "Web:Advanced".
			def = new PropDefinition("WEB_SECURITY_LEVEL","System.String");
			def.DisplayName="Web Security Level";
			def.Description="Web Security Level";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Web information\\Security";
			def.DefaultValue = "High";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories", "Web:AdvancedSecurity");
			def.AddFlag("ModelIniIfApply", "");
			def.Resolvers.SetResolvers("MODEL","WEB_SECURITY_LEVEL", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// idNULLS_BEHAVIOR and idEMPTY_BEHAVIOR share the default string "idNB_Current" and
			// the "Compatibility" flag, so changing one default does not change the other.
			def = new PropDefinition("idNULLS_BEHAVIOR","System.String");
			def.DisplayName="Nulls Behavior";
			def.Description="Nulls Behavior";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Compatibility";
			def.DefaultValue = "idNB_Current";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Compatibility");
			def.Resolvers.SetResolvers("MODEL","idNULLS_BEHAVIOR", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("idEMPTY_BEHAVIOR","System.String");
			def.DisplayName="Empty as null behavior";
			def.Description="Empty as null behavior";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Compatibility";
			def.DefaultValue = "idNB_Current";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Compatibility");
			def.Resolvers.SetResolvers("MODEL","idEMPTY_BEHAVIOR", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

            // A Boolean in the Compatibility group, default false, with the same "Compatibility"
            // category flag as the two behaviour settings above.
            def = new PropDefinition("SHOWMASTERPAGE_POPUP", "System.Boolean");
            def.DisplayName = "Show Master Page when Pop-up";
            def.Description = "Show Master Page when Pop-up";
            def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            def.Category = "\\MODEL\\Compatibility";
            def.DefaultValue = false;
            attributes = new List<Attribute>();
            def.AddFlag("Categories", "Compatibility");
            def.Resolvers.SetResolvers("MODEL", "SHOWMASTERPAGE_POPUP", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The Theme reference is restricted by its own AllowedType value, which does not
			// appear in the StartupObject list. It is also marked Advanced.
			def = new PropDefinition("Theme","CaldaTro.Common.CustomTypes.ThemeWebReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Default Theme";
			def.Description="Default Theme";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Web interface";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C804FDBD-7C0B-440d-8527-4316C92649A6, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL","Theme", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("DocumentType","System.String");
			def.DisplayName="HTML Document Type";
			def.Description="HTML Document Type";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\User interface\\Web interface";
			// The default is the text "HTML5", which has to match one of the choices the converter
			// offers.
			def.DefaultValue = "HTML5";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL","DocumentType", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// ModelIniIfApply is set to "True" with a capital T. Elsewhere in this loader the flag
			// is "false" or empty, so readers of this flag see three different spellings.
			def = new PropDefinition("WebUX","System.String");
			def.DisplayName="Web User Experience";
			def.Description="Web user experience";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\User interface\\Web interface";
			def.DefaultValue = "SMOOTH";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Advanced");
			def.AddFlag("ModelIniIfApply", "True");
			def.Resolvers.SetResolvers("MODEL","WebUX", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Typed System.Int32 but given StandardValuesConverter instead of Int32Converter, so
			// its integer default 1 is presented through a list of choices rather than as free
			// numeric input.
			def = new PropDefinition("DefaultWebFormEditor","System.Int32");
			def.DisplayName="DefaultWebFormEditor";
			def.Description="The web form editor to be used for new objects by default.";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\User interface\\Web interface";
			def.DefaultValue = 1;
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Web");
			def.Resolvers.SetResolvers("MODEL","DefaultWebFormEditor", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Like DefaultWebFormEditor, an Int32 with StandardValuesConverter and default 1. It
			// also carries a "UIValidResolver" flag naming a type by string; the using directive
			// for that namespace does not affect this string.
			def = new PropDefinition("WebFormDefaults","System.Int32");
			def.DisplayName="WebFormDefaults";
			def.Description="Indicates if EldeRen must use a responsive web design to generate default forms or the 'old' way.";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\User interface\\Web interface";
			def.DefaultValue = 1;
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Web");
			def.AddFlag("UIValidResolver","CaldaTro.Common.Resolvers.Valid.WebFormDefaultsUIValidResolver, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.Resolvers.SetResolvers("MODEL","WebFormDefaults", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The reference attribute here has UseDesignModel=true and no AllowedType entry,
			// unlike the other object-reference blocks, so this attribute does not limit the
			// target type.
			def = new PropDefinition("idMASTER_PAGE","CaldaTro.Common.CustomTypes.WebPanelReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Default Master Page";
			def.Description="The Default Master Page";
			def.ConverterTypeName="";
			def.Category = "\\MODEL\\User interface\\Web interface";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL","idMASTER_PAGE", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Image settings use LocalizableImageReference with ShouldSerializeType "true" and no
			// default. DELETE_ROW_IMAGE, UNDELETE_ROW_IMAGE and PROMPT_IMAGE below repeat this
			// shape.
			def = new PropDefinition("DATEPICKER_IMAGE","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Datepicker image";
			def.Description="Image for datepicker";
			def.ConverterTypeName="";
			def.ShouldSerializeType="true";
			def.Category = "\\MODEL\\User interface\\Web interface";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL","DATEPICKER_IMAGE", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// A string choice setting with ShouldSerializeType and the Advanced flag, but no
			// default, unlike most StandardValuesConverter properties in this loader.
			def = new PropDefinition("DELETE_ROW_METHOD", "System.String");
			def.DisplayName = "Delete grid row UI";
			def.Description = "Delete grid row method from UI";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.ShouldSerializeType = "true";
			def.Category = "\\MODEL\\User interface\\Web interface";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL", "DELETE_ROW_METHOD", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("DELETE_ROW_IMAGE", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Delete row image";
			def.Description = "Image for deleting a grid row";
			def.ConverterTypeName = "";
			def.ShouldSerializeType = "true";
			def.Category = "\\MODEL\\User interface\\Web interface";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL", "DELETE_ROW_IMAGE", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("UNDELETE_ROW_IMAGE", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName = "Undelete row image";
			def.Description = "Image for undeleting a grid row";
			def.ConverterTypeName = "";
			def.ShouldSerializeType = "true";
			def.Category = "\\MODEL\\User interface\\Web interface";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL", "UNDELETE_ROW_IMAGE", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
		
			def = new PropDefinition("PROMPT_IMAGE","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Prompt image";
			def.Description="Image for prompt";
			def.ConverterTypeName="";
			def.ShouldSerializeType="true";
			def.Category = "\\MODEL\\User interface\\Web interface";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL","PROMPT_IMAGE", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// Regular grids and free-style grids get separate keys, DELETE_COLUMN_POSITION and
			// DELETE_COLUMN_POSITION_FREE, so each can be set on its own.
			def = new PropDefinition("DELETE_COLUMN_POSITION", "System.String");
			def.DisplayName = "Delete column position in grids";
			def.Description = "Delete column position in grids";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.ShouldSerializeType = "true";
			def.Category = "\\MODEL\\User interface\\Web interface";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL", "DELETE_COLUMN_POSITION", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

            def = new PropDefinition("DELETE_COLUMN_POSITION_FREE", "System.String");
            def.DisplayName = "Delete column position in free-style grids";
            def.Description = "Delete column position in free-style grids";
            def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            def.ShouldSerializeType = "true";
            def.Category = "\\MODEL\\User interface\\Web interface";
            attributes = new List<Attribute>();
            def.AddFlag("Categories", "Advanced");
            def.Resolvers.SetResolvers("MODEL", "DELETE_COLUMN_POSITION_FREE", m_parentResolver, m_factory, false);
            def.Attributes = attributes.ToArray();
            properties.Add(def);
		
			// Tooltip text and title below are free text with StringConverter rather than choice
			// lists, and neither sets a default.
			def = new PropDefinition("DELETE_COLUMN_TOOLTIP", "System.String");
			def.DisplayName = "Delete column tooltip text";
			def.Description = "Delete column tooltip text";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.ShouldSerializeType = "true";
			def.Category = "\\MODEL\\User interface\\Web interface";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL", "DELETE_COLUMN_TOOLTIP", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("DELETE_COLUMN_TITLE", "System.String");
			def.DisplayName = "Delete column title";
			def.Description = "Delete column title";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.ShouldSerializeType = "true";
			def.Category = "\\MODEL\\User interface\\Web interface";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL", "DELETE_COLUMN_TITLE", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The four client-side validation settings sit one level deeper under "Client side
			// validation behaviour" and use the "Web:Advanced" flag. Their defaults ("No",
			// "right", "Yes", "one") are case-sensitive strings.
			def = new PropDefinition("STOP_ON_ERROR", "System.String");
			def.DisplayName = "Stop on error";
			def.Description = "Prevent user from proceeding when validation fails";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\User interface\\Web interface\\Client side validation behaviour";
			def.DefaultValue = "No";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Web:Advanced");
			def.Resolvers.SetResolvers("MODEL", "STOP_ON_ERROR", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("VALIDATION_MESSAGE_POSITION", "System.String");
			def.DisplayName = "Validation message position";
			def.Description = "Position of validation error and warning messages";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\User interface\\Web interface\\Client side validation behaviour";
			def.DefaultValue = "right";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Web:Advanced");
			def.Resolvers.SetResolvers("MODEL", "VALIDATION_MESSAGE_POSITION", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("VALIDATION_MESSAGE_OVERLAP", "System.String");
			def.DisplayName = "Validation message overlap adjacent controls";
			def.Description = "Validation message overlap adjacent controls";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\User interface\\Web interface\\Client side validation behaviour";
			def.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Web:Advanced");
			def.Resolvers.SetResolvers("MODEL", "VALIDATION_MESSAGE_OVERLAP", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("VALIDATION_MESSAGE_DISPLAY", "System.String");
			def.DisplayName = "Validation message display";
			def.Description = "Validation message display";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\User interface\\Web interface\\Client side validation behaviour";
			def.DefaultValue = "one";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Web:Advanced");
			def.Resolvers.SetResolvers("MODEL", "VALIDATION_MESSAGE_DISPLAY", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The first entry in the "Windows interface" group; this group uses the "Win:Advanced"
			// category flag throughout.
			def = new PropDefinition("idFormClassList","CaldaTro.Common.CustomTypes.FormClassList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Form Classes";
			def.Description="Form Classes";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Windows interface";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","idFormClassList", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The four button bitmap settings, ADD, UPD, CNF and DLT, share one type, one
			// sub-group and one flag, and none sets a default.
			def = new PropDefinition("ADD_BUTTON","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Add button bitmap";
			def.Description="Add button bitmap";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Windows interface\\Transaction configuration";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","ADD_BUTTON", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("UPD_BUTTON","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Update button bitmap";
			def.Description="Update button bitmap";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Windows interface\\Transaction configuration";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","UPD_BUTTON", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("CNF_BUTTON","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Confirm button bitmap";
			def.Description="Confirm button bitmap";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Windows interface\\Transaction configuration";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","CNF_BUTTON", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("DLT_BUTTON","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Delete button bitmap";
			def.Description="Delete button bitmap";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Windows interface\\Transaction configuration";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","DLT_BUTTON", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// Fonts are typed by the System.Drawing.Font assembly-qualified name, whose
			// PublicKeyToken differs from the System converters'. The default is the text "Courier
			// New,9", not a Font object, so turning it into a Font happens outside this loader.
			def = new PropDefinition("PROP_ATT_FONT","System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			def.DisplayName="Attribute Font";
			def.Description="Attribute Font";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Windows interface\\Default Fonts";
			def.DefaultValue = "Courier New,9";
			attributes = new List<Attribute>();
			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","PROP_ATT_FONT", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The default string includes a style part after the size, "style=Bold", while the
			// button and report font defaults give only name and size.
			def = new PropDefinition("PROP_TEXT_FONT","System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			def.DisplayName="Text Block Font";
			def.Description="Text Block Font";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Windows interface\\Default Fonts";
			def.DefaultValue = "Microsoft Sans Serif,8,style=Bold";
			attributes = new List<Attribute>();
			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","PROP_TEXT_FONT", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("PROP_BTN_FONT","System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			def.DisplayName="Button Font";
			def.Description="Button Font";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Windows interface\\Default Fonts";
			def.DefaultValue = "Microsoft Sans Serif,8";
			attributes = new List<Attribute>();
			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","PROP_BTN_FONT", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// PromptDefaults defaults to true; the three prompt entries after it set no default.
			def = new PropDefinition("PromptDefaults","System.Boolean");
			def.DisplayName="Use Default Settings";
			def.Description="Use Default Settings";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\User interface\\Windows interface\\Prompts";
			def.DefaultValue = true;
			attributes = new List<Attribute>();
			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","PromptDefaults", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The key is spelled "ButtonpPrompt", and the SetResolvers call uses the same
			// spelling. Any lookup must use it exactly as written.
			def = new PropDefinition("ButtonpPrompt","System.Boolean");
			def.DisplayName="Button Prompt";
			def.Description="Button Prompt";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\User interface\\Windows interface\\Prompts";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","ButtonpPrompt", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("ColorPrompt","System.Boolean");
			def.DisplayName="Colored Prompt";
			def.Description="Colored Prompt";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\User interface\\Windows interface\\Prompts";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","ColorPrompt", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// This type name has no PublicKeyToken, unlike the other Jalnora custom types
			// registered here.
			def = new PropDefinition("PromptColor","CaldaTro.Common.CustomTypes.TextColor, CaldaTro.Common");
			def.DisplayName="Prompt Color";
			def.Description="Prompt Color";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Windows interface\\Prompts";
			// The default "Black" is a colour name stored as text for the custom TextColor type.
			def.DefaultValue = "Black";
			attributes = new List<Attribute>();
			def.AddFlag("Categories","Win:Advanced");
			def.Resolvers.SetResolvers("MODEL","PromptColor", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Report fonts sit in their own group, "\MODEL\User interface\Report Default Fonts",
			// and use the "Reports:Advanced" flag. Both default to "Microsoft Sans Serif,8".
			def = new PropDefinition("PROP_RPT_ATT_FONT","System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			def.DisplayName="Report Attribute Font";
			def.Description="Report Attribute Font";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Report Default Fonts";
			def.DefaultValue = "Microsoft Sans Serif,8";
			attributes = new List<Attribute>();
			def.AddFlag("Categories","Reports:Advanced");
			def.Resolvers.SetResolvers("MODEL","PROP_RPT_ATT_FONT", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("PROP_RPT_TEXT_FONT","System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			def.DisplayName="Report Text Block Font";
			def.Description="Report Text Block Font";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\User interface\\Report Default Fonts";
			def.DefaultValue = "Microsoft Sans Serif,8";
			attributes = new List<Attribute>();
			def.AddFlag("Categories","Reports:Advanced");
			def.Resolvers.SetResolvers("MODEL","PROP_RPT_TEXT_FONT", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The "\MODEL\Defaults" group starts here. Its entries are marked Advanced, and most
			// are StandardValuesConverter strings with text defaults such as "FIL".
			def = new PropDefinition("DefaultReportOutput","System.String");
			def.DisplayName="Report output";
			def.Description="Report output";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Defaults";
			def.DefaultValue = "FIL";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","DefaultReportOutput", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// A free-text namespace with StringConverter and no default, unlike its neighbours in
			// the Defaults group.
			def = new PropDefinition("ExternalNamespace","System.String");
			def.DisplayName="Exposed namespace";
			def.Description="Exposed namespace";
			def.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Defaults";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","ExternalNamespace", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("URLAccess","System.String");
			def.DisplayName="URL access";
			def.Description="Object can be accessed through the URL";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Defaults";
			def.DefaultValue = "No";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","URLAccess", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("DefaultNLS_SUPPORT","System.String");
			def.DisplayName="Enable national language support";
			def.Description="National language support";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Defaults";
			def.DefaultValue = "No";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","DefaultNLS_SUPPORT", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// Defaults to "High", the same text WEB_SECURITY_LEVEL uses, but the two are separate
			// keys and change independently.
			def = new PropDefinition("AjaxRequestsSecurity","System.String");
			def.DisplayName="Ajax requests security";
			def.Description="Security level on ajax requests";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Defaults";
			def.DefaultValue = "High";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","AjaxRequestsSecurity", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("OnSessionTimeout","System.String");
			def.DisplayName="On session timeout";
			def.Description="Action to perform on session timeout";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Defaults";
			def.DefaultValue = "Ignore";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","OnSessionTimeout", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The defaults of this and the next entry, "idXmlIncludeAlways" and
			// "idXmlDateDefaultFormat", are option keys in string form, not display text.
			def = new PropDefinition("idXmlInclude","System.String");
			def.DisplayName="XML Null Serialization";
			def.Description="XML Null Serialization";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Defaults";
			def.DefaultValue = "idXmlIncludeAlways";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","idXmlInclude", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("idXmlDateSerialization","System.String");
			def.DisplayName="XML Date Serialization";
			def.Description="XML Date Serialization";
			def.ConverterTypeName="Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Defaults";
			def.DefaultValue = "idXmlDateDefaultFormat";
			attributes = new List<Attribute>();
    			def.AddFlag("Categories","Advanced");
			def.Resolvers.SetResolvers("MODEL","idXmlDateSerialization", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The default "VARS_CHANGE" is an option key held as a string; as with the other
			// StandardValuesConverter defaults, it must match an allowed value exactly.
			def = new PropDefinition("AUTO_REFRESH", "System.String");
			def.DisplayName = "Automatic refresh";
			def.Description = "Automatically refresh grids when their dependencies are changed";
			def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			def.Category = "\\MODEL\\Defaults";
			def.DefaultValue = "VARS_CHANGE";
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL", "AUTO_REFRESH", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// An Int32 in hours with default 36, so an unchanged setting means 36 hours, a day and
			// a half. The int literal matches the declared Int32 type and its Int32Converter.
			def = new PropDefinition("CACHE_CONTENT_EXPIRATION", "System.Int32");
			def.DisplayName = "Static content cache expiration (hours)";
			def.Description = "Static content expiration for content such as images, javascript and css (value in hours). JAVA: Compatible only with Servlet 2.4 or higher";
			def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Defaults";
			def.DefaultValue = 36;
			attributes = new List<Attribute>();
			def.AddFlag("Categories", "Advanced");
			def.Resolvers.SetResolvers("MODEL", "CACHE_CONTENT_EXPIRATION", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The three upload-size settings are strings, not numbers. Their defaults run
			// 1024x1024, 640x640 and 320x320 for Large, Medium and Small. Each carries
			// SerializeToMetadata "true" and ModelIniIfApply "false", and this loader does not
			// check the width-by-height format.
			def = new PropDefinition("LargeImageUploadSize", "System.String");
			def.DisplayName = "LargeImageUploadSize";
			def.Description = "Size in KBytes or Resolution (<Width> x <Height>) for Large value on Maximum Upload Size property";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Images";
			def.DefaultValue = "1024x1024";
			attributes = new List<Attribute>();
			def.AddFlag("SerializeToMetadata", "true");
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL", "LargeImageUploadSize", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("MediumImageUploadSize", "System.String");
			def.DisplayName = "MediumImageUploadSize";
			def.Description = "Size in KBytes or Resolution (<Width> x <Height>) for Medium value on Maximum Upload Size property";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Images";
			def.DefaultValue = "640x640";
			attributes = new List<Attribute>();
			def.AddFlag("SerializeToMetadata", "true");
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL", "MediumImageUploadSize", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			def = new PropDefinition("SmallImageUploadSize", "System.String");
			def.DisplayName = "SmallImageUploadSize";
			def.Description = "Size in KBytes or Resolution (<Width> x <Height>) for Small value on Maximum Upload Size property";
			def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Images";
			def.DefaultValue = "320x320";
			attributes = new List<Attribute>();
			def.AddFlag("SerializeToMetadata", "true");
			def.AddFlag("ModelIniIfApply", "false");
			def.Resolvers.SetResolvers("MODEL", "SmallImageUploadSize", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);

			// The Team Development group. Every entry except the final DisconnectFromServer action
			// is flagged Export "false".
			def = new PropDefinition("LinkedVersion","System.Boolean");
			def.DisplayName="Is Linked Version";
			def.Description="Is Linked Version";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Team Development";
			def.DefaultValue = false;
			attributes = new List<Attribute>();
			def.AddFlag("Export","false");
			def.Resolvers.SetResolvers("MODEL","LinkedVersion", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The default is an explicit empty string, and the display name "Remote Version"
			// differs from the description "Repository Version".
			def = new PropDefinition("RemoteVersion","System.String");
			def.DisplayName="Remote Version";
			def.Description="Repository Version";
			def.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Team Development";
			def.DefaultValue = "";
			attributes = new List<Attribute>();
			def.AddFlag("Export","false");
			def.Resolvers.SetResolvers("MODEL","RemoteVersion", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			def = new PropDefinition("FixedObjectsVersionDates","System.Boolean");
			def.DisplayName="Are Objects Version Dates Fixed";
			def.Description="Are Objects Version Dates Fixed";
			def.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Team Development";
			def.DefaultValue = false;
			attributes = new List<Attribute>();
			def.AddFlag("Export","false");
			def.Resolvers.SetResolvers("MODEL","FixedObjectsVersionDates", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The default -1 is a negative int, unlike the other Int32 defaults in this loader,
			// which are all positive.
			def = new PropDefinition("RemoteVersionId","System.Int32");
			def.DisplayName="Remote Version ID";
			def.Description="Remote Version ID";
			def.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			def.Category = "\\MODEL\\Team Development";
			def.DefaultValue = -1;
			attributes = new List<Attribute>();
			def.AddFlag("Export","false");
			def.Resolvers.SetResolvers("MODEL","RemoteVersionId", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
			
			// The last definition added. It has no default, no flags and no attributes, and it
			// ends the method; a new property appended after it must follow the same construct,
			// configure, SetResolvers, Attributes and Add order.
			def = new PropDefinition("DisconnectFromServer","CaldaTro.Common.CustomTypes.DisconnectFromServerAction, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			def.DisplayName="Disconnect This Version";
			def.Description="Disconnect This Version";
			def.ConverterTypeName= "";
			def.Category = "\\MODEL\\Team Development";
			attributes = new List<Attribute>();
			def.Resolvers.SetResolvers("MODEL","DisconnectFromServer", m_parentResolver, m_factory, false);
			def.Attributes = attributes.ToArray();
			properties.Add(def);
		}
    }
}
