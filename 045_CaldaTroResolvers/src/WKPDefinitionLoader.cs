/*
 * Builds the property definitions for WKP objects and adds them to the PropDefinitionCollection
 * passed in by the caller. Accept is the only entry point. It first gives the collection a context
 * resolver taken from a factory that every instance shares. Then it repeats one block per
 * property: create a PropDefinition from a key and a value-type name, fill in labels, converter
 * name, category path, an optional default, optional flags and attributes, bind its resolvers to
 * the "WKP" key and the shared factory, and add it. The definitions' contents come only from the
 * literals here and the two static fields; nothing is read back from the collection.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Resolvers;
using static CaldaTro.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Sealed, and holds no instance state: apart from the collection it is given, Accept works
    /// only with the two static fields, so every instance passes the same factory and the same
    /// parent-resolver value into the definitions it builds.
    /// </summary>
    public sealed class WKPDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Created once when the type is initialized and then shared by every instance and every
        /// call. It supplies the collection's context resolver and is also passed to each entry's
        /// SetResolvers, so replacing this one object changes the resolver source for the
        /// collection and for every definition at once.
        /// </summary>
        private static IResolverFactory m_factory = new WKPPropertyResolverFactory();
        /// <summary>
        /// Nothing in this class assigns it, so it keeps the null it starts with, and every
        /// SetResolvers call below passes that null as its parent-resolver argument.
        /// </summary>
        private static IParentResolver m_parentResolver = null;

        /// <summary>
        /// Fills the given collection in one straight pass, with no branches and no loops. The
        /// first statement sets a property on the argument, so a null collection fails there before
        /// any definition is built. Calling Accept twice on the same collection calls Add a second
        /// time with the same keys.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // This resolver belongs to the collection as a whole and is separate from the
            // per-entry resolvers bound further down. It is set before any entry is added and
            // comes from the same shared factory those entries receive.
            properties.ContextResolver = m_factory.GetContextResolver();
            // A single variable is reused for every definition. Each block starts by assigning a
            // fresh PropDefinition to it, so any setting placed before that new line would land on
            // the entry already added to the collection.
            PropDefinition entry;  
 
            // The first constructor argument is the property key, and the same string comes back
            // as the second argument of SetResolvers. The second argument names the value type as
            // text; built-in types such as "System.String" are written bare, while the reference
            // types further down carry their assembly name and key token.
            entry = new PropDefinition("Name", "System.String");
            // DisplayName and Description are separate strings. For most entries they are the same
            // text, but some entries give a longer Description, as IsUserPrompt, DKL_ROLES,
            // ConfirmTransaction and SPC_WARNINGS_DISABLED do.
            entry.DisplayName = "Name";
            entry.Description = "Name";
            // The converter is named by an assembly-qualified string (type, assembly, version,
            // culture, public key token) rather than by a typeof expression, so the definition
            // holds only text and a misspelled name is not caught by the compiler.
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // ShouldSerializeType is assigned the string "true", not a bool; Name and Description
            // are the only entries in this method that set it.
            entry.ShouldSerializeType = "true"; 
            // Category is a path string beginning with a backslash. Name and Description go under
            // "\Base properties", while every later entry uses a path starting with "\WKP",
            // sometimes with further backslash-separated segments.
            entry.Category = @"\Base properties";
            // Each entry gets its own new list. Most entries add nothing to it, so the later
            // ToArray call hands them an empty array rather than null.
            System.Collections.Generic.List<Attribute> attributes = new System.Collections.Generic.List<Attribute>();
            // Flags are name/value string pairs. Marker flags such as Specificable,
            // AssertSDTProperty and Vallevan pass an empty string as the value, while
            // SpecificationName below carries real text.
            entry.AddFlag("Specificable", "");
            // SpecificationName gives this entry a second name, "ObjName", which differs from its
            // key "Name". Description ("ObjDesc"), PrivateObject ("ObjIsPrivate") and
            // ConfirmTransaction ("TRNCFM") get the same kind of mapping later.
            entry.AddFlag("SpecificationName", "ObjName");
            entry.AddFlag("AssertSDTProperty", "");
            entry.AddFlag("Vallevan", "");
            // Binds the entry's resolvers with the fixed "WKP" first argument, the property key,
            // the null parent resolver and the shared factory; every block passes false as the
            // last argument. The key string appears twice per block, so renaming a property means
            // editing both strings and keeping them equal, as they are throughout.
            entry.Resolvers.SetResolvers("WKP", "Name", m_parentResolver, m_factory, false);
            // List.ToArray copies the list at this moment, so an attribute added to the list after
            // this line would never reach the entry. That is why this assignment comes after any
            // attributes.Add in each block.
            entry.Attributes = attributes.ToArray();
            // The finished entry goes into the collection here. The next block reassigns the
            // variable, so later lines no longer reach this definition through it.
            properties.Add(entry);

            // Mirrors the Name block: a string value, the "\Base properties" category,
            // ShouldSerializeType "true" and the same four flags, with "ObjDesc" as its
            // specification name.
            entry = new PropDefinition("Description", "System.String");
            entry.DisplayName = "Description";
            entry.Description = "Description";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.ShouldSerializeType = "true"; 
            entry.Category = @"\Base properties";
            // Reassigns the list rather than clearing it, so the array already given to the Name
            // entry is never touched by this block.
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("Specificable", "");
            entry.AddFlag("SpecificationName", "ObjDesc");
            entry.AddFlag("AssertSDTProperty", "");
            entry.AddFlag("Vallevan", "");
            entry.Resolvers.SetResolvers("WKP", "Description", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // The key is "Key" but both labels read "ObjId". The entry sets no DefaultValue and no
            // flags, and it is the first one filed under the bare "\WKP" category.
            entry = new PropDefinition("Key", "System.Int32");
            entry.DisplayName = "ObjId";
            entry.Description = "ObjId";
            // Int32Converter pairs with the declared System.Int32 type. HelpKeyword, VALLEVAN_TYPE
            // and DKL_PERMISSION_BASE_ID use the same pairing.
            entry.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "Key", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Boolean entries pair BooleanConverter with a bool default. The key ObjIsStyle is
            // shown to users as "IsStyle".
            entry = new PropDefinition("ObjIsStyle", "System.Boolean");
            entry.DisplayName = "IsStyle";
            entry.Description = "IsStyle";
            entry.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            // The literal is a bool, which matches the System.Boolean type name given to the
            // constructor.
            entry.DefaultValue = false;
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "ObjIsStyle", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // A reference-valued property. The value type is KBObjectReference, named with its
            // assembly and public key token but no version, and, like Theme, AppGenerator and
            // MENUBAR, it leaves the converter name empty.
            entry = new PropDefinition("Folder", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            entry.DisplayName = "Folder";
            entry.Description = "Folder";
            // An empty string, not null. This entry also has no DefaultValue and no attribute, so
            // nothing here limits which objects it may refer to.
            entry.ConverterTypeName = "";
            entry.Category = @"\WKP";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "Folder", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Shown as "Main program"; the value is a boolean that defaults to false.
            entry = new PropDefinition("IsMain", "System.Boolean");
            entry.DisplayName = "Main program";
            entry.Description = "Main program";
            entry.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = false;
            attributes = new System.Collections.Generic.List<Attribute>();
            // RedundantValue is one of the few flags with a non-empty value, the text "true".
            // GenerateObject at the end of the method carries the same flag with the same value.
            entry.AddFlag("RedundantValue", "true");
            entry.Resolvers.SetResolvers("WKP", "IsMain", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Signatures and PublicMethods are plain strings whose default is the empty verbatim
            // string @"", so their default is an empty string rather than null.
            entry = new PropDefinition("Signatures", "System.String");
            entry.DisplayName = "Signatures";
            entry.Description = "Signatures";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = @"";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "Signatures", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Laid out the same way as Signatures: StringConverter, category "\WKP" and an empty
            // default, with a space added in the display text.
            entry = new PropDefinition("PublicMethods", "System.String");
            entry.DisplayName = "Public Methods";
            entry.Description = "Public Methods";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = @"";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "PublicMethods", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // IsPrompt and IsUserPrompt are independent booleans that both default to false.
            // Nothing in this method links one to the other.
            entry = new PropDefinition("IsPrompt", "System.Boolean");
            entry.DisplayName = "IsPrompt";
            entry.Description = "IsPrompt";
            entry.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = false;
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "IsPrompt", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Of the two prompt booleans, only this one has a Description longer than its display
            // name.
            entry = new PropDefinition("IsUserPrompt", "System.Boolean");
            entry.DisplayName = "Is User Prompt";
            entry.Description = "Prompt was modified by user, it will not be generated automatically if associated table changes";
            entry.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = false;
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "IsUserPrompt", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Int32 with Int32Converter, but unlike VALLEVAN_TYPE and DKL_PERMISSION_BASE_ID it
            // sets no DefaultValue.
            entry = new PropDefinition("HelpKeyword", "System.Int32");
            entry.DisplayName = "HelpKeyword";
            entry.Description = "HelpKeyword";
            entry.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "HelpKeyword", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Another KBObjectReference. Unlike Folder, it names a specific converter,
            // TableCompositionConverter, instead of leaving the name empty, and it adds a settings
            // attribute.
            entry = new PropDefinition("PMPTAssocTable", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            entry.DisplayName = "Associated table";
            entry.Description = "Associated table";
            entry.ConverterTypeName = "CaldaTro.Common.Converters.TableCompositionConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP";
            attributes = new System.Collections.Generic.List<Attribute>();
            // Only three entries put anything into the attributes list: this one, Theme and
            // MENUBAR. CustomAttributeFactory.Create takes one string that holds the attribute
            // type name, named arguments in parentheses (an AllowedType GUID and
            // DeclareReferences=Weak here), and the assembly name. Everything is passed as text,
            // so a typo inside it is not caught by the compiler.
            attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=857CA50E-7905-0000-0007-C5D9FF2975EC,DeclareReferences=Weak),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            entry.Resolvers.SetResolvers("WKP", "PMPTAssocTable", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Begins a run of upper-case, underscore-separated keys running through
            // DKL_BUILTIN_PROPERTIES. Apart from VALLEVAN_TYPE, which is an Int32, they are all
            // strings with StringConverter, category "\WKP" and an empty default.
            entry = new PropDefinition("VALLEVAN_METADATA", "System.String");
            entry.DisplayName = "VallevanMetadata";
            entry.Description = "VallevanMetadata";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = @"";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "VALLEVAN_METADATA", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Uses the same string layout as the other metadata entries, but it is the only one in
            // the run with a flag.
            entry = new PropDefinition("OBJECT_METADATA", "System.String");
            entry.DisplayName = "ObjectMetadata";
            entry.Description = "ObjectMetadata";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = @"";
            attributes = new System.Collections.Generic.List<Attribute>();
            // Specificable is a marker flag with an empty value. Outside the two base properties,
            // only this entry and Theme carry it.
            entry.AddFlag("Specificable", "");
            entry.Resolvers.SetResolvers("WKP", "OBJECT_METADATA", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("DKL_DEPENDENCIES_PROPS", "System.String");
            entry.DisplayName = "DklDependenciesProps";
            entry.Description = "DklDependenciesProps";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = @"";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "DKL_DEPENDENCIES_PROPS", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // An Int32 defaulting to -1, the only negative default in this method.
            entry = new PropDefinition("VALLEVAN_TYPE", "System.Int32");
            entry.DisplayName = "VallevanType";
            entry.Description = "VallevanType";
            entry.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            // An int literal, which matches the System.Int32 type name given to the constructor.
            entry.DefaultValue = -1;
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "VALLEVAN_TYPE", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // The same string layout as VALLEVAN_METADATA, with the display text rewritten in
            // mixed case without underscores.
            entry = new PropDefinition("WORKFLOW_METADATA", "System.String");
            entry.DisplayName = "WorkflowMetadata";
            entry.Description = "WorkflowMetadata";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = @"";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "WORKFLOW_METADATA", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("USER_METADATA", "System.String");
            entry.DisplayName = "UserMetadata";
            entry.Description = "UserMetadata";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = @"";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "USER_METADATA", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // DisplayName and Description repeat the raw key unchanged, as they do for
            // DKL_BUILTIN_PROPERTIES below, instead of using the mixed-case form the neighbouring
            // metadata entries use.
            entry = new PropDefinition("DKL_CUSTOM_PROPERTIES", "System.String");
            entry.DisplayName = "DKL_CUSTOM_PROPERTIES";
            entry.Description = "DKL_CUSTOM_PROPERTIES";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = @"";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "DKL_CUSTOM_PROPERTIES", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("DKL_BUILTIN_PROPERTIES", "System.String");
            entry.DisplayName = "DKL_BUILTIN_PROPERTIES";
            entry.Description = "DKL_BUILTIN_PROPERTIES";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP";
            entry.DefaultValue = @"";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "DKL_BUILTIN_PROPERTIES", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // The value type is ThemeWebReference rather than KBObjectReference, yet its settings
            // attribute is still KBObjectReferenceSettingsAttribute, with a single AllowedType
            // GUID. The entry has an empty converter name, no default and the Specificable flag.
            entry = new PropDefinition("Theme", "CaldaTro.Common.CustomTypes.ThemeWebReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            entry.DisplayName = "Theme";
            entry.Description = "Theme";
            entry.ConverterTypeName = "";
            entry.Category = @"\WKP";
            attributes = new System.Collections.Generic.List<Attribute>();
            // This attribute string has a single AllowedType and no other arguments, unlike the
            // PMPTAssocTable and MENUBAR strings.
            attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C804FDBD-7C0B-440d-8527-4316C92649A6),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            entry.AddFlag("Specificable", "");
            entry.Resolvers.SetResolvers("WKP", "Theme", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // AppTitle, AppIcon and AppLocation are plain strings with no default, grouped under
            // the nested category "\WKP\Main object properties".
            entry = new PropDefinition("AppTitle", "System.String");
            entry.DisplayName = "Application title";
            entry.Description = "Application title";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Main object properties";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "AppTitle", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("AppIcon", "System.String");
            entry.DisplayName = "Application icon";
            entry.Description = "Application icon";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Main object properties";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "AppIcon", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // The key is AppLocation, but the display text is just "Location"; it uses the same
            // category and layout as AppTitle.
            entry = new PropDefinition("AppLocation", "System.String");
            entry.DisplayName = "Location";
            entry.Description = "Location";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Main object properties";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "AppLocation", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Closes the Main object properties group with an EnvironmentCategoryReference value.
            // Like Folder, it has an empty converter name and no settings attribute.
            entry = new PropDefinition("AppGenerator", "CaldaTro.Common.CustomTypes.EnvironmentCategoryReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            entry.DisplayName = "Generator";
            entry.Description = "Generator";
            entry.ConverterTypeName = "";
            entry.Category = @"\WKP\Main object properties";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "AppGenerator", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Opens the "\WKP\Privacy" group: two booleans defaulting to false, then three
            // free-text strings with no default.
            entry = new PropDefinition("ObjAlreadyPrivate", "System.Boolean");
            entry.DisplayName = "Was private object";
            entry.Description = "Was private object";
            entry.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Privacy";
            entry.DefaultValue = false;
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "ObjAlreadyPrivate", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("PrivateObject", "System.Boolean");
            entry.DisplayName = "Private object";
            entry.Description = "Private object";
            entry.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Privacy";
            entry.DefaultValue = false;
            attributes = new System.Collections.Generic.List<Attribute>();
            // PrivateObject maps to the specification name "ObjIsPrivate". ObjAlreadyPrivate, the
            // boolean just before it, has no such flag.
            entry.AddFlag("SpecificationName", "ObjIsPrivate");
            entry.Resolvers.SetResolvers("WKP", "PrivateObject", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // ObjCopyright, ObjBuyer and ObjPurpose share one layout: a string with
            // StringConverter, the Privacy category and no default or flags.
            entry = new PropDefinition("ObjCopyright", "System.String");
            entry.DisplayName = "Copyright";
            entry.Description = "Copyright";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Privacy";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "ObjCopyright", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("ObjBuyer", "System.String");
            entry.DisplayName = "Buyer";
            entry.Description = "Buyer";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Privacy";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "ObjBuyer", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("ObjPurpose", "System.String");
            entry.DisplayName = "Purpose";
            entry.Description = "Purpose";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Privacy";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "ObjPurpose", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // An Int32 defaulting to 2001, filed under "\WKP\Authorization". The number is used
            // exactly as written, with nothing in this method deriving or checking it.
            entry = new PropDefinition("DKL_PERMISSION_BASE_ID", "System.Int32");
            entry.DisplayName = "Parmission Base Id";
            entry.Description = "Parmission Base Id";
            entry.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Authorization";
            entry.DefaultValue = 2001;
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "DKL_PERMISSION_BASE_ID", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // The display text "Security" is shorter than the description "Security Roles". The
            // value is a string defaulting to empty.
            entry = new PropDefinition("DKL_ROLES", "System.String");
            entry.DisplayName = "Security";
            entry.Description = "Security Roles";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Authorization";
            entry.DefaultValue = @"";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "DKL_ROLES", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // The "\WKP\Loading" entries keep System.String values but name
            // StandardValuesConverter instead of StringConverter. Their defaults are literal
            // strings such as "NO", "YES", "COND", "FOCUS" and "ALL".
            entry = new PropDefinition("LOADALL", "System.String");
            entry.DisplayName = "Load records";
            entry.Description = "Load records";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\Loading";
            // Defaults are stored exactly as typed, so "NO" here and the "No" used by later
            // entries are different strings. When copying a default between blocks, keep its
            // spelling as it stands.
            entry.DefaultValue = "NO";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "LOADALL", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("LOAD", "System.String");
            entry.DisplayName = "Load at startup";
            entry.Description = "Load at startup";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\Loading";
            entry.DefaultValue = "YES";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "LOAD", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("CANCEL", "System.String");
            entry.DisplayName = "Allow user to cancel processing";
            entry.Description = "Allow user to cancel processing";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\Loading";
            entry.DefaultValue = "YES";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "CANCEL", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Defaults to "COND". WHENREFRESH follows with "FOCUS", and both sit directly under
            // "\WKP\Loading".
            entry = new PropDefinition("REFRESH", "System.String");
            entry.DisplayName = "Automatic refresh";
            entry.Description = "Automatic refresh";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\Loading";
            entry.DefaultValue = "COND";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "REFRESH", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("WHENREFRESH", "System.String");
            entry.DisplayName = "When to refresh";
            entry.Description = "When to refresh";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\Loading";
            entry.DefaultValue = "FOCUS";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "WHENREFRESH", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // A free-text string with StringConverter and no default, one level deeper under
            // "Refresh timeout". Its sibling REFRESH_TOUT_TRIG uses StandardValuesConverter and
            // defaults to "ALL".
            entry = new PropDefinition("REFRESH_TOUT", "System.String");
            entry.DisplayName = "Lapse";
            entry.Description = "Lapse";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Loading\Refresh timeout";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "REFRESH_TOUT", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("REFRESH_TOUT_TRIG", "System.String");
            entry.DisplayName = "Triggers";
            entry.Description = "Triggers";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\Loading\Refresh timeout";
            entry.DefaultValue = "ALL";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "REFRESH_TOUT_TRIG", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // CFMTRN and ConfirmTransaction both sit under "\WKP\User interface". CFMTRN defaults
            // to "No" and ConfirmTransaction to "None", so the two keep separate values.
            entry = new PropDefinition("CFMTRN", "System.String");
            entry.DisplayName = "Confirm Transactions";
            entry.Description = "Confirm Transactions";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface";
            entry.DefaultValue = "No";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "CFMTRN", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("ConfirmTransaction", "System.String");
            entry.DisplayName = "Confirmation";
            entry.Description = "Set confirmation option";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface";
            entry.DefaultValue = "None";
            attributes = new System.Collections.Generic.List<Attribute>();
            // ConfirmTransaction carries "TRNCFM" both as its specification name and as a
            // ModelIniName flag. No other entry here has a ModelIniName flag.
            entry.AddFlag("SpecificationName", "TRNCFM");
            entry.AddFlag("ModelIniName", "TRNCFM");
            entry.Resolvers.SetResolvers("WKP", "ConfirmTransaction", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Heads the key-assignment group, four category levels deep, and is the only entry in
            // that group with a default ("No").
            entry = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");
            entry.DisplayName = "Assign Function Keys to Standard Events";
            entry.Description = "Assign Function Keys to Standard Events";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Key configuration\Key assignment";
            entry.DefaultValue = "No";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Each KEY_* entry follows one pattern: StandardValuesConverter, no DefaultValue, and
            // the ModelIniIfApply marker flag with an empty value. Only the key and the labels
            // change between them.
            entry = new PropDefinition("KEY_HELP", "System.String");
            entry.DisplayName = "Help key";
            entry.Description = "Help key";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Key configuration\Key assignment";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("ModelIniIfApply", "");
            entry.Resolvers.SetResolvers("WKP", "KEY_HELP", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Same pattern as KEY_HELP; only the key and labels differ.
            entry = new PropDefinition("KEY_EXIT", "System.String");
            entry.DisplayName = "Exit key";
            entry.Description = "Exit key";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Key configuration\Key assignment";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("ModelIniIfApply", "");
            entry.Resolvers.SetResolvers("WKP", "KEY_EXIT", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Same pattern as KEY_HELP; note that the key KEY_REFRESH is separate from the REFRESH
            // entry in the Loading group.
            entry = new PropDefinition("KEY_REFRESH", "System.String");
            entry.DisplayName = "Refresh key";
            entry.Description = "Refresh key";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Key configuration\Key assignment";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("ModelIniIfApply", "");
            entry.Resolvers.SetResolvers("WKP", "KEY_REFRESH", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Same pattern as KEY_HELP, with the ModelIniIfApply marker and no default.
            entry = new PropDefinition("KEY_MENU", "System.String");
            entry.DisplayName = "Menu key";
            entry.Description = "Menu key";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Key configuration\Key assignment";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("ModelIniIfApply", "");
            entry.Resolvers.SetResolvers("WKP", "KEY_MENU", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Same pattern as KEY_HELP; it is separate from the CANCEL entry in the Loading group.
            entry = new PropDefinition("KEY_CANCEL", "System.String");
            entry.DisplayName = "Cancel key";
            entry.Description = "Cancel key";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Key configuration\Key assignment";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("ModelIniIfApply", "");
            entry.Resolvers.SetResolvers("WKP", "KEY_CANCEL", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Same pattern as KEY_HELP, with no default value.
            entry = new PropDefinition("KEY_ENTER", "System.String");
            entry.DisplayName = "Enter key";
            entry.Description = "Enter key";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Key configuration\Key assignment";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("ModelIniIfApply", "");
            entry.Resolvers.SetResolvers("WKP", "KEY_ENTER", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // The last KEY_* entry, after which the key-assignment category ends.
            entry = new PropDefinition("KEY_MOREKEYS", "System.String");
            entry.DisplayName = "More keys key";
            entry.Description = "More keys key";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Key configuration\Key assignment";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("ModelIniIfApply", "");
            entry.Resolvers.SetResolvers("WKP", "KEY_MOREKEYS", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Opens the "\WKP\User interface\Windows interface" group. The default is the single
            // letter "Y", unlike the "YES" used by MAXBUT, MINBUT, S_TASK and CTRBOX.
            entry = new PropDefinition("SUBFILE_ORDER", "System.String");
            entry.DisplayName = "Click to sort in grid";
            entry.Description = "Click to sort in grid";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Windows interface";
            entry.DefaultValue = "Y";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "SUBFILE_ORDER", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // A MenubarReference value with an empty converter name and no default, so its allowed
            // values are described only by the attribute below.
            entry = new PropDefinition("MENUBAR", "CaldaTro.Common.CustomTypes.MenubarReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            entry.DisplayName = "Menubar";
            entry.Description = "Menubar";
            entry.ConverterTypeName = "";
            entry.Category = @"\WKP\User interface\Windows interface";
            attributes = new System.Collections.Generic.List<Attribute>();
            // The settings string lists AllowedType twice, naming two GUIDs, and adds
            // AllowNone=true, CreateMissingObject=true and MissingObjectNamespace=Objects. As with
            // the other attribute strings, all of it goes as one piece of text to
            // CustomAttributeFactory.Create.
            attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=28ECA899-04C7-4114-9556-5879B0A6414C,AllowedType=497C0353-2904-4b7e-8711-D0CA41AC4460,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            entry.Resolvers.SetResolvers("WKP", "MENUBAR", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // The default is the string "2", not the number 2, because the value type is
            // System.String. Writing the int 2 would not match the declared type.
            entry = new PropDefinition("BORSTY", "System.String");
            entry.DisplayName = "Border style";
            entry.Description = "Border style";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Windows interface";
            entry.DefaultValue = "2";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "BORSTY", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // MAXBUT and MINBUT share one layout, with StandardValuesConverter and a "YES"
            // default.
            entry = new PropDefinition("MAXBUT", "System.String");
            entry.DisplayName = "Maximize button";
            entry.Description = "Maximize button";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Windows interface";
            entry.DefaultValue = "YES";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "MAXBUT", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("MINBUT", "System.String");
            entry.DisplayName = "Minimize button";
            entry.Description = "Minimize button";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Windows interface";
            entry.DefaultValue = "YES";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "MINBUT", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Besides setting entry.DisplayName, this block adds a DisplayName flag with the same
            // text; GENERATE_ILE does the same. If the label changes, update both strings
            // together.
            entry = new PropDefinition("S_TASK", "System.String");
            entry.DisplayName = "Show in taskBar (SDI)";
            entry.Description = "Show in taskBar (SDI)";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Windows interface";
            entry.DefaultValue = "YES";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("DisplayName", "Show in taskBar (SDI)");
            entry.Resolvers.SetResolvers("WKP", "S_TASK", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Free text with StringConverter and no default, unlike the StandardValuesConverter
            // entries around it.
            entry = new PropDefinition("ICON", "System.String");
            entry.DisplayName = "Form icon";
            entry.Description = "Form icon";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\User interface\Windows interface";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "ICON", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("CTRBOX", "System.String");
            entry.DisplayName = "Control box";
            entry.Description = "Control box";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Windows interface";
            entry.DefaultValue = "YES";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "CTRBOX", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // MODAL defaults to "PARM" and SHOW_FRM to "BEFORE". Both are string literals paired
            // with StandardValuesConverter.
            entry = new PropDefinition("MODAL", "System.String");
            entry.DisplayName = "Modal dialog";
            entry.Description = "Modal dialog";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Windows interface";
            entry.DefaultValue = "PARM";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "MODAL", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("SHOW_FRM", "System.String");
            entry.DisplayName = "Show form";
            entry.Description = "Show form";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Windows interface";
            entry.DefaultValue = "BEFORE";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "SHOW_FRM", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // AUTOSCROLL_FORM and AUTOCENTER both default to "No" and close the Windows interface
            // group.
            entry = new PropDefinition("AUTOSCROLL_FORM", "System.String");
            entry.DisplayName = "Scrollable form";
            entry.Description = "Scrollable form";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Windows interface";
            entry.DefaultValue = "No";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "AUTOSCROLL_FORM", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

			entry = new PropDefinition("AUTOCENTER", "System.String");
            entry.DisplayName = "Autocenter objects in (0,0)";
            entry.Description = "Autocenter objects in (0,0)";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Windows interface";
            entry.DefaultValue = "No";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "AUTOCENTER", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Opens the Character interface group with a "NO" default. Below it, the Automatic
            // border subgroup defaults WBCOLOR and WBATTR to lower-case "none".
            entry = new PropDefinition("WNDPOP", "System.String");
            entry.DisplayName = "Generate as a Popup window";
            entry.Description = "Generate as a Popup window";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Character interface";
            entry.DefaultValue = "NO";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "WNDPOP", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("WBCOLOR", "System.String");
            entry.DisplayName = "Color";
            entry.Description = "Color";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Character interface\Automatic border";
            entry.DefaultValue = "none";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "WBCOLOR", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("WBATTR", "System.String");
            entry.DisplayName = "Display attribute";
            entry.Description = "Display attribute";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\User interface\Character interface\Automatic border";
            entry.DefaultValue = "none";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "WBATTR", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Free text with StringConverter and no default, the last entry in the Automatic
            // border subgroup.
            entry = new PropDefinition("WBCHAR", "System.String");
            entry.DisplayName = "Characters";
            entry.Description = "Characters";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\User interface\Character interface\Automatic border";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "WBCHAR", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // The description asks for a space-separated list of codes, but the value is a single
            // string with StringConverter, and nothing in this method splits or checks it. Its
            // Categories flag carries "Output".
            entry = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
            entry.DisplayName = "Disabled warnings";
            entry.Description = "Type a space separated list of warning message codes you want to be disabled.";
            entry.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Warning messages";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("Categories", "Output");
            entry.Resolvers.SetResolvers("WKP", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Defaults to "UMPV". The Categories flag value "Compatibility" matches the last
            // segment of its category path.
            entry = new PropDefinition("STD_FUNC_OBJECT", "System.String");
            entry.DisplayName = "Standard Functions";
            entry.Description = "Standard functions checking";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\Compatibility";
            entry.DefaultValue = "UMPV";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("Categories", "Compatibility");
            entry.Resolvers.SetResolvers("WKP", "STD_FUNC_OBJECT", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Defaults to "No" and repeats its display text in a DisplayName flag, as S_TASK does.
            entry = new PropDefinition("GENERATE_ILE", "System.String");
            entry.DisplayName = "Generate ILE RPG for iSeries";
            entry.Description = "Generate ILE RPG for iSeries";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\iSeries specific";
            entry.DefaultValue = "No";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("DisplayName", "Generate ILE RPG for iSeries");
            entry.Resolvers.SetResolvers("WKP", "GENERATE_ILE", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // BEEPONMSG and AUTOENTER sit one level below the category of GENERATE_ILE, under
            // "User interface", and both default to "No".
            entry = new PropDefinition("BEEPONMSG", "System.String");
            entry.DisplayName = "Beep on messages";
            entry.Description = "Beep on messages";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\iSeries specific\User interface";
            entry.DefaultValue = "No";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "BEEPONMSG", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("AUTOENTER", "System.String");
            entry.DisplayName = "Automatic enter";
            entry.Description = "Automatic enter";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\iSeries specific\User interface";
            entry.DefaultValue = "No";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "AUTOENTER", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // In the Client/Server group, DBMS_JOINS defaults to "Yes" and JOIN_TYPE to "Default".
            entry = new PropDefinition("DBMS_JOINS", "System.String");
            entry.DisplayName = "Join management";
            entry.Description = "Join management";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\Client/Server specific";
            entry.DefaultValue = "Yes";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "DBMS_JOINS", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            entry = new PropDefinition("JOIN_TYPE", "System.String");
            entry.DisplayName = "Join type";
            entry.Description = "Join type";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\Client/Server specific";
            entry.DefaultValue = "Default";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "JOIN_TYPE", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // Two levels deeper, under Optimization\Hints, and defaulting to "Yes". It is the only
            // key here written in mixed case with an underscore.
            entry = new PropDefinition("Hint_firstrows", "System.String");
            entry.DisplayName = "Fast first rows";
            entry.Description = "Fast first rows";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\Client/Server specific\Optimization\Hints";
            entry.DefaultValue = "Yes";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "Hint_firstrows", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // The only entry under "\WKP\Java and .NET specific", defaulting to "No".
            entry = new PropDefinition("WKP_LOAD_SERVER", "System.String");
            entry.DisplayName = "Execute load events in application server";
            entry.Description = "Execute load events in application server";
            entry.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            entry.Category = @"\WKP\Java and .NET specific";
            entry.DefaultValue = "No";
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.Resolvers.SetResolvers("WKP", "WKP_LOAD_SERVER", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            properties.Add(entry);

            // The last entry, and the only boolean here that defaults to true. Like IsMain it
            // carries RedundantValue set to "true". DisplayName repeats the key, while Description
            // spells it with a space.
            entry = new PropDefinition("GenerateObject", "System.Boolean");
            entry.DisplayName = "GenerateObject";
            entry.Description = "Generate object";
            entry.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            entry.Category = @"\WKP\Miscellaneous";
            entry.DefaultValue = true;
            attributes = new System.Collections.Generic.List<Attribute>();
            entry.AddFlag("RedundantValue", "true");
            entry.Resolvers.SetResolvers("WKP", "GenerateObject", m_parentResolver, m_factory, false);
            entry.Attributes = attributes.ToArray();
            // This Add ends the method. A new definition would go after this line and keep the
            // same step order: create, set fields, fill the list, add flags, call SetResolvers,
            // assign Attributes, then Add.
            properties.Add(entry);

        }
    }
}
