/*
 * Builds the definitions of the VFP settings and adds them to a PropDefinitionCollection in a
 * single Accept call. Accept first gives the collection a context resolver from a shared static
 * factory. It then creates each setting from a name and a type name and fills in its display text,
 * converter, backslash-separated category path and any default. Where needed it adds named flags,
 * then registers the setting's resolvers under the "VFP" group and adds it to the collection. The
 * factory and the parent resolver are static fields, so every loader instance and every call to
 * Accept works through the same two objects.
 */
using Jalnora.Common.Properties;
using System;
using System.Collections.Generic;
namespace CaldaTro.Resolvers
{
    #region VFPDefinitionLoader
    /// <summary>
    /// Implements IDefinitionLoader without instance fields. Accept reads only the two static
    /// fields and its own locals, so separate loader instances all hand out definitions built
    /// through the same factory and parent resolver.
    /// </summary>
    public sealed class VFPDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Created once, when the class is first used, and shared by every Accept call. It supplies
        /// the collection's context resolver and is passed to every SetResolvers call, so replacing
        /// it changes how every VFP setting below gets its resolvers.
        /// </summary>
        static IResolverFactory m_factory = new VFPPropertyResolverFactory();
        /// <summary>
        /// Nothing in this class assigns this field after its initializer, so every SetResolvers
        /// call below passes null as the parent resolver.
        /// </summary>
        static IParentResolver m_parentResolver = null;
        /// <summary>
        /// Sets the collection's context resolver, then appends one definition per setting, in the
        /// order written here. Each setting follows the same steps: construct, set texts, converter
        /// and category, optionally a default and flags, register resolvers, set attributes, Add. A
        /// new setting needs a whole copy of these steps, with the PropDefinition name and the
        /// SetResolvers name changed together.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // Runs before any definition is added, so the collection already holds its context
            // resolver when the first Add happens. A null collection argument throws a
            // NullReferenceException here, before any definition is built.
            properties.ContextResolver = m_factory.GetContextResolver();
            // This one variable is reused for every setting. Each setting gets a freshly
            // constructed PropDefinition, so definitions already added to the collection are not
            // touched when later assignments change the fields of the new object.
            PropDefinition property;
            // Replaced by a new empty list for each setting. No code adds anything to it, so each
            // definition's Attributes ends up as an empty array, not null.
            List<Attribute> prop_attributes;
            // The declared type is given as the string "System.Boolean". The type name, the
            // converter name and the boxed DefaultValue therefore have to be kept in agreement by
            // hand, because the compiler checks none of them against each other.
            property = new PropDefinition("MAIN_GEN", "System.Boolean");
            property.DisplayName = "Main generator";
            property.Description = "Main generator";
            // The converter is named by its assembly-qualified type name. A misspelling is not
            // caught at compile time, and it shows up only where that name is later used.
            property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // In C# source "\\VFP" stands for a single backslash followed by VFP. Deeper
            // categories in this file add further levels the same way, for example
            // "\\VFP\\General\\VFP specific" for three levels.
            property.Category = "\\VFP";
            // The boxed default is of type System.Boolean, matching the declared type name.
            property.DefaultValue = true;
            // A new list is built even though nothing is added to it. Every setting repeats this
            // step, so all of them follow the same shape.
            prop_attributes = new List<Attribute>();
            // Registers the setting's resolvers under the "VFP" group. The second argument repeats
            // the name given to the PropDefinition, so renaming a setting means changing both
            // strings. The shared null parent resolver, the shared factory and a false last
            // argument are passed identically for every setting.
            property.Resolvers.SetResolvers("VFP", "MAIN_GEN", m_parentResolver, m_factory, false);
            // Converting after SetResolvers means that an attribute would be included only if it
            // were added to prop_attributes before this point. Since none is, the result is an
            // empty array.
            property.Attributes = prop_attributes.ToArray();
            // Definitions enter the collection in the same order as the settings are written in
            // this method, starting with MAIN_GEN.
            properties.Add(property);
            // An integer setting with no DefaultValue, unlike MAIN_GEN. Int32Converter, named
            // below, matches the declared System.Int32 type.
            property = new PropDefinition("MAIN_DBMS", "System.Int32");
            property.DisplayName = "Main DBMS";
            property.Description = "Main DBMS";
            property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            property.Category = "\\VFP";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "MAIN_DBMS", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Follows the same Boolean pattern as MAIN_GEN: BooleanConverter, the top-level
            // "\\VFP" category and a boxed true default, which is a System.Boolean.
            property = new PropDefinition("IS_WEB_GEN", "System.Boolean");
            property.DisplayName = "Is web generator";
            property.Description = "Is web generator";
            property.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            property.Category = "\\VFP";
            property.DefaultValue = true;
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "IS_WEB_GEN", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // A second integer setting without a default. Its name, display name and description
            // are the same string.
            property = new PropDefinition("HelpKeyword", "System.Int32");
            property.DisplayName = "HelpKeyword";
            property.Description = "HelpKeyword";
            property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            property.Category = "\\VFP";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "HelpKeyword", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The first System.String setting and the first one under a subcategory,
            // "\\VFP\\General". Its default is the string "Yes", which matches the declared type.
            property = new PropDefinition("PSEUDO_CHECK", "System.String");
            property.DisplayName = "Transaction's dialog locking scheme";
            property.Description = "Transaction's dialog locking scheme";
            // Settings typed System.String with a fixed set of choices use the library's
            // StandardValuesConverter from Jalnora.Common.Properties, Version 10.1.0.0. Free-text
            // settings further down use the framework StringConverter instead.
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\General";
            // The string defaults in this method are not normalised. This one is "Yes", while
            // SHOW_M further down uses "YES" and SUBFILE_ORDER uses "Y", so each literal stands on
            // its own.
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "PSEUDO_CHECK", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // This setting has the same description, "Set confirmation option", as
            // ConfirmTransaction further down. The two stay separate settings, with different
            // names, display names and categories.
            property = new PropDefinition("CONFIRM", "System.String");
            property.DisplayName = "Compatibility confirmation";
            property.Description = "Set confirmation option";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\General";
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            // Adds a named flag with an empty-string value. Here, as in every other AddFlag call
            // in this method, flags are added before SetResolvers runs and before the definition
            // goes into the collection.
            property.AddFlag("Specificable", "");
            property.Resolvers.SetResolvers("VFP", "CONFIRM", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Its default is "ON" in capitals, while its neighbours use "Yes" and "No". The
            // converter named below is the same StandardValuesConverter that the other list
            // settings use.
            property = new PropDefinition("SET_EXACT", "System.String");
            property.DisplayName = "Set exact";
            property.Description = "Set exact";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            // This category nests one level deeper, under "\\VFP\\General". The next two settings
            // share the same three-level path.
            property.Category = "\\VFP\\General\\VFP specific";
            property.DefaultValue = "ON";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "SET_EXACT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Defaults to "No", the opposite of the "Yes" settings above. The declared type
            // remains System.String rather than Boolean.
            property = new PropDefinition("INDEX_CHK", "System.String");
            property.DisplayName = "Check indices existence";
            property.Description = "Check indices existence";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\General\\VFP specific";
            property.DefaultValue = "No";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "INDEX_CHK", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Its default "Dir" is a word that is neither yes nor no. Like the other string
            // defaults, it is passed through exactly as typed.
            property = new PropDefinition("MAIN_CALL_TYPE", "System.String");
            property.DisplayName = "Main objects build";
            property.Description = "Main objects build";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\General\\VFP specific";
            property.DefaultValue = "Dir";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "MAIN_CALL_TYPE", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The first setting in "\\VFP\\User interface", and one of the few with a mixed-case
            // name. The SetResolvers call repeats that mixed-case name exactly.
            property = new PropDefinition("ConfirmTransaction", "System.String");
            property.DisplayName = "Confirmation";
            property.Description = "Set confirmation option";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "None";
            prop_attributes = new List<Attribute>();
            // Two different flag names get the same value, "TRNCFM". Both are added before
            // SetResolvers, like every flag in this method.
            property.AddFlag("SpecificationName", "TRNCFM");
            property.AddFlag("ModelIniName", "TRNCFM");
            property.Resolvers.SetResolvers("VFP", "ConfirmTransaction", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Uses a display name with "(0,0)" inside it. As display text it is a plain string,
            // and the same text is used for the description.
            property = new PropDefinition("AUTOCENTER", "System.String");
            property.DisplayName = "Autocenter objects in (0,0)";
            property.Description = "Autocenter objects in (0,0)";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "No";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "AUTOCENTER", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default is the string "1", not the integer 1. It matches the declared
            // System.String, whereas an int literal here would box as System.Int32.
            property = new PropDefinition("AttWidthScale", "System.String");
            property.DisplayName = "Automatic width scale factor";
            property.Description = "Automatic width scale factor";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "1";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "AttWidthScale", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Declared with an assembly-qualified custom type name instead of a System type. It
            // has an empty ConverterTypeName and no DefaultValue.
            property = new PropDefinition("FormClassSelector", "CaldaTro.Common.CustomTypes.FormClassSelector, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            property.DisplayName = "Form Class";
            property.Description = "Form Class";
            // The converter name is set to the empty string, not null. VFPPath further down does
            // the same.
            property.ConverterTypeName = "";
            property.Category = "\\VFP\\User interface";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "FormClassSelector", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default "when_needed" is lower case with an underscore. The neighbouring
            // defaults use different conventions, so each one is copied exactly as written.
            property = new PropDefinition("STATUSBAR", "System.String");
            property.DisplayName = "Show status bar";
            property.Description = "Show status bar";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "when_needed";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "STATUSBAR", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Another list setting in "\\VFP\\User interface", with the lower-case default
            // "next_page".
            property = new PropDefinition("TAB_PAGE_EXIT", "System.String");
            property.DisplayName = "End tab page action";
            property.Description = "End tab page action";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "next_page";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "TAB_PAGE_EXIT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default is "BEFORE", in capitals.
            property = new PropDefinition("SHOW_FRM", "System.String");
            property.DisplayName = "Show form";
            property.Description = "Show form";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "BEFORE";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "SHOW_FRM", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default is "GRAYED", also in capitals, and it sits in the same category as the
            // settings above.
            property = new PropDefinition("FC_READONLY", "System.String");
            property.DisplayName = "Color in read-only fields";
            property.Description = "Color in read-only fields";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "GRAYED";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "FC_READONLY", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default is the single letter "Y", not "Yes" as WP_SKIP uses just below.
            property = new PropDefinition("SUBFILE_ORDER", "System.String");
            property.DisplayName = "Click to sort in grid";
            property.Description = "Click to sort in grid";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "Y";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "SUBFILE_ORDER", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Defaults to "Yes" and has no flags, like most settings in this category.
            property = new PropDefinition("WP_SKIP", "System.String");
            property.DisplayName = "Skip read-only columns";
            property.Description = "Skip read-only columns";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "WP_SKIP", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default "YES" is all capitals, unlike the "Yes" of WP_SKIP above. SHOW_T just
            // below uses the same capitalised form.
            property = new PropDefinition("SHOW_M", "System.String");
            property.DisplayName = "Show menu bar";
            property.Description = "Show menu bar";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "YES";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "SHOW_M", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same pattern and same "YES" default as SHOW_M.
            property = new PropDefinition("SHOW_T", "System.String");
            property.DisplayName = "Show toolbar";
            property.Description = "Show toolbar";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "YES";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "SHOW_T", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // An integer setting with a default. The literal 10000 is an int, so it boxes as
            // System.Int32 and matches the declared type; a long literal would box as System.Int64
            // instead.
            property = new PropDefinition("WORKFILE_LINES", "System.Int32");
            property.DisplayName = "Maximum workFile lines";
            property.Description = "Maximum workFile lines";
            property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = 10000;
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "WORKFILE_LINES", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same pattern as WP_SKIP, with a "Yes" default, in "\\VFP\\User interface".
            property = new PropDefinition("WP_RESIZE", "System.String");
            property.DisplayName = "Allow column resizing";
            property.Description = "Allow column resizing";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface";
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "WP_RESIZE", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Its name starts with a lower-case prefix, and SetResolvers must repeat it in that
            // exact case. The category is four levels deep, and the next two settings share it.
            property = new PropDefinition("idUSE_WEB_DATEPICKER", "System.String");
            property.DisplayName = "Enable Datepicker";
            property.Description = "Enable datepicker calendar generation";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Web interface\\Datepicker";
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "idUSE_WEB_DATEPICKER", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Defaults to "No" and shares the four-level datepicker category with the settings
            // around it.
            property = new PropDefinition("WNUM_DATEPICKER", "System.String");
            property.DisplayName = "Show week numbers";
            property.Description = "Show calendar week numbers";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Web interface\\Datepicker";
            property.DefaultValue = "No";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "WNUM_DATEPICKER", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default is the full day name "Sunday", passed as a plain string.
            property = new PropDefinition("FIRST_WD_DATEPICKER", "System.String");
            property.DisplayName = "First day of week";
            property.Description = "Select first day of week for calendar";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Web interface\\Datepicker";
            property.DefaultValue = "Sunday";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "FIRST_WD_DATEPICKER", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The first setting in "\\VFP\\User interface\\Key configuration", with the default
            // "Tab".
            property = new PropDefinition("FIELD_EXIT", "System.String");
            property.DisplayName = "Field exit";
            property.Description = "Field exit";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration";
            property.DefaultValue = "Tab";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "FIELD_EXIT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default "Exit_form" starts with a capital letter, while CANCEL_FUNCTION further
            // down uses "exit_form" in lower case. The two literals are separate and are not
            // compared here.
            property = new PropDefinition("ESCAPE_FUNCTION", "System.String");
            property.DisplayName = "Esc key action";
            property.Description = "Esc key action";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration";
            property.DefaultValue = "Exit_form";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "ESCAPE_FUNCTION", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The first setting in the "Key assignment" subcategory. Unlike the KEY_ settings that
            // follow, it gets no "ModelIniIfApply" flag, and it has a "No" default.
            property = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");
            property.DisplayName = "Assign Function Keys to Standard Events";
            property.Description = "Assign Function Keys to Standard Events";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            property.DefaultValue = "No";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Starts the run of KEY_ settings that all share the same category and the same
            // "ModelIniIfApply" flag with an empty value. Most of them, including this one, set no
            // DefaultValue.
            property = new PropDefinition("KEY_HELP", "System.String");
            property.DisplayName = "Help key";
            property.Description = "Help key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            // The flag is added with an empty value, before SetResolvers, the same way for every
            // KEY_ setting in this run.
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_HELP", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same shape as KEY_HELP: no default and the same flag.
            property = new PropDefinition("KEY_CHECK", "System.String");
            property.DisplayName = "Check key";
            property.Description = "Check key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_CHECK", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same shape as KEY_HELP: no default and the same flag.
            property = new PropDefinition("KEY_EXIT", "System.String");
            property.DisplayName = "Exit key";
            property.Description = "Exit key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_EXIT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The only KEY_ setting with a DefaultValue. The value "4" is a string, to match the
            // declared System.String type.
            property = new PropDefinition("KEY_PROMPT", "System.String");
            property.DisplayName = "Prompt key";
            property.Description = "Prompt key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            property.DefaultValue = "4";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_PROMPT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Back to the plain KEY_ shape without a default. The steps are in the same order as
            // in the other settings.
            property = new PropDefinition("KEY_REFRESH", "System.String");
            property.DisplayName = "Refresh key";
            property.Description = "Refresh key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_REFRESH", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape: the flag is added, and no default is set.
            property = new PropDefinition("KEY_INSERT", "System.String");
            property.DisplayName = "Insert key";
            property.Description = "Insert key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_INSERT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_PREVIOUS", "System.String");
            property.DisplayName = "Previous record key";
            property.Description = "Previous record key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_PREVIOUS", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_NEXT", "System.String");
            property.DisplayName = "Next record key";
            property.Description = "Next record key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_NEXT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_RETRIEVE", "System.String");
            property.DisplayName = "Retrieve key";
            property.Description = "Retrieve key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_RETRIEVE", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_MENU", "System.String");
            property.DisplayName = "Menu key";
            property.Description = "Menu key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_MENU", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_UPDATE", "System.String");
            property.DisplayName = "Update key";
            property.Description = "Update key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_UPDATE", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_CANCEL", "System.String");
            property.DisplayName = "Cancel key";
            property.Description = "Cancel key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_CANCEL", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_DELETE", "System.String");
            property.DisplayName = "Delete key";
            property.Description = "Delete key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_DELETE", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_DISPLAY", "System.String");
            property.DisplayName = "Display key";
            property.Description = "Display key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_DISPLAY", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_SELECT", "System.String");
            property.DisplayName = "Select key";
            property.Description = "Select key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_SELECT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_FIRST", "System.String");
            property.DisplayName = "First record key";
            property.Description = "First record key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_FIRST", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_LAST", "System.String");
            property.DisplayName = "Last record key";
            property.Description = "Last record key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_LAST", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same KEY_ shape as the settings above.
            property = new PropDefinition("KEY_ENTER", "System.String");
            property.DisplayName = "Enter key";
            property.Description = "Enter key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_ENTER", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The last setting of the KEY_ run. After it the category moves to "\\VFP\\User
            // interface\\Printing".
            property = new PropDefinition("KEY_MOREKEYS", "System.String");
            property.DisplayName = "More keys key";
            property.Description = "More keys key";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Key configuration\\Key assignment";
            prop_attributes = new List<Attribute>();
            property.AddFlag("ModelIniIfApply", "");
            property.Resolvers.SetResolvers("VFP", "KEY_MOREKEYS", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The first setting in the "Printing" category, with a "Yes" default.
            property = new PropDefinition("PRN_DLG", "System.String");
            property.DisplayName = "Show printer dialog on reports";
            property.Description = "Show printer dialog on reports";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Printing";
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "PRN_DLG", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default "RV" is a short code, passed as a plain string like the other list
            // defaults.
            property = new PropDefinition("PRINT_METHOD", "System.String");
            property.DisplayName = "Print method";
            property.Description = "Print method";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Printing";
            property.DefaultValue = "RV";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "PRINT_METHOD", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Opens the "Report viewer" subcategory under Printing, which holds three settings.
            property = new PropDefinition("RV_MAXIMIZE", "System.String");
            property.DisplayName = "Maximized";
            property.Description = "Maximized";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Printing\\Report viewer";
            property.DefaultValue = "No";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "RV_MAXIMIZE", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Defaults to "No", like RV_MAXIMIZE.
            property = new PropDefinition("RV_ONTOP", "System.String");
            property.DisplayName = "Always on top";
            property.Description = "Always on top";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Printing\\Report viewer";
            property.DefaultValue = "No";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "RV_ONTOP", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Defaults to "Yes", unlike the two "No" settings before it in the same subcategory.
            property = new PropDefinition("RV_MODAL", "System.String");
            property.DisplayName = "Modal";
            property.Description = "Modal";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Printing\\Report viewer";
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "RV_MODAL", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Sits in "\\VFP\\User interface\\Printing\\VFP specific". The default "GXGRID" is
            // copied as written.
            property = new PropDefinition("PRN_ROW_HEIGHT", "System.String");
            property.DisplayName = "Text grid size";
            property.Description = "Text grid size";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Printing\\VFP specific";
            property.DefaultValue = "GXGRID";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "PRN_ROW_HEIGHT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Opens the "Right button" subcategory. It and CALENDAR below both default to "Yes".
            property = new PropDefinition("CALC", "System.String");
            property.DisplayName = "Calculator on numeric fields";
            property.Description = "Calculator on numeric fields";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Right button";
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "CALC", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same shape as CALC, in the same subcategory.
            property = new PropDefinition("CALENDAR", "System.String");
            property.DisplayName = "Calendar on date fields";
            property.Description = "Calendar on date fields";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Right button";
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "CALENDAR", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default is the single letter "L", passed as a string.
            property = new PropDefinition("CTOD_FMT", "System.String");
            property.DisplayName = "Date format in CTOD function";
            property.Description = "Date format in CTOD function";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\Format";
            property.DefaultValue = "L";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "CTOD_FMT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // An integer setting. The literal 40 boxes as System.Int32, which matches the declared
            // type and the Int32Converter named below.
            property = new PropDefinition("YEAR_LIMIT", "System.Int32");
            property.DisplayName = "First year of 20th century";
            property.Description = "First year of 20th century";
            property.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            property.Category = "\\VFP\\User interface\\Format";
            property.DefaultValue = 40;
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "YEAR_LIMIT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The category "\\VFP\\User interface\\VFP/VB specific" separates its levels with
            // backslashes. The forward slash is written inside the last level's text.
            property = new PropDefinition("GRID_COMBO", "System.String");
            property.DisplayName = "Combo style";
            property.Description = "Combo style";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\VFP/VB specific";
            property.DefaultValue = "NC";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "GRID_COMBO", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same category as GRID_COMBO, with the default "NC_LB".
            property = new PropDefinition("GRID_LISTBOX", "System.String");
            property.DisplayName = "Listbox style";
            property.Description = "Listbox style";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\VFP/VB specific";
            property.DefaultValue = "NC_LB";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "GRID_LISTBOX", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default "exit_form" is lower case, while ESCAPE_FUNCTION above uses "Exit_form".
            // Each literal is kept separate.
            property = new PropDefinition("CANCEL_FUNCTION", "System.String");
            property.DisplayName = "Cancel button action";
            property.Description = "Cancel button action";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\VFP specific";
            property.DefaultValue = "exit_form";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "CANCEL_FUNCTION", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // A list setting in "\\VFP\\User interface\\VFP specific" with a "Yes" default.
            property = new PropDefinition("OUT_RANGE_ERROR", "System.String");
            property.DisplayName = "Error if control value invalid";
            property.Description = "Error if control value invalid";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\VFP specific";
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "OUT_RANGE_ERROR", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The default is "Normal", in mixed case.
            property = new PropDefinition("SIZE_CORRECT", "System.String");
            property.DisplayName = "Interface size";
            property.Description = "Interface size";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\User interface\\VFP specific";
            property.DefaultValue = "Normal";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "SIZE_CORRECT", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The first free-text setting, using the framework StringConverter. It has no
            // DefaultValue and sits under "\\VFP\\Temporary files\\VFP specific".
            property = new PropDefinition("TMP_FILES", "System.String");
            property.DisplayName = "Temp. files environment variable";
            property.Description = "Temp. files environment variable";
            property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            property.Category = "\\VFP\\Temporary files\\VFP specific";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "TMP_FILES", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Opens the "\\VFP\\Specification" category. Its description is a full sentence,
            // unlike most descriptions here, which repeat the display name.
            property = new PropDefinition("EXPAND_DYNAMIC_CALL", "System.String");
            property.DisplayName = "Expand dynamic calls";
            property.Description = "Convert dynamic calls to static calls to every possible object.";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\Specification";
            property.DefaultValue = "No";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "EXPAND_DYNAMIC_CALL", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Uses the StandardValuesConverter but sets no DefaultValue. Setting a converter does
            // not require a default in these definitions.
            property = new PropDefinition("AutomaticPrompts", "System.String");
            property.DisplayName = "Generate prompt programs";
            property.Description = "Controls whether prompt objects are generated automatically or not.";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\Specification";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "AutomaticPrompts", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Opens the "Type checking" subcategory of Specification, with a "Yes" default.
            property = new PropDefinition("TYPE_ERRORS", "System.String");
            property.DisplayName = "Check type errors";
            property.Description = "Check type errors";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\Specification\\Type checking";
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "TYPE_ERRORS", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Also in "Type checking". It adds an "OnlyDefault" flag with an empty value on top of
            // the "Yes" default.
            property = new PropDefinition("STD_FUNC", "System.String");
            property.DisplayName = "Standard Functions";
            property.Description = "Standard Functions";
            property.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            property.Category = "\\VFP\\Specification\\Type checking";
            property.DefaultValue = "Yes";
            prop_attributes = new List<Attribute>();
            property.AddFlag("OnlyDefault", "");
            property.Resolvers.SetResolvers("VFP", "STD_FUNC", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // A free-text setting using StringConverter, with no default. Its value is the single
            // string typed by the user; nothing in this method splits it into the codes the
            // description mentions.
            property = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
            property.DisplayName = "Disabled warnings";
            property.Description = "Type a space separated list of warning message codes you want to be disabled.";
            property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            property.Category = "\\VFP\\Specification\\Warning messages";
            prop_attributes = new List<Attribute>();
            // "Categories" here is a flag name with the value "Output". It is separate from the
            // Category property set above.
            property.AddFlag("Categories", "Output");
            property.Resolvers.SetResolvers("VFP", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Same shape as SPC_WARNINGS_DISABLED: free text, no default, and the same
            // "Categories" flag.
            property = new PropDefinition("SPC_WARNINGS_AS_ERRORS", "System.String");
            property.DisplayName = "Warnings treated as errors";
            property.Description = "Type a space separated list of warning message codes you want to be treated as errors.";
            property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            property.Category = "\\VFP\\Specification\\Warning messages";
            prop_attributes = new List<Attribute>();
            property.AddFlag("Categories", "Output");
            property.Resolvers.SetResolvers("VFP", "SPC_WARNINGS_AS_ERRORS", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // Declared with a custom assembly-qualified type and an empty converter name, like
            // FormClassSelector, and it has no default. It is the only setting under
            // "\\VFP\\Execution".
            property = new PropDefinition("VFPPath", "CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            property.DisplayName = "Visual Foxpro Path";
            property.Description = "Visual Foxpro Path";
            property.ConverterTypeName = "";
            property.Category = "\\VFP\\Execution";
            prop_attributes = new List<Attribute>();
            // Two flags are added here. The value of "Export" is the string "false", not a
            // Boolean, because AddFlag is given string values throughout this method.
            property.AddFlag("StoreValueByUser", "");
            property.AddFlag("Export", "false");
            property.Resolvers.SetResolvers("VFP", "VFPPath", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // A free-text setting under "\\VFP\\Replication" with no default. The display name and
            // the description are the same text.
            property = new PropDefinition("LOG_TABLES", "System.String");
            property.DisplayName = "Tables to replicate (*ALL replicate all tables)";
            property.Description = "Tables to replicate (*ALL replicate all tables)";
            property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            property.Category = "\\VFP\\Replication";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "LOG_TABLES", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
            // The last definition added. Once it is in the collection, Accept returns without any
            // further steps.
            property = new PropDefinition("LOG_FILE", "System.String");
            property.DisplayName = "Replication log file name";
            property.Description = "Replication log file name";
            property.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            property.Category = "\\VFP\\Replication";
            prop_attributes = new List<Attribute>();
            property.Resolvers.SetResolvers("VFP", "LOG_FILE", m_parentResolver, m_factory, false);
            property.Attributes = prop_attributes.ToArray();
            properties.Add(property);
        }
    }
    #endregion
}
